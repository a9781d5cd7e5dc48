/*
 * Exercises query methods of several repositories. Each test saves its own rows for company 6,
 * establishment 1, registration 601 through the repository's Salvar, then checks which rows each
 * query returns for chosen dates, periods, flags and pages. Dates are stored as yyyyMMdd decimals
 * and payroll periods as yyyyMM decimals. The last test instead drives ConexaoNHibernate through a
 * failed connection and a factory swap, and restores the database setup in a finally block so
 * later tests in the Banco collection connect again.
 */
using System;
using System.Linq;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Utils;
using Cyvafen.Repositorio.Helpers;
using Cyvafen.Repositorio.Repositorios;
using NHibernate;
using Xunit;

namespace Cyvafen.Tests.Repositorio
{
    /// <summary>
    /// Queries of the repositories that the jobs use, on rows the test inserts (empresa 6, matrícula 601).
    /// </summary>
    [Collection("Banco")]
    public class ConsultasRepositorioTests
    {
        /// <summary>
        /// Every query below filters on these keys, so the Single and count assertions hold only
        /// while no other test saves rows under them.
        /// </summary>
        private const decimal Empresa = 6, Estabelecimento = 1, Matricula = 601;

        [Fact]
        public void AfastamentosPorPeriodoAbonoEData()
        {
            var repositorio = new AfastamentoRepositorio();
            // The first absence runs 10 to 12 January with situation 0. The second starts 20
            // January with a return date of 0 and situation 5, and the assertions below rely on a
            // 0 return date counting as still open.
            repositorio.Salvar(new Afastamento { AFA_COD_EMP = Empresa, AFA_COD_EST = Estabelecimento, AFA_COD_FUN = Matricula, AFA_DT_AFA = 20240110, AFA_DT_RET = 20240112, AFA_TPO_AFA = 1, AFA_PER_ABO = 'I', AFA_COD_SIT = 0 });
            repositorio.Salvar(new Afastamento { AFA_COD_EMP = Empresa, AFA_COD_EST = Estabelecimento, AFA_COD_FUN = Matricula, AFA_DT_AFA = 20240120, AFA_DT_RET = 0, AFA_TPO_AFA = 2, AFA_PER_ABO = 'I', AFA_COD_SIT = 5 });

            // Both absences overlap 1 to 31 January: the first lies inside it and the open one
            // starts on the 20th.
            Assert.Equal(2, repositorio.RetornarAfastamentoPorFuncionarioPorPeriodo(Empresa, Estabelecimento, Matricula, 20240101, 20240131).Count);
            // Each flag combination selects exactly one of the two rows: (true, false) selects the
            // open situation 5 absence from the 20th, and (false, true) the closed one from the
            // 10th.
            Assert.Equal(20240120, repositorio.RetornarAfastamentoPorFuncionarioPorPeriodoRelatorio(Empresa, Estabelecimento, Matricula, 20240101, 20240131, true, false).Single().AFA_DT_AFA);
            Assert.Equal(20240110, repositorio.RetornarAfastamentoPorFuncionarioPorPeriodoRelatorio(Empresa, Estabelecimento, Matricula, 20240101, 20240131, false, true).Single().AFA_DT_AFA);
            // 13 to 19 January falls in the gap after the first return (12th) and before the
            // second start (20th), so nothing overlaps.
            Assert.Empty(repositorio.RetornarAfastamentoPorFuncionarioPorPeriodo(Empresa, Estabelecimento, Matricula, 20240113, 20240119));
            // On 1 March only the open-ended absence can still cover the date, since the first
            // ended on 12 January.
            Assert.Equal(20240120, repositorio.RetornarAfastamentoPorFuncionarioData(Empresa, Estabelecimento, Matricula, 20240301).AFA_DT_AFA);
            // 15 January is in the same gap, so a date lookup with no match yields null rather
            // than throwing.
            Assert.Null(repositorio.RetornarAfastamentoPorFuncionarioData(Empresa, Estabelecimento, Matricula, 20240115));
            // Only the row with situation 5 comes back; the one with situation 0 is left out.
            Assert.Equal(5, repositorio.RetornarAfastamentoAbonadoPorFuncionario(Empresa, Estabelecimento, Matricula).Single().AFA_COD_SIT);
        }

        [Fact]
        public void StatusDiaEscalasEHorariosPorData()
        {
            var statusDia = new StatusDiaRepositorio();
            // The two February days differ only in STA_STATUS_DIA, 'S' on the 1st and 'N' on the
            // 2nd, which the filters below tell apart.
            statusDia.Salvar(new StatusDia { STA_COD_EMP = Empresa, STA_COD_EST = Estabelecimento, STA_COD_FUN = Matricula, STA_DT_MTO = 20240201, STA_STATUS_DIA = 'S', STA_DES_FER = "" });
            statusDia.Salvar(new StatusDia { STA_COD_EMP = Empresa, STA_COD_EST = Estabelecimento, STA_COD_FUN = Matricula, STA_DT_MTO = 20240202, STA_STATUS_DIA = 'N', STA_DES_FER = "" });
            var fevereiro = new[] { new DateTime(2024, 2, 1), new DateTime(2024, 2, 29) };
            // Without either named flag the period query returns both days whatever their status.
            Assert.Equal(2, statusDia.RetornarStatusDiaPorPeriodo(Empresa, Estabelecimento, Matricula, fevereiro[0], fevereiro[1]).Count);
            // conferidos keeps only the 'S' day, and naoConferidos at the next line keeps only the
            // 'N' day.
            Assert.Equal(20240201, statusDia.RetornarStatusDiaPorPeriodo(Empresa, Estabelecimento, Matricula, fevereiro[0], fevereiro[1], conferidos: true).Single().STA_DT_MTO);
            Assert.Equal(20240202, statusDia.RetornarStatusDiaPorPeriodo(Empresa, Estabelecimento, Matricula, fevereiro[0], fevereiro[1], naoConferidos: true).Single().STA_DT_MTO);

            var escalas = new TrocaDeEscalaRepositorio();
            // Schedule 1 covers January, ending the 31st. From 1 February schedule 2 applies with
            // an end date of 0.
            escalas.Salvar(new TrocaDeEscala { TRE_COD_EMP = Empresa, TRE_COD_EST = Estabelecimento, TRE_COD_FUN = Matricula, TRE_DT_INI = 20240101, TRE_DT_FIM = 20240131, TRE_COD_ESC = 1 });
            escalas.Salvar(new TrocaDeEscala { TRE_COD_EMP = Empresa, TRE_COD_EST = Estabelecimento, TRE_COD_FUN = Matricula, TRE_DT_INI = 20240201, TRE_DT_FIM = 0, TRE_COD_ESC = 2 });
            // 15 January lies inside the first range. 1 June 2025 lies past every closed range, so
            // only the open-ended second exchange matches.
            Assert.Equal(1, escalas.RetornarEscalaAtualPorFuncionario(Empresa, Estabelecimento, Matricula, new DateTime(2024, 1, 15)).TRE_COD_ESC);
            Assert.Equal(2, escalas.RetornarEscalaAtualPorFuncionario(Empresa, Estabelecimento, Matricula, new DateTime(2025, 6, 1)).TRE_COD_ESC);
            // Listing from 1 February drops the January exchange, whose end date is before it.
            Assert.Equal(2, escalas.RetornarEscalasPorFuncionario(Empresa, Estabelecimento, Matricula, new DateTime(2024, 2, 1)).Single().TRE_COD_ESC);

            new HorarioRepositorio().Salvar(new Horario { HOR_COD_EMP = Empresa, HOR_COD_HOR = 7, HOR_DES_HOR = "NOTURNO" });
            Assert.Equal("NOTURNO", new HorarioRepositorio().RetornarDescricaoHorario(Empresa, 7));
            // An unknown schedule code gives null, while a local lookup that misses gives an empty
            // string, so callers must handle the two differently.
            Assert.Null(new HorarioRepositorio().RetornarDescricaoHorario(Empresa, 8));
            // Saved as a sector, so asking for the same code as a department misses: the lookup
            // also filters on the local type.
            new LocalRepositorio().Salvar(new Local { LOC_COD_EMP = Empresa, LOC_TPO_LOC = (char)TipoLocal.Setor, LOC_COD_LOC = 3, LOC_DES_LOC = "VENDAS" });
            Assert.Equal("VENDAS", new LocalRepositorio().RetornaDescricaoLocal(Empresa, TipoLocal.Setor, 3));
            Assert.Equal(string.Empty, new LocalRepositorio().RetornaDescricaoLocal(Empresa, TipoLocal.Departamento, 3));
        }

        [Fact]
        public void MovimentosDeCreditoEDebitoEPeriodosDaFolhaPaginados()
        {
            // The three situations differ only in SIT_BCO_HOR: 'C' and 'D' qualify for the credit
            // and debit query below, and 'N' doesn't.
            var situacoes = new SituacaoRepositorio();
            situacoes.Salvar(new Situacao { SIT_COD_SIT = 61, SIT_DES_SIT = "CREDITO BANCO", SIT_BCO_HOR = 'C' });
            situacoes.Salvar(new Situacao { SIT_COD_SIT = 62, SIT_DES_SIT = "DEBITO BANCO", SIT_BCO_HOR = 'D' });
            situacoes.Salvar(new Situacao { SIT_COD_SIT = 63, SIT_DES_SIT = "NORMAL", SIT_BCO_HOR = 'N' });
            var movimentos = new MovimentoRepositorio();
            // One movement per situation on 5 March, with minutes of 60 plus the situation code,
            // so situation 63 carries 123 minutes.
            foreach (var situacao in new decimal[] { 61, 62, 63 })
                movimentos.Salvar(new Movimento { MTO_COD_EMP = Empresa, MTO_COD_EST = Estabelecimento, MTO_COD_FUN = Matricula, MTO_DT_MTO = 20240305, MTO_COD_SIT = situacao, MTO_MIN_SIT = 60 + situacao, MTO_ORI_SIT = 'G' });
            var marco = new[] { new DateTime(2024, 3, 1), new DateTime(2024, 3, 31) };

            // Only movements whose situation is marked 'C' or 'D' come back; the order isn't
            // relied on, hence the OrderBy.
            Assert.Equal(new decimal[] { 61, 62 }, movimentos.RetornarMovimentoPorCreditoDebito(Empresa, Estabelecimento, Matricula, marco[0], marco[1]).Select(m => m.MTO_COD_SIT).OrderBy(c => c));
            // The grouped query yields each distinct situation code once, and the assertion
            // expects ascending order.
            Assert.Equal(new decimal[] { 61, 62, 63 }, movimentos.RetornarMovimentoSituacaoAgrupado(Empresa, Estabelecimento, Matricula, marco[0], marco[1]));
            // Total minutes for situation 63 in March: its single movement of 60 + 63 = 123.
            Assert.Equal(123, movimentos.RetornarTotalMinutosPorPeriodo(Empresa, Estabelecimento, Matricula, 63, marco[0], marco[1]));
            // A range with no movements sums to 0.
            Assert.Equal(0, movimentos.RetornarTotalMinutosPorPeriodo(Empresa, Estabelecimento, Matricula, 63, marco[1].AddDays(1), marco[1].AddDays(30)));

            var folha = new MovimentoFolhaRepositorio();
            // Three payroll periods, January to March 2024.
            foreach (var periodo in new decimal[] { 202401, 202402, 202403 })
                folha.Salvar(new MovimentoFolha { MFO_COD_EMP = Empresa, MFO_COD_EST = Estabelecimento, MFO_COD_FUN = Matricula, MFO_PER_MTO = periodo, MFO_TPO_MTO = 1 });
            // With three periods and pages of two, the requested page holds one row. That row
            // being 202401 means periods are listed newest first, while TotalRowCount still
            // reports all three.
            var pagina = folha.RetornarPeriodosMovimento(Empresa, Estabelecimento, Matricula, 2, 2);
            Assert.Equal(3, pagina.TotalRowCount);
            Assert.Equal(202401m, (decimal)pagina.Single()[0]);
            // The periodos filter restricts the result to the listed periods.
            Assert.Equal(202402m, (decimal)folha.RetornarPeriodosMovimento(Empresa, Estabelecimento, Matricula, periodos: new decimal[] { 202402 }).Single()[0]);
        }

        [Fact]
        public void JustificativasPorStatusEUltimoCodigo()
        {
            var repositorio = new JustificativaFuncionarioRepositorio();
            // Saved through the domain service, which the assertions rely on to fill JFU_COD_JFU.
            var servico = new Cyvafen.Dominio.Servicos.JustificativaFuncionarioServico(repositorio);
            // Saved without StatusJustificativa, yet expected below to be the pending one.
            servico.Salvar(new JustificativaFuncionario { JFU_COD_EMP = Empresa, JFU_COD_EST = Estabelecimento, JFU_COD_FUN = Matricula, DataJustificativa = new DateTime(2024, 4, 1, 8, 0, 0), JFU_DES_JFU = "pendente" });
            var aprovada = new JustificativaFuncionario { JFU_COD_EMP = Empresa, JFU_COD_EST = Estabelecimento, JFU_COD_FUN = Matricula, DataJustificativa = new DateTime(2024, 4, 2, 8, 0, 0), JFU_DES_JFU = "aprovada", StatusJustificativa = StatusJustificativa.Aprovada };
            servico.Salvar(aprovada);

            // RetornarUltimoId must match the code given to the last saved justification.
            Assert.Equal(aprovada.JFU_COD_JFU, repositorio.RetornarUltimoId());
            Assert.Equal("pendente", repositorio.RetornarJustificativasPorFuncionario(Empresa, Estabelecimento, new[] { Matricula }, StatusJustificativa.Pendente).Single().JFU_DES_JFU);
            // Without a status argument, every justification of the listed registrations comes
            // back.
            Assert.Equal(2, repositorio.RetornarJustificativasPorFuncionario(Empresa, Estabelecimento, new[] { Matricula }).Count);
            // Only 1 April holds a pending justification. 2 April's is approved, so that date
            // returns nothing.
            Assert.Single(repositorio.RetornarJustificativaPendentePorFuncionarioData(Empresa, Estabelecimento, Matricula, new DateTime(2024, 4, 1)));
            Assert.Empty(repositorio.RetornarJustificativaPendentePorFuncionarioData(Empresa, Estabelecimento, Matricula, new DateTime(2024, 4, 2)));
            // With one row per page, the first row is the 2 April 'aprovada', so the newest
            // justification leads; TotalRowCount counts both.
            var pagina = repositorio.RetornarJustificativas(Empresa, Estabelecimento, Matricula, 1, 1);
            Assert.Equal(2, pagina.TotalRowCount);
            Assert.Equal("aprovada", pagina.Single().JFU_DES_JFU);
        }

        [Fact]
        public void SituacaoDeDispensaEPermissaoDoProprioUsuario()
        {
            var configuracoes = new ConfiguracaoEmpresaRepositorio();
            // Before any configuration row exists for the company, the lookup yields null.
            Assert.Null(configuracoes.RetornarSituacaoDeDispensaPonto(Empresa, 7));
            // CFG_SIT_DISP_PTO holds a comma-separated list with an empty entry between 7 and 9.
            // Code 9 is still found and returned, while 8, absent from the list, gives null.
            configuracoes.Salvar(new ConfiguracaoEmpresa { CFG_COD_EMPR = Empresa, CFG_SIT_DISP_PTO = "7,,9" });
            Assert.Equal(9, configuracoes.RetornarSituacaoDeDispensaPonto(Empresa, 9));
            Assert.Null(configuracoes.RetornarSituacaoDeDispensaPonto(Empresa, 8));

            var usuarios = new UsuarioEmpresaRepositorio();
            usuarios.Salvar(new UsuarioEmpresa { USE_NOME_USU = "ANA MARIA", USE_COD_EMP = Empresa, USE_COD_EST = 2 });
            usuarios.Salvar(new UsuarioEmpresa { USE_NOME_USU = "MARIA", USE_COD_EMP = Empresa, USE_COD_EST = 1 });
            // Lower-case 'maria' must match the user named exactly MARIA (establishment 1) and not
            // ANA MARIA: the lookup ignores case but is not a substring match.
            Assert.Equal(1, usuarios.RetornaPermissaoUsuario("maria").USE_COD_EST);
        }

        [Fact]
        public void FabricaDeSessoesRefeitaDepoisDeFalharEFechadaAoSerTrocada()
        {
            // Port 1 makes the connection fail: after UpdateTables, OpenSession must throw. Once
            // BancoDeDados.Configurar restores the settings, the next OpenSession must succeed, so
            // a factory that failed is not kept.
            try
            {
                Config.SalvarValorConfig(AppConfig.PortaBancoDados, "1");
                ConexaoNHibernate.UpdateTables();
                Assert.ThrowsAny<Exception>(() => ConexaoNHibernate.OpenSession());
                BancoDeDados.Configurar();
                ConexaoNHibernate.OpenSession().Dispose();

                // With StatusBancoDados set to 1, the factory behind the session opened here must
                // be closed once the following OpenSession returns, so a replaced factory doesn't
                // stay open.
                Config.SalvarValorConfig(AppConfig.StatusBancoDados, "1");
                ISessionFactory anterior;
                using (var sessao = ConexaoNHibernate.OpenSession())
                    anterior = sessao.SessionFactory;
                ConexaoNHibernate.OpenSession().Dispose();
                Assert.True(anterior.IsClosed);
            }
            finally
            {
                // Runs even when an assertion fails, so the rest of the Banco collection gets a
                // working connection again.
                BancoDeDados.Configurar();
            }
        }
    }
}
