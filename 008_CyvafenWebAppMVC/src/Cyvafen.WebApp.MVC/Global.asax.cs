/*
 * Configures the MVC application at startup. It sets the pt-BR culture on the starting thread,
 * registers areas and the default route, and hands the site's physical root path to configuration
 * and logging. After each request is authenticated, it passes the HTTP context to UserSecurity.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Cyvafen.Dominio.Utils;
using Cyvafen.WebApp.MVC.Security;

namespace Cyvafen.WebApp.MVC
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            CultureInfo cultura = new CultureInfo("pt-BR");
            Thread.CurrentThread.CurrentUICulture = cultura;
            Thread.CurrentThread.CurrentCulture = cultura;

            AreaRegistration.RegisterAllAreas();
            RegisterRoutes(RouteTable.Routes);

            // MapPath of "~/" gives the physical folder of the application root, and both
            // configuration and logging receive it.
            string caminho = Server.MapPath("~/");
            Config.AtualizarCaminhoArquivo(caminho);
            LogEventos.AtualizarCaminhoLog(caminho);
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            // An empty URL goes to the Acessar action on Conta, and id may be omitted.
            routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Conta", action = "Acessar", id = UrlParameter.Optional });
        }

        /// <summary>
        /// Monta o usuário da requisição a partir do cookie de autenticação, com o papel que ele guarda.
        /// </summary>
        protected void Application_PostAuthenticateRequest(object sender, EventArgs e)
        {
            UserSecurity.Autenticar(Context);
        }
    }
}
