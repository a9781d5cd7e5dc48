/*
 * Serves the employee's time-card list. It resolves the session login, then the employee, then the
 * company period for the Quiosque module, and fetches the markings inside that period before
 * mapping them to view models. A null employee, period or card, or any exception, redirects to the
 * Error action of the NotFound controller with a message in the route values. The action is
 * declared async, but every call is synchronous and results are only wrapped with Task.FromResult.
 * A second action echoes a name back as JSON.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Servicos;
using Cyvafen.Dominio.Utils;
using Cyvafen.Repositorio.Repositorios;
using Cyvafen.WebApp.MVC.Models;
using DALRIRIO.Servico.CyvaFen;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Entidades.Temporaria;

namespace Cyvafen.WebApp.MVC.Controllers
{
    [Authorize(Roles = "Funcionario")]
    public class CartaoPontoController : Controller
    {
        protected readonly FuncionarioServico _funcionarioServico = new FuncionarioServico(new FuncionarioRepositorio(), null, null, null);
        protected readonly ConfiguracaoEmpresaServico _configuracaoEmpresaServico = new ConfiguracaoEmpresaServico(new ConfiguracaoEmpresaRepositorio());

        public async Task<ActionResult> Lista()
        {
            try
            {
                // With no login in the session, the user is sent to the Acessar action of Conta
                // before any lookup runs.
                var login = Security.UserSecurity.Login;
                if (login == null)
                {
                    return RedirectToAction("Acessar", "Conta");
                }

                var funcionario = _funcionarioServico.RetornarFuncionarioPorMatricula(login.Empresa, login.Estabelecimento, login.Matricula);
                if (funcionario == null)
                {
                    return await Task.FromResult(RedirectToAction("Error", "NotFound",
                            new { mensagem = "Ocorreu um erro ao carregar as informações do usuário" }));
                }

                // The period's DataInicial and DataFinal become the date bounds of the card query
                // below, so a missing period stops the request here.
                var configuracaoEmpresaPeriodo = CyvaFenServico.RetornarPeriodo(funcionario.FUN_COD_EMP, Modulo.Quiosque);
                if (configuracaoEmpresaPeriodo == null)
                {
                    return await Task.FromResult(RedirectToAction("Error", "NotFound",
                            new { mensagem = "Ocorreu um erro ao carregar as informações de período da empresa" }));
                }

                var cartaoPonto = CyvaFenServico.RetornarCartaoPonto(funcionario.FUN_COD_EMP, funcionario.FUN_COD_EST, funcionario.FUN_COD_FUN, configuracaoEmpresaPeriodo.DataInicial, configuracaoEmpresaPeriodo.DataFinal, true);

                if (cartaoPonto == null)
                {
                    return await Task.FromResult(RedirectToAction("Error", "NotFound",
                            new { mensagem = "Ocorreu um erro ao carregar as marcações do funcionário" }));
                }

                var model = new List<ListaCartaoPontoViewModel>();
                foreach (var cp in cartaoPonto)
                {
                    // The date is formatted with the pattern "dd/MM/yyyy - ddd", which adds the
                    // abbreviated weekday, while DataSemDiaSemana keeps the raw value. The text
                    // "Sabado Compensado" is replaced by its accented form in both Horario and
                    // Marcacao, and other values pass unchanged.
                    model.Add(new ListaCartaoPontoViewModel
                    {
                        Data = DateTimeUtils.Date.ToString(cp.dataMarcacao, "dd/MM/yyyy - ddd"),
                        DataSemDiaSemana = cp.dataMarcacao,
                        Horario = cp.horario == "Sabado Compensado" ? "Sábado Compensado" : cp.horario,
                        Marcacao = cp.marcacao == "Sabado Compensado" ? "Sábado Compensado" : cp.marcacao,
                        Ocorrencia = cp.emiteOcorrencia,
                        Conferido = cp.conferido,
                        JustificativaStatus = cp.justificativaStatus,
                        Id = cp.id
                    });
                }

                return await Task.FromResult(View(model));
            }
            catch (Exception error)
            {
                // The message joins the exception's text and its inner exception's text with " -
                // ". With no inner exception the null-conditional yields null, leaving a trailing
                // " - ".
                return await Task.FromResult(RedirectToAction("Error", "NotFound",
                            new { mensagem = error.Message + " - " + error.InnerException?.Message }));
            }
        }

        /// <summary>
        /// Returns success and the given name as JSON. AllowGet is needed because MVC's Json result
        /// refuses GET requests otherwise, and the class-level Funcionario role check still
        /// applies.
        /// </summary>
        public ActionResult GetGreeting(string name)
        {
            return Json(new { success = "success", text = name }, JsonRequestBehavior.AllowGet);
        }
    }
}
