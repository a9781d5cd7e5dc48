/*
 * Seeds one payroll period for two employees and checks the pay envelope report saved as PDF by
 * searching its text. Employee 401 has a full payroll with INSS and IRRF, while 402 has only a
 * salary and an event code that has no EventoFolha row. The PDF bytes are decoded as code page
 * 1252 and searched for plain strings, so each expected value must appear as literal text in the
 * file.
 */
using System.IO;
using System.Text;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Relatorio;
using Cyvafen.Relatorio.EnvelopePagamento;
using Cyvafen.Repositorio.Repositorios;
using Xunit;

namespace Cyvafen.Tests.Relatorio
{
    /// <summary>
    /// Empresa 4, matrícula 401: folha de março de 2024 com salário, hora extra, INSS e IRRF na faixa 2.
    /// </summary>
    public class DadosFolha
    {
        public const decimal Empresa = 4, Estabelecimento = 1, Matricula = 401, Periodo = 202403, TipoPeriodo = 1;

        public DadosFolha(BancoDeDados banco)
        {
            // The registry row has code 40, and the establishment below points to it through
            // EST_COD_CGE. That is the only row here linking the report keys to this name and to
            // the CNPJ printed as 12.345.678/0001-95.
            new EmpresaRepositorio().Salvar(new Empresa { CGE_COD_EMPR = 40, CGE_NOME = "COMERCIO EXEMPLO LTDA", CGE_END = "RUA DAS FLORES", CGE_NUM_END = 100, CGE_TIPO_INSCR = 1, CGE_NUM_INSCR = 12345678000195, CGE_BAI = "CENTRO", CGE_CEP = 1001, CGE_CCEP = 0, CGE_CID = "SAO PAULO", CGE_EST = "SP" });
            new EstabelecimentoRepositorio().Salvar(new Estabelecimento { EST_COD_EMP = Empresa, EST_COD_EST = Estabelecimento, EST_COD_CGE = 40 });
            // The 2000 code 5211 with sequence 10 prints as "05211-10" beside VENDEDOR.
            new FuncaoRepositorio().Salvar(new Funcao { CBO_COD_CBO = 5211, CBO_SEQ_CBO = 1, CBO_DES_CBO = "VENDEDOR", CBO_COD_CBO_2000 = 5211, CBO_SEQ_CBO_2000 = 10 });
            new FuncionarioRepositorio().Salvar(new Funcionario { FUN_COD_EMP = Empresa, FUN_COD_EST = Estabelecimento, FUN_COD_FUN = Matricula, FUN_NOME_FUN = "ANA FOLHA", FUN_DT_ADM = 20190301, FUN_NUM_CPF = 40100000001, FUN_COD_CBO = 5211, FUN_SEQ_CBO = 1, FUN_NUM_PIS = 12345678901 });
            // The envelope totals follow from these rows. Earnings are 3000 + 200 = 3200 and
            // deductions are 280.50 + 42.10 = 322.60, so the net is 3200 − 322.60 = 2877.40. The
            // IRRF base 2919.50 equals 3200 − 280.50.
            new MovimentoFolhaRepositorio().Salvar(new MovimentoFolha
            {
                MFO_COD_EMP = Empresa, MFO_COD_EST = Estabelecimento, MFO_COD_FUN = Matricula, MFO_PER_MTO = Periodo, MFO_TPO_MTO = TipoPeriodo,
                MFO_SAL_FUN = 3000, MFO_BAS_INSA = 3200, MFO_BAS_FGSA = 3200, MFO_VAL_FGSA = 256, MFO_VAL_INSA = 280.50m, MFO_ALIQ_INSA = 9,
                MFO_BAS_IRSA = 2919.50m, MFO_VAL_IRSA = 42.10m, MFO_FXA_IRSA = 2
            });
            var eventosFuncionario = new MovimentoCartaoFolhaRepositorio();
            eventosFuncionario.Salvar(new MovimentoCartaoFolha { MCF_COD_EMP = Empresa, MCF_COD_EST = Estabelecimento, MCF_COD_FUN = Matricula, MCF_PER_MTO = Periodo, MCF_TPO_MTO = TipoPeriodo, MCF_COD_EVE = 1, MCF_REF_EVE = 30, MCF_VAL_EVE = 3000 });
            eventosFuncionario.Salvar(new MovimentoCartaoFolha { MCF_COD_EMP = Empresa, MCF_COD_EST = Estabelecimento, MCF_COD_FUN = Matricula, MCF_PER_MTO = Periodo, MCF_TPO_MTO = TipoPeriodo, MCF_COD_EVE = 50, MCF_REF_EVE = 10, MCF_VAL_EVE = 200 });
            var eventos = new EventoFolhaRepositorio();
            foreach (var (codigo, descricao) in new[] { (1m, "SALARIO MENSAL"), (50m, "HORAS EXTRAS 50%"), (904m, "INSS"), (901m, "IRRF") })
                eventos.Salvar(new EventoFolha { EVE_COD_EMP = Empresa, EVE_COD_EVE = codigo, EVE_DES_EVE = descricao });
            // 402: o salário (1) e um evento (70) que a empresa não cadastrou
            new FuncionarioRepositorio().Salvar(new Funcionario { FUN_COD_EMP = Empresa, FUN_COD_EST = Estabelecimento, FUN_COD_FUN = 402, FUN_NOME_FUN = "BIA FOLHA", FUN_DT_ADM = 20190301, FUN_NUM_CPF = 40200000001, FUN_COD_CBO = 5211, FUN_SEQ_CBO = 1 });
            new MovimentoFolhaRepositorio().Salvar(new MovimentoFolha { MFO_COD_EMP = Empresa, MFO_COD_EST = Estabelecimento, MFO_COD_FUN = 402, MFO_PER_MTO = Periodo, MFO_TPO_MTO = TipoPeriodo, MFO_SAL_FUN = 1500 });
            eventosFuncionario.Salvar(new MovimentoCartaoFolha { MCF_COD_EMP = Empresa, MCF_COD_EST = Estabelecimento, MCF_COD_FUN = 402, MCF_PER_MTO = Periodo, MCF_TPO_MTO = TipoPeriodo, MCF_COD_EVE = 1, MCF_VAL_EVE = 1500 });
            eventosFuncionario.Salvar(new MovimentoCartaoFolha { MCF_COD_EMP = Empresa, MCF_COD_EST = Estabelecimento, MCF_COD_FUN = 402, MCF_PER_MTO = Periodo, MCF_TPO_MTO = TipoPeriodo, MCF_COD_EVE = 70, MCF_VAL_EVE = 125 });
            // Band 2 in MFO_FXA_IRSA pairs with TRI_PER_IRF_2, printed as "IRRF  7,50". The INSS
            // rate prints as "INSS  9,00".
            new TributoRepositorio().Salvar(new Tributo { TRI_PER_TRI = Periodo, TRI_PER_IRF_1 = 0, TRI_PER_IRF_2 = 7.5m, TRI_PER_IRF_3 = 15, TRI_PER_IRF_4 = 22.5m, TRI_PER_IRF_5 = 27.5m });
        }
    }

    [Collection("Banco")]
    public class EnvelopePagamentoTests : IClassFixture<DadosFolha>
    {
        [Fact]
        public void EnvelopeEmPdfComEmpresaFuncionarioEventosETotais()
        {
            // The trailing slash matters because the returned name is appended straight to this
            // folder when the file is read.
            var pasta = Path.Combine(BancoDeDados.Pasta, "Relatorios") + "/";
            var relatorio = new RptEnvelopePagamento(DadosFolha.Empresa, DadosFolha.Estabelecimento, DadosFolha.Matricula, DadosFolha.Periodo, DadosFolha.TipoPeriodo);

            // With true, the returned name carries more text after 4_1_401_, so only the prefix is
            // checked. The other test passes false and gets a fixed name.
            var nome = UtilsRelatorio.SalvarRelatorio("Pagamento", pasta, "PDF", true, relatorio, 4, 1, 401).Result;

            Assert.StartsWith("Pagamento/Pagamento_4_1_401_", nome);
            var bytes = File.ReadAllBytes(pasta + nome);
            var texto = Encoding.GetEncoding(1252).GetString(bytes);
            // Amounts print with a comma and two decimals, so 3000 appears as "3000,00".
            Assert.StartsWith("%PDF-1.4", texto);
            foreach (var esperado in new[] { "COMERCIO EXEMPLO LTDA", "12.345.678/0001-95", "ANA FOLHA", "03/2024", "05211-10", "VENDEDOR",
                                             "SALARIO MENSAL", "3000,00", "HORAS EXTRAS 50%", "INSS  9,00", "280,50", "IRRF  7,50", "42,10",
                                             "Totais  3200,00  322,60", "Valor Líquido  2877,40", "2919,50", "Assinatura do Funcionário" })
                Assert.Contains(esperado, texto);
        }

        [Fact]
        public void EnvelopeComEventoNaoCadastradoSalvoDuasVezesComOMesmoNome()
        {
            var pasta = Path.Combine(BancoDeDados.Pasta, "Relatorios") + "/";
            // Both runs return the same name, so the file read afterwards sits at that single
            // path.
            foreach (var vez in new[] { 1, 2 })
            {
                var relatorio = new RptEnvelopePagamento(DadosFolha.Empresa, DadosFolha.Estabelecimento, 402, DadosFolha.Periodo, DadosFolha.TipoPeriodo);
                Assert.Equal("Pagamento/Pagamento_4_1_402.PDF", UtilsRelatorio.SalvarRelatorio("Pagamento", pasta, "PDF", false, relatorio, 4, 1, 402).Result);
            }
            // Event 70 has no EventoFolha row, yet its value still prints as "125,00".
            Assert.Contains("125,00", Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(pasta + "Pagamento/Pagamento_4_1_402.PDF")));
        }
    }
}
