/*
 * Holds a longitude and latitude pair for a user, as decimals, with a long identifier.
 */
namespace Cyvafen.Dominio.Entidades
{
    public class Localizacao
    {
        public virtual long lclId { get; set; }
        public virtual Usuario usuario { get; set; }
        public virtual decimal lclLongitude { get; set; }
        public virtual decimal lclLatitude { get; set; }
    }
}
