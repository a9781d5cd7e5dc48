/*
 * Calls the kiosk API controllers directly, without HTTP, and reads each response as a JSON object
 * through the Json helper. Every class joins the "Banco" collection, so xUnit runs them one after
 * another against the shared database, and each class gets the employee seeded by DadosQuiosque.
 * Admin credentials and SMTP settings live in Config and are shared, so each configuration test
 * rewrites the values it needs before acting. Tests count SmtpSink messages before and after an
 * action rather than expecting a fixed total, because other tests send to the same sink.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Utils;
using Cyvafen.Quiosque.Api.Controllers;
using Cyvafen.Quiosque.Api.Helpers;
using Cyvafen.Quiosque.Api.Models;
using Cyvafen.Repositorio.Repositorios;
using Xunit;
using static Cyvafen.Tests.Quiosque.DadosQuiosque;

namespace Cyvafen.Tests.Quiosque
{
    [Collection("Banco")]
    public class ConfiguracaoApiTests : IClassFixture<DadosQuiosque>
    {
        private readonly ConfiguracaoController _controller = new ConfiguracaoController();

        [Fact]
        public void Q1_SalvaLeETestaOBancoDeDados()
        {
            new PersonalizacaoRepositorio().Salvar(new Personalizacao { PER_NUM_SER = 1, PER_NOME_EMP = "EMPRESA TESTE" });
            // Setting the admin login back to admin/admin keeps this test independent of Q3, which
            // blanks the login and then changes the password.
            Config.SalvarValorConfig(new object[] { AppConfig.UsuarioAdmin, "admin" }, new object[] { AppConfig.SenhaAdmin, "admin" });
            Assert.False((bool)Json(_controller.Post(new ConfiguracaoApiVM { BaseDados = "outra", Autenticacao = new AutenticacaoConfiguracaoApiVM("admin") { Senha = "errada" } }))["Ok"]);
            var salvo = Json(_controller.Post(new ConfiguracaoApiVM
            {
                TipoBancoDados = "MySQL", BaseDados = BancoDeDados.Nome, Endereco = "127.0.0.1", Usuario = "cyvafen", Senha = "cyvafen", Porta = 3306,
                Odbc = "CYVAFEN", LocalInstalacao = BancoDeDados.Pasta, Autenticacao = new AutenticacaoConfiguracaoApiVM("admin") { Senha = "admin" }
            }));
            Assert.True((bool)salvo["Ok"]);

            // The read-back returns the port as text and leaves out the database password. The
            // ODBC name is checked through Config instead.
            var lido = Json(_controller.GetConfiguracaoBancoDados())["Data"];
            Assert.Equal(BancoDeDados.Nome, (string)lido["NomeBancoDados"]);
            Assert.Equal("3306", (string)lido["PortaBancoDados"]);
            Assert.Null(lido["SenhaBancoDados"]);
            Assert.Equal("CYVAFEN", Config.RetornaValorConfig(AppConfig.NomeOdbc));

            // This runs after the save above, passes null, and expects the connection test to
            // succeed.
            Assert.True((bool)Json(_controller.TestarConexaoBancoDados(null))["Ok"]);
        }

        [Fact]
        public void Q2_SalvaEmailComMensagemDeTesteNoSmtpLocal()
        {
            Config.SalvarValorConfig(new object[] { AppConfig.UsuarioAdmin, "admin" }, new object[] { AppConfig.SenhaAdmin, "admin" });
            var admin = new AutenticacaoConfiguracaoApiVM("admin") { Senha = "admin" };
            var antes = SmtpSink.Instancia.Mensagens.Count;
            // The count taken before this rejected post, which has no Autenticacao, is compared
            // only after the accepted post. So antes + 1 also shows that the rejection delivered
            // nothing.
            Assert.False((bool)Json(_controller.PostEmail(new ConfiguracaoEmailVM { Smtp = "127.0.0.1", Porta = SmtpSink.Instancia.Porta, Email = "intruso@empresa.com.br" }))["Ok"]);
            var resposta = Json(_controller.PostEmail(new ConfiguracaoEmailVM { Smtp = "127.0.0.1", Porta = SmtpSink.Instancia.Porta, Email = "rh@empresa.com.br", Usuario = "rh", Senha = "x", Autenticacao = admin }));

            Assert.True((bool)resposta["Ok"]);
            // Saving mail settings sends exactly one test message through the given server, here
            // the local sink.
            Assert.Equal(antes + 1, SmtpSink.Instancia.Mensagens.Count);
            var lido = Json(_controller.GetConfiguracaoEmail())["Data"];
            Assert.Equal("127.0.0.1", (string)lido["SMTP"]);
            Assert.Null(lido["SenhaEmail"]);
            // A fresh Email takes the address just saved as its sender.
            Assert.Equal("rh@empresa.com.br", new Email().De);

            // Port 1 makes the test message fail. The stored address stays the earlier one, so
            // this failed send leaves the previous settings in place.
            var falha = Json(_controller.PostEmail(new ConfiguracaoEmailVM { Smtp = "127.0.0.1", Porta = 1, Email = "outro@empresa.com.br", Usuario = "rh", Senha = "x", Autenticacao = admin }));
            Assert.False((bool)falha["Ok"]);
            Assert.Equal("rh@empresa.com.br", Config.RetornaValorConfig(AppConfig.Email));
        }

        [Fact]
        public void Q3_PrimeiroAcessoTrocaERecuperacaoDaSenhaAdmin()
        {
            // With the admin user and password blank, admin/admin is accepted and PrimeiroAcesso
            // comes back true.
            Config.SalvarValorConfig(new object[] { AppConfig.UsuarioAdmin, "" }, new object[] { AppConfig.SenhaAdmin, "" });
            // SMTP points at the sink so that the recovery mail below can be counted.
            Config.SalvarValorConfig(new object[] { AppConfig.SMTP, "127.0.0.1" }, new object[] { AppConfig.PortaEmail, SmtpSink.Instancia.Porta }, new object[] { AppConfig.Email, "rh@empresa.com.br" });

            var primeiro = Json(_controller.Autenticar(new AutenticacaoConfiguracaoApiVM("admin") { Senha = "admin" }));
            Assert.True((bool)primeiro["PrimeiroAcesso"]);

            // AlterarSenha receives no user name. A wrong current password returns this exact
            // message.
            Assert.Equal("WEB API - Atenção, a senha digitada está incorreta, tente novamente!",
                         (string)Json(_controller.AlterarSenha(new AlterarSenhaConfiguracaoApiVM { SenhaAtual = "errada", SenhaNova = "nova", ConfirmarSenha = "nova" }))["Erro"]);
            Assert.True((bool)Json(_controller.AlterarSenha(new AlterarSenhaConfiguracaoApiVM { SenhaAtual = "admin", SenhaNova = "nova", ConfirmarSenha = "nova" }))["Ok"]);
            // After the change, the old password fails and the new one succeeds with
            // PrimeiroAcesso false.
            Assert.False((bool)Json(_controller.Autenticar(new AutenticacaoConfiguracaoApiVM("admin") { Senha = "admin" }))["Ok"]);
            Assert.False((bool)Json(_controller.Autenticar(new AutenticacaoConfiguracaoApiVM("admin") { Senha = "nova" }))["PrimeiroAcesso"]);

            var antes = SmtpSink.Instancia.Mensagens.Count;
            // Recovery for the admin user sends one message, and a blank user name is refused.
            Assert.True((bool)Json(_controller.RecuperarSenha(new RecuperarSenhaConfiguracaoApiVM { Usuario = "admin" }))["Ok"]);
            Assert.Equal(antes + 1, SmtpSink.Instancia.Mensagens.Count);
            Assert.False((bool)Json(_controller.RecuperarSenha(new RecuperarSenhaConfiguracaoApiVM { Usuario = " " }))["Ok"]);
        }
    }

    [Collection("Banco")]
    public class FuncionarioApiTests : IClassFixture<DadosQuiosque>
    {
        /// <summary>
        /// This is the message for credentials that match but are stopped by the module check. Both
        /// the CPF and the PIN login paths end in it.
        /// </summary>
        private const string ModuloNaoLiberado = "Atenção: Marcação desativada. Para utilizar essa função, contate o administrador do sistema!";

        [Fact]
        public void Q4_RecusaSenhaErradaEEntradaSemLicencaDoAplicativo()
        {
            var controller = new FuncionarioController();
            // Wrong and empty passwords share one generic credential message.
            Assert.Equal("WEB API - Credencial incorreta!", (string)Json(controller.Autenticar(new AutenticacaoViewModel { Cpf = Cpf, Senha = "errada" }))["Erro"]);
            Assert.Equal("WEB API - Credencial incorreta!", (string)Json(controller.Autenticar(new AutenticacaoViewModel { Cpf = Cpf, Senha = "" }))["Erro"]);

            // The correct password passes the credential check, then gets Ok false with the module
            // message.
            var semLicenca = Json(controller.Autenticar(new AutenticacaoViewModel { Cpf = Cpf, Senha = "segredo" }));
            Assert.False((bool)semLicenca["Ok"]);
            Assert.Equal(ModuloNaoLiberado, (string)semLicenca["Erro"]);
            Assert.Equal(ModuloNaoLiberado, (string)Json(controller.Autenticar(new AutenticacaoViewModel { Pin = Pin, Senha = "segredo" }))["Erro"]);
        }

        [Fact]
        public void Q5_StatusDoModuloDeMarcacaoComTokenValido()
        {
            var controller = new FuncionarioController();
            Assert.True((bool)Json(controller.StatusRegistroMobile(Token()))["Data"]);
            Assert.False((bool)Json(controller.StatusRegistroMobile("desconhecido"))["Ok"]);

            // The expired session is stored directly through the repository with a validity one
            // minute in the past, and it is refused.
            var expirada = new SessaoApi(3, 1, 301, "JOAO", "301", Cpf) { DataValidadeSessao = DateTime.Now.AddMinutes(-1) };
            new SessaoApiRepositorio().Salvar(expirada);
            Assert.False((bool)Json(controller.StatusRegistroMobile(expirada.Token))["Ok"]);
        }
    }

    [Collection("Banco")]
    public class MarcacaoApiTests : IClassFixture<DadosQuiosque>
    {
        [Fact]
        public void Q6_MarcaSincronizaEListaAsMarcacoesDoDia()
        {
            // The collection log and installation paths are set before any marking call, pointing
            // at the test database folder and the test's base directory.
            Config.SalvarValorConfig(new object[] { AppConfig.LocalLogColeta, BancoDeDados.Pasta }, new object[] { AppConfig.LocalInstalacaoCyvafen, AppDomain.CurrentDomain.BaseDirectory });
            var controller = new MarcacaoController();

            // Data supplies the day. The 11:15 UTC time at offset -3 is listed later as 8.15.
            var marcacao = Json(controller.EfetuarMarcacao(new EfetuarMarcacaoOfflineViewModel { Cpf = Cpf, Data = DateTime.Today, HorarioUTC = new DateTime(2000, 1, 1, 11, 15, 0), TimeOffset = "-3", Latitude = "0", Longitude = "0" }));
            Assert.True((bool)marcacao["isValid"]);
            Assert.Equal("Sucesso", (string)marcacao["coleta"]);

            // The batch mixes an unregistered CPF with the seeded one, and the whole call still
            // reports isValid. Hours are decimal hour.minute values, so 15.40 at offset -3 becomes
            // 12.40.
            var sincronizado = Json(controller.Sincronizar(new SincronizarMarcacoesModel { Marcacoes = new List<SincronizarMarcacoesModel>
            {
                new SincronizarMarcacoesModel { Cpf = 1, Data = DateTimeUtils.Date.ToInt(DateTime.Today), HorarioUTC = 14.00m, TimeOffset = -3, Latitude = "0", Longitude = "0" },
                new SincronizarMarcacoesModel { Cpf = Cpf, Data = DateTimeUtils.Date.ToInt(DateTime.Today), HorarioUTC = 15.40m, TimeOffset = -3, Latitude = "-23.5", Longitude = "-46.6" }
            }}));
            Assert.True((bool)sincronizado["isValid"]);

            var lista = Json(controller.GetMarcacoesDoDia(Token()))["body"];
            // The list holds exactly the seeded employee's two markings, the direct one first.
            // Latitude and longitude are joined with a semicolon.
            Assert.Equal(new[] { 8.15m, 12.40m }, lista.Select(m => (decimal)m["Horario"]));
            Assert.Equal("-23.5;-46.6", (string)lista[1]["GeoLocalizacao"]);
            // A direct marking for an unregistered CPF fails, unlike the batch above.
            Assert.False((bool)Json(controller.EfetuarMarcacao(new EfetuarMarcacaoOfflineViewModel { Cpf = 1, Data = DateTime.Today }))["success"]);
            // 01:30 UTC at offset -3 is 22:30 of the day before
            Assert.Equal(new DateTime(2020, 1, 1, 22, 30, 0), DateHelper.ConverterTimestampParaDataHora(new DateTime(2020, 1, 2, 1, 30, 0), 1577928600000, -3));
        }
    }

    [Collection("Banco")]
    public class JustificativaApiTests : IClassFixture<DadosQuiosque>
    {
        [Fact]
        public void Q7_SalvaListaEExcluiJustificativasDentroDoPeriodo()
        {
            var controller = new JustificativaController();
            var token = Token();
            // Eight o'clock on the first of the month falls inside the kiosk period seeded for the
            // current month.
            var dia = InicioMes.AddHours(8);

            // A date a month earlier lies outside the period and gives Data false. A 300-character
            // text throws, and ThrowsAny is used because .Result wraps the error in an
            // AggregateException.
            Assert.True((bool)Json(controller.Salvar(token, dia, 'F', " consulta "))["Data"]);
            Assert.False((bool)Json(controller.Salvar(token, InicioMes.AddMonths(-1), 'F', "fora"))["Data"]);
            Assert.ThrowsAny<Exception>(() => controller.Salvar(token, dia.AddHours(1), 'F', new string('x', 300)).Result);

            // Total is 1 because only the first save succeeded. It is read before the approved
            // record below is added.
            var lista = Json(controller.GetJustificativas(token, 0));
            Assert.Equal(1, (long)lista["Total"]);
            var salva = new JustificativaFuncionarioRepositorio().RetornarJustificativaPorFuncionarioDataHora(DadosQuiosque.Empresa, DadosQuiosque.Estabelecimento, Matricula, dia);
            Assert.Equal(StatusJustificativa.Pendente, salva.StatusJustificativa);
            Assert.Equal(TipoJustificativa.Falta, salva.TipoJustificativa);
            // The surrounding spaces of " consulta " are gone from the stored text.
            Assert.Equal("consulta", salva.JFU_DES_JFU);

            // The approved record is saved through the domain service because the controller saves
            // new entries as Pendente.
            var aprovada = new JustificativaFuncionario { JFU_COD_EMP = DadosQuiosque.Empresa, JFU_COD_EST = DadosQuiosque.Estabelecimento, JFU_COD_FUN = Matricula, DataJustificativa = dia.AddHours(2), JFU_DES_JFU = "aprovada", StatusJustificativa = StatusJustificativa.Aprovada };
            new Cyvafen.Dominio.Servicos.JustificativaFuncionarioServico(new JustificativaFuncionarioRepositorio()).Salvar(aprovada);
            Assert.StartsWith("Não é permitido excluir justificativa", (string)Json(controller.Excluir(token, aprovada.JFU_COD_JFU))["Erro"]);
            // The success text of a deletion also comes back in the Erro field.
            Assert.Equal("Justificativa excluída com sucesso!", (string)Json(controller.Excluir(token, salva.JFU_COD_JFU))["Erro"]);
            Assert.StartsWith("Atenção, a justificativa selecionada é inexistente", (string)Json(controller.Excluir(token, 99999))["Erro"]);
            // Matrícula 302 is not the token's employee. Deleting its record answers as if the
            // record did not exist, and the row remains.
            var deOutro = new JustificativaFuncionario { JFU_COD_EMP = DadosQuiosque.Empresa, JFU_COD_EST = DadosQuiosque.Estabelecimento, JFU_COD_FUN = 302, DataJustificativa = dia, JFU_DES_JFU = "de outro", StatusJustificativa = StatusJustificativa.Pendente };
            new Cyvafen.Dominio.Servicos.JustificativaFuncionarioServico(new JustificativaFuncionarioRepositorio()).Salvar(deOutro);
            Assert.StartsWith("Atenção, a justificativa selecionada é inexistente", (string)Json(controller.Excluir(token, deOutro.JFU_COD_JFU))["Erro"]);
            Assert.NotNull(new JustificativaFuncionarioRepositorio().RetornarJustificativaPorCodigo(deOutro.JFU_COD_JFU));

            Assert.Equal(3, Json(controller.GetTipoJustificativas(token))["Data"].Count());
            Assert.Contains("CONSULTA MEDICA", Json(controller.GetMotivos(token))["Data"].ToString());
        }
    }

    [Collection("Banco")]
    public class PerfilApiTests : IClassFixture<DadosQuiosque>
    {
        [Fact]
        public void Q8_PerfilETrocaDeSenha()
        {
            var controller = new PerfilController();
            var token = Token();

            // The department is the Local description for the seeded department code, and the
            // email stored in upper case comes back in lower case.
            var perfil = Json(controller.RetornarPerfil(token))["body"];
            Assert.Equal("JOAO QUIOSQUE", (string)perfil["Nome"]);
            Assert.Equal("ADMINISTRATIVO", (string)perfil["Departamento"]);
            Assert.Equal("joao@empresa.com.br", (string)perfil["Email"]);

            Assert.False((bool)Json(controller.AlterarSenha(new AlterarCredencialViewModel { Token = token, SenhaAtual = "errada", SenhaNova = "x", ConfirmarSenhaNova = "x" }))["body"]);
            Assert.True((bool)Json(controller.AlterarSenha(new AlterarCredencialViewModel { Token = token, SenhaAtual = "segredo", SenhaNova = "nova", ConfirmarSenhaNova = "nova" }))["body"]);
            // The new password is checked at repository level, outside the controller.
            Assert.NotNull(new FuncionarioRepositorio().Autenticacao(Cpf, "nova"));
            // This restores "segredo", which Q4 and the Token-free login checks expect in the same
            // database.
            Assert.True((bool)Json(controller.AlterarSenha(new AlterarCredencialViewModel { Token = token, SenhaAtual = "nova", SenhaNova = "segredo", ConfirmarSenhaNova = "segredo" }))["body"]);
        }
    }

    [Collection("Banco")]
    public class PeriodoETotaisApiTests : IClassFixture<DadosQuiosque>
    {
        [Fact]
        public void Q9_PeriodoETotaisDoPeriodoEDoDia()
        {
            var token = Token();
            var periodo = Json(new PeriodoApuracaoController().RetornarPeriodoApuracao(token));
            // autorizacao equals the first of the month as an integer date, the seeded period
            // start.
            Assert.Equal(DateTimeUtils.Date.ToInt(InicioMes), (int)periodo["autorizacao"]);

            var totais = new TotaisController();
            Assert.Contains("HORAS NORMAIS", Json(totais.GetTotaisDoPeriodo(token))["body"].ToString());
            Assert.Contains("HORAS NORMAIS", Json(totais.GetTotaisDoDia(token, InicioMes))["body"].ToString());
            // An unknown token gives success false.
            Assert.False((bool)Json(totais.GetTotaisDoDia("desconhecido", InicioMes))["success"]);

            // Situation 99 has no Situacao row, and its day's total shows the code followed by " -
            // ". The movement goes on the second day so the first day's totals checked above are
            // unaffected.
            new MovimentoRepositorio().Salvar(new Movimento { MTO_COD_EMP = DadosQuiosque.Empresa, MTO_COD_EST = DadosQuiosque.Estabelecimento, MTO_COD_FUN = Matricula, MTO_DT_MTO = DateTimeUtils.Date.ToInt(InicioMes.AddDays(1)), MTO_COD_SIT = 99, MTO_HOR_SIT = 1, MTO_MIN_SIT = 60, MTO_ORI_SIT = 'G' });
            Assert.Contains("99 - ", Json(totais.GetTotaisDoDia(token, InicioMes.AddDays(1)))["body"].ToString());
        }
    }
}
