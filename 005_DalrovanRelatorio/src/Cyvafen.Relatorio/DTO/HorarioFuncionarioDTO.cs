/*
 * Pairs a schedule code with the text describing that schedule's hours.
 */
namespace Cyvafen.Relatorio.DTO
{
    public class HorarioFuncionarioDTO
    {
        public string CodigoHorario { get; set; }
        public string DescricaoHorarios { get; set; }

        public HorarioFuncionarioDTO()
        {
        }
    }
}
