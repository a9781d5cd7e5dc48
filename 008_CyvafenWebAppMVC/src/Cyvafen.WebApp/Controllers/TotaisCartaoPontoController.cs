/*
 * Shows the logged-in employee's time-card totals. The employee record is loaded from the login.
 * CyvaFenServico returns the total rows for that employee's company, establishment and code, and
 * each row becomes a description and hours pair in the list passed to the view.
 */
namespace Cyvafen.WebApp.Controllers
{
    using System.Collections.Generic;
    using System.Web.Mvc;
    using DALRIRIO.Servico.CyvaFen;
    using Cyvafen.Dominio.IRepositorios;
    using Cyvafen.Dominio.Servicos;
    using Cyvafen.Repositorio.Repositorios;
    using Cyvafen.WebApp.MVC.Security;
    using Cyvafen.WebApp.Models;

    [Authorize(Roles = "Funcionario")]
    public class TotaisCartaoPontoController : Controller
    {
        #region [ Fields ]
        protected readonly FuncionarioServico _funcionarioServico = new FuncionarioServico(new FuncionarioRepositorio());
        protected readonly ConfiguracaoEmpresaServico _configuracaoEmpresaServico = new ConfiguracaoEmpresaServico(new ConfiguracaoEmpresaRepositorio());
        #endregion

        #region [ Methods ]
        public ActionResult Lista()
        {
            UserSecurity.LoginUsuario login = UserSecurity.Login;
            // Without a login the user is sent to the sign-in page before any lookup runs.
            if (login == null) { return RedirectToAction("Acessar", "Conta"); }

            var funcionario = _funcionarioServico.RetornarFuncionarioPorMatricula(login.Empresa, login.Estabelecimento, login.Matricula);

            // The keys come from the employee record loaded above, not directly from the login
            // fields.
            IList<Dominio.Entidades.Total> situacao = CyvaFenServico.RetornarSituacaoTotal(funcionario.FUN_COD_EMP, funcionario.FUN_COD_EST, funcionario.FUN_COD_FUN);

            var lista = new List<TotaisCartaoPontoViewModel>();
            foreach (var item in situacao)
            {
                lista.Add(new TotaisCartaoPontoViewModel()
                {
                    Descricao = item.situacaoDescricao,
                    Horario = item.totalHora
                });
            }

            return View(lista);
        }
        #endregion
    }
}
