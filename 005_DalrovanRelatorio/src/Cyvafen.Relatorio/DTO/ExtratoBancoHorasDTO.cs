/*
 * Holds one employee's hour-bank statement line: registration, organisational units, name, and the
 * previous and current balances. The copy constructor clones a row so its balances can change on
 * their own.
 */
namespace Cyvafen.Relatorio.DTO
{
    public class ExtratoBancoHorasDTO
    {
        public decimal Matricula { get; set; }
        public IdNomeDTO Estabelecimento { get; set; }

        public IdNomeDTO Setor { get; set; }
        public IdNomeDTO Secao { get; set; }
        public IdNomeDTO Departamento { get; set; }
        public string Nome { get; set; }

        public HorasDTO SaldoAnterior { get; set; }

        public HorasDTO SaldoAtual { get; set; }

        public ExtratoBancoHorasDTO()
        {
            SaldoAnterior = new HorasDTO();
            SaldoAtual = new HorasDTO();
            Estabelecimento = new IdNomeDTO();
            Secao = new IdNomeDTO();
            Setor = new IdNomeDTO();
            Departamento = new IdNomeDTO();
        }

        /// <summary>
        /// The unit objects are shared with the source, so renaming a copy's Setor renames the
        /// source's too; the balances are rebuilt from their decimal hours, so time added to the
        /// copy leaves the source's balances alone.
        /// </summary>
        public ExtratoBancoHorasDTO(ExtratoBancoHorasDTO funcionario)
        {
            Matricula = funcionario.Matricula;
            Estabelecimento = funcionario.Estabelecimento;
            Setor = funcionario.Setor;
            Secao = funcionario.Secao;
            Departamento = funcionario.Departamento;
            Nome = funcionario.Nome;
            SaldoAnterior = new HorasDTO(funcionario.SaldoAnterior.Horas, false);
            SaldoAtual = new HorasDTO(funcionario.SaldoAtual.Horas, false);
        }
    }
}
