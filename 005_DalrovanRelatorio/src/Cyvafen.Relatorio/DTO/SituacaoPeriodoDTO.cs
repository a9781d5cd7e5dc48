/*
 * Sums one employee's hour bank over a period as previous balance, credit, debit and current
 * balance; with no constructor, all of these start null.
 */
namespace Cyvafen.Relatorio.DTO
{
    public class SituacaoPeriodoDTO
    {
        public string Nome { get; set; }
        public IdNomeDTO Estabelecimento { get; set; }
        public IdNomeDTO Setor { get; set; }
        public IdNomeDTO Secao { get; set; }
        public IdNomeDTO Departamento { get; set; }
        public decimal Matricula { get; set; }

        public HorasDTO SaldoAnterior { get; set; }

        public HorasDTO Credito { get; set; }

        public HorasDTO Debito { get; set; }

        public HorasDTO SaldoAtual { get; set; }
    }
}
