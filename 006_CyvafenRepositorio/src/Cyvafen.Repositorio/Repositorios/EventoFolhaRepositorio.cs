/*
 * Loads EventoFolha records through NHibernate QueryOver. Each method opens its own session with
 * ConexaoNHibernate and runs its query before the using block disposes it. Lookups filter by
 * company code, then by one event code, a set of event codes, or none. A separate aggregate
 * returns the highest company code found.
 */
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Linq;
using NHibernate.Criterion;
using NHibernate;

namespace Cyvafen.Repositorio.Repositorios
{
    public class EventoFolhaRepositorio : RepositorioBase<EventoFolha>, IEventoFolhaRepositorio
    {
        public EventoFolha RetornaPorId(decimal empresa, decimal evento)
        {
            using (ISession session = ConexaoNHibernate.OpenSession())
            {
                // Take(1) caps the result at one row so SingleOrDefault yields null on no match
                // rather than throwing on duplicates.
                return session.QueryOver<EventoFolha>().Where(
                    s => s.EVE_COD_EMP == empresa &&
                        s.EVE_COD_EVE == evento
                ).Take(1).SingleOrDefault();
            }
        }

        public IList<EventoFolha> RetornaPorId(decimal empresa, decimal[] eventos)
        {
            using (ISession session = ConexaoNHibernate.OpenSession())
            {
                // Events are restricted to the given company first, then to codes present in the
                // eventos array.
                return session.QueryOver<EventoFolha>().Where(s =>
                    s.EVE_COD_EMP == empresa
                ).WhereRestrictionOn(s => s.EVE_COD_EVE).IsIn(eventos).List();
            }
        }

        public decimal RetornarEmpresaCodigo()
        {
            using (ISession session = ConexaoNHibernate.OpenSession())
            {
                // SelectMax has no Where filter, so the result is the largest EVE_COD_EMP across
                // all events. SingleOrDefault<decimal> reads that single aggregate value.
                return session.QueryOver<EventoFolha>().SelectList(
                    list => list.SelectMax(s => s.EVE_COD_EMP)).SingleOrDefault<decimal>();
            }
        }

        public IList<EventoFolha> RetornaTodos(decimal empresa)
        {
            using (ISession session = ConexaoNHibernate.OpenSession())
            {
                // Only the company filter applies here, so every event of that company is
                // returned.
                return session.QueryOver<EventoFolha>().Where(s =>
                    s.EVE_COD_EMP == empresa).List();
            }
        }
    }
}
