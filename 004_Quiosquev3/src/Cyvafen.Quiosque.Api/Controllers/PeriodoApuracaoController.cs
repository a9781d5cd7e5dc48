/*
 * Returns the apuração period of the session's company for the kiosk module, or valido=false when
 * CyvaFenServico.RetornarPeriodo finds none.
 */
using DALRIRIO.Servico.CyvaFen;
using System;
using System.Threading.Tasks;
using System.Web.Http;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;
using Cyvafen.Quiosque.Api.Enums;
using Cyvafen.Quiosque.Api.Resources;

namespace Cyvafen.Quiosque.Api.Controllers
{
    [RoutePrefix("PeriodoApuracao")]
    public class PeriodoApuracaoController : BaseApiController
    {
        [HttpGet]
        [ActionName("Quiosque")]
        public async Task<Object> RetornarPeriodoApuracao(string token)
        {
            SessaoApi s;
            // An invalid or expired session gets success=false. A missing period still gets
            // success=true, with valido=false.
            if ((s = await SessionIsValid(token)) != null && !s.Expirada)
            {
                var periodoApuracao = CyvaFenServico.RetornarPeriodo(s.Empresa, Modulo.Quiosque);
                if (periodoApuracao != null)
                {
                    // The period's start goes out as autorizacao and its end as pontoEletronico,
                    // both cast to int. The response uses these names rather than periodoInicial
                    // and periodoFinal.
                    return new
                    {
                        success = true,
                        valido = true,
                        autorizacao = (int)periodoApuracao.periodoInicial,
                        pontoEletronico = (int)periodoApuracao.periodoFinal
                    };
                }
                else
                {
                    return new
                    {
                        success = true,
                        valido = false,
                        message = ResourceMensagens.PeriodoApuracaoNaoEncontrado
                    };
                }
            }
            else
            {
                return new
                {
                    success = false,
                    message = ResourceMensagens.SessaoExpirada,
                };
            }
        }
    }
}
