/*
 * Looks up a single GrupoSupervisor by GAB_COD_GAB in its own short-lived NHibernate session, and
 * returns null when no row matches.
 */
using System.Linq;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Repositorios;
using NHibernate;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class GrupoSupervisorRepositorio : RepositorioBase<GrupoSupervisor>, IGrupoSupervisorRepositorio
    {
        public GrupoSupervisor RetornarGrupoSupervisorPorId(decimal id)
        {
            using (ISession session = ConexaoNHibernate.OpenSession())
            {
                var query = session.QueryOver<GrupoSupervisor>()
                    .Where(s => s.GAB_COD_GAB == id)
                    .Take(1);

                return query.SingleOrDefault();
            }
        }
    }
}
