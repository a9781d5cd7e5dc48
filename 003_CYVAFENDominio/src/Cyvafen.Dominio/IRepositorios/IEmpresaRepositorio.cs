/*
 * Repository for Empresa; declares nothing beyond the IRepositorioBase members.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface IEmpresaRepositorio : IRepositorioBase<Empresa>
    {
    }
}
