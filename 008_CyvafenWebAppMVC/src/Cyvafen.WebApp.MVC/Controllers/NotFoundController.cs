/*
 * Serves the error and notice pages that other controllers redirect to, such as NotFound and
 * ModuloNaoLiberado. Each action only returns its view. Error also passes a message, by default
 * the timecard-period text, through ViewBag.Erro.
 */
using System.Web;
using System.Web.Mvc;
using Cyvafen.Dominio.Servicos;

namespace Cyvafen.WebApp.MVC.Controllers
{
    public class NotFoundController : Controller
    {
        public ActionResult Code404()
        {
            return View();
        }

        public ActionResult Code500()
        {
            return View();
        }

        public ActionResult Error(string mensagem = "Período do cartão ponto não está configurado! Contate o RH para verificar o período definido para consultas")
        {
            ViewBag.Erro = mensagem;
            return View();
        }

        public ActionResult ModuloNaoLiberado()
        {
            return View();
        }

        public ActionResult NotFound()
        {
            return View();
        }
    }
}
