using NHibernate;
using System.Collections.Generic;
using System.Linq;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class PeriodoEfetivoRepositorio : RepositorioBase<PeriodoEfetivo>, IPeriodoEfetivoRepositorio
    {
        /// <summary>
        /// Retorna lista dos períodos encerrados.
        /// </summary>
        /// <param name="empresa">Número da empresa.</param>
        /// <param name="page">Número da página.</param>
        /// <param name="pageSize">Número de registros por página.</param>
        /// <returns>Lista de períodos.</returns>
        public IList<PeriodoEfetivo> RetornarPeriodosEncerrados(decimal empresa, int page = 0, int pageSize = 0)
        {
            // The list is loaded before the session closes at the end of the using block.
            using (ISession session = ConexaoNHibernate.OpenSession())
            {
                var query = session.QueryOver<PeriodoEfetivo>()
                    .Where(s => s.EFE_COD_EMP == empresa && s.EFE_SIT_EFE == 1);

                // Pages start at 1: page 3 with pageSize 10 skips 20 rows and takes 10. A zero or
                // negative value in either argument returns every matching row.
                if (page > 0 && pageSize > 0)
                    query.Skip((page - 1) * pageSize).Take(pageSize);

                return query.List();
            }
        }
    }
}
