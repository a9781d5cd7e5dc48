/*
 * Lets a logged-in employee list, create, view, edit and delete their own justifications. Each
 * justification is a dated entry with an hour, a type and a text, and a supervisor or HR may later
 * answer it. Every action reads the current user from UserSecurity.Login. Actions that load one
 * record pass it through DoFuncionarioLogado, so company, establishment and registration must all
 * match the session user. Creation and editing check the date against the period that
 * CyvaFenServico.RetornarPeriodo returns for the Quiosque module, and editing or deleting is
 * allowed only while the status is Pendente. Ajax actions answer with JSON holding status,
 * mensagem and often a url to Lista, while page actions return views or redirect to NotFound.
 */
using Newtonsoft.Json.Linq;
using PagedList;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Entidades.Temporaria;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Helpers;
using Cyvafen.Dominio.Servicos;
using Cyvafen.Dominio.Utils;
using Cyvafen.Repositorio.Repositorios;
using Cyvafen.WebApp.MVC.Models;
using Cyvafen.WebApp.MVC.Security;
using DALRIRIO.Servico.CyvaFen;

namespace Cyvafen.WebApp.MVC.Controllers
{
    /// <summary>
    /// The role check only admits the request; the actions still read UserSecurity.Login themselves
    /// to find whose records to use.
    /// </summary>
    [Authorize(Roles = "Funcionario")]
    public class JustificativaController : Controller
    {
        protected readonly FuncionarioServico _funcionarioServico = new FuncionarioServico(new FuncionarioRepositorio(), null, null, null);
        /// <summary>
        /// Every read and write of justifications in this controller goes through this service,
        /// which is built with a new repository for each controller instance.
        /// </summary>
        protected readonly JustificativaFuncionarioServico _justificativaFuncionarioServico = new JustificativaFuncionarioServico(new JustificativaFuncionarioRepositorio());
        protected readonly ConfiguracaoEmpresaServico _configuracaoEmpresaServico = new ConfiguracaoEmpresaServico(new ConfiguracaoEmpresaRepositorio());

        /// <summary>
        /// The service is given page and pageSize, and its result carries TotalRowCount.
        /// StaticPagedList uses that total as the overall count and treats the mapped items as the
        /// current page without slicing them again. For example, page 2, pageSize 10 and 35 rows
        /// give a pager with 4 pages.
        /// </summary>
        public ActionResult Lista(int page = 1, int pageSize = 10)
        {
            var loggedUser = UserSecurity.Login;
            // With no session user, the action sends the browser to Conta/Acessar before any query
            // runs.
            if (loggedUser == null)
                return RedirectToAction("Acessar", "Conta");

            var listaJustificativa = _justificativaFuncionarioServico.RetornarJustificativas(loggedUser.Empresa, loggedUser.Estabelecimento, loggedUser.Matricula, page, pageSize);
            List<ListaJustificativaViewModel> list = new List<ListaJustificativaViewModel>();
            foreach(JustificativaFuncionario justificativa in listaJustificativa)
            {
                // If mapping a record throws, that record is left out of the page without any
                // message, but TotalRowCount still counts it.
                try
                {
                    DateTime data = justificativa.DataJustificativa;
                    list.Add(new ListaJustificativaViewModel()
                    {
                        Id = justificativa.JFU_COD_JFU,
                        Data = data.ToString("dd/MM/yyyy - ddd"),
                        DataSemDiaSemana = data.ToString("dd/MM/yyyy"),
                        Hora = justificativa.horaFormatada,
                        Justificativa = justificativa.JFU_DES_JFU,
                        Status = justificativa.JFU_STATUS_JFU.ToString()
                    });
                }
                catch { }
            }
            var lista = new StaticPagedList<ListaJustificativaViewModel>(list, page, pageSize, listaJustificativa.TotalRowCount);
            return View(lista);
        }
        
		/// <summary>
		/// Returns the user's justifications for one day, and allows GET. Only the text before the
		/// first '-' is parsed. So a value in Lista's "dd/MM/yyyy - ddd" form is cut down to its
		/// date part before ToDateTime.
		/// </summary>
		public JsonResult ListarPorData(string data)
        {
            var loggedUser = UserSecurity.Login;
            var listaJustificativa = _justificativaFuncionarioServico.RetornarJustificativasPorFuncionarioData(loggedUser.Empresa, loggedUser.Estabelecimento, loggedUser.Matricula, DateTimeUtils.Date.ToDateTime(data.Split('-')[0]));
            List<ListaJustificativaViewModel> list = new List<ListaJustificativaViewModel>();
            foreach (JustificativaFuncionario justificativa in listaJustificativa)
            {
                list.Add(new ListaJustificativaViewModel()
                {
                    Id = justificativa.JFU_COD_JFU,
                    Hora = DateTimeUtils.Hour.ToString(justificativa.JFU_HOR_JFU, 2),
                    Status = justificativa.JFU_STATUS_JFU.ToString(),
                    Justificativa = justificativa.JFU_DES_JFU.Length > 15 ? justificativa.JFU_DES_JFU.Substring(0, 15) + "..." : justificativa.JFU_DES_JFU,
                });
            }
            return Json(new { status = "success", lista = list }, JsonRequestBehavior.AllowGet);
        }

        public ActionResult Criar()
        {
            // Request.UrlReferrer is null when the browser sends no Referer header, so returnUrl
            // may be empty in the view.
            ViewBag.returnUrl = Request.UrlReferrer;
            return View();
        }
      
        /// <summary>
        /// The form post goes straight to CriarJustificativa, so both URLs give the same validation
        /// and the same JSON replies.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Criar(JustificativaViewModel model)
        {
            return CriarJustificativa(model);
        }

        /// <summary>
        /// Every outcome is JSON. The checks run in this order: a period exists, the date parses,
        /// the date lies in the period, the field checks are gathered into one message, and
        /// ModelState is valid. Only then is the entity built and saved for the session user.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult CriarJustificativa(JustificativaViewModel model)
        {
            var loggedUser = UserSecurity.Login;
            // The period is looked up by the session user's company. If none is returned, a
            // generic error is sent before the input is read.
            var periodoFunc = CyvaFenServico.RetornarPeriodo(loggedUser.Empresa, Modulo.Quiosque);

            var mensagem = string.Empty;
            if (periodoFunc == null)
                return Json(new { status = "error", mensagem = "Ocorreu um erro com a sua requisição. Tente novamente mais tarde." });

            if (!DateTime.TryParse(model.Data, out DateTime validaData))
                return Json(new { status = "error", mensagem = "O campo de data é inválido." });

            // The date is parsed a second time here and turned into the integer form that
            // periodoInicial and periodoFinal use. Both bounds are inclusive, so a date equal to
            // either end passes.
            var dataAtual = DateTimeUtils.Date.ToInt(DateTime.Parse(model.Data));
            if (dataAtual < periodoFunc.periodoInicial || dataAtual > periodoFunc.periodoFinal)
                return Json(new { status = "error", mensagem = $"Não é possível efetuar uma justificativa fora do período atual. <br /> Período: {periodoFunc.DataInicial.ToShortDateString()} a {periodoFunc.DataFinal.ToShortDateString()}" });

            try
            {
                // hora stays DateTime.MinValue when Hora is missing or does not parse. In that
                // case the hour message is added, so no save takes place.
                DateTime hora = DateTime.MinValue;
                // Each failed check adds a new line to mensagem, so several problems are reported
                // together instead of only the first.
                if (model.Hora == null || !DateTime.TryParse(model.Hora, out hora))
                {
                    mensagem = mensagem + Environment.NewLine + "- O campo de hora deve ser preenchido";
                }
                if (model.TipoJustificativa == null)
                {
                    mensagem = mensagem + Environment.NewLine + "- O campo de tipo justificativa deve ser preenchido";
                }
                // Length is measured on the text as posted, before the Trim applied when saving. A
                // 5-character text gets the minimum message, and a 120-character text gets the
                // maximum message.
                if (model.Justificativa == null || model.Justificativa.Length < 10)
                {
                    mensagem = mensagem + Environment.NewLine + "- O campo de justificativa deve ter no mínimo 10 caracteres.";
                }
                if (model.Justificativa != null && model.Justificativa.Length > 100)
                {
                    mensagem = mensagem + Environment.NewLine + "- O campo de justificativa deve ter no máximo 100 caracteres.";
                }

                // mensagem always starts with a newline, so Trim removes the leading break and the
                // remaining newlines become <br> for HTML display. For example, two failures give
                // "- a<br>- b".
                if (!string.IsNullOrWhiteSpace(mensagem))
                {
                    var path = Url.Action("Lista", "Justificativa");
                    return Json(new { status = "error", mensagem = mensagem.Trim().Replace(Environment.NewLine, "<br>"), url = path });
                }

                // ModelState is checked only after the manual checks pass. If it fails, the reply
                // is a generic required-fields message with no detail.
                if (ModelState.IsValid)
                {
                    var justificativa = new JustificativaFuncionario
                    {
                        JFU_COD_FUN = loggedUser.Matricula,
                        JFU_COD_EMP = loggedUser.Empresa,
                        JFU_COD_EST = loggedUser.Estabelecimento,
                        JFU_DES_JFU = model.Justificativa.Trim(),
                        JFU_DT_JFU = dataAtual,
                        JFU_HOR_JFU = DateTimeUtils.Hour.ToDecimal(hora),
                        DataRegistroFuncionario = DateTime.Now
                    };

                        // The posted type text is turned into TipoJustificativa. Any exception
                        // from this conversion or from Salvar is caught below.
                        justificativa.TipoJustificativa = EnumToString.ToEnumValue<TipoJustificativa>(model.TipoJustificativa);

                    _justificativaFuncionarioServico.Salvar(justificativa);
                    var path = Url.Action("Lista", "Justificativa");
                    return Json(new { status = "success", mensagem = "Justificativa cadastrada com sucesso!", url = path });
                }

                return Json(new { status = "error", mensagem = "Todos os campos são obrigatórios!", url = Url.Action("Lista", "Justificativa") });
            }
            catch (Exception ex)
            {
                // The catch reports the inner exception's message when there is one, otherwise the
                // outer message.
                return Json(new { status = "error", mensagem = $"Ocorreu um erro durante a transação! Motivo: {(ex.InnerException != null ? ex.InnerException.Message : ex.Message)}", url = Url.Action("Lista", "Justificativa") });
            }
        }
        
        /// <summary>
        /// Task.FromResult wraps a lookup that runs synchronously, so the await finishes at once.
        /// An id of 0 or less, a missing record and a record belonging to another employee all
        /// redirect to NotFound.
        /// </summary>
        public async Task<ActionResult> Editar(long id = 0)
        {
            if (id > 0)
            {
                var justificativa = await Task.FromResult<JustificativaFuncionario>(_justificativaFuncionarioServico.RetornarJustificativaPorCodigo(id));
                if (!DoFuncionarioLogado(justificativa))
                    return RedirectToAction("NotFound", "NotFound");

                var model = new JustificativaViewModel
                {
                    Id = justificativa.JFU_COD_JFU,
                    Data = justificativa.DataJustificativa.ToShortDateString(),
                    Hora = justificativa.horaFormatada,
                    Justificativa = justificativa.JFU_DES_JFU.Trim(),
                    TipoJustificativa = EnumToString.ToDescription(justificativa.TipoJustificativa,0)
                };
                return View(model);
            }
            return RedirectToAction("NotFound", "NotFound");
        }
        
        /// <summary>
        /// Applies the posted changes to a Pendente justification owned by the user. Any other
        /// status gets the already-validated error. Every reply is JSON, and exceptions become an
        /// error message without a url.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Editar(JustificativaViewModel model)
        {
            try
            {
                var justificativa = _justificativaFuncionarioServico.RetornarJustificativaPorCodigo(model.Id);
                if (!DoFuncionarioLogado(justificativa))
                    return Json(new { status = "error", mensagem = "Justificativa não encontrada!", url = Url.Action("Lista", "Justificativa") });

                if (justificativa.StatusJustificativa == StatusJustificativa.Pendente)
                {
                    // The period is taken from the record's own company, not from the session
                    // user's.
                    var periodo = CyvaFenServico.RetornarPeriodo(justificativa.JFU_COD_EMP, Modulo.Quiosque);
                    // A date that does not parse becomes 0, and the period check below rejects 0
                    // whenever periodoInicial is above 0.
                    var dataEditada = DateTime.TryParse(model.Data, out DateTime data) ? DateTimeUtils.Date.ToInt(data) : 0;
                    if (dataEditada < periodo.periodoInicial || dataEditada > periodo.periodoFinal)
                        return Json(new { status = "error", mensagem = $"Não é possível efetuar uma justificativa fora do período atual. <br /> Período: {periodo.DataInicial.ToShortDateString()} a {periodo.DataFinal.ToShortDateString()}" });

                    // All field rules are tested in one condition, with the same 10 to 100
                    // character limit as creation. Any failure returns a single combined message.
                    if (!DateTime.TryParse(model.Hora, out _) || model.TipoJustificativa == null || model.Justificativa == null || model.Justificativa.Length < 10 || model.Justificativa.Length > 100)
                        return Json(new { status = "error", mensagem = "Todos os campos são obrigatórios! A justificativa deve ter de 10 a 100 caracteres.", url = Url.Action("Lista", "Justificativa") });

                    // Excluir runs on the record as it was loaded, before its date, hour, type and
                    // text are changed. Salvar then receives the same object holding the new
                    // values.
                    _justificativaFuncionarioServico.Excluir(justificativa);
                    justificativa.JFU_DT_JFU = dataEditada;
                    // The hour string is passed straight to ToDecimal here. Creation instead
                    // parses it into a DateTime first.
                    justificativa.JFU_HOR_JFU = DateTimeUtils.Hour.ToDecimal(model.Hora);
                    justificativa.TipoJustificativa = EnumToString.ToEnumValue<TipoJustificativa>(model.TipoJustificativa);
                    justificativa.JFU_DES_JFU = model.Justificativa.Trim();

                    _justificativaFuncionarioServico.Salvar(justificativa);
                    return Json(new { status = "success", mensagem = "Justificativa alterada com sucesso!", url = Url.Action("Lista", "Justificativa") });
                }
                else
                {
                    return Json(new { status = "error", mensagem = "Justificativa já foi validada pelo supervisor e por isso não pode ser alterada.", url = Url.Action("Lista", "Justificativa") });
                }
            }
            catch (Exception ex)
            {
                return Json(new { status = "error", mensagem = $"Ocorreu um erro durante a transaçao! Motivo: {ex.Message}" });
            }
        }
        
        /// <summary>
        /// JSON version of Visualizar for ajax GET calls. It shows JFU_TPO_JFU as raw text rather
        /// than the enum description. Errors return the exception message, plus the full inner
        /// exception text in informacao.
        /// </summary>
        public JsonResult VisualizarMotivo(int id = 0)
        {
            try
            {
                if (id > 0)
                {
                    var justificativa = _justificativaFuncionarioServico.RetornarJustificativaPorCodigo(id);
                    if (!DoFuncionarioLogado(justificativa))
                        return Json(new { status = "error", mensagem = "Justificativa não encontrada!" }, JsonRequestBehavior.AllowGet);

                    var model = new VisualizarJustificativaViewModel
                    {
                        Id = justificativa.JFU_COD_JFU,
                        Data = justificativa.DataJustificativa.ToString("dd/MM/yyyy"),
                        Hora = justificativa.horaFormatada,
                        Justificativa = justificativa.JFU_DES_JFU.Trim(),
                        TipoJustificativa = justificativa.JFU_TPO_JFU.ToString(),
                        Status = justificativa.JFU_STATUS_JFU.ToString()
                    };

                    // Only approved records get the reviewer fields; for other statuses they are
                    // left unset. The supervisor's text and name are used when not blank,
                    // otherwise HR's. Date and time come from the supervisor's registration when
                    // JFU_DT_REG_SUP is above 0, otherwise from HR's.
                    if (justificativa.StatusJustificativa == StatusJustificativa.Aprovada)
                    {
                        model.JustificativaSupervisor = !string.IsNullOrEmpty(justificativa.JFU_DES_JUS_SUP.Trim()) ? justificativa.JFU_DES_JUS_SUP : justificativa.JFU_DES_JUS_RH;
                        model.Supervisor = !string.IsNullOrEmpty(justificativa.JFU_NOME_SUP.Trim()) ? justificativa.JFU_NOME_SUP : justificativa.JFU_NOME_RH;
                        DateTime data = (justificativa.JFU_DT_REG_SUP > 0) ? justificativa.DataRegistroSupervisor : justificativa.DataRegistroRh;
                        model.DataJustificativaSupervisor = data.ToString("dd/MM/yyyy");
                        model.HoraJustificativaSupervisor = data.ToString("HH:mm");
                    }

                    return Json(new { status = "success", retorno = model }, JsonRequestBehavior.AllowGet);
                }
                return Json(new { status = "error", mensagem = "Justificativa não encontrada!" }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                return Json(new { status = "error", mensagem = ex.Message, informacao = ex.InnerException != null ? ex.InnerException.ToString() : string.Empty }, JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Page version of VisualizarMotivo. It shows the type's description and uses the same
        /// supervisor-or-HR fallback for approved records.
        /// </summary>
        public ActionResult Visualizar(long id = 0)
        {
            if (id > 0)
            {
                var justificativa = _justificativaFuncionarioServico.RetornarJustificativaPorCodigo(id);
                if (!DoFuncionarioLogado(justificativa))
                    return RedirectToAction("NotFound", "NotFound");

                var model = new VisualizarJustificativaViewModel
                {
                    Id = justificativa.JFU_COD_JFU,
                    Data = justificativa.DataJustificativa.ToString("dd/MM/yyyy"),
                    Hora = justificativa.horaFormatada,
                    Justificativa = justificativa.JFU_DES_JFU.Trim(),
                    TipoJustificativa = EnumToString.ToDescription(justificativa.TipoJustificativa, 0),
                    Status = justificativa.JFU_STATUS_JFU.ToString()
                };

                if (justificativa.StatusJustificativa == StatusJustificativa.Aprovada)
                {
                    model.JustificativaSupervisor = !string.IsNullOrEmpty(justificativa.JFU_DES_JUS_SUP.Trim()) ? justificativa.JFU_DES_JUS_SUP : justificativa.JFU_DES_JUS_RH;
                    model.Supervisor = !string.IsNullOrEmpty(justificativa.JFU_NOME_SUP.Trim()) ? justificativa.JFU_NOME_SUP : justificativa.JFU_NOME_RH;
                    DateTime data = (justificativa.JFU_DT_REG_SUP > 0) ? justificativa.DataRegistroSupervisor : justificativa.DataRegistroRh;
                    model.DataJustificativaSupervisor = data.ToString("dd/MM/yyyy");
                    model.HoraJustificativaSupervisor = data.ToString("HH:mm");
                }

                return View(model);
            }
            return RedirectToAction("NotFound", "NotFound");
        }

        /// <summary>
        /// Ajax delete. Ownership is checked first and status second, so another employee's record
        /// is reported as not found rather than as already validated. An id of 0 or less never
        /// reaches the service.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult ExcluirJustificativaPendente(long id = 0)
        {
            try
            {
                if (id > 0)
                {
                    var justificativa = _justificativaFuncionarioServico.RetornarJustificativaPorCodigo(id);
                    if (!DoFuncionarioLogado(justificativa))
                        return Json(new { status = "error", mensagem = "Justificativa não encontrada!" });

                    if (justificativa.StatusJustificativa != StatusJustificativa.Pendente)
                        return Json(new { status = "error", mensagem = "Justificativa já foi validada pelo supervisor e por isso não pode ser excluída." });

                    _justificativaFuncionarioServico.Excluir(justificativa);
                    return Json(new { status = "success", mensagem = "Justificativa excluida com sucesso!" });
                }

                return Json(new { status = "error", mensagem = "Justificativa não encontrada!" });
            }
            catch (Exception ex)
            {
                return Json(new { status = "error", mensagem = $"Ocorreu um erro durante a transação! Motivo: {ex.Message}" });
            }
        }

        /// <summary>
        /// Confirmation page for deletion. It checks ownership only; the Pendente rule is enforced
        /// by the POST handler.
        /// </summary>
        public ActionResult Excluir(long id = 0)
        {
            if (id > 0)
            {
                var justificativa = _justificativaFuncionarioServico.RetornarJustificativaPorCodigo(id);
                if (!DoFuncionarioLogado(justificativa))
                    return RedirectToAction("NotFound", "NotFound");

                return View(new VisualizarJustificativaViewModel
                {
                    Id = justificativa.JFU_COD_JFU,
                    Data = justificativa.DataJustificativa.ToShortDateString(),
                    Hora = justificativa.horaFormatada,
                    Justificativa = justificativa.JFU_DES_JFU.Trim(),
                    TipoJustificativa = EnumToString.ToDescription(justificativa.TipoJustificativa, 0),
                });
            }
            return RedirectToAction("NotFound", "NotFound");
        }

        /// <summary>
        /// ActionName makes this the POST handler for the Excluir URL. A record that is not
        /// Pendente, or not the user's, is left alone and the browser still goes to Lista with no
        /// message. Only an exception sends it back to the confirmation page with saveChangesError
        /// set.
        /// </summary>
        [HttpPost, ActionName("Excluir")]
        [ValidateAntiForgeryToken]
        public ActionResult ConfirmarExclusao(int id)
        {
            try
            {
                var justificativa = _justificativaFuncionarioServico.RetornarJustificativaPorCodigo(id);
                if (justificativa.StatusJustificativa == StatusJustificativa.Pendente && DoFuncionarioLogado(justificativa))
                {
                    _justificativaFuncionarioServico.Excluir(justificativa);
                }
            }
            catch (Exception)
            {
                return RedirectToAction("Excluir", new { id = id, saveChangesError = true });
            }
            return RedirectToAction("Lista");
        }

        /// <summary>
        /// Ownership test shared by every action that loads one record. It is false for a null
        /// record or a missing session user. Otherwise it is true only when company, establishment
        /// and registration all equal those of the session user.
        /// </summary>
        private static bool DoFuncionarioLogado(JustificativaFuncionario justificativa)
        {
            var loggedUser = UserSecurity.Login;
            return justificativa != null && loggedUser != null && justificativa.JFU_COD_EMP == loggedUser.Empresa && justificativa.JFU_COD_EST == loggedUser.Estabelecimento && justificativa.JFU_COD_FUN == loggedUser.Matricula;
        }
    }
}
