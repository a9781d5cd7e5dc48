/*
 * Reads one CartaoPontoConfiguracaoLegenda row through a session opened for the call.
 */
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class CartaoPontoConfiguracaoLegendaRepositorio : RepositorioBase<CartaoPontoConfiguracaoLegenda>, ICartaoPontoConfiguracaoLegendaRepositorio
    {
        /// <summary>
        /// No company filter is applied despite the name: the row with the lowest MSC_COD_EMP is
        /// returned, or null when the table is empty.
        /// </summary>
        public CartaoPontoConfiguracaoLegenda RetornarConfiguracaoLegendaPorEmpresa()
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<CartaoPontoConfiguracaoLegenda>()
                    .OrderBy(c => c.MSC_COD_EMP).Asc
                    .Take(1)
                    .SingleOrDefault();
        }
    }
}
