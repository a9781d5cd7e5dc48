/*
 * Id, description and integer date shared by several list view models.
 */
namespace Cyvafen.Quiosque.Api.Models
{
    public class CommonApiModel
    {
        public long Id { get; set; }
        public string Descricao { get; set; }
        public int Data { get; set; }
    }
}
