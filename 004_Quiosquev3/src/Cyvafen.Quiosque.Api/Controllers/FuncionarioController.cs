/*
 * Handles employee sign-in to the kiosk and a session check for the mobile clock-in page.
 * Autenticar finds the employee by PIN or by CPF and refuses the login unless both the kiosk-wide
 * flag and the employee's own flag allow the app. It then builds a SessaoApi, has the inherited
 * _sessaoApiServico generate its token, and stores the session. Later calls pass that token back,
 * and the base controller's SessionIsValid turns it into the session whose company, establishment
 * and registration number scope the query.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Servicos;
using Cyvafen.Quiosque.Api.Models;
using Cyvafen.Quiosque.Api.Resources;
using Cyvafen.Repositorio.Repositorios;

namespace Cyvafen.Quiosque.Api.Controllers
{
    [RoutePrefix("Funcionario")]
    public class FuncionarioController : BaseApiController
    {
        private readonly FuncionarioServico _funcionarioServico = new FuncionarioServico(new FuncionarioRepositorio(), funcionarioDadosRepositorio: new FuncionarioDadosRepositorio());
        private readonly FuncionarioDadosServico _funcionarioDadosServico = new FuncionarioDadosServico(new FuncionarioDadosRepositorio());
        private readonly PersonalizacaoServico _personalizacaoServico = new PersonalizacaoServico(new PersonalizacaoRepositorio());


        [HttpPost, ActionName("Autenticar")]
        public async Task<object> Autenticar([FromBody] AutenticacaoViewModel autenticacaoViewModel)
        {
            // A null body yields null and the credential error. A positive Pin selects the awaited
            // PIN lookup, while zero or a negative Pin falls back to the synchronous CPF lookup.
            var funcionario = autenticacaoViewModel == null ? null : autenticacaoViewModel.Pin > 0
                ? await _funcionarioServico.AutenticacaoPorPin(autenticacaoViewModel.Pin, autenticacaoViewModel.Senha)
                : _funcionarioServico.Autenticacao(autenticacaoViewModel.Cpf, autenticacaoViewModel.Senha);

            if (funcionario == null)
                return new { Ok = false, Erro = ResourceMensagens.CredencialIncorreta };

            if (!await _personalizacaoServico.RetornarQuiosqueAppLiberado()
                || !await _funcionarioDadosServico.VerificarQuiosqueAppLiberado(funcionario.FUN_COD_EMP, funcionario.FUN_COD_EST, funcionario.FUN_COD_FUN))
                return new { Ok = false, Erro = ResourceMensagens.ModuloNaoLiberado };

            // The token is generated before Salvar, so the stored session already carries it. The
            // request's Pin goes into the session as sent, even on the CPF path.
            var sessaoApi = new SessaoApi((long)funcionario.FUN_COD_EMP, (long)funcionario.FUN_COD_EST, (long)funcionario.FUN_COD_FUN,
                                          funcionario.FUN_NOME_FUN, funcionario.FUN_USU_WEB, (long)funcionario.FUN_NUM_CPF, autenticacaoViewModel.Pin);
            await _sessaoApiServico.GerarToken(sessaoApi);
            _sessaoApiServico.Salvar(sessaoApi);

            return new { Ok = true, Data = sessaoApi.Token, sessaoApi.Nome };
        }

        [HttpGet, ActionName("StatusRegistroMobile")]
        public async Task<object> StatusRegistroMobile(string token)
        {
            var sessaoApi = await SessionIsValid(token);
            // A null session and one marked Expirada both get the same expired-session message.
            if (sessaoApi != null && !sessaoApi.Expirada)
            {
                var pagina = _funcionarioDadosServico.VerificarModuloMarcacaoLiberado(sessaoApi.Empresa, sessaoApi.Estabelecimento, sessaoApi.Matricula);
                return new { Ok = true, Data = pagina };
            }

            return new { Ok = false, Erro = ResourceMensagens.SessaoExpirada };
        }
    }
}
