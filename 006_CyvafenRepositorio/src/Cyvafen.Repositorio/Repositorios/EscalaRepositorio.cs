/*
 * Reads Escala records for one company through NHibernate QueryOver queries. Each method opens its
 * own session with ConexaoNHibernate and runs its query before the using block disposes that
 * session. A query returns every scale of the company, the one matching a scale code, or those
 * whose codes are in a given array.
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
    public class EscalaRepositorio : RepositorioBase<Escala>, IEscalaRepositorio
    {
        #region IEscalaRepositorio Members

        public IList<Escala> RetornarEscalas(decimal codigoEmpresa)
        {
            using (ISession session = ConexaoNHibernate.OpenSession())
            {
                return session.QueryOver<Escala>().Where(s => s.ESC_COD_EMP == codigoEmpresa).List();
            }
        }

        public Escala RetornarEscala(decimal codigoEmpresa, decimal codigoEscala)
        {
            using (ISession session = ConexaoNHibernate.OpenSession())
            {
                // Take(1) limits the query to one row, so SingleOrDefault returns null when
                // nothing matches instead of throwing when several rows do.
                return session.QueryOver<Escala>().Where(
                    s => s.ESC_COD_EMP == codigoEmpresa &&
                        s.ESC_COD_ESC == codigoEscala
                ).Take(1).SingleOrDefault();
            }
        }

        public IList<Escala> RetornarEscalas(decimal codigoEmpresa, decimal[] codigos)
        {
            using (ISession session = ConexaoNHibernate.OpenSession())
            {
                // The company filter and the IsIn restriction are combined, so only the listed
                // codes within that company come back.
                return session.QueryOver<Escala>().Where(s =>
                    s.ESC_COD_EMP == codigoEmpresa
                ).WhereRestrictionOn(s => s.ESC_COD_ESC).IsIn(codigos).List();
            }
        }

        #endregion
    }
}
