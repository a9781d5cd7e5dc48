/*
 * Turns an NHibernate QueryOver into one page plus the total row count. MontarPaginado registers a
 * count query as a future first, then adds Skip/Take to the original query; the public methods add
 * that query as a second future and read the count, so both run while the caller's session is
 * open.
 */
using NHibernate;
using Cyvafen.Dominio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    internal static class RepositorioExtension
    {
        public static ListaPaginada<T> Paginado<T>(this NHibernate.IQueryOver<T, T> query, int pagina, int tamanhoPagina) where T : class
        {
            // The count future must be built before paging is applied, since MontarPaginado
            // changes the query in place.
            IFutureValue<long> numeroRegistros = MontarPaginado(query, pagina, tamanhoPagina);
            // Reading Value runs the pending futures together, so the row list is loaded here
            // inside the caller's session.
            return new ListaPaginada<T>(query.Future(), numeroRegistros.Value, tamanhoPagina);
        }

        /// <summary>
        /// Same as Paginado, but yields rows as object, suited to queries whose select is a
        /// projection.
        /// </summary>
        public static ListaPaginada<object> PaginadoObject<T>(this NHibernate.IQueryOver<T, T> query, int pagina, int tamanhoPagina) where T : class
        {
            IFutureValue<long> numeroRegistros = MontarPaginado(query, pagina, tamanhoPagina);
            return new ListaPaginada<object>(query.Future<object>(), numeroRegistros.Value, tamanhoPagina);
        }

        private static IFutureValue<long> MontarPaginado<T>(NHibernate.IQueryOver<T, T> query, int pagina, int tamanhoPagina) where T : class
        {
            // Counts every row the filter matches, not just the page.
            IFutureValue<long> contagemTotal = query.ToRowCountInt64Query().FutureValue<long>();

            if (pagina > 0 && tamanhoPagina > 0)
            {
                // Pages are 1-based: page 3 with size 10 gives initialRow 20, so rows 21 to 30 are
                // returned.
                var initialRow = ((pagina - 1) * tamanhoPagina);

                query
                    .Skip(initialRow)
                    .Take(tamanhoPagina);
            }

            return contagemTotal;
        }
    }
}
