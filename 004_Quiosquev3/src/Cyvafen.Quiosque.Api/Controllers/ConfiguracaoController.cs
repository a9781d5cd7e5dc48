/*
 * Serves the kiosk's administrative settings over HTTP: admin login with a forced password change
 * on first access, password change and recovery, and saving and reading the database and e-mail
 * settings. Every setting is read and written through Config by AppConfig keys. The stored admin
 * user and password are what CredencialAdminValida checks before either save action runs.
 * Autenticar steers the client to /change-password while PrimeiroAcesso is 1, and AlterarSenha
 * clears that flag. The save actions don't depend on a login call; they re-check the user and
 * password sent in Autenticacao each time. Responses are anonymous objects with an Ok flag plus
 * Data or Erro, so rejected input comes back as a normal result rather than an HTTP error status.
 */
using CyneNia;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Servicos;
using Cyvafen.Dominio.Utils;
using Cyvafen.Quiosque.Api.Models;
using Cyvafen.Quiosque.Api.Resources;
using Cyvafen.Repositorio.Repositorios;
using Email = CyneNia.Email;

namespace Cyvafen.Quiosque.Api.Controllers
{
    [RoutePrefix("Configuracao")]
    public class ConfiguracaoController : ApiController
    {
        /// <summary>
        /// Created anew with each controller instance, with its own repository; used here only for
        /// the connection test.
        /// </summary>
        private readonly PersonalizacaoServico _personalizacaoServico = new PersonalizacaoServico(new PersonalizacaoRepositorio());

        /// <summary>
        /// Checks the admin credentials in the body before persisting anything, then echoes the
        /// submitted settings back as Data. Failures while saving are rethrown, wrapped with a
        /// generic message. The GET actions instead turn exceptions into an Ok = false result.
        /// </summary>
        [HttpPost, ActionName("salvar-api")]
        public async Task<object> Post([FromBody] ConfiguracaoApiVM configuracaoApiVM)
        {
            try
            {
                if (!CredencialAdminValida(configuracaoApiVM.Autenticacao))
                    return new { Ok = false, Erro = "Usuário e/ou senha incorreto!" };

                await SalvarConfiguracaoBancoDados(configuracaoApiVM);
                return await Task.FromResult(new { Ok = true, Data = configuracaoApiVM });
            }
            catch (Exception exception)
            { 
                throw new Exception("Ocorreu um exceção ao salvar as configurações.", exception);
            }
        }

        /// <summary>
        /// Success means TesteConexao returned exactly "success"; any other string, including a
        /// different casing or null, gives Ok = false with the generic message.
        /// </summary>
        [HttpPost, ActionName("testar-conexao")]
        public async Task<object> TestarConexaoBancoDados([FromBody] ConfiguracaoApiVM configuracaoApiVM)
        {
            try
            {
                var success = await Task.FromResult(_personalizacaoServico.TesteConexao()) == "success";
                if (success)
                    return new { Ok = success, Data = "Conexão estabelecida com sucesso!" };
                return new { Ok = success, Erro = "Não foi possível estabelecer conexão. Verifique as configurações e tente novamente!" };
            }
            catch (Exception exception)
            { 
                throw new Exception("Ocorreu uma exceção no teste de conexão.", exception);
            }
        }

        /// <summary>
        /// Saves e-mail settings only after a test message sent with them goes out; the submitted
        /// address fills both of the first two address arguments. Email.EnviarEmail reports failure
        /// as a non-empty string rather than an exception. If the test fails, nothing is stored and
        /// the earlier settings stay in place.
        /// </summary>
        [HttpPost, ActionName("salvar-email")]
        public async Task<object> PostEmail([FromBody] ConfiguracaoEmailVM configuracaoEmailVM)
        {
            try
            {
                if (!CredencialAdminValida(configuracaoEmailVM.Autenticacao))
                    return new { Ok = false, Erro = ResourceMensagens.CredencialIncorreta };

                var erroTeste = Email.EnviarEmail(configuracaoEmailVM.Email, configuracaoEmailVM.Email, string.Empty, ResourceMensagens.TesteEnvioEmail, ResourceMensagens.TesteEnvioEmailSucesso, configuracaoEmailVM.Smtp, configuracaoEmailVM.Porta, configuracaoEmailVM.Usuario, configuracaoEmailVM.Senha);
                if (!string.IsNullOrEmpty(erroTeste))
                    return await Task.FromResult(new { Ok = false, Erro = ResourceMensagens.FalhaEnvioEmail });

                await SalvarConfiguracaoEmail(configuracaoEmailVM);

                // On success the message is placed in Erro alongside Ok = true.
                return await Task.FromResult(new { Ok = true, Erro = ResourceMensagens.TesteEnvioEmailSucesso });
            }
            catch (Exception exception)
            {
               throw new Exception("Ocorreu um exceção ao salvar as configurações.", exception);
            }
        }

        /// <summary>
        /// Read failures don't propagate: the exception message comes back in Detalhes with Ok =
        /// false.
        /// </summary>
        [HttpGet, ActionName("banco-dados")]
        public async Task<object> GetConfiguracaoBancoDados()
        {
            try
            {
                var configuracao = await RetornarConfiguracaoBancoDados();
                return new { Ok = true, Data = configuracao };
            }
            catch (Exception ex)
            {
                return new { Ok = false, Erro = ResourceMensagens.NaoFoiPossivelRetornarConfiguracao, Detalhes = ex.Message };
            }
        }

        [HttpGet, ActionName("email")]
        public async Task<object> GetConfiguracaoEmail()
        {
            try
            {
                var configuracao = await RetornarConfiguracaoEmail();
                return new { Ok = true, Data = configuracao };
            }
            catch (Exception ex)
            {
                return new { Ok = false, Erro = ResourceMensagens.NaoFoiPossivelRetornarConfiguracao, Detalhes = ex.Message };
            }
        }

        /// <summary>
        /// Admin login against the user and password stored in config; blank input is rejected
        /// before any config is read.
        /// </summary>
        [HttpPost, ActionName("Autenticar")]
        public async Task<object> Autenticar([FromBody] AutenticacaoConfiguracaoApiVM autenticacaoConfiguracaoApiVM)
        {
            if (string.IsNullOrWhiteSpace(autenticacaoConfiguracaoApiVM.Usuario) || string.IsNullOrWhiteSpace(autenticacaoConfiguracaoApiVM.Senha))
                return new { Ok = false, Erro = ResourceMensagens.CredencialIncorreta };

            var usuarioConfig = Config.RetornaValorConfig(AppConfig.UsuarioAdmin, "wpewebapp");
            var senhaConfig = Config.RetornaValorConfig(AppConfig.SenhaAdmin, "wpewebapp");

            // When either stored value is empty, both are replaced by the same fixed word and
            // PrimeiroAcesso is set. The chained assignment also puts that word into both locals,
            // so the comparison below runs against the new values.
            if (string.IsNullOrEmpty(usuarioConfig) || string.IsNullOrEmpty(senhaConfig))
                await SalvarCredencialAdmin(usuarioConfig = senhaConfig = "admin");

            if (!string.IsNullOrEmpty(usuarioConfig) && !string.IsNullOrEmpty(senhaConfig) && autenticacaoConfiguracaoApiVM.Usuario == usuarioConfig && autenticacaoConfiguracaoApiVM.Senha == senhaConfig)
            {
                // PrimeiroAcesso is read as an integer. A 1 sends the client to /change-password
                // without credentials, and a 0 returns the user name and the admin page. A value
                // that doesn't parse, or any other number, falls through to the credential error
                // even though user and password matched.
                var resultTry = int.TryParse(Config.RetornaValorConfig(AppConfig.PrimeiroAcesso, "wpewebapp"), out var senhaExpirada);
                if (resultTry)
                { 
                    if (senhaExpirada == 1)
                        return new { Ok = true, PrimeiroAcesso = true, RedirecionarURL = "/change-password" };
                    else if (senhaExpirada == 0)
                        return new { Ok = true, PrimeiroAcesso = false, Credenciais = new AutenticacaoConfiguracaoApiVM(autenticacaoConfiguracaoApiVM.Usuario), RedirecionarURL = "/admin/api" };
                }
            }
             
            return new { Ok = false, Erro = ResourceMensagens.CredencialIncorreta };
        }

        /// <summary>
        /// Requires all three fields to be non-blank, the current password to equal the stored one,
        /// and the new password to differ from it. Afterwards PrimeiroAcesso is false, so the next
        /// Autenticar with the new password takes the 0 branch to /admin/api.
        /// </summary>
        [HttpPost, ActionName("Alterar-Senha")]
        public async Task<object> AlterarSenha([FromBody] AlterarSenhaConfiguracaoApiVM alterarSenhaConfiguracaoApiVM)
        {
            if (string.IsNullOrWhiteSpace(alterarSenhaConfiguracaoApiVM.SenhaAtual) || string.IsNullOrWhiteSpace(alterarSenhaConfiguracaoApiVM.SenhaNova) || string.IsNullOrWhiteSpace(alterarSenhaConfiguracaoApiVM.ConfirmarSenha))
                return new { Ok = false, Erro = ResourceMensagens.TodosCamposObrigatorios };

            var senhaConfig = Config.RetornaValorConfig(AppConfig.SenhaAdmin, "wpewebapp");
            if(senhaConfig != alterarSenhaConfiguracaoApiVM.SenhaAtual)
                return new { Ok = false, Erro = ResourceMensagens.SenhaIncorretaTenteNovamente };

            if (senhaConfig == alterarSenhaConfiguracaoApiVM.SenhaNova)
                return new { Ok = false, Erro = ResourceMensagens.SenhaNovaIgualAtual };

            await AlterarCredencialAdmin(alterarSenhaConfiguracaoApiVM);


            return new { Ok = true, Erro = ResourceMensagens.SenhaAlteradaComSucesso, RedirecionarURL = "/login" };
        }

        /// <summary>
        /// Only checks that Usuario is non-blank, then sends a message to the configured e-mail
        /// address through the stored SMTP settings. The CredencialAcessoAdministrativo text and
        /// the stored admin password sit in the positions PostEmail uses for its test subject and
        /// text. int.Parse throws if the stored port is empty or not a number, and nothing in this
        /// action catches it.
        /// </summary>
        [HttpPost, ActionName("Recuperar-Senha")]
        public async Task<object> RecuperarSenha([FromBody] RecuperarSenhaConfiguracaoApiVM recuperarSenhaConfiguracaoApiVM)
        {
            if (string.IsNullOrWhiteSpace(recuperarSenhaConfiguracaoApiVM.Usuario))
                return new { Ok = false, Erro = ResourceMensagens.TodosCamposObrigatorios };
            
            var erroEnvioEmail = Email.EnviarEmail(Config.RetornaValorConfig(AppConfig.Email, "wpewebapp"), Config.RetornaValorConfig(AppConfig.Email, "wpewebapp"), string.Empty, ResourceMensagens.CredencialAcessoAdministrativo, Config.RetornaValorConfig(AppConfig.SenhaAdmin, "wpewebapp"), Config.RetornaValorConfig(AppConfig.SMTP, "wpewebapp"), int.Parse(Config.RetornaValorConfig(AppConfig.PortaEmail, "wpewebapp")), Config.RetornaValorConfig(AppConfig.UsuarioEmail, "wpewebapp"), Config.RetornaValorConfig(AppConfig.SenhaEmail, "wpewebapp"));
            if (!string.IsNullOrEmpty(erroEnvioEmail))
                return await Task.FromResult(new { Ok = false, Erro = ResourceMensagens.FalhaEnvioEmail });

            return await Task.FromResult(new { Ok = true, Sucesso = ResourceMensagens.EmailRecuperarSenhaAdminEnviado });
        }

        #region Métodos Privados

        /// <summary>
        /// True only when a body was sent, both stored values are non-empty, and user and password
        /// match with ordinal, case-sensitive string equality. An empty store therefore rejects
        /// every request until Autenticar seeds it.
        /// </summary>
        private static bool CredencialAdminValida(AutenticacaoConfiguracaoApiVM autenticacao)
        {
            var usuarioConfig = Config.RetornaValorConfig(AppConfig.UsuarioAdmin, "wpewebapp");
            var senhaConfig = Config.RetornaValorConfig(AppConfig.SenhaAdmin, "wpewebapp");
            return autenticacao != null && !string.IsNullOrEmpty(usuarioConfig) && !string.IsNullOrEmpty(senhaConfig) && autenticacao.Usuario == usuarioConfig && autenticacao.Senha == senhaConfig;
        }

        /// <summary>
        /// Writes the same value as admin user and password and sets PrimeiroAcesso, so the first
        /// login is routed to the password change. SalvarValorConfig is called directly and its
        /// result is wrapped in an already-completed task.
        /// </summary>
        private async Task SalvarCredencialAdmin(string palavraChave)
        {
            await Task.FromResult(Config.SalvarValorConfig(new[]
            {
                new object[] { AppConfig.UsuarioAdmin, palavraChave },
                new object[] { AppConfig.SenhaAdmin, palavraChave },
                new object[] { AppConfig.PrimeiroAcesso, true }
            }));
        }

        /// <summary>
        /// The user name is left unchanged; only the password, the request's change timestamp and
        /// the first-access flag are written.
        /// </summary>
        private async Task AlterarCredencialAdmin(AlterarSenhaConfiguracaoApiVM alterarSenhaConfiguracaoApiVM)
        {
            await Task.FromResult(Config.SalvarValorConfig(new[]
            {
                new object[] { AppConfig.SenhaAdmin, alterarSenhaConfiguracaoApiVM.SenhaNova },
                new object[] { AppConfig.AdminDataHoraAlteracaoCredencial, alterarSenhaConfiguracaoApiVM.DataHoraAtualizacao },
                new object[] { AppConfig.PrimeiroAcesso, false }
            }));
        }

        /// <summary>
        /// Maps each posted field to its AppConfig key. The installation folder is stored twice, as
        /// LocalInstalacaoCyvafen and as the SQLite database path. The expiry time "1" and the
        /// monitor flag are fixed values, not request fields.
        /// </summary>
        private async Task SalvarConfiguracaoBancoDados(ConfiguracaoApiVM configuracaoApiVM)
        {
            await Task.FromResult(Config.SalvarValorConfig(new[]
            {
                new object[] { AppConfig.EnderecoBancoDados, configuracaoApiVM.Endereco},
                new object[] { AppConfig.TipoBancoDados, configuracaoApiVM.TipoBancoDados},
                new object[] { AppConfig.UsuarioBancoDados, configuracaoApiVM.Usuario},
                new object[] { AppConfig.SenhaBancoDados, configuracaoApiVM.Senha},
                new object[] { AppConfig.PortaBancoDados, configuracaoApiVM.Porta},
                new object[] { AppConfig.NomeBancoDados, configuracaoApiVM.BaseDados},
                new object[] { AppConfig.NomeOdbc, configuracaoApiVM.Odbc},
                new object[] { AppConfig.LocalInstalacaoCyvafen, configuracaoApiVM.LocalInstalacao },
                new object[] { AppConfig.BaseDadosTempoExpiracao, "1" },
                new object[] { AppConfig.BaseDadosMonitorExpiracao, true},
                new object[] { AppConfig.BaseDadosCaminhoBancoSQLite, configuracaoApiVM.LocalInstalacao }
            }));
        }

        /// <summary>
        /// Reads back the written keys except the password, the two fixed expiry values and the
        /// SQLite path, so the database password never appears in this response.
        /// </summary>
        private async Task<object> RetornarConfiguracaoBancoDados()
        {
            return await Task.FromResult(Config.RetornaValorConfig(new[] { AppConfig.TipoBancoDados, AppConfig.EnderecoBancoDados,AppConfig.UsuarioBancoDados, 
                                                                              AppConfig.PortaBancoDados, AppConfig.NomeBancoDados, AppConfig.NomeOdbc, AppConfig.LocalInstalacaoCyvafen }));
        }

        /// <summary>
        /// Reached only after the test message in PostEmail succeeded.
        /// </summary>
        private async Task SalvarConfiguracaoEmail(ConfiguracaoEmailVM configuracaoEmailVM)
        {
            await Task.FromResult(Config.SalvarValorConfig(new[]
            {
                new object[] { AppConfig.SMTP, configuracaoEmailVM.Smtp},
                new object[] { AppConfig.Email, configuracaoEmailVM.Email},
                new object[] { AppConfig.UsuarioEmail, configuracaoEmailVM.Usuario},
                new object[] { AppConfig.SenhaEmail, configuracaoEmailVM.Senha},
                new object[] { AppConfig.PortaEmail, configuracaoEmailVM.Porta },
                new object[] { AppConfig.Ssl, configuracaoEmailVM.Ssl }
            }));
        }

        /// <summary>
        /// Returns five of the six e-mail keys, leaving out SenhaEmail.
        /// </summary>
        private async Task<object> RetornarConfiguracaoEmail()
        {
            return await Task.FromResult(Config.RetornaValorConfig(new[] { AppConfig.Email, AppConfig.SMTP, AppConfig.UsuarioEmail, AppConfig.PortaEmail, AppConfig.Ssl }));
        }

        #endregion
    }
}
