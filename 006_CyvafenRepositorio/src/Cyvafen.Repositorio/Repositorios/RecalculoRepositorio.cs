/*
 * Reads and deletes Recalculo rows by their string status, "0" or "1", each method in a
 * short-lived NHibernate session of its own.
 */
using NHibernate;
using NHibernate.Criterion;
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class RecalculoRepositorio : RepositorioBase<Recalculo>, IRecalculoRepositorio
    {
        public IList<Recalculo> RetornarTodosNaoRecalculados()
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                // The status is passed as the string "0"; rows with status "1" are left to
                // RetornarTodosRecalculados.
                return session.CreateCriteria<Recalculo>()
                    .Add(Restrictions.Eq("recStatus", "0"))
                    .List<Recalculo>();
            }
        }

        public IList<Recalculo> RetornarTodosRecalculados()
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                return session.CreateCriteria<Recalculo>()
                    .Add(Restrictions.Eq("recStatus", "1"))
                    .List<Recalculo>();
            }
        }

        public void ExcluirTodosRecalculados()
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                // This HQL bulk delete runs directly in the database without loading the entities,
                // removing every row with status "1" in one statement.
                session.CreateQuery("delete Recalculo as r where r.recStatus = '1'").ExecuteUpdate();
            }
        }
    }
}
