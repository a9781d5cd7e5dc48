/*
 * Links a situation code and description to a day occurrence, with the occurrence's totals kept as
 * separate decimal hour and minute counts.
 */
namespace Cyvafen.Relatorio.DTO
{
    public class SituacaoDTO
    {
        public decimal Id { get; set; }
        public OcorrenciaDoDiaDTO Ocorrencia { get; set; }
        public decimal DataOcorrencia { get; set; }
        public string CodigoSituacao { get; set; }
        public string DescricaoSituacao { get; set; }
        public decimal TotalHorasOcorrencia { get; set; }
        public decimal TotalMinutosOcorrencia { get; set; }

        public SituacaoDTO()
        {

        }
    }
}
