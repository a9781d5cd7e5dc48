/*
 * One justification entry: date and time as text, a situation code with its name, and a
 * description.
 */
namespace Cyvafen.Relatorio.DTO
{
    public class JustificativaDTO
    {
        public string Data { get; set; }
        public string Hora { get; set; }
        public decimal CodigoSituacao { get; set; }
        public string Situacao { get; set; }
        public string Descricao { get; set; }

        public JustificativaDTO()
        {
        }
    }
}
