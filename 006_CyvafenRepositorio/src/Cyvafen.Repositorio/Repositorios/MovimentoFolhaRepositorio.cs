/*
 * Reads payroll movement records for one employee. It returns either one record by period and
 * type, or the list of period/type pairs with the newest period first, optionally restricted to
 * given periods and split into a page. Paging happens in memory after every matching pair has been
 * loaded, so the total count is the length of the full list.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate.Criterion;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Helpers;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class MovimentoFolhaRepositorio : RepositorioBase<MovimentoFolha>, IMovimentoFolhaRepositorio
    {
        public MovimentoFolha RetornarMovimentoFolha(decimal empresa, decimal estabelecimento, decimal matricula, decimal periodoMovimento, decimal tipoPeriodo)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<MovimentoFolha>()
                    .Where(m => m.MFO_COD_EMP == empresa && m.MFO_COD_EST == estabelecimento && m.MFO_COD_FUN == matricula
                                && m.MFO_PER_MTO == periodoMovimento && m.MFO_TPO_MTO == tipoPeriodo)
                    .Take(1)
                    .SingleOrDefault();
        }

        public ListaPaginada<object[]> RetornarPeriodosMovimento(decimal empresa, decimal estabelecimento, decimal matricula, int page = 0, int pageSize = 0, decimal[] periodos = null)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
            {
                var consulta = sessao.QueryOver<MovimentoFolha>()
                    .Where(m => m.MFO_COD_EMP == empresa && m.MFO_COD_EST == estabelecimento && m.MFO_COD_FUN == matricula);
                // A null array leaves the periods unfiltered.
                if (periodos != null)
                    consulta = consulta.AndRestrictionOn(m => m.MFO_PER_MTO).IsIn(periodos);

                // Only period and type are projected, so each row is a two-element object array.
                var lista = consulta
                    .OrderBy(m => m.MFO_PER_MTO).Desc
                    .ThenBy(m => m.MFO_TPO_MTO).Asc
                    .SelectList(l => l.Select(m => m.MFO_PER_MTO).Select(m => m.MFO_TPO_MTO))
                    .List<object[]>();

                IEnumerable<object[]> pagina = lista;
                // Paging applies only when both values are positive; otherwise the whole list is
                // returned. For page 3 with pageSize 5, it skips 10 rows and takes rows 11 to 15.
                if (page > 0 && pageSize > 0)
                    pagina = lista.Skip((page - 1) * pageSize).Take(pageSize);

                return new ListaPaginada<object[]>(pagina, lista.Count, pageSize);
            }
        }
    }
}
