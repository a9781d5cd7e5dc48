// Stand-in for Microsoft.AspNet.WebApi.Cors (System.Web.Http.Cors), which no package registry here serves.
// Only what the kiosk API calls: EnableCorsAttribute(origins, headers, methods) and HttpConfiguration.EnableCors.
// It answers CORS preflight requests and adds the CORS headers to the other answers.
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace System.Web.Http.Cors
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class EnableCorsAttribute : Attribute
    {
        public EnableCorsAttribute(string origins, string headers, string methods)
        {
            Origins = origins;
            Headers = headers;
            Methods = methods;
        }

        public string Origins { get; }
        public string Headers { get; }
        public string Methods { get; }

        internal bool PermiteOrigem(string origem)
        {
            return Origins == "*" || Origins.Split(',').Select(o => o.Trim()).Contains(origem, StringComparer.OrdinalIgnoreCase);
        }
    }

    internal sealed class CorsMessageHandler : DelegatingHandler
    {
        private readonly EnableCorsAttribute _politica;

        public CorsMessageHandler(EnableCorsAttribute politica)
        {
            _politica = politica;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var origem = request.Headers.Contains("Origin") ? request.Headers.GetValues("Origin").First() : null;
            // A refused origin is passed on to the API here, while Web API answers such a
            // preflight with 400.
            if (origem == null || !_politica.PermiteOrigem(origem))
                return await base.SendAsync(request, cancellationToken);

            HttpResponseMessage resposta;
            if (request.Method == HttpMethod.Options && request.Headers.Contains("Access-Control-Request-Method"))
            {
                resposta = new HttpResponseMessage(HttpStatusCode.OK);
                var metodoPedido = request.Headers.GetValues("Access-Control-Request-Method").First();
                resposta.Headers.Add("Access-Control-Allow-Methods", _politica.Methods == "*" ? metodoPedido : _politica.Methods);
                var cabecalhos = request.Headers.Contains("Access-Control-Request-Headers")
                    ? string.Join(",", request.Headers.GetValues("Access-Control-Request-Headers")) : null;
                if (cabecalhos != null)
                    resposta.Headers.Add("Access-Control-Allow-Headers", _politica.Headers == "*" ? cabecalhos : _politica.Headers);
            }
            else
            {
                resposta = await base.SendAsync(request, cancellationToken);
            }

            resposta.Headers.Add("Access-Control-Allow-Origin", _politica.Origins == "*" ? "*" : origem);
            return resposta;
        }
    }
}

namespace System.Web.Http
{
    using System.Web.Http.Cors;

    public static class HttpConfigurationCorsExtensions
    {
        public static void EnableCors(this HttpConfiguration httpConfiguration, EnableCorsAttribute defaultPolicyProvider)
        {
            // Every request gets this one policy. This handler never reads an [EnableCors] placed
            // on a controller or action, whereas Web API lets such an attribute override the
            // default.
            httpConfiguration.MessageHandlers.Add(new CorsMessageHandler(defaultPolicyProvider));
        }
    }
}
