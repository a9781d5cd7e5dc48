/*
 * Sets up Web API routing, CORS and session support. Register swaps the framework's shared route
 * handler for one whose HTTP handler implements IRequiresSessionState. Together with
 * Application_PostAuthorizeRequest this makes session state available to controllers.
 */
using Cyvafen.Quiosque.Api.Helpers;
using System;
using System.Net.Http;
using System.Reflection;
using System.Web;
using System.Web.Http;
using System.Web.Http.Cors;
using System.Web.Http.Filters;
using System.Web.Http.WebHost;
using System.Web.Routing;
using System.Web.SessionState;

namespace Cyvafen.Quiosque.Api
{
    public static class WebApiConfig
    {
        public static string UrlPrefix => "api";
        public static string UrlPrefixRelative => "~/api";

        public static void Register(HttpConfiguration config)
        {
            // Reads the private static lazy field that holds the default route handler.
            FieldInfo instance = typeof(HttpControllerRouteHandler).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic);

            if (instance != null)
            {
                // If the field is missing, this step is skipped and API routes run without session
                // state.
                instance.SetValue(null, new Lazy<HttpControllerRouteHandler>(() => new SessionHttpControllerRouteHandler(), true));
            }

            // Allows any origin and header for GET, POST and PUT.
            EnableCorsAttribute cors = new EnableCorsAttribute("*", "*", "GET, POST, PUT");

            config.EnableCors(cors);
            config.MapHttpAttributeRoutes();

            // Conventional route api/{controller}/{action}/{token}, where token may be left out
            // and defaults to an empty string.
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: UrlPrefix + "/{controller}/{action}/{token}",
                defaults: new { token = string.Empty });
        }
    }

    /// <summary>
    /// The IRequiresSessionState marker makes ASP.NET load session state for requests this handler
    /// serves.
    /// </summary>
    public class SessionControllerHandler : HttpControllerHandler, IRequiresSessionState
    {
        public SessionControllerHandler (RouteData routeData) : base(routeData)
        {
        }
    }

    public class SessionHttpControllerRouteHandler : HttpControllerRouteHandler
    {
        /// <summary>
        /// Returns the session-aware handler for every routed API request.
        /// </summary>
        protected override IHttpHandler GetHttpHandler(RequestContext requestContext)
        {
            return new SessionControllerHandler(requestContext.RouteData);
        }
    }
}
