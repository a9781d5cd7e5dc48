/*
 * Notification endpoints for the logged-in employee. Most return JSON through
 * BaseController.SerializeObject; Lista renders a paged view. The employee is resolved from the
 * login, and that record's company, establishment and employee codes scope every list, count and
 * bulk update. Single-notification actions load the notification by id and go on only if
 * DoFuncionarioLogado matches it to the login, so another employee's ids return "not found".
 * Actions inside try blocks turn any exception into Sucesso false with the exception's message.
 * Task.FromResult only wraps results that are already computed.
 */
namespace Cyvafen.WebApp.Controllers {
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Web.Mvc;
    using Cyvafen.Dominio.Entidades;
    using Cyvafen.Dominio.Enums;
    using Cyvafen.Dominio.Helpers;
    using Cyvafen.Dominio.IRepositorios;
    using Cyvafen.Dominio.Servicos;
    using Cyvafen.Repositorio.Repositorios;
    using Cyvafen.WebApp.MVC.Security;
    using Cyvafen.WebApp.Models;
    using PagedList;

    [Authorize(Roles = "Funcionario")]
    public class NotificacaoController : BaseController
    {
        #region [ Fields ]
        protected readonly FuncionarioServico _funcionarioServico = new FuncionarioServico(new FuncionarioRepositorio());
        protected readonly NotificacaoServico _notificacaoServico = new NotificacaoServico(new NotificacaoRepositorio());
        #endregion

        #region [ Methods ]

        #region [ Ação Espontânea ]
        
        /// <summary>
        /// Busca notificações
        /// </summary>
		[HttpPost]
        public async Task<ContentResult> RetornaNotificacoes(int page = 1, int pageSize = 10, StatusNotificacao? statusNotificacao = null)
        {
            var login = UserSecurity.Login;
            // The employee is looked up by the login's registration. A missing employee returns a
            // JSON failure asking for a page refresh.
            var funcionario = _funcionarioServico.RetornarFuncionarioPorMatricula(login.Empresa, login.Estabelecimento, login.Matricula);
            if (funcionario == null)
            {
                return await Task.FromResult(SerializeObject(new { Sucesso = false, Mensagem = "Usuário inválido. Atualize a página e tente novamente" }));
            }

            ListaPaginada<Notificacao> notificacoes = await _notificacaoServico.RetornarNotificacoes(
                funcionario.FUN_COD_EMP,
                funcionario.FUN_COD_EST,
                funcionario.FUN_COD_FUN,
                page,
                pageSize, 
                statusNotificacao);

            // The total row count is sent as the Int64 value, together with the page count, so the
            // client can build its own pager.
            return await Task.FromResult(SerializeObject(new { Sucesso = true, Lista = ListaNotificacoesViewModel(notificacoes), TotalRowCount = notificacoes.TotalRowCountInt64, PageCount = notificacoes.PageCount }));
        }

        /// <summary>
        /// Busca uma lista de notificações paginada
        /// </summary>
        public async Task<ActionResult> Lista(int page = 1, int pageSize = 10, StatusNotificacao? statusNotificacao = null)
        {
            var login = UserSecurity.Login;
            if (login == null) 
            {
                return RedirectToAction("Acessar", "Conta"); 
            }

            var funcionario = _funcionarioServico.RetornarFuncionarioPorMatricula(login.Empresa, login.Estabelecimento, login.Matricula);
            if (funcionario == null) 
            {
                return RedirectToAction("Acessar", "Conta"); 
            }

            ListaPaginada<Notificacao> notificacoes = await _notificacaoServico.RetornarNotificacoes(
                funcionario.FUN_COD_EMP,
                funcionario.FUN_COD_EST, 
                funcionario.FUN_COD_FUN, 
                page, 
                pageSize, 
                statusNotificacao);

            // The paged view model is built from one page of rows plus the service's total count.
            return View(new PagedList.StaticPagedList<NotificacaoViewModel>(ListaNotificacoesViewModel(notificacoes), page, pageSize, notificacoes.TotalRowCount));
        }

        /// <summary>
        /// Retorna a quantidade total de notificações
        /// </summary>
		[HttpPost]
        public async Task<ContentResult> TotalNotificacoes(StatusNotificacao? statusNotificacao = null)
        {
            try
            {
                var login = UserSecurity.Login;
                var funcionario = _funcionarioServico.RetornarFuncionarioPorMatricula(login.Empresa, login.Estabelecimento, login.Matricula);
                if (funcionario == null)
                {
                    return await Task.FromResult(SerializeObject(new { Sucesso = false, Mensagem = "Usuário inválido. Atualize a página e tente novamente" }));
                }

                var quantidadeNotificacoes = await _notificacaoServico.RetornarQuantidadeNotificacoes(funcionario.FUN_COD_EMP, funcionario.FUN_COD_EST, funcionario.FUN_COD_FUN, statusNotificacao);

                return await Task.FromResult(SerializeObject(new { Sucesso = true, TotalNoti = quantidadeNotificacoes }));
            }
            catch (Exception ex)
            {
                return await Task.FromResult(SerializeObject(new { Sucesso = false, Mensagem = ex.Message }));
            }
        }

        /// <summary>
        /// Visualiza os dados da notificação aberta em específico
        /// </summary>
		[HttpPost]
        public async Task<ContentResult> VisualizarNotificacao(int id)
        {
            try
            {
                var notificacao = _notificacaoServico.RetornaPorId(id);
                // The check is false for a null notification as well as for one belonging to
                // someone else, so both cases return the same message.
                if (!DoFuncionarioLogado(notificacao))
                    return await Task.FromResult(SerializeObject(new { Sucesso = false, Mensagem = "Notificação não encontrada!" }));

                NotificacaoViewModel notificacaoVM = new NotificacaoViewModel
                {
                    Id = notificacao.ntfId,
                    Titulo = notificacao.ntfTitulo,
                    Descricao = notificacao.ntfDescricao,
                    DataHoraNotificacao = notificacao.ntfDataHoraNotificacao
                };

                return await Task.FromResult(SerializeObject(new { Sucesso = true, Notificacao = notificacaoVM }));
            }
            catch (Exception ex)
            {
                return await Task.FromResult(SerializeObject(new { Sucesso = false, Mensagem = ex.Message }));
            }
        }

        /// <summary>
        /// Altera o status de uma notificação específica
        /// </summary>
		[HttpPost]
        public async Task<ContentResult> AlterarStatusNotificacao(int id, StatusNotificacao? statusNotificacao = null)
        {
            try
            {
                var notificacao = _notificacaoServico.RetornaPorId(id);
                if (!DoFuncionarioLogado(notificacao))
                    return await Task.FromResult(SerializeObject(new { Sucesso = false, Mensagem = "Notificação não encontrada!" }));

                // An explicit status is saved as given. Without one, the current status toggles:
                // NaoLida becomes read, and any other status becomes unread.
                if (statusNotificacao != null)
                {
                    _notificacaoServico.SalvarStatusNotificacao(id, statusNotificacao.Value);
                }
                else
                {
                    if (notificacao.StatusNotificacao == StatusNotificacao.NaoLida)
                    {
                        _notificacaoServico.MarcarNotificacaoComoLida(notificacao);
                    }
                    else
                    {
                        _notificacaoServico.MarcarNotificacaoComoNaoLida(notificacao);
                    }
                }
                
                return await Task.FromResult(SerializeObject(new { Sucesso = true }));
            }
            catch (Exception ex)
            {
                return await Task.FromResult(SerializeObject(new { Sucesso = false, Mensagem = ex.Message }));
            }
        }

        /// <summary>
        /// Visualiza as notificações de um funcaionário.
        /// </summary>
        public async Task<ContentResult> VisualizarTodasNotificacoes()
        {
            try
            {
                var login = UserSecurity.Login;
                var funcionario = _funcionarioServico.RetornarFuncionarioPorMatricula(login.Empresa, login.Estabelecimento, login.Matricula);
                if (funcionario == null)
                {
                    return await Task.FromResult(SerializeObject(new { Sucesso = false, Mensagem = "Usuário inválido. Atualize a página e tente novamente" }));
                }

                // Marks all of this employee's notifications as viewed in one service call, scoped
                // by the employee record's codes.
                await _notificacaoServico.VisualizarTodas(funcionario.FUN_COD_EMP, funcionario.FUN_COD_EST, funcionario.FUN_COD_FUN);

                return await Task.FromResult(SerializeObject(new { Sucesso = true }));
            }
            catch (Exception ex)
            {
                return await Task.FromResult(SerializeObject(new { Sucesso = false, Mensagem = ex.Message }));
            }
        }

        /// <summary>
        /// Copies each notification on the current page into a view model, including Status.
        /// VisualizarNotificacao builds its model without Status.
        /// </summary>
        private static List<NotificacaoViewModel> ListaNotificacoesViewModel(ListaPaginada<Notificacao> notificacoes)
        {
            List<NotificacaoViewModel> NotificacoesVM = new List<NotificacaoViewModel>();
            foreach (var item in notificacoes) {
                NotificacoesVM.Add(new NotificacaoViewModel()
                {
                    Id = item.ntfId,
                    Titulo = item.ntfTitulo,
                    Descricao = item.ntfDescricao,
                    DataHoraNotificacao = item.ntfDataHoraNotificacao,
                    Status = item.Status
                });
            }
            return NotificacoesVM;
        }

        private static bool DoFuncionarioLogado(Notificacao notificacao)
        {
            var login = UserSecurity.Login;
            // All of these must hold: both objects exist, and company, establishment and employee
            // code each equal the login's values.
            return notificacao != null && login != null && notificacao.funCodigoEmpresa == login.Empresa && notificacao.funCodigoEstabelecimento == login.Estabelecimento && notificacao.funCodigoFuncionario == login.Matricula;
        }

        #endregion
        #endregion
    }
}
