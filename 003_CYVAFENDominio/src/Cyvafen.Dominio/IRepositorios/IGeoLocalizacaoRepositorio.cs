/*
 * Repository for GeoLocalizacao; declares nothing beyond the IRepositorioBase members.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface IGeoLocalizacaoRepositorio : IRepositorioBase<GeoLocalizacao>
    {
    }
}
