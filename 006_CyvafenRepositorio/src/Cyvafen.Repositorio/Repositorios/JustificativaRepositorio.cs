/*
 * Reads Justificativa rows through short-lived NHibernate sessions, filtering by type code or
 * description and reading the highest key. Each method opens its own session and builds the full
 * list or value before the session closes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using NHibernate.Criterion;
using NHibernate.Linq;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class JustificativaRepositorio : RepositorioBase<Justificativa>, IJustificativaRepositorio
    {
        public IList<Justificativa> RetornarTodasJustificativas()
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                // The HQL keeps only rows whose type is 'I' or an empty string, sorted by
                // description.
                return session.CreateQuery("from Justificativa as j where (j.JUS_TPO_JUS = 'I' or j.JUS_TPO_JUS = '') order by j.JUS_DES_JUS").List<Justificativa>();
            }
        }

        public IList<Justificativa> RetornarTodasJustificativasDesconsideracao()
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                // Type code 68 is compared on the mapped property, and the rows are sorted by
                // description in ascending order.
                return
          session.QueryOver<Justificativa>()
                .Where(s => s.JUS_TPO_JUS == 68)
                .OrderBy(s => s.JUS_DES_JUS).Asc
                .List();
            }
        }

        public IList<Justificativa> RetornarJustificativaPorJustificativa(string justificativa, char tipoJustificativa)
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                // Both description and type must match exactly, so the result may be empty or hold
                // several rows.
                return session.QueryOver<Justificativa>()
                    .Where(s => s.JUS_DES_JUS == justificativa && s.JUS_TPO_JUS == tipoJustificativa)
                    .List();
            }
        }

        public decimal RetornarUltimoId()
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
            {
                // The value is projected with SelectMax on JUS_COD_JUS rather than loading whole
                // entities.
                return sessao.QueryOver<Justificativa>().SelectList(list => list.SelectMax(x => x.JUS_COD_JUS)).SingleOrDefault<decimal>();
            }
        }
    }
}
