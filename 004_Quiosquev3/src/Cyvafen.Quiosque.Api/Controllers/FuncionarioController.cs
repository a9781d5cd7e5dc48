using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Cyvafen.Dominio.Servicos;
using Cyvafen.Quiosque.Api.Models;
using Cyvafen.Quiosque.Api.Resources;
using Cyvafen.Repositorio.Repositorios;

namespace Cyvafen.Quiosque.Api.Controllers
{
    [RoutePrefix("Funcionario")]
    public class FuncionarioController : BaseApiController
    {
        private readonly FuncionarioServico _funcionarioServico = new FuncionarioServico(new FuncionarioRepositorio());
        private readonly FuncionarioDadosServico _funcionarioDadosServico = new FuncionarioDadosServico(new FuncionarioDadosRepositorio());


        [HttpGet, ActionName("StatusRegistroMobile")]
        public async Task<object> StatusRegistroMobile(string token)
        {
            var sessaoApi = await SessionIsValid(token);
            if (sessaoApi != null && !sessaoApi.Expirada)
            {
                var pagina = _funcionarioDadosServico.VerificarModuloMarcacaoLiberado(sessaoApi.Empresa, sessaoApi.Estabelecimento, sessaoApi.Matricula);
                return new { Ok = true, Data = pagina };
            }

            return new { Ok = false, Erro = ResourceMensagens.SessaoExpirada };
        }
    }
}
