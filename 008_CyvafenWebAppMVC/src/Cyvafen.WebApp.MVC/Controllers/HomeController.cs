using System.Web.Mvc;
namespace Cyvafen.WebApp.MVC.Controllers
{
    /// <summary>
    /// Controlador da Página principal
    /// </summary>
    public class HomeController : Controller
    {

        public ActionResult Sobre()
        {
            // Renders the view named after this action, Sobre, by MVC convention.
            return View();
        }
    }
}
