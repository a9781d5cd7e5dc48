/*
 * Runs the employee portal controllers through Portal.Controlador over the data DadosPortal and
 * DadosFolha seed. It covers sign-in and password flows, the time card, the hours bank and its
 * totals, notifications, web punches, justifications and the payroll envelope. Every class is in
 * the Banco collection, so they run one after another over one database and one configuration.
 * Some steps change shared rows and put them back, and others depend on what an earlier step in
 * the same test left. Each call gets a fresh controller and HttpContext, signed in as the employee
 * when one is passed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Utils;
using Cyvafen.Repositorio.Repositorios;
using Cyvafen.Tests.Relatorio;
using Cyvafen.WebApp.Controllers;
using Cyvafen.WebApp.Models;
using Cyvafen.WebApp.MVC.Controllers;
using Cyvafen.WebApp.MVC.Models;
using Cyvafen.WebApp.MVC.Security;
using PagedList;
using Xunit;
using static Cyvafen.Tests.Portal.Portal;

namespace Cyvafen.Tests.Portal
{
    /// <summary>
    /// Sign-in, first access, recovery, sign-out and profile changes for the seeded employees.
    /// </summary>
    [Collection("Banco")]
    public class ContaTests : IClassFixture<DadosPortal>
    {
        private readonly DadosPortal _dados;
        public ContaTests(DadosPortal dados) { _dados = dados; }

        [Fact]
        public void W1_PortaoDeLicencaPrimeiroAcessoRecuperacaoESaida()
        {
            // With this version row saved, both the plain and the posted Acessar end with the
            // module-not-released error under the model's empty key. Both are async, hence Wait
            // before reading ModelState.
            new ControleVersaoRepositorio().Salvar(new ControleVersao { VER_DT_VERSAO = 20240101, VER_NUM_VERSAO = "15.00.000" });
            var acessar = Controlador(new ContaController());
            acessar.Acessar().Wait();
            Assert.Contains("Módulo não liberado! Contate o seu fornecedor!", acessar.ModelState[""].Errors.Select(e => e.ErrorMessage));
            var entrar = Controlador(new ContaController());
            entrar.Acessar(new LoginViewModel { Usuario = "501", Senha = "segredo" }).Wait();
            Assert.Contains("Módulo não liberado! Contate o seu fornecedor!", entrar.ModelState[""].Errors.Select(e => e.ErrorMessage));

            // Employee 502 has no web password yet, so NovoUsuario sets one and redirects to the
            // time card. A second call for the same employee only returns the view, so first
            // access works once.
            var novo = Controlador(new ContaController()).NovoUsuario(new AlterarSenhaViewModel { Matricula = "502", Empresa = "5", Estabelecimento = "1", SenhaNova = "novasenha" });
            Assert.Equal("CartaoPonto/Lista", Destino(novo));
            Assert.NotNull(new FuncionarioRepositorio().Autenticacao("502", "novasenha", 5, 1));
            Assert.IsType<ViewResult>(Controlador(new ContaController()).NovoUsuario(new AlterarSenhaViewModel { Matricula = "502", Empresa = "5", Estabelecimento = "1", SenhaNova = "outra" }));

            // Mail settings point at SmtpSink with SSL off, so the recovery message can be
            // counted.
            Config.SalvarValorConfig(new object[] { AppConfig.SMTP, "127.0.0.1" }, new object[] { AppConfig.PortaEmail, SmtpSink.Instancia.Porta },
                                     new object[] { AppConfig.Email, "rh@empresa.com.br" }, new object[] { AppConfig.UsuarioEmail, "rh" }, new object[] { AppConfig.Ssl, false });
            var antes = SmtpSink.Instancia.Mensagens.Count;
            // Recovery for the address of employee 501 succeeds and adds exactly one message. An
            // address that matches no employee gives status error.
            Assert.Equal("success", (string)Json(Controlador(new ContaController()).Recuperar(new RecuperarSenhaViewModel { Email = "carla@empresa.com.br" }))["status"]);
            Assert.Equal(antes + 1, SmtpSink.Instancia.Mensagens.Count);
            Assert.Equal("error", (string)Json(Controlador(new ContaController()).Recuperar(new RecuperarSenhaViewModel { Email = "ninguem@empresa.com.br" }))["status"]);

            // Once signed in, the logged-user info must not contain the stored encrypted password,
            // and Acessar skips the form and redirects to CartaoPonto/Lista.
            var logado = Controlador(new ContaController(), _dados.Funcionario);
            Assert.DoesNotContain(_dados.Funcionario.FUN_SEN_WEB, UserSecurity.GetUserInfoLogged());
            Assert.Equal("CartaoPonto/Lista", Destino(logado.Acessar().Result));
            // Sair redirects to the Acessar action.
            Assert.Equal("Acessar", ((RedirectToRouteResult)Controlador(new ContaController(), _dados.Funcionario).Sair()).RouteValues["action"]);
        }

        [Fact]
        public void W2_PerfilETrocaDeSenha()
        {
            // Departamento is the description of the Local row 10 that DadosPortal seeds for
            // FUN_COD_DEP 10.
            var perfil = (PerfilViewModel)((ViewResult)Controlador(new ContaController(), _dados.Funcionario).Perfil()).Model;
            Assert.Equal("CARLA PORTAL", perfil.Nome);
            Assert.Equal("FINANCEIRO", perfil.Departamento);

            // A wrong old password is refused both by VerificarSenhaAntiga, which returns the
            // message text, and by the Perfil post.
            Assert.Equal("Senha antiga incorreta!", Controlador(new ContaController(), _dados.Funcionario).VerificarSenhaAntiga("errada").Data);
            Assert.Equal("error", (string)Json(Controlador(new ContaController(), _dados.Funcionario).Perfil(new PerfilViewModel { SenhaAntiga = "errada", SenhaNova = "nova" }))["status"]);
            Assert.Equal("success", (string)Json(Controlador(new ContaController(), _dados.Funcionario).Perfil(new PerfilViewModel { SenhaAntiga = "segredo", SenhaNova = "nova" }))["status"]);
            // The new password authenticates. The next call changes it back, because the punch
            // test signs in with the seeded password.
            Assert.NotNull(new FuncionarioRepositorio().Autenticacao("501", "nova", 5, 1));
            Controlador(new ContaController(), _dados.Funcionario).Perfil(new PerfilViewModel { SenhaAntiga = "nova", SenhaNova = "segredo" });
        }
    }

    /// <summary>
    /// Read-only portal pages over the seeded period, plus notifications and static pages.
    /// </summary>
    [Collection("Banco")]
    public class ConsultasTests : IClassFixture<DadosPortal>
    {
        private readonly DadosPortal _dados;
        public ConsultasTests(DadosPortal dados) { _dados = dados; }

        [Fact]
        public void W3_CartaoPontoDoPeriodo()
        {
            // Lista is async, hence Result. The row whose DataSemDiaSemana is Dia's yyyyMMdd text
            // must show both seeded punches.
            var lista = (List<ListaCartaoPontoViewModel>)((ViewResult)Controlador(new CartaoPontoController(), _dados.Funcionario).Lista().Result).Model;
            Assert.Contains("08:00 17:00", lista.Single(c => c.DataSemDiaSemana == DateTimeUtils.Date.ToInt(DadosPortal.Dia).ToString()).Marcacao);
            // One row per day of the month, for example 29 for February 2024.
            Assert.Equal(DateTime.DaysInMonth(DadosPortal.Dia.Year, DadosPortal.Dia.Month), lista.Count);
        }

        [Fact]
        public void W4_BancoDeHoras()
        {
            // The first row is the 1:00 opening balance and the second is 2:00 after the credit on
            // Dia. Credito of the second row is that 1:00.
            var lista = (List<ListaBancoDeHorasViewModel>)((ViewResult)Controlador(new BancoDeHorasController(), _dados.Funcionario).Lista()).Model;
            Assert.Equal(new[] { "1:00", "2:00" }, lista.Select(b => b.Saldo));
            Assert.Equal("1:00", lista[1].Credito);
        }

        [Fact]
        public void W5_TotaisDoCartaoPonto()
        {
            var lista = (List<TotaisCartaoPontoViewModel>)((ViewResult)Controlador(new TotaisCartaoPontoController(), _dados.Funcionario).Lista()).Model;
            // The only movement uses situation 1, so exactly one total, named by that situation's
            // description, is expected.
            Assert.Equal("HORAS NORMAIS", lista.Single().Descricao);
        }

        [Fact]
        public void W9_Notificacoes()
        {
            // One controller is reused for every call below, so all of them run as the same
            // signed-in employee.
            var controlador = Controlador(new NotificacaoController(), _dados.Funcionario);
            // These actions answer with JSON text in a ContentResult, which Conteudo parses.
            var resposta = Conteudo(controlador.RetornaNotificacoes().Result);
            var lista = resposta["Lista"];
            Assert.Equal(2, lista.Count());
            // Both seeded notifications fit on one page.
            Assert.Equal(1, (long)resposta["PageCount"]);
            int id = (int)lista[0]["Id"];
            Assert.Equal((string)lista[0]["Titulo"], (string)Conteudo(controlador.VisualizarNotificacao(id).Result)["Notificacao"]["Titulo"]);

            // The unread count goes from 2 to 1 after one is marked and to 0 after all are, while
            // the list still shows both.
            Assert.Equal(2, (int)Conteudo(controlador.TotalNotificacoes(StatusNotificacao.NaoLida).Result)["TotalNoti"]);
            Assert.True((bool)Conteudo(controlador.AlterarStatusNotificacao(id).Result)["Sucesso"]);
            Assert.Equal(1, (int)Conteudo(controlador.TotalNotificacoes(StatusNotificacao.NaoLida).Result)["TotalNoti"]);
            Assert.True((bool)Conteudo(controlador.VisualizarTodasNotificacoes().Result)["Sucesso"]);
            Assert.Equal(0, (int)Conteudo(controlador.TotalNotificacoes(StatusNotificacao.NaoLida).Result)["TotalNoti"]);
            Assert.Equal(2, ((IPagedList<NotificacaoViewModel>)((ViewResult)controlador.Lista().Result).Model).Count());

            // A notification of employee 502 must be hidden from 501. Viewing and marking it both
            // report failure, and the row stays unread.
            var deOutro = new Notificacao { funCodigoEmpresa = DadosPortal.Empresa, funCodigoEstabelecimento = DadosPortal.Estabelecimento, funCodigoFuncionario = 502, ntfTitulo = "Aviso", ntfDescricao = "Só do Diego.", ntfDataHoraNotificacao = DateTime.Now };
            new NotificacaoRepositorio().Salvar(deOutro);
            Assert.False((bool)Conteudo(controlador.VisualizarNotificacao(deOutro.ntfId).Result)["Sucesso"]);
            Assert.False((bool)Conteudo(controlador.AlterarStatusNotificacao(deOutro.ntfId).Result)["Sucesso"]);
            Assert.Equal(StatusNotificacao.NaoLida, new NotificacaoRepositorio().RetornaPorId(deOutro.ntfId).StatusNotificacao);
        }

        [Fact]
        public void W12_PaginasEstaticas()
        {
            // Error puts its message into ViewBag.Erro.
            var erro = (ViewResult)new NotFoundController().Error("Período não configurado");
            Assert.Equal("Período não configurado", erro.ViewBag.Erro);
            Assert.IsType<ViewResult>(new HomeController().Sobre());
            Assert.IsType<ViewResult>(new NotFoundController().ModuloNaoLiberado());
        }
    }

    /// <summary>
    /// Web punches and the whole life of a justification, including the checks that keep each
    /// employee to his own records.
    /// </summary>
    [Collection("Banco")]
    public class MarcacaoEJustificativaTests : IClassFixture<DadosPortal>
    {
        private readonly DadosPortal _dados;
        public MarcacaoEJustificativaTests(DadosPortal dados) { _dados = dados; }

        [Fact]
        public void W6_MarcacaoWebEListaDoDia()
        {
            // Collection log and install path are set to test folders before any punch is
            // registered.
            Config.SalvarValorConfig(new object[] { AppConfig.LocalLogColeta, BancoDeDados.Pasta }, new object[] { AppConfig.LocalInstalacaoCyvafen, AppDomain.CurrentDomain.BaseDirectory });
            Assert.IsType<ViewResult>(Controlador(new MarcacaoController(), _dados.Funcionario).RegistrarMarcacao());

            // A wrong password refuses the punch with status error.
            Assert.Equal("error", (string)Json(Controlador(new MarcacaoController(), _dados.Funcionario).RegistrarMarcacao(new RegistarMarcacaoViewModel { Senha = "errada", Gmt = "-3" }).Result)["status"]);
            var gmt = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalHours.ToString(); // as the browser beside the server sends it
            // Coordinates go as text, and the seeded password lets the punch through.
            var marcacao = Json(Controlador(new MarcacaoController(), _dados.Funcionario).RegistrarMarcacao(new RegistarMarcacaoViewModel { Senha = "segredo", Gmt = gmt, Latitude = "-23.5", Longitude = "-46.6" }).Result);
            Assert.Equal("success", (string)marcacao["status"]);

            // Today's list must hold exactly one punch, whose Hora equals the current local time
            // in HH:mm.
            var doDia = Json(Controlador(new MarcacaoController(), _dados.Funcionario).ListarMarcacoesDoDia());
            Assert.Equal(DateTime.Now.ToString("HH:mm"), (string)doDia["retorno"].Single()["Hora"]);
        }

        [Fact]
        public void W7_JustificativasCriarEditarVerEExcluir()
        {
            var repositorio = new JustificativaFuncionarioRepositorio();
            // Dates are sent as dd/MM/yyyy text.
            var dia = DadosPortal.Dia.ToString("dd/MM/yyyy");
            // The accepted case has a 15-character text. The next two calls are refused: the day
            // before InicioMes is out of period, and "curta" has 5 characters, under the minimum
            // of 10.
            Assert.Equal("success", (string)Json(Controlador(new JustificativaController(), _dados.Funcionario).CriarJustificativa(new JustificativaViewModel { Data = dia, Hora = "08:00", TipoJustificativa = "Falta", Justificativa = "consulta medica" }))["status"]);
            Assert.Contains("fora do período", (string)Json(Controlador(new JustificativaController(), _dados.Funcionario).CriarJustificativa(new JustificativaViewModel { Data = DadosPortal.InicioMes.AddDays(-1).ToString("dd/MM/yyyy"), Hora = "08:00", TipoJustificativa = "Falta", Justificativa = "consulta medica" }))["mensagem"]);
            Assert.Contains("mínimo 10", (string)Json(Controlador(new JustificativaController(), _dados.Funcionario).CriarJustificativa(new JustificativaViewModel { Data = dia, Hora = "09:00", TipoJustificativa = "Falta", Justificativa = "curta" }))["mensagem"]);

            // Only the first call saved anything, so the list holds one row, whose Id is used
            // below.
            var lista = (IPagedList<ListaJustificativaViewModel>)((ViewResult)Controlador(new JustificativaController(), _dados.Funcionario).Lista()).Model;
            var id = lista.Single().Id;
            // The argument is Dia's yyyyMMdd date followed by "-x", and the single entry returned
            // is the 08:00 one.
            Assert.Equal("08:00", (string)Json(Controlador(new JustificativaController(), _dados.Funcionario).ListarPorData(DateTimeUtils.Date.ToInt(DadosPortal.Dia) + "-x"))["lista"].Single()["Hora"]);

            // Edits with an out-of-period date or an unreadable hour are refused, and the stored
            // description is left as it was.
            Assert.Contains("fora do período", (string)Json(Controlador(new JustificativaController(), _dados.Funcionario).Editar(new JustificativaViewModel { Id = id, Data = DadosPortal.InicioMes.AddDays(-1).ToString("dd/MM/yyyy"), Hora = "08:00", TipoJustificativa = "Falta", Justificativa = "consulta medica" }))["mensagem"]);
            Assert.Equal("error", (string)Json(Controlador(new JustificativaController(), _dados.Funcionario).Editar(new JustificativaViewModel { Id = id, Data = dia, Hora = "xx", TipoJustificativa = "Falta", Justificativa = "consulta medica" }))["status"]);
            Assert.Equal("consulta medica", repositorio.RetornarJustificativaPorCodigo(id).JFU_DES_JFU);
            // A valid edit changes both text and type, and Visualizar shows the new values.
            Assert.Equal("success", (string)Json(Controlador(new JustificativaController(), _dados.Funcionario).Editar(new JustificativaViewModel { Id = id, Data = dia, Hora = "08:00", TipoJustificativa = "Extra", Justificativa = "hora extra autorizada" }))["status"]);
            var visualizada = (VisualizarJustificativaViewModel)((ViewResult)Controlador(new JustificativaController(), _dados.Funcionario).Visualizar(id)).Model;
            Assert.Equal("hora extra autorizada", visualizada.Justificativa);
            Assert.Equal("Extra", visualizada.TipoJustificativa);

            // Approval is simulated by writing the supervisor fields straight through the
            // repository.
            var aprovada = repositorio.RetornarJustificativaPorCodigo(id);
            aprovada.StatusJustificativa = StatusJustificativa.Aprovada;
            aprovada.JFU_NOME_SUP = "SUPERVISOR";
            aprovada.JFU_DES_JUS_SUP = "ok";
            aprovada.DataRegistroSupervisor = DateTime.Now;
            repositorio.Salvar(aprovada);
            // Once approved, an edit is refused as already validated, and VisualizarMotivo shows
            // the supervisor name.
            Assert.Contains("já foi validada", (string)Json(Controlador(new JustificativaController(), _dados.Funcionario).Editar(new JustificativaViewModel { Id = id, Data = dia, Hora = "08:00", TipoJustificativa = "Falta", Justificativa = "outra justificativa" }))["mensagem"]);
            Assert.Equal("SUPERVISOR", (string)Json(Controlador(new JustificativaController(), _dados.Funcionario).VisualizarMotivo((int)id))["retorno"]["Supervisor"]);
            // ConfirmarExclusao on the approved item leaves the row in place.
            Controlador(new JustificativaController(), _dados.Funcionario).ConfirmarExclusao((int)id);
            Assert.NotNull(repositorio.RetornarJustificativaPorCodigo(id));
            // An unknown id redirects to the Excluir action with no controller in the route
            // values, so Destino gives "/Excluir".
            Assert.Equal("/Excluir", Destino(Controlador(new JustificativaController(), _dados.Funcionario).ConfirmarExclusao(999999)));

            // A second, pending item at 10:00 is found by employee, date and hour. Its delete page
            // opens and confirming removes it.
            Controlador(new JustificativaController(), _dados.Funcionario).CriarJustificativa(new JustificativaViewModel { Data = dia, Hora = "10:00", TipoJustificativa = "Falta", Justificativa = "segunda justificativa" });
            var pendente = repositorio.RetornarJustificativaPorFuncionarioDataHora(DadosPortal.Empresa, DadosPortal.Estabelecimento, 501, DadosPortal.Dia.AddHours(10));
            Assert.IsType<ViewResult>(Controlador(new JustificativaController(), _dados.Funcionario).Excluir(pendente.JFU_COD_JFU));
            Controlador(new JustificativaController(), _dados.Funcionario).ConfirmarExclusao((int)pendente.JFU_COD_JFU);
            Assert.Null(repositorio.RetornarJustificativaPorCodigo(pendente.JFU_COD_JFU));
            // ExcluirJustificativaPendente refuses the approved item but deletes a pending one at
            // 11:00. Visualizar then sends that one to NotFound.
            Assert.StartsWith("Justificativa já foi validada", (string)Json(Controlador(new JustificativaController(), _dados.Funcionario).ExcluirJustificativaPendente(id))["mensagem"]);
            Controlador(new JustificativaController(), _dados.Funcionario).CriarJustificativa(new JustificativaViewModel { Data = dia, Hora = "11:00", TipoJustificativa = "Falta", Justificativa = "terceira justificativa" });
            var terceira = repositorio.RetornarJustificativaPorFuncionarioDataHora(DadosPortal.Empresa, DadosPortal.Estabelecimento, 501, DadosPortal.Dia.AddHours(11)).JFU_COD_JFU;
            Assert.Equal("success", (string)Json(Controlador(new JustificativaController(), _dados.Funcionario).ExcluirJustificativaPendente(terceira))["status"]);
            Assert.Equal("NotFound/NotFound", Destino(Controlador(new JustificativaController(), _dados.Funcionario).Visualizar(terceira)));

            // A pending item of employee 502, saved through the service, must stay out of reach of
            // 501. Views redirect to NotFound, JSON calls report error, and ConfirmarExclusao
            // leaves its text unchanged.
            var deOutro = new JustificativaFuncionario { JFU_COD_EMP = DadosPortal.Empresa, JFU_COD_EST = DadosPortal.Estabelecimento, JFU_COD_FUN = 502, DataJustificativa = DadosPortal.Dia.AddHours(7), JFU_DES_JFU = "justificativa do diego", StatusJustificativa = StatusJustificativa.Pendente };
            new Cyvafen.Dominio.Servicos.JustificativaFuncionarioServico(repositorio).Salvar(deOutro);
            var outro = Controlador(new JustificativaController(), _dados.Funcionario);
            Assert.Equal("NotFound/NotFound", Destino(outro.Visualizar(deOutro.JFU_COD_JFU)));
            Assert.Equal("NotFound/NotFound", Destino(outro.Editar(deOutro.JFU_COD_JFU).Result));
            Assert.Equal("NotFound/NotFound", Destino(outro.Excluir(deOutro.JFU_COD_JFU)));
            Assert.Equal("error", (string)Json(outro.Editar(new JustificativaViewModel { Id = deOutro.JFU_COD_JFU, Data = dia, Hora = "07:00", TipoJustificativa = "Falta", Justificativa = "alterada por outro" }))["status"]);
            Assert.Equal("error", (string)Json(outro.ExcluirJustificativaPendente(deOutro.JFU_COD_JFU))["status"]);
            outro.ConfirmarExclusao((int)deOutro.JFU_COD_JFU);
            Assert.Equal("justificativa do diego", repositorio.RetornarJustificativaPorCodigo(deOutro.JFU_COD_JFU).JFU_DES_JFU);
        }
    }

    /// <summary>
    /// Payroll pages, using the employee and period that DadosFolha seeds instead of DadosPortal.
    /// </summary>
    [Collection("Banco")]
    public class FolhaTests : IClassFixture<DadosFolha>
    {
        [Fact]
        public void W8_PeriodosEEnvelopeDaFolha()
        {
            var funcionario = new FuncionarioRepositorio().RetornarFuncionarioPorMatricula(DadosFolha.Empresa, DadosFolha.Estabelecimento, DadosFolha.Matricula);

            // The employee has exactly one payroll period, the one DadosFolha seeds.
            var periodos = (IPagedList<ListaFolhaViewModel>)((ViewResult)Controlador(new FolhaController(), funcionario).Index()).Model;
            Assert.Equal(DadosFolha.Periodo, periodos.Single().Periodo);

            // Movimento for that period shows the company name, event 901 with its reference in
            // comma-decimal form, and a net total of 2877.40.
            var folha = (FolhaViewModel)((ViewResult)Controlador(new FolhaController(), funcionario).Movimento(DadosFolha.Periodo, DadosFolha.TipoPeriodo)).Model;
            Assert.Equal("COMERCIO EXEMPLO LTDA", folha.Empresa.RazaoSocial);
            Assert.Equal("7,50", folha.Eventos.Single(e => e.Codigo == 901).Referencia);
            Assert.Equal(2877.40m, folha.TotalLiquido);
            // Without a period, Movimento redirects to NotFound.
            Assert.Equal("NotFound/NotFound", Destino(Controlador(new FolhaController(), funcionario).Movimento()));
            // MontarRelatorio from a controller with no signed-in employee reports Sucesso false.
            Assert.False((bool)Json(Controlador(new FolhaController()).MontarRelatorio(DadosFolha.Periodo, DadosFolha.TipoPeriodo).Result)["Sucesso"]);
        }
    }
}
