/*
 * Starts the Web API site and sets per-request session behaviour. Startup sets the pt-BR culture
 * on the starting thread, registers routes and compact camelCase JSON, and passes the site root
 * path to the configuration and log helpers. Each later request whose path starts with the API
 * prefix gets required session state.
 */
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Globalization;
using System.Threading;
using System.Web;
using System.Web.Http;
using System.Web.SessionState;

namespace Cyvafen.Quiosque.Api
{
    public class WebApiApplication : HttpApplication
    {
        protected void Application_Start()
        {
            CultureInfo cultura = new CultureInfo("pt-BR");
            Thread.CurrentThread.CurrentUICulture = cultura;
            // The culture applies only to the thread that runs startup.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(cultura.Name);

            GlobalConfiguration.Configure(WebApiConfig.Register);

            var jsonFormatter = GlobalConfiguration.Configuration.Formatters.JsonFormatter;
            // Assigning a new settings object drops any earlier serializer options, so a property
            // named Debito serializes as debito.
            jsonFormatter.SerializerSettings = new JsonSerializerSettings
            {
                Formatting = Formatting.None,
                ContractResolver = new CamelCasePropertyNamesContractResolver()
            };

            string caminho = Server.MapPath("~/");
            Config.AtualizarCaminhoArquivo(caminho);
            LogEventos.AtualizarCaminhoLog(caminho);
            Config.SalvarValorConfig(AppConfig.Versao, "3.0.0", "wpewebapp");
        }

        protected void Application_PostAuthorizeRequest()
        {
            if (IsWebApiRequest())
            {
                // Required gives API calls read and write session access; the session-aware route
                // handler set up in WebApiConfig.Register supplies the rest.
                HttpContext.Current.SetSessionStateBehavior(SessionStateBehavior.Required);
            }
        }

        private bool IsWebApiRequest()
        {
            // Matches app-relative paths such as ~/api/App/Index by prefix.
            return HttpContext.Current.Request.AppRelativeCurrentExecutionFilePath.StartsWith(WebApiConfig.UrlPrefixRelative);
        }
    }
}
