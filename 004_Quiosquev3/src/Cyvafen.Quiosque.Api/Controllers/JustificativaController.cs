/*
 * Lets an authenticated employee list, submit and delete their own attendance justifications, and
 * read the lookup lists the form needs. Each action first resolves the token through the base
 * controller's SessionIsValid. The session's company, establishment and registration number decide
 * whose records are read, written or deleted. Ok = false always means the session is missing or
 * expired; with a valid session Ok is true, and the outcome is told through Data and the message
 * in Erro.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Servicos;
using Cyvafen.Quiosque.Api.Models;
using Cyvafen.Quiosque.Api.Resources;
using Cyvafen.Repositorio.Repositorios;

namespace Cyvafen.Quiosque.Api.Controllers
{
    [RoutePrefix("Justificativa")]
    public class JustificativaController : BaseApiController
    {
        private readonly JustificativaFuncionarioServico _justificativaFuncionarioServico = new JustificativaFuncionarioServico(new JustificativaFuncionarioRepositorio());
        private readonly JustificativaServico _justificativaServico = new JustificativaServico(new JustificativaRepositorio());


        [HttpGet, ActionName("Lista")]
        public async Task<object> GetJustificativas(string token, int pagina)
        {
            var sessaoApi = await SessionIsValid(token);
            if (sessaoApi != null && !sessaoApi.Expirada)
            {
                // Page 0 becomes 1 and negative pages pass unchanged. Pages hold 10 rows, and
                // Total is the full row count; for example, 23 rows span pages 1 to 3.
                pagina = pagina == 0 ? 1 : pagina;
                var justificativas = _justificativaFuncionarioServico.RetornarJustificativas(sessaoApi.Empresa, sessaoApi.Estabelecimento, sessaoApi.Matricula, pagina, 10);
                return new { Ok = true, Data = true, JustificativaFuncionario = new JustificativaFuncionarioModel(justificativas).ListaJustificativas, Total = justificativas.TotalRowCountInt64, Pagina = pagina };
            }

            return new { Ok = false, Erro = ResourceMensagens.SessaoExpirada };
        }

        [HttpPost, ActionName("Salvar")]
        public async Task<object> Salvar(string token, DateTime dataHora, char tipoJustificativa, string justificativa)
        {
            var sessaoApi = await SessionIsValid(token);
            if (sessaoApi != null && !sessaoApi.Expirada)
            {
                // The company's open period for the kiosk module bounds the date.
                // DateTimeUtils.Date.ToInt turns dataHora into an integer, which is compared
                // inclusively with periodoInicial and periodoFinal, so a date on either bound is
                // accepted. Outside the period nothing is saved, and the message names the
                // period's first and last dates.
                var periodo = DALRIRIO.Servico.CyvaFen.CyvaFenServico.RetornarPeriodo(sessaoApi.Empresa, Modulo.Quiosque);
                int dataFormatada = Cyvafen.Dominio.Utils.DateTimeUtils.Date.ToInt(dataHora);
                if (dataFormatada < periodo.periodoInicial || dataFormatada > periodo.periodoFinal)
                {
                    return new
                    {
                        Ok = true,
                        Data = false,
                        Erro = string.Format(ResourceMensagens.NaoPermitidoEfetuarJustificativaForaDoPeriodoAtual, periodo.DataInicial.ToShortDateString(), periodo.DataFinal.ToShortDateString())
                    };
                }

                // The owner comes from the session. Both dates take the submitted dataHora, the
                // text is trimmed, and every new record starts as Pendente, the only status
                // Excluir accepts.
                JustificativaFuncionario justificativaFuncionario = new JustificativaFuncionario
                {
                    JFU_COD_EMP = sessaoApi.Empresa,
                    JFU_COD_EST = sessaoApi.Estabelecimento,
                    JFU_COD_FUN = sessaoApi.Matricula,
                    JFU_DES_JFU = justificativa.Trim(),
                    DataJustificativa = dataHora,
                    DataRegistroFuncionario = dataHora,
                    StatusJustificativa = StatusJustificativa.Pendente,
                    JFU_TPO_JFU = tipoJustificativa
                };

                _justificativaFuncionarioServico.Salvar(justificativaFuncionario);

                return new { Ok = true, Data = true, Erro = ResourceMensagens.JustificativaSalvaComSucesso };
            }

            return new { Ok = false, Erro = ResourceMensagens.SessaoExpirada };
        }

        [HttpDelete, ActionName("Excluir")]
        public async Task<object> Excluir(string token, long id)
        {
            var sessaoApi = await SessionIsValid(token);
            if (sessaoApi != null && !sessaoApi.Expirada)
            {
                // An id of zero or below skips the lookup and reports not found.
                if (id > 0)
                {
                    var justificativa = await Task.FromResult(_justificativaFuncionarioServico.RetornarJustificativaPorCodigo(id));
                    // A record of another company, establishment or employee gets the same reply
                    // as a missing one, so the response doesn't reveal whether another employee's
                    // id exists.
                    if (justificativa == null || justificativa.JFU_COD_EMP != sessaoApi.Empresa || justificativa.JFU_COD_EST != sessaoApi.Estabelecimento || justificativa.JFU_COD_FUN != sessaoApi.Matricula)
                        return new { Ok = true, Data = false, Erro = ResourceMensagens.JustificativaNaoEncontrada };

                    if (justificativa.StatusJustificativa != StatusJustificativa.Pendente)
                        return new { Ok = true, Data = false, Erro = ResourceMensagens.NaoPermitidoExcluirJustificativaComStatusJaAlterado };

                    _justificativaFuncionarioServico.Excluir(justificativa);
                    // Success also returns Data = false, with the success message in Erro.
                    return new { Ok = true, Data = false, Erro = ResourceMensagens.JustificativaExcluidaComSucesso };
                }

                return new { Ok = true, Data = false, Erro = ResourceMensagens.JustificativaNaoEncontrada };
            }

            return new { Ok = false, Erro = ResourceMensagens.SessaoExpirada };
        }

        [HttpGet, ActionName("TiposJustificativa")]
        public async Task<object> GetTipoJustificativas(string token)
        {
            var sessaoApi = await SessionIsValid(token);
            if (sessaoApi != null && !sessaoApi.Expirada)
            {
                // A fixed list of three types, the same for every session.
                var justificativas = await Task.FromResult(new string[] { "Falta", "Extra", "Afastamento" });

                return new { Ok = true, Data = justificativas };
            }

            return new { Ok = false, Erro = ResourceMensagens.SessaoExpirada };
        }

        [HttpGet, ActionName("Motivos")]
        public async Task<object> GetMotivos(string token)
        {
            var sessaoApi = await SessionIsValid(token);
            if (sessaoApi != null && !sessaoApi.Expirada)
            {
                // The service call takes nothing from the session; the session only gates access.
                var justificativas = await Task.FromResult(new JustificativaModel(_justificativaServico.RetornarTodasJustificativas()).ListaJustificativas);

                return new { Ok = true, Data = justificativas };
            }

            return new { Ok = false, Erro = ResourceMensagens.SessaoExpirada };
        }
    }
}
