/*
 * Returns the first Wgep company configuration, alongside the base repository operations.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface IConfiguracaoEmpresaWgepRepositorio : IRepositorioBase<ConfiguracaoEmpresaWgep>
    {
        ConfiguracaoEmpresaWgep RetornarPrimeiraConfiguracaoEmpresaWgep();
    }
}
