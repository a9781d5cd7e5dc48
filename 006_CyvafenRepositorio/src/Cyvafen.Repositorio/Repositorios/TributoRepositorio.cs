/*
 * Looks up one Tributo by its period value, opening and disposing an NHibernate session on each
 * call.
 */
using Cyvafen.Repositorio.Helpers;
using NHibernate;
using System.Linq;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Repositorio.Repositorios
{
    public class TributoRepositorio : RepositorioBase<Tributo>, ITributoRepositorio
    {
        public Tributo RetornarPorPeriodo(decimal periodo)
        {
            using (ISession session = ConexaoNHibernate.OpenSession())
            {
                // Take(1) caps the query at one row, so SingleOrDefault returns the first match
                // rather than failing on duplicates, or null when no record has that period.
                return session.QueryOver<Tributo>()
                       .Where(s => s.TRI_PER_TRI == periodo)
                       .Take(1)
                       .SingleOrDefault();
            }
        }
    }
}
