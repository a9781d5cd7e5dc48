/*
 * Seeds the data the portal tests share. As a class fixture it is built for each test class that
 * asks for it. Every instance looks up employee 501, but only the first one inserts the data set,
 * guarded by a static flag. The inserts cover two employees, the company, a department, a job, a
 * configured period spanning the current month, a schedule, one day's punches and movement, an
 * hours bank with one credit and two notifications, all under Empresa and Estabelecimento.
 */
using System;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Utils;
using Cyvafen.Repositorio.Repositorios;

namespace Cyvafen.Tests.Portal
{
    /// <summary>
    /// Empresa 5, matrícula 501 (usuário "501", senha "segredo") e 502 (primeiro acesso), período no mês corrente,
    /// com marcações, movimento, banco de horas e notificações.
    /// </summary>
    public class DadosPortal
    {
        public const decimal Empresa = 5, Estabelecimento = 1;
        /// <summary>
        /// Start of the seeded period, which runs from here to the last day of the current month.
        /// </summary>
        public static readonly DateTime InicioMes = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        /// <summary>Um dia do mês corrente que não é hoje (o banco de horas não mostra o dia de hoje).</summary>
        public static readonly DateTime Dia = DateTime.Today == InicioMes ? InicioMes.AddDays(1) : InicioMes;
        public Funcionario Funcionario { get; private set; }

        /// <summary>
        /// Static, so it outlives each fixture instance. It is set before the inserts, so an insert
        /// that throws is not retried by the next fixture.
        /// </summary>
        private static bool _inserido;

        public DadosPortal(BancoDeDados banco)
        {
            var funcionarios = new FuncionarioRepositorio();
            // Looked up before the guard so later fixture instances also get the employee. On the
            // first run it is replaced by what Salvar returns.
            Funcionario = funcionarios.RetornarFuncionarioPorMatricula(Empresa, Estabelecimento, 501);
            if (_inserido)
                return;
            _inserido = true;
            // The web password goes through the repository's CriptografarSenha, so it is stored
            // encrypted while the tests sign in with the plain one.
            Funcionario = funcionarios.Salvar(new Funcionario
            {
                FUN_COD_EMP = Empresa, FUN_COD_EST = Estabelecimento, FUN_COD_FUN = 501, FUN_NOME_FUN = "CARLA PORTAL", FUN_DT_ADM = 20200101, FUN_NUM_CPF = 50100000001,
                FUN_USU_WEB = "501", FUN_SEN_WEB = funcionarios.CriptografarSenha("segredo"), FUN_EMAIL_1 = "carla@empresa.com.br", FUN_COD_DEP = 10, FUN_COD_CBO = 4110, FUN_SEQ_CBO = 1
            });
            // Employee 502 is saved with no web user or password, which is the state the
            // first-access test relies on.
            funcionarios.Salvar(new Funcionario { FUN_COD_EMP = Empresa, FUN_COD_EST = Estabelecimento, FUN_COD_FUN = 502, FUN_NOME_FUN = "DIEGO NOVO", FUN_DT_ADM = 20200101, FUN_NUM_CPF = 50200000001 });
            new EmpresaRepositorio().Salvar(new Empresa { CGE_COD_EMPR = Empresa, CGE_NOME = "EMPRESA PORTAL" });
            new FuncionarioDadosRepositorio().Salvar(new FuncionarioDados { DFU_COD_EMP = Empresa, DFU_COD_EST = Estabelecimento, DFU_COD_FUN = 501, DFU_UTI_CVT_WEB = 'S' });
            new LocalRepositorio().Salvar(new Local { LOC_COD_EMP = Empresa, LOC_TPO_LOC = 'D', LOC_COD_LOC = 10, LOC_DES_LOC = "FINANCEIRO" });
            new FuncaoRepositorio().Salvar(new Funcao { CBO_COD_CBO = 4110, CBO_SEQ_CBO = 1, CBO_DES_CBO = "AUXILIAR DE ESCRITORIO", CBO_COD_CBO_2000 = 4110, CBO_SEQ_CBO_2000 = 5 });
            // Dates become yyyyMMdd decimals. For February 2024,
            // InicioMes.AddMonths(1).AddDays(-1) is 29/02/2024, so fim is 20240229.
            decimal dia = DateTimeUtils.Date.ToInt(Dia), inicio = DateTimeUtils.Date.ToInt(InicioMes), fim = DateTimeUtils.Date.ToInt(InicioMes.AddMonths(1).AddDays(-1));
            // Both the period and the kiosk period cover the whole current month, so Dia falls
            // inside them and the day before InicioMes falls outside.
            new ConfiguracaoEmpresaRepositorio().Salvar(new ConfiguracaoEmpresa { CFG_COD_EMPR = Empresa, CFG_DT_INI = inicio, CFG_DT_FIM = fim, CFG_DT_INI_QUIO = inicio, CFG_DT_FIM_QUIO = fim, CFG_UTI_SCRIPT_APU = 'N' });
            new SituacaoRepositorio().Salvar(new Situacao { SIT_COD_SIT = 1, SIT_DES_SIT = "HORAS NORMAIS", SIT_EMI_OCOR = 'N', SIT_TOT_PTO = 'S' });
            new HorarioRepositorio().Salvar(new Horario { HOR_COD_EMP = Empresa, HOR_COD_HOR = 1, HOR_DES_HOR = "COMERCIAL", HOR_NUM_HOR = 2, HOR_HOR_1 = 8, HOR_HOR_2 = 17 });
            new StatusDiaRepositorio().Salvar(new StatusDia { STA_COD_EMP = Empresa, STA_COD_EST = Estabelecimento, STA_COD_FUN = 501, STA_DT_MTO = dia, STA_COD_HOR = 1, STA_STATUS_DIA = 'N', STA_DES_FER = "" });
            // BAT_DT_BAT_MIN is dia * 10000 + hora * 60. For Dia 20240105 at 8h that is
            // 202401050000 + 480 = 202401050480, and at 17h it is 202401051020.
            foreach (var hora in new[] { 8m, 17m })
                new BatidaRepositorio().Salvar(new Batida { BAT_COD_EMP = Empresa, BAT_COD_EST = Estabelecimento, BAT_COD_FUN = 501, BAT_DT_MTO = dia, BAT_DT_BAT = dia, BAT_HOR_BAT = hora, BAT_DT_BAT_MIN = dia * 10000 + hora * 60, BAT_ORI_BAT = 'R' });
            // The 8 to 17 punches give 9 hours, stored both as MTO_HOR_SIT 9 and as MTO_MIN_SIT
            // 540.
            new MovimentoRepositorio().Salvar(new Movimento { MTO_COD_EMP = Empresa, MTO_COD_EST = Estabelecimento, MTO_COD_FUN = 501, MTO_DT_MTO = dia, MTO_COD_SIT = 1, MTO_HOR_SIT = 9, MTO_MIN_SIT = 540, MTO_ORI_SIT = 'G' });
            // An opening balance of 1.00 hour due far ahead, plus the 1.00 credit on Dia, gives
            // the running balances 1:00 and 2:00 that the hours-bank test expects.
            new BancoDeHorasRepositorio().Salvar(new BancoDeHoras { BCH_COD_EMP = Empresa, BCH_COD_EST = Estabelecimento, BCH_COD_FUN = 501, BCH_DT_BCH = 20200101, BCH_DT_VEN = 20991231, BCH_SDO_ANT = 1.00m });
            new MovimentoBancoDeHorasRepositorio().Salvar(new MovimentoBancoDeHora { MBH_COD_EMP = Empresa, MBH_COD_EST = Estabelecimento, MBH_COD_FUN = 501, MBH_DT_MTO = dia, MBH_SEQ_MTO = 1, MBH_HOR_MTO = 1.00m, MBH_ORI_MTO = 'G', MBH_DES_OBS = 'N' });
            var notificacoes = new NotificacaoRepositorio();
            // Two notifications for 501, both left unread, which the notification test counts and
            // then marks as read.
            notificacoes.Salvar(new Notificacao { funCodigoEmpresa = Empresa, funCodigoEstabelecimento = Estabelecimento, funCodigoFuncionario = 501, ntfTitulo = "Cartão ponto fechado", ntfDescricao = "O cartão do mês foi fechado.", ntfDataHoraNotificacao = DateTime.Now });
            notificacoes.Salvar(new Notificacao { funCodigoEmpresa = Empresa, funCodigoEstabelecimento = Estabelecimento, funCodigoFuncionario = 501, ntfTitulo = "Holerite disponível", ntfDescricao = "O holerite do mês está disponível.", ntfDataHoraNotificacao = DateTime.Now });
        }
    }
}
