/*
 * Drives the admin controller against the test database and a separate token database. The first
 * test takes the first-access sign-in, replaces the default password, and saves database, e-mail,
 * integration and security settings. The second seeds a support user, signs in through a generated
 * two-factor token and saves kiosk customization. The two private helpers reach the token database
 * directly, so the test can seed rows, read the newest token and plant an expired one. Every step
 * writes shared Config values, which later tests in the Banco collection see.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Utils;
using Cyvafen.Repositorio.Repositorios;
using Cyvafen.Seguranca.Core;
using Cyvafen.WebApp.Controllers;
using Cyvafen.WebApp.Models;
using MySql.Data.MySqlClient;
using Xunit;
using static Cyvafen.Tests.Portal.Portal;

namespace Cyvafen.Tests.Portal
{
    [Collection("Banco")]
    public class AdminTests
    {
        /// <summary>
        /// Support account used both for the user row seeded in the token database and for the
        /// sign-in attempts.
        /// </summary>
        private const string Suporte = "suporte@vendor.example";

        private static void ExecutarNoBancoDeTokens(string sql, params object[] valores)
        {
            using (var conexao = new MySqlConnection("Server=127.0.0.1;Port=3306;Database=cyvafen_token;Uid=cyvafen;Pwd=cyvafen;"))
            {
                conexao.Open();
                var comando = new MySqlCommand(sql, conexao);
                for (var i = 0; i < valores.Length; i++)
                    comando.Parameters.AddWithValue("@p" + i, valores[i]);
                comando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The row with the highest Id is taken as the token the last sign-in generated. An empty
        /// table gives null.
        /// </summary>
        private static string UltimoToken()
        {
            using (var conexao = new MySqlConnection("Server=127.0.0.1;Port=3306;Database=cyvafen_token;Uid=cyvafen;Pwd=cyvafen;"))
            {
                conexao.Open();
                return (string)new MySqlCommand("select TokenGerado from token order by Id desc limit 1", conexao).ExecuteScalar();
            }
        }

        [Fact]
        public void W10_PrimeiroAcessoSenhaBancoEmailIntegracaoESeguranca()
        {
            // Clears admin user and password, resets the changed-password flag and turns SSL off,
            // so the first-access path is taken whatever earlier tests left behind.
            Config.SalvarValorConfig(new object[] { AppConfig.UsuarioAdmin, "" }, new object[] { AppConfig.SenhaAdmin, "" }, new object[] { AppConfig.AdminAlterouSenha, false }, new object[] { AppConfig.Ssl, false });
            var recusado = Controlador(new AdminController());
            // Wrong credentials on first access return the view and leave a model error instead of
            // redirecting.
            Assert.IsType<ViewResult>(recusado.Acesso(new AcessoAdminViewModel { Usuario = "admin", Senha = "errada" }));
            Assert.False(recusado.ModelState.IsValid);
            // With a remote address on the request, the default credentials redirect to the
            // BancoDeDados action, and the password used is stored as the admin password.
            Assert.Equal("BancoDeDados", ((RedirectToRouteResult)Controlador(new AdminController(), comEnderecoRemoto: true).Acesso(new AcessoAdminViewModel { Usuario = "dalririo", Senha = "dalririo" })).RouteValues["action"]);
            Assert.Equal("dalririo", Config.RetornaValorConfig(AppConfig.SenhaAdmin));

            var admin = Controlador(new AdminController(), papelAdmin: "AdminCYVAFEN");
            Assert.IsType<ViewResult>(admin.BancoDeDados());
            // VerificarAcesso reports 0 while the default password is still in use. A wrong
            // current password is refused, and a successful AlterarSenha turns the report to 1.
            Assert.Equal(0, (int)Json(admin.VerificarAcesso())["acesso"]);
            Assert.Equal("error", (string)Json(admin.AlterarSenha("errada", "nova", "nova"))["type"]);
            Assert.Equal("success", (string)Json(admin.AlterarSenha("dalririo", "nova", "nova"))["type"]);
            Assert.Equal(1, (int)Json(admin.VerificarAcesso())["acesso"]);

            // Saving the database settings sets StatusBancoDados to "1". Once a Personalizacao row
            // exists, the connection test succeeds and the status reads "0".
            Assert.Equal("success", (string)Json(admin.SalvarConfiguracaoBancoDeDados(new ConfiguracaoBancoDeDadosViewModel { TipoBancoDeDados = "MySQL", Endereco = "127.0.0.1", Porta = "3306", NomeBaseDeDados = BancoDeDados.Nome, Usuario = "cyvafen", Senha = "cyvafen" }))["type"]);
            Assert.Equal("1", Config.RetornaValorConfig(AppConfig.StatusBancoDados));
            new PersonalizacaoRepositorio().Salvar(new Personalizacao { PER_NUM_SER = 1, PER_NOME_EMP = "EMPRESA TESTE" });
            Assert.Equal("success", (string)Json(admin.TesteConexaoBancoDeDados(null))["type"]);
            Assert.Equal("0", Config.RetornaValorConfig(AppConfig.StatusBancoDados));

            Assert.Equal("success", (string)Json(admin.SalvarConfiguracaoEmail(new EmailViewModel { SMTP = "127.0.0.1", Porta = SmtpSink.Instancia.Porta.ToString(), Usuario = "rh", Senha = "x", Email = "rh@empresa.com.br" }))["type"]);
            var antes = SmtpSink.Instancia.Mensagens.Count;
            Assert.Equal("success", (string)Json(admin.DispararEmailTeste("ti@empresa.com.br"))["type"]);
            Assert.Equal(antes + 1, SmtpSink.Instancia.Mensagens.Count);

            // Integration settings come back through Config, with GravarLog true stored as "1".
            Assert.Equal("success", (string)Json(admin.SalvarIntegracao(new ConfiguracaoIntegracaoViewModel { LocalCyvafen = "/opt/cyvafen", LocalLog = BancoDeDados.Pasta, GravarLog = true }))["type"]);
            Assert.Equal("/opt/cyvafen", Config.RetornaValorConfig(AppConfig.LocalInstalacaoCyvafen));
            Assert.Equal("1", Config.RetornaValorConfig(AppConfig.GravarLogColeta));

            Assert.Equal("success", (string)Json(admin.SalvarEmailSeguranca(new EmailSegurancaViewModel { Email = "seguranca@empresa.com.br", MixPanelKey = "chave" }))["type"]);
            // The saved security address is shown by the EmailSeguranca view, and a new Email
            // object takes it as its recipient.
            Assert.Equal("seguranca@empresa.com.br", ((EmailSegurancaViewModel)((ViewResult)admin.EmailSeguranca()).Model).Email);
            Assert.Equal("seguranca@empresa.com.br", new Email().Para);
            // Sair sends the admin back to Conta/Acessar.
            Assert.Equal("Conta/Acessar", Destino(admin.Sair()));
        }

        [Fact]
        public void W11_SuporteEntraComTokenDeDoisFatoresEPersonaliza()
        {
            // The token and user tables are emptied first so the support user is the only one and
            // the newest token is the one this test produces. The password is stored already
            // encrypted with Criptografia.Criptografar.
            new PersonalizacaoRepositorio().Salvar(new Personalizacao { PER_NUM_SER = 1, PER_NOME_EMP = "EMPRESA TESTE" });
            ExecutarNoBancoDeTokens("delete from token; delete from usuario; insert into usuario (Nome, Email, Senha, DataHoraCadastro, IP, Liberado) values ('Suporte', @p0, @p1, now(), '127.0.0.1', 1)",
                                    Suporte, global::CyneNia.Criptografia.Criptografar("suporte123", "<chave-de-criptografia>"));

            var recusado = Controlador(new AdminController());
            // A wrong password leaves a model error, and UsuarioCore.AutenticarUsuario rejects it
            // as well.
            recusado.AcessoAdminDALRIRIO(new AcessoAdminDALRIRIOViewModel { Usuario = Suporte, Senha = "errada" });
            Assert.False(recusado.ModelState.IsValid);
            Assert.False(UsuarioCore.AutenticarUsuario(Suporte, "errada"));

            // The right password redirects to TwoFactor, and the token generated by that sign-in
            // is read straight from the table.
            Assert.Equal("TwoFactor", ((RedirectToRouteResult)Controlador(new AdminController()).AcessoAdminDALRIRIO(new AcessoAdminDALRIRIOViewModel { Usuario = Suporte, Senha = "suporte123" })).RouteValues["action"]);
            var token = UltimoToken();
            Assert.True(TokenCore.ValidarToken(token));

            // The token works once. The first ValidarToken redirects to Personalizacao, after
            // which TokenCore rejects it and a second attempt is sent back to AcessoAdminDALRIRIO.
            Assert.Equal("Personalizacao", ((RedirectToRouteResult)Controlador(new AdminController(), papelAdmin: "AdminDALRIRIO").ValidarToken(token)).RouteValues["action"]);
            Assert.False(TokenCore.ValidarToken(token));
            Assert.Equal("AcessoAdminDALRIRIO", ((RedirectToRouteResult)Controlador(new AdminController(), papelAdmin: "AdminDALRIRIO").ValidarToken(token)).RouteValues["action"]);

            // the program's own clock, as Token writes it (the database server's clock may be in another zone)
            ExecutarNoBancoDeTokens("insert into token (TokenGerado, DataHoraGeracao, DataHoraValidade, Utilizado) values ('expirado', @p0, @p1, 0)", DateTime.Now, DateTime.Now.AddMinutes(-1));
            // The planted token's validity ended one minute before it was written, so it is
            // refused although never used.
            Assert.False(TokenCore.ValidarToken("expirado"));

            var personalizacao = Controlador(new AdminController(), papelAdmin: "AdminDALRIRIO");
            Assert.Equal("success", (string)Json(personalizacao.SalvarPersonalizacaoQuiosque(new CopiaPersonalizadaViewModel { PersonalizadoPara = "BELSADEX", Titulo = "BELSADEX Ponto", Sigla = "BPT" }))["type"]);
            // Title and acronym are read back with their own keys, ChaveCriptografiaTitulo and
            // ChaveCriptografiaSigla.
            Assert.Equal("BELSADEX Ponto", Config.RetornaValorConfig(AppConfig.Titulo, Config.ChaveCriptografiaTitulo));
            Assert.Equal("BPT", Config.RetornaValorConfig(AppConfig.Sigla, Config.ChaveCriptografiaSigla));
        }
    }
}
