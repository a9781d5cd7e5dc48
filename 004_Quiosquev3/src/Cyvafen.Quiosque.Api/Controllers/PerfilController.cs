/*
 * Serves the signed-in employee's own data: changing the web password and reading a profile
 * summary. Both actions first check the token through BaseApiController.SessionIsValid.
 * AlterarSenha checks that the new password matches its confirmation, re-authenticates with the
 * session matrícula and the current password, and saves the new one encrypted. RetornarPerfil
 * loads the employee by company, establishment and matrícula, adds the department and function
 * descriptions, and returns them in the private FuncionarioVM. For a valid session success is true
 * whatever the outcome, and body and message carry the result.
 */
using DALRIRIO.Servico.CyvaFen;
using System;
using System.Threading.Tasks;
using System.Web.Http;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Servicos;
using Cyvafen.Dominio.Utils;
using static Cyvafen.Dominio.Utils.DateTimeUtils;
using Cyvafen.Quiosque.Api.Enums;
using Cyvafen.Quiosque.Api.Models;
using Cyvafen.Quiosque.Api.Resources;
using Cyvafen.Repositorio.Repositorios;

namespace Cyvafen.Quiosque.Api.Controllers
{
    [RoutePrefix("Perfil")]
    public class PerfilController : BaseApiController
    {
        /// <summary>
        /// Services are built per controller instance over new repositories.
        /// </summary>
        private readonly FuncionarioServico _funcionarioServico = new FuncionarioServico(new FuncionarioRepositorio(), null, null, null);
        private readonly LocalServico _localServico = new LocalServico(new LocalRepositorio());
        private readonly FuncaoServico _funcaoServico = new FuncaoServico(new FuncaoRepositorio());

        [HttpPost]
        [ActionName("AlterarSenha")]
        public async Task<Object> AlterarSenha(AlterarCredencialViewModel alterarCredencialViewModel)
        {
            SessaoApi s;
            if ((s = await SessionIsValid(alterarCredencialViewModel.Token)) != null && !s.Expirada)
            {
                // A mismatch returns before any lookup, with success still true and only a
                // message.
                if (alterarCredencialViewModel.SenhaNova != alterarCredencialViewModel.ConfirmarSenhaNova)
                    return new
                    {
                        success = true,
                        message = ResourceMensagens.SenhaNovaNaoConfere,
                    };

                // The current password is verified against the session's matrícula rather than a
                // value from the request. A null result returns body=false with the wrong-password
                // message.
                var funcionario = _funcionarioServico.Autenticacao(s.Matricula.ToString(), alterarCredencialViewModel.SenhaAtual, decimal.Zero, decimal.Zero);
                if (funcionario != null)
                {
                    // FUN_SEN_WEB receives the text returned by Config.Criptografar, not the
                    // password as typed, before the record is saved.
                    funcionario.FUN_SEN_WEB = Config.Criptografar(alterarCredencialViewModel.SenhaNova, "CHAVE_CRIPTOGRAFIA");
                    _funcionarioServico.Salvar(funcionario);
                    return new
                    {
                        success = true,
                        body = true,
                        message = ResourceMensagens.SenhaAlteradaComSucesso,
                    };
                }
                else
                {
                    return new
                    {
                        success = true,
                        body = false,
                        message = ResourceMensagens.SenhaIncorretaTenteNovamente,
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

        [HttpGet]
        [ActionName("RetornarPerfil")]
        public async Task<Object> RetornarPerfil(string token)
        {
            SessaoApi s;
            if ((s = await SessionIsValid(token)) != null && !s.Expirada)
            {
                Funcionario funcionario = _funcionarioServico.RetornarFuncionarioPorMatricula(s.Empresa, s.Estabelecimento, s.Matricula);
                // An employee not found for the session's company, establishment and matrícula
                // gets success=true with an HR-contact message and no body.
                if(funcionario != null)
                {
                    var departamento = _localServico.RetornaDescricaoLocal(funcionario.FUN_COD_EMP, TipoLocal.Departamento, funcionario.FUN_COD_DEP);
                    var funcao = _funcaoServico.RetornaFuncaoPorCodigo(funcionario.FUN_COD_CBO, funcionario.FUN_SEQ_CBO);
                    var email = RetornarEmailPrincipal(funcionario);
                    // Funcao joins the CBO code padded to five digits, the sequence padded to two
                    // and the description, e.g. 4110, 5 and "X" give "04110-05 - X". Phone fields
                    // are DDD and number joined by " - ".
                    FuncionarioVM funcionarioVM = new FuncionarioVM()
                    {
                        Nome = funcionario.FUN_NOME_FUN,
                        Matricula = (long)funcionario.FUN_COD_FUN,
                        Departamento = departamento,
                        Funcao = funcao.CBO_COD_CBO_2000.ToString().PadLeft(5, '0') + "-" + funcao.CBO_SEQ_CBO_2000.ToString().PadLeft(2, '0') + " - " + funcao.CBO_DES_CBO,
                        DataAdmissao = funcionario.FUN_DT_ADM.ToDateTime(),
                        Pis = funcionario.PisFormatado,
                        Email = email,
                        NumeroTelefonico = funcionario.FUN_NUM_DDD.ToString() + " - " + funcionario.FUN_NUM_FONE.ToString(),
                        NumeroCelular = funcionario.FUN_NUM_DDD_CEL.ToString() + " - " + funcionario.FUN_NUM_FONE_CEL.ToString(),
                    };

                    return new
                    {
                        success = true,
                        body = funcionarioVM
                    };
                }
                else
                {
                    return new
                    {
                        success = true,
                        message = ResourceMensagens.InformacoesNaoDisponiveisContateORH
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

        /// <summary>
        /// Returns the first non-blank of FUN_EMAIL_1 and FUN_EMAIL_2, lowercased. When both are
        /// blank it returns a fixed notice instead of an address, so Email is never null.
        /// </summary>
        private string RetornarEmailPrincipal(Funcionario funcionario)
        {
            if (!string.IsNullOrWhiteSpace(funcionario.FUN_EMAIL_1))
            {
                return funcionario.FUN_EMAIL_1.ToLower();
            }
            else if (!string.IsNullOrWhiteSpace(funcionario.FUN_EMAIL_2))
            {
                return funcionario.FUN_EMAIL_2.ToLower();
            }
            return "Não possui e-mail cadastrado";
        }

        /// <summary>
        /// Response shape filled only by RetornarPerfil and returned as its body.
        /// </summary>
        private class FuncionarioVM
        {
            public string Nome { get; set; }
            public long Matricula { get; set; }
            public string Departamento { get; set; }
            public string Funcao { get; set; }
            public DateTime DataAdmissao { get; set; }
            public string Pis { get; set; }
            public string Email { get; set; }
            public string NumeroTelefonico { get; set; }
            public string NumeroCelular { get; set; }
        }
    }
}
