/*
 * Records a clock punch for the logged-in employee from the web kiosk, and lists today's punches.
 * The GET action shows the form only when FuncionarioDadosServico reports the marking module
 * enabled for the user. The POST re-checks the password through FuncionarioServico.Autenticacao
 * and builds a Marcacao stamped with UTC time shifted by the client's GMT offset. It saves that
 * record through MarcacaoServico and then calls CyvaFenServico.ColetarMarcacao, whose returned
 * text decides whether the client is told the punch succeeded.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Cyvafen.Dominio.Entidades;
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
    [Authorize(Roles = "Funcionario")]
    public class MarcacaoController : Controller
    {
        protected readonly MarcacaoServico _marcacaoServico = new MarcacaoServico(new MarcacaoRepositorio());
        protected readonly FuncionarioServico _funcionarioServico = new FuncionarioServico(new FuncionarioRepositorio(), null, null, null);
        protected readonly FuncionarioDadosServico _funcionarioDadosServico = new FuncionarioDadosServico(new FuncionarioDadosRepositorio());

        public ActionResult RegistrarMarcacao()
        {
            var loggedUser = UserSecurity.Login;
            if (loggedUser == null)
                return RedirectToAction("Acessar", "Conta");

            var liberado = _funcionarioDadosServico.VerificarModuloMarcacaoLiberado(loggedUser.Empresa, loggedUser.Estabelecimento, loggedUser.Matricula);

            if (liberado)
            {
                // returnUrl is set only when the browser sent a Referer header.
                if (Request.UrlReferrer != null)
                    ViewBag.returnUrl = Request.UrlReferrer;
                return View();
            }

            return RedirectToAction("ModuloNaoLiberado", "NotFound");
        }

        /// <summary>
        /// Any ModelState failure is reported as a location error, and any exception as a generic
        /// retry message. Task.FromResult wraps results that are already built, so nothing here
        /// runs asynchronously.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> RegistrarMarcacao(RegistarMarcacaoViewModel model)
        {
            try
            {
                if (ModelState.IsValid)
                {
                    var loggedUser = UserSecurity.Login;
                    // The password is checked against the session user's login, company and
                    // establishment. A null result means the password was rejected.
                    var funcionario = _funcionarioServico.Autenticacao(loggedUser.Usuario, model.Senha, loggedUser.Empresa, loggedUser.Estabelecimento);
                    if (funcionario != null)
                    {

                        decimal gmtDecimal = 0;


                        // An empty Gmt leaves the offset at 0, so the punch is stored in UTC. A
                        // value beyond ±24 is treated as hours and minutes with no separator, and
                        // a comma is inserted two characters from the end. For example, -300
                        // becomes "-3,00", which parses as -3 where the current culture uses a
                        // comma as decimal separator.
                        if (!string.IsNullOrWhiteSpace(model.Gmt))
                        {
                            gmtDecimal = decimal.Parse(model.Gmt);
                            if(gmtDecimal > 24 || gmtDecimal < -24)
                            {
                                gmtDecimal = decimal.Parse(gmtDecimal.ToString().Insert(gmtDecimal.ToString().Length - 2, ","));
                            }
                        }

                        var marcacao = new Marcacao
                        {
                            MCO_COD_EMP = funcionario.FUN_COD_EMP,
                            MCO_COD_EST = funcionario.FUN_COD_EST,
                            MCO_COD_FUN = funcionario.FUN_COD_FUN,
                            DataBatida = DateTime.UtcNow.AddHours((double)gmtDecimal),
                            OrigemMovimento = Origem.QuiosqueWeb,
                            OrigemBatida = Origem.QuiosqueWeb,
                            MCO_TPO_MTO = 'p',
                            MCO_FUN_REL = 0,
                            MCO_SEQ_MTO = 0,
                            MCO_JA_COL = 'N',
                            MCO_GMT = gmtDecimal.ToString()
                        };

                        if (!string.IsNullOrWhiteSpace(model.Latitude) || !string.IsNullOrWhiteSpace(model.Longitude))
                        {
                            // The location is stored as "latitude;longitude" when either part is
                            // present, so one missing part leaves that side empty, as in
                            // "latitude;".
                            marcacao.MCO_GEO_LOC = model.Latitude + ";" + model.Longitude;
                        }

                        _marcacaoServico.SalvarMarcacao(marcacao);

                        // The collection runs after the punch is already saved. Any reply other
                        // than the exact text "Sucesso" is passed back to the client as the error
                        // message.
                        var mensagem = CyvaFenServico.ColetarMarcacao();
                        if (mensagem == "Sucesso")
                            return await Task.FromResult<JsonResult>(Json(new { status = "success", mensagem = "Marcação efetuada com sucesso!", url = Url.Action("Lista", "CartaoPonto") }));
                        else
                            return await Task.FromResult<JsonResult>(Json(new { status = "error", mensagem = mensagem }));
                    }
                    else
                        return await Task.FromResult<JsonResult>(Json(new { status = "error", mensagem = "Senha inválida! Tente novamente!" }));
                }
                else
                    return await Task.FromResult<JsonResult>(Json(new { status = "error", mensagem = "Localização não identificada! <br />Permita o acesso a localização para efetuar a marcação!" }));
            }
            catch (Exception)
            {
                return await Task.FromResult<JsonResult>(Json(new { status = "error", mensagem = "Ocorreu um erro durante a transação! Aguarde uns instantes e tente novamente!" }));
            }
        }

        /// <summary>
        /// Each row is an object array read by position: [0] a decimal date, [1] the hour and [2]
        /// the status. The cast of [0] works only if it holds a boxed decimal; otherwise the catch
        /// reports the error. Sequencia numbers the rows from 1 in the order the service returns
        /// them.
        /// </summary>
        [HttpGet]
        public JsonResult ListarMarcacoesDoDia()
        {
            try
            {
                var loggedUser = UserSecurity.Login;

                IList<object> lista = _marcacaoServico.RetornarMarcacoesDoDia(loggedUser.Empresa, loggedUser.Estabelecimento, loggedUser.Matricula);
                List<ListaMarcacaoViewModel> marcacoes = new List<ListaMarcacaoViewModel> { };

                int sequencia = 1;

                foreach (Object[] data in lista)
                {
                    marcacoes.Add(
                        new ListaMarcacaoViewModel
                        {
                            Data = DateTimeUtils.Date.ToString((decimal)data[0], null),
                            Hora = DateTimeUtils.Hour.ToString(data[1].ToString(), 2),
                            Status = data[2].ToString(),
                            Sequencia = sequencia++
                        }
                        );
                }
                return Json(new { status = "success", retorno = marcacoes }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                return Json(new { status = "error", mensagem = "Ocorreu um erro inesperado! Motivo: " + ex.Message }, JsonRequestBehavior.AllowGet);
            }
        }
    }
}
