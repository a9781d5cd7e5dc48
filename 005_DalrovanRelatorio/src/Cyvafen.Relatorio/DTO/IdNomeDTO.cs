/*
 * A numeric identifier paired with a display name, used here for organisational units.
 */
namespace Cyvafen.Relatorio.DTO
{
    public class IdNomeDTO
    {
        public decimal Id { get; set; }
        public string Nome { get; set; }

        public IdNomeDTO()
        {

        }
    }
}
