/*
 * Seeds the database with one kiosk employee and the rows the kiosk API tests read back:
 * department, job, the company and kiosk periods, a situation with an eight-hour movement, and a
 * justification reason. xUnit builds one instance per test class that declares it as a class
 * fixture, so this seed runs again for each such class. Json and Token are static helpers that the
 * tests import directly.
 */
using System;
using System.Threading.Tasks;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Servicos;
using Cyvafen.Dominio.Utils;
using Cyvafen.Repositorio.Repositorios;
using Newtonsoft.Json.Linq;

namespace Cyvafen.Tests.Quiosque
{
    /// <summary>
    /// Empresa 3, matrícula 301 (CPF 30100000001, PIN 3011, senha "segredo"), período do quiosque no mês corrente.
    /// </summary>
    public class DadosQuiosque
    {
        public const decimal Empresa = 3, Estabelecimento = 1, Matricula = 301;
        public const long Cpf = 30100000001, Pin = 3011;
        /// <summary>
        /// This is evaluated once, when the type is first used. Both periods below run from this
        /// day to the first of the next month minus one day, so they cover the whole current month
        /// whatever its length.
        /// </summary>
        public static readonly DateTime InicioMes = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        public DadosQuiosque(BancoDeDados banco)
        {
            var funcionarios = new FuncionarioRepositorio();
            // The web password is stored in the form CriptografarSenha gives it, while the tests
            // log in with the plain "segredo".
            funcionarios.Salvar(new Funcionario
            {
                FUN_COD_EMP = Empresa, FUN_COD_EST = Estabelecimento, FUN_COD_FUN = Matricula, FUN_NOME_FUN = "JOAO QUIOSQUE", FUN_DT_ADM = 20200101,
                FUN_NUM_CPF = Cpf, FUN_USU_WEB = "301", FUN_SEN_WEB = funcionarios.CriptografarSenha("segredo"), FUN_EMAIL_1 = "JOAO@EMPRESA.COM.BR",
                FUN_COD_DEP = 10, FUN_COD_CBO = 4110, FUN_SEQ_CBO = 1
            });
            new FuncionarioDadosRepositorio().Salvar(new FuncionarioDados { DFU_COD_EMP = Empresa, DFU_COD_EST = Estabelecimento, DFU_COD_FUN = Matricula, DFU_PIN_FUN = Pin, DFU_UTI_CVT_WEB = 'S' });
            new LocalRepositorio().Salvar(new Local { LOC_COD_EMP = Empresa, LOC_TPO_LOC = 'D', LOC_COD_LOC = 10, LOC_DES_LOC = "ADMINISTRATIVO" });
            new FuncaoRepositorio().Salvar(new Funcao { CBO_COD_CBO = 4110, CBO_SEQ_CBO = 1, CBO_DES_CBO = "AUXILIAR DE ESCRITORIO", CBO_COD_CBO_2000 = 4110, CBO_SEQ_CBO_2000 = 5 });
            new ConfiguracaoEmpresaRepositorio().Salvar(new ConfiguracaoEmpresa
            {
                CFG_COD_EMPR = Empresa, CFG_DT_INI = DateTimeUtils.Date.ToInt(InicioMes), CFG_DT_FIM = DateTimeUtils.Date.ToInt(InicioMes.AddMonths(1).AddDays(-1)),
                CFG_DT_INI_QUIO = DateTimeUtils.Date.ToInt(InicioMes), CFG_DT_FIM_QUIO = DateTimeUtils.Date.ToInt(InicioMes.AddMonths(1).AddDays(-1)), CFG_UTI_SCRIPT_APU = 'N'
            });
            new SituacaoRepositorio().Salvar(new Situacao { SIT_COD_SIT = 1, SIT_DES_SIT = "HORAS NORMAIS", SIT_EMI_OCOR = 'N', SIT_TOT_PTO = 'S' });
            // This is the only movement seeded, dated the first of the month with situation 1. It
            // is what the totals tests find as HORAS NORMAIS.
            new MovimentoRepositorio().Salvar(new Movimento { MTO_COD_EMP = Empresa, MTO_COD_EST = Estabelecimento, MTO_COD_FUN = Matricula, MTO_DT_MTO = DateTimeUtils.Date.ToInt(InicioMes), MTO_COD_SIT = 1, MTO_HOR_SIT = 8, MTO_MIN_SIT = 480, MTO_ORI_SIT = 'G' });
            new JustificativaRepositorio().Salvar(new Justificativa { JUS_COD_JUS = 1, JUS_DES_JUS = "CONSULTA MEDICA", JUS_TPO_JUS = 'I' });
        }

        /// <summary>
        /// This blocks on Result, so a faulted task reaches the calling test as an
        /// AggregateException. Otherwise the response object is serialized so that tests can index
        /// its properties by name.
        /// </summary>
        public static JObject Json(Task<object> resposta) => JObject.FromObject(resposta.Result);

        /// <summary>
        /// Sessão do funcionário de teste feita pelo SessaoApiServico, como a faz o Autenticar depois da licença do quiosque.
        /// </summary>
        public static string Token()
        {
            var sessao = new SessaoApi((long)Empresa, (long)Estabelecimento, (long)Matricula, "JOAO QUIOSQUE", "301", Cpf);
            var servico = new SessaoApiServico(new SessaoApiRepositorio());
            // Wait makes token generation finish before the session is saved and its Token
            // returned. Each call creates and stores a new session.
            servico.GerarToken(sessao).Wait();
            servico.Salvar(sessao);
            return sessao.Token;
        }
    }
}
