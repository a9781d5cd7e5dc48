/*
 * Repository for InformacaoAdicionalEmpresa adds no members to IRepositorioBase.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface IInformacaoAdicionalEmpresaRepositorio : IRepositorioBase<InformacaoAdicionalEmpresa>
    {
    }
}
