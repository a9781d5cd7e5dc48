/*
 * Repository for MovimentoCartaoPonto adds no members to IRepositorioBase.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface IMovimentoCartaoPontoRepositorio : IRepositorioBase<MovimentoCartaoPonto>
    {
    }
}
