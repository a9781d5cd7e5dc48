/*
 * Gives API controllers one shared session check: the token is looked up through the session
 * service, and a session that has not expired has its validity renewed before it is returned.
 */
using System.Threading.Tasks;
using System.Web.Http;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Servicos;
using Cyvafen.Repositorio.Repositorios;

namespace Cyvafen.Quiosque.Api.Controllers
{
    public class BaseApiController : ApiController
    {
        protected readonly SessaoApiServico _sessaoApiServico = new SessaoApiServico(new SessaoApiRepositorio());

        /// <summary>
        /// Retorna a sessão do token informado, renovando a validade enquanto não expirou.
        /// </summary>
        protected async Task<SessaoApi> SessionIsValid(string token)
        {
            if (string.IsNullOrWhiteSpace(token))
                return null;

            var sessao = await _sessaoApiServico.RetornarPorToken(token);
            // A blank or whitespace token, or an unknown one, yields null without any renewal. An
            // expired session is still returned, just not renewed, so callers must check Expirada
            // themselves.
            if (sessao != null && !sessao.Expirada)
                await _sessaoApiServico.AtualizarSessao(sessao);

            return sessao;
        }
    }
}
