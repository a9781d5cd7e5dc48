/*
 * Repository for AfastamentoTemporario with only the members inherited from IRepositorioBase.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface IAfastamentoTemporarioRepositorio : IRepositorioBase<AfastamentoTemporario>
    {
    }
}
