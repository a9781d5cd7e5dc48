/*
 * Returns the first ConfiguracaoEmpresaWgep row the database yields, with no filter or ordering,
 * inside a session opened and disposed per call. It returns null when the table is empty.
 */
using System.Linq;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class ConfiguracaoEmpresaWgepRepositorio : RepositorioBase<ConfiguracaoEmpresaWgep>, IConfiguracaoEmpresaWgepRepositorio
    {
        public ConfiguracaoEmpresaWgep RetornarPrimeiraConfiguracaoEmpresaWgep()
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                return session.QueryOver<ConfiguracaoEmpresaWgep>().Take(1).SingleOrDefault();
            }
        }
    }
}
