/*
 * Runs CyvaFenServico's static entry points against one week of time data that DadosCyvaFen saves
 * once for the class. The data covers company 2, establishment 1, registration 201: configured
 * periods, situations, schedules, day statuses, punches, movements and hour-bank entries. Each
 * test checks what the service builds from those rows: module periods, the time card, totals per
 * situation, hour-bank running balances, DSR switching, and punch collection driven by saved
 * settings. One test adds rows under company 7, and the DSR test changes and then reverts 11
 * January.
 */
using System;
using System.IO;
using System.Linq;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Utils;
using Cyvafen.Repositorio.Repositorios;
using DALRIRIO.Servico.CyvaFen;
using Xunit;

namespace Cyvafen.Tests.Servico
{
    /// <summary>
    /// Empresa 2, matrícula 201: uma semana de janeiro de 2024 com marcações, uma marcação faltando e uma falta;
    /// antes dela, um dia sem horário (4) e um dia com horário (5).
    /// </summary>
    public class DadosCyvaFen
    {
        public const decimal Empresa = 2, Estabelecimento = 1, Matricula = 201;

        public DadosCyvaFen(BancoDeDados banco)
        {
            // January is the Ponto period and the Quiosque period is narrower, 5 to 25 January. No
            // Supervisor dates are set, which the period test relies on.
            new ConfiguracaoEmpresaRepositorio().Salvar(new ConfiguracaoEmpresa
            {
                CFG_COD_EMPR = Empresa, CFG_DT_INI = 20240101, CFG_DT_FIM = 20240131, CFG_DT_INI_QUIO = 20240105, CFG_DT_FIM_QUIO = 20240125,
                CFG_UTI_SCRIPT_APU = 'N', CFG_SIT_SOMA_BCH = 3
            });
            var situacoes = new SituacaoRepositorio();
            // Situation 2 is the one marked to emit an occurrence, which the time card reports for
            // the absence day.
            situacoes.Salvar(new Situacao { SIT_COD_SIT = 1, SIT_DES_SIT = "HORAS NORMAIS", SIT_EMI_OCOR = 'N', SIT_TOT_PTO = 'S' });
            situacoes.Salvar(new Situacao { SIT_COD_SIT = 2, SIT_DES_SIT = "FALTA", SIT_EMI_OCOR = 'S', SIT_TOT_PTO = 'S' });
            // Schedule 1 has four times: 8, 12, 13 and 17. Schedule 952 is the one the DSR test
            // expects a day to switch to.
            new HorarioRepositorio().Salvar(new Horario { HOR_COD_EMP = Empresa, HOR_COD_HOR = 1, HOR_DES_HOR = "COMERCIAL", HOR_NUM_HOR = 4, HOR_HOR_1 = 8, HOR_HOR_2 = 12, HOR_HOR_3 = 13, HOR_HOR_4 = 17 });
            new HorarioRepositorio().Salvar(new Horario { HOR_COD_EMP = Empresa, HOR_COD_HOR = 952, HOR_DES_HOR = "DSR" });

            var statusDia = new StatusDiaRepositorio();
            // 8 to 11 January are 'N' days on schedule 1. The 12th is 'B', which the card shows as
            // blocked and which AlterarStatusDSR refuses to change.
            foreach (var dia in new decimal[] { 20240108, 20240109, 20240110, 20240111 })
                statusDia.Salvar(new StatusDia { STA_COD_EMP = Empresa, STA_COD_EST = Estabelecimento, STA_COD_FUN = Matricula, STA_DT_MTO = dia, STA_COD_HOR = 1, STA_STATUS_DIA = 'N', STA_DES_FER = "" });
            statusDia.Salvar(new StatusDia { STA_COD_EMP = Empresa, STA_COD_EST = Estabelecimento, STA_COD_FUN = Matricula, STA_DT_MTO = 20240112, STA_COD_HOR = 1, STA_STATUS_DIA = 'B', STA_DES_FER = "" });
            // 4 January has schedule 0 and the 5th has schedule 1, the pair behind the time-card
            // check on a day without a schedule.
            statusDia.Salvar(new StatusDia { STA_COD_EMP = Empresa, STA_COD_EST = Estabelecimento, STA_COD_FUN = Matricula, STA_DT_MTO = 20240104, STA_COD_HOR = 0, STA_STATUS_DIA = 'N', STA_DES_FER = "" });
            statusDia.Salvar(new StatusDia { STA_COD_EMP = Empresa, STA_COD_EST = Estabelecimento, STA_COD_FUN = Matricula, STA_DT_MTO = 20240105, STA_COD_HOR = 1, STA_STATUS_DIA = 'N', STA_DES_FER = "" });

            var batidas = new BatidaRepositorio();
            // Four punches on the 8th, three on the 9th (17:00 missing) and none on the 10th.
            // BAT_DT_BAT_MIN is the day times 10000 plus the hour in minutes, so 8:00 on the 8th
            // gives 202401080000 + 480 = 202401080480.
            foreach (var (dia, hora) in new[] { (20240108m, 8m), (20240108m, 12m), (20240108m, 13m), (20240108m, 17m), (20240109m, 8m), (20240109m, 12m), (20240109m, 13m) })
                batidas.Salvar(new Batida { BAT_COD_EMP = Empresa, BAT_COD_EST = Estabelecimento, BAT_COD_FUN = Matricula, BAT_DT_MTO = dia, BAT_DT_BAT = dia, BAT_HOR_BAT = hora, BAT_DT_BAT_MIN = dia * 10000 + hora * 60, BAT_ORI_BAT = 'R' });

            var movimentos = new MovimentoRepositorio();
            // Situation 1 gets 480 minutes on the 8th and 240 on the 9th; situation 2 gets 480 on
            // the 10th.
            movimentos.Salvar(new Movimento { MTO_COD_EMP = Empresa, MTO_COD_EST = Estabelecimento, MTO_COD_FUN = Matricula, MTO_DT_MTO = 20240108, MTO_COD_SIT = 1, MTO_HOR_SIT = 8, MTO_MIN_SIT = 480, MTO_ORI_SIT = 'G' });
            movimentos.Salvar(new Movimento { MTO_COD_EMP = Empresa, MTO_COD_EST = Estabelecimento, MTO_COD_FUN = Matricula, MTO_DT_MTO = 20240109, MTO_COD_SIT = 1, MTO_HOR_SIT = 4, MTO_MIN_SIT = 240, MTO_ORI_SIT = 'G' });
            movimentos.Salvar(new Movimento { MTO_COD_EMP = Empresa, MTO_COD_EST = Estabelecimento, MTO_COD_FUN = Matricula, MTO_DT_MTO = 20240110, MTO_COD_SIT = 2, MTO_HOR_SIT = 8, MTO_MIN_SIT = 480, MTO_ORI_SIT = 'G' });

            // Hour values use hours.minutes: the previous balance 2.00 is 120 minutes, 1.30 on the
            // 8th is 90 minutes of credit, and -0.45 on the 9th is 45 minutes of debit.
            new BancoDeHorasRepositorio().Salvar(new BancoDeHoras { BCH_COD_EMP = Empresa, BCH_COD_EST = Estabelecimento, BCH_COD_FUN = Matricula, BCH_DT_BCH = 20231201, BCH_DT_VEN = 20241231, BCH_SDO_ANT = 2.00m });
            var movimentosBanco = new MovimentoBancoDeHorasRepositorio();
            movimentosBanco.Salvar(new MovimentoBancoDeHora { MBH_COD_EMP = Empresa, MBH_COD_EST = Estabelecimento, MBH_COD_FUN = Matricula, MBH_DT_MTO = 20240108, MBH_SEQ_MTO = 1, MBH_HOR_MTO = 1.30m, MBH_ORI_MTO = 'G', MBH_DES_OBS = 'N' });
            movimentosBanco.Salvar(new MovimentoBancoDeHora { MBH_COD_EMP = Empresa, MBH_COD_EST = Estabelecimento, MBH_COD_FUN = Matricula, MBH_DT_MTO = 20240109, MBH_SEQ_MTO = 1, MBH_HOR_MTO = -0.45m, MBH_ORI_MTO = 'G', MBH_DES_OBS = 'N' });
        }
    }

    [Collection("Banco")]
    public class CyvaFenServicoTests : IClassFixture<DadosCyvaFen>
    {
        private const decimal Empresa = DadosCyvaFen.Empresa, Estabelecimento = DadosCyvaFen.Estabelecimento, Matricula = DadosCyvaFen.Matricula;

        [Fact]
        public void PeriodoDeCadaModuloECaiParaOPontoQuandoNaoHa()
        {
            var ponto = CyvaFenServico.RetornarPeriodo(Empresa, Modulo.Ponto);
            Assert.Equal(new DateTime(2024, 1, 1), ponto.DataInicial);
            Assert.Equal(new DateTime(2024, 1, 31), ponto.DataFinal);
            // Quiosque uses its own start date. Supervisor has none and falls back to the Ponto
            // period, and a company with no configuration gets null.
            Assert.Equal(new DateTime(2024, 1, 5), CyvaFenServico.RetornarPeriodo(Empresa, Modulo.Quiosque).DataInicial);
            Assert.Equal(new DateTime(2024, 1, 1), CyvaFenServico.RetornarPeriodo(Empresa, Modulo.Supervisor).DataInicial);
            Assert.Null(CyvaFenServico.RetornarPeriodo(99, Modulo.Ponto));
        }

        [Fact]
        public void CartaoPontoDaSemana()
        {
            // Expects one card per calendar day from 8 to 14 January, in order, including the
            // weekend days that have no status row.
            var cartao = CyvaFenServico.RetornarCartaoPonto(Empresa, Estabelecimento, Matricula, new DateTime(2024, 1, 8), new DateTime(2024, 1, 14));

            Assert.Equal(Enumerable.Range(8, 7).Select(d => (20240100 + d).ToString()), cartao.Select(c => c.dataMarcacao));
            // The 8th lists its four punches; the 9th lists its three, without 17:00.
            Assert.Contains("08:00 12:00 13:00 17:00", cartao[0].marcacao);
            Assert.Contains("08:00 12:00 13:00", cartao[1].marcacao);
            Assert.DoesNotContain("17:00", cartao[1].marcacao);
            // The 10th has no punches but a situation 2 movement, so the card shows FALTA and
            // flags the occurrence.
            Assert.Equal("FALTA", cartao[2].marcacao);
            Assert.Equal("S", cartao[2].emiteOcorrencia);
            // Index 4 is 12 January, the 'B' day.
            Assert.Equal("S", cartao[4].bloqueado);
            // 13 and 14 January have no status row, so their horario shows the weekday name.
            Assert.Equal("Sábado", cartao[5].horario);
            Assert.Equal("Domingo", cartao[6].horario);

            // a day without a schedule (4) before a day with one (5): each card keeps its own day
            var comDiaSemHorario = CyvaFenServico.RetornarCartaoPonto(Empresa, Estabelecimento, Matricula, new DateTime(2024, 1, 4), new DateTime(2024, 1, 5));
            // The card for the 5th must keep schedule 1 even though the 4th has schedule 0, and
            // the movement list for the same range holds only the 5th.
            Assert.Equal("1", comDiaSemHorario.Single(c => c.dataMarcacao == "20240105").codigoHorario);
            Assert.Equal("20240105", CyvaFenServico.RetornarMovimentoCartaoPonto(Empresa, Estabelecimento, Matricula, new DateTime(2024, 1, 4), new DateTime(2024, 1, 5)).Single().dataMarcacao);
        }

        [Fact]
        public void TotaisPorSituacaoNoPeriodo()
        {
            var totais = CyvaFenServico.RetornarSituacaoTotal(Empresa, Estabelecimento, Matricula);

            // Situation 1 totals 480 + 240 = 720 minutes; situation 2 totals its single 480.
            Assert.Equal(720, totais.Single(t => t.codigoSituacao == 1).totalMinutos);
            Assert.Equal(480, totais.Single(t => t.codigoSituacao == 2).totalMinutos);
        }

        [Fact]
        public void BancoDeHorasCreditoDebitoESaldo()
        {
            // The first row carries the previous balance, and each later row adds that day's
            // credit or subtracts its debit: 120, then 120 + 90 = 210, then 210 - 45 = 165.
            var banco = CyvaFenServico.CalcularBancoDeHoras(Empresa, Estabelecimento, Matricula, new DateTime(2024, 1, 1), new DateTime(2024, 1, 31));

            Assert.Equal(new decimal[] { 120, 210, 165 }, banco.Select(b => b.SaldoMinutos));
            Assert.Equal(90, banco[1].CreditoMinutos);
            Assert.Equal(45, banco[2].DebitoMinutos);
            Assert.Equal("Saldo Anterior", banco[0].dataMarcacao);
        }

        [Fact]
        public void AlterarStatusDSRNosDoisSentidosENaoEmDiaBloqueado()
        {
            var trocas = new TrocaDeHorarioRepositorio();

            // Passing a text turns the 11th into a DSR day. Success is an empty string, the day's
            // schedule becomes 952, and a schedule exchange ending on the 12th is saved.
            Assert.Equal(string.Empty, CyvaFenServico.AlterarStatusDSR(Empresa, Estabelecimento, Matricula, 20240111, "folga"));
            Assert.Equal(952, new StatusDiaRepositorio().RetornarStatusDia(Empresa, Estabelecimento, Matricula, new DateTime(2024, 1, 11)).STA_COD_HOR);
            var troca = trocas.RetornarTrocaDeHorarioPorFuncionario(Empresa, Estabelecimento, Matricula, new DateTime(2024, 1, 11));
            Assert.Equal(952, troca.TRH_COD_HOR);
            Assert.Equal(20240112, troca.TRH_DT_FIM);

            // Calling again without the text undoes the change and removes that exchange.
            Assert.Equal(string.Empty, CyvaFenServico.AlterarStatusDSR(Empresa, Estabelecimento, Matricula, 20240111));
            Assert.Null(trocas.RetornarTrocaDeHorarioPorFuncionario(Empresa, Estabelecimento, Matricula, new DateTime(2024, 1, 11)));

            // A blocked day is not changed and returns its status 'B'. The 20th, which has no
            // status row, returns 'N'.
            Assert.Equal("B", CyvaFenServico.AlterarStatusDSR(Empresa, Estabelecimento, Matricula, 20240112));
            Assert.Equal("N", CyvaFenServico.AlterarStatusDSR(Empresa, Estabelecimento, Matricula, 20240120));
            // Called on a date with no status row and nothing asserted: it only has to finish
            // without an exception.
            new Cyvafen.Dominio.Servicos.StatusDiaServico(new StatusDiaRepositorio()).AlterarStatusDiaBloqueado(Empresa, Estabelecimento, Matricula, 20240131);
        }

        [Fact]
        public void SaldoPorSituacaoCompensaONegativoComOsPositivos()
        {
            // Each situation's priority is its code minus 70, so 71 gets 1 and 73 gets 3.
            var situacoes = new SituacaoRepositorio();
            foreach (var codigo in new decimal[] { 71, 72, 73 })
                situacoes.Salvar(new Situacao { SIT_COD_SIT = codigo, SIT_DES_SIT = "BANCO " + codigo, SIT_COD_PRIORI = codigo - 70 });
            new ConfiguracaoEmpresaRepositorio().Salvar(new ConfiguracaoEmpresa { CFG_COD_EMPR = 7, CFG_DT_INI = 20240101, CFG_DT_FIM = 20240131 });
            // Per-situation balances in hours.minutes: 1.00 is 60 minutes and -1.30 is 90 minutes
            // owed.
            new BancoDeHorasRepositorio().Salvar(new BancoDeHoras { BCH_COD_EMP = 7, BCH_COD_EST = 1, BCH_COD_FUN = 701, BCH_DT_BCH = 20231201, BCH_DT_VEN = 20241231,
                BCH_DET_COD_SIT_1 = 71, BCH_DET_SDO_SIT_1 = 1.00m, BCH_DET_COD_SIT_2 = 72, BCH_DET_SDO_SIT_2 = 1.00m, BCH_DET_COD_SIT_3 = 73, BCH_DET_SDO_SIT_3 = -1.30m });
            var servico = new Cyvafen.Dominio.Servicos.BancoDeHorasServico(new BancoDeHorasRepositorio(), new SituacaoRepositorio(), new MovimentoRepositorio(), new MovimentoBancoDeHorasRepositorio(), new ConfiguracaoEmpresaRepositorio());

            // 60 + 60 - 90 minutes: one balance of 30 minutes
            Assert.Equal(new[] { 30m }, servico.RetornarSaldoTotal(7, 1, 701, new DateTime(2024, 1, 1), new DateTime(2024, 1, 31)).Values);
        }

        [Fact]
        public void ColetaDeMarcacoesPelasConfiguracoes()
        {
            // Creates a log folder inside the test database folder. Logging is switched on and
            // pointed there, and the install location is the test output directory.
            var pastaLog = Directory.CreateDirectory(Path.Combine(BancoDeDados.Pasta, "log")).FullName;
            Config.SalvarValorConfig(new object[] { AppConfig.LocalLogColeta, pastaLog }, new object[] { AppConfig.GravarLogColeta, true },
                                     new object[] { AppConfig.LocalInstalacaoCyvafen, AppDomain.CurrentDomain.BaseDirectory });

            // The collection reads these settings; the test expects it to report Sucesso and to
            // leave the given text in the kiosk log file in that folder.
            Assert.Equal("Sucesso", CyvaFenServico.ColetarMarcacao());
            Assert.Contains("APOINREP", File.ReadAllText(Path.Combine(pastaLog, "COLETA_QUIOSQUE.LOG")));
        }
    }
}
