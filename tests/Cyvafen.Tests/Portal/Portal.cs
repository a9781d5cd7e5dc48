using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Cyvafen.Dominio.Entidades;
using Cyvafen.WebApp.MVC;
using Cyvafen.WebApp.MVC.Security;
using Newtonsoft.Json.Linq;

namespace Cyvafen.Tests.Portal
{
    /// <summary>
    /// Runs the portal's controllers as a request of the program would: an HttpContext, the program's routes, and the
    /// user signed in through UserSecurity.
    /// </summary>
    public static class Portal
    {
        /// <summary>
        /// The web project folder, four levels above the test binaries. The host roots below point
        /// here, so the program's Web.config is the one read.
        /// </summary>
        public static readonly string RaizWeb = Path.GetFullPath(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "../../../../008_CyvafenWebAppMVC/"));

        static Portal()
        {
            // What the ASP.NET host sets for the application: its virtual and physical roots (Web.config is read from there).
            System.AppDomain.CurrentDomain.SetData(".appPath", RaizWeb);
            System.AppDomain.CurrentDomain.SetData(".appVPath", "/");
            System.AppDomain.CurrentDomain.SetData(".hostingVirtualPath", "/");
            System.AppDomain.CurrentDomain.SetData(".hostingInstallDir", "/usr/lib/mono/4.5");
            // Routes are registered once per test run. Adding a named route a second time to
            // RouteTable.Routes throws.
            MvcApplication.RegisterRoutes(RouteTable.Routes);
        }

        /// <summary>
        /// Each call replaces HttpContext.Current, so cookies from an earlier call never carry
        /// over. A controller has no signed-in user unless a Funcionario or admin role is passed.
        /// </summary>
        public static T Controlador<T>(T controlador, Funcionario funcionario = null, string papelAdmin = null, bool comEnderecoRemoto = false) where T : Controller
        {
            // An HttpRequest built from strings has no worker request to report a client address.
            // Actions that read one need Requisicao.
            HttpContext.Current = comEnderecoRemoto ? new HttpContext(new Requisicao())
                : new HttpContext(new HttpRequest("", "http://127.0.0.1/", ""), new HttpResponse(new StringWriter()));
            // The sign-in cookie goes on the context created above, so this must follow the
            // HttpContext.Current assignment.
            if (funcionario != null)
                UserSecurity.SetCookie(funcionario, "Funcionario");
            if (papelAdmin != null)
                UserSecurity.SetCookieAdmin(new Cyvafen.WebApp.Models.AcessoAdminViewModel { Usuario = "suporte@vendor.example" }, null, papelAdmin);

            var contexto = new HttpContextWrapper(HttpContext.Current);
            controlador.ControllerContext = new ControllerContext(contexto, new RouteData(), controlador);
            controlador.Url = new UrlHelper(new RequestContext(contexto, new RouteData()), RouteTable.Routes);
            return controlador;
        }

        /// <summary>A request that carries the client's address (the admin sign-in mails it), as the web server hands it to ASP.NET.</summary>
        private sealed class Requisicao : System.Web.Hosting.SimpleWorkerRequest
        {
            public Requisicao() : base("/", RaizWeb, "", "", new StringWriter()) { }
            public override string GetRemoteAddress() => "127.0.0.1";
        }

        /// <summary>
        /// The casts throw when the action returned another result type, which fails the test as
        /// intended.
        /// </summary>
        public static JObject Json(ActionResult resultado) => JObject.FromObject(((JsonResult)resultado).Data);

        public static JObject Conteudo(ActionResult resultado) => JObject.Parse(((ContentResult)resultado).Content);

        /// <summary>
        /// A missing route value joins as empty. A redirect carrying only an action gives
        /// "/Excluir".
        /// </summary>
        public static string Destino(ActionResult resultado) => string.Join("/", ((RedirectToRouteResult)resultado).RouteValues["controller"], ((RedirectToRouteResult)resultado).RouteValues["action"]);
    }
}
