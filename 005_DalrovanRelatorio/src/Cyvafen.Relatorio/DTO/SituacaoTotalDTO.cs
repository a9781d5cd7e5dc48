/*
 * Holds one employee's total hours for a situation code, keyed by registration and the numeric
 * unit codes.
 */
namespace Cyvafen.Relatorio.DTO
{
    public class SituacaoTotalDTO
    {
        public int Id { get; set; }
        public decimal Matricula { get; set; }
        public decimal Estabelecimento { get; set; }
        public decimal Departamento { get; set; }
        public decimal Secao { get; set; }
        public decimal Setor { get; set; }
        public decimal Codigo { get; set; }
        public string Descricao { get; set; }
        public HorasDTO Saldo { get; set; }
        
        public SituacaoTotalDTO()
        {
            Saldo = new HorasDTO();
        }

        /// <summary>
        /// Copies every field except Id, which stays 0; Saldo is rebuilt from its decimal hours, so
        /// later AdicionarTempo calls on the copy leave the source's balance alone.
        /// </summary>
        public SituacaoTotalDTO(SituacaoTotalDTO situacao)
        {
            Codigo = situacao.Codigo;
            Descricao = situacao.Descricao;
            Estabelecimento = situacao.Estabelecimento;
            Departamento = situacao.Departamento;
            Secao = situacao.Secao;
            Setor = situacao.Setor;
            Matricula = situacao.Matricula;
            Saldo = new HorasDTO(situacao.Saldo.Horas, false);
        }
    }
}
