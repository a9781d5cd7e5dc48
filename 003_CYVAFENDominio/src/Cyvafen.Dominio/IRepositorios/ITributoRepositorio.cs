/*
 * Extends the Tributo base repository with one lookup by a decimal period.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface ITributoRepositorio : IRepositorioBase<Tributo>
    {
        Tributo RetornarPorPeriodo(decimal periodo);
    }
}
