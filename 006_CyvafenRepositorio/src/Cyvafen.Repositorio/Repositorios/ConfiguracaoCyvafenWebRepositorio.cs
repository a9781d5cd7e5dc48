/*
 * Inherits the generic base repository operations for ConfiguracaoCyvafenWeb and adds no queries
 * of its own.
 */
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Repositorio.Repositorios
{
    public class ConfiguracaoCyvafenWebRepositorio : RepositorioBase<ConfiguracaoCyvafenWeb>, IConfiguracaoCyvafenWebRepositorio
    {
    }
}
