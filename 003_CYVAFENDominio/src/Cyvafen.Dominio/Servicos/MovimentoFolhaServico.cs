/*
 * Reads MovimentoFolha data for one employee, scoped by company and establishment, through its
 * repository.
 */
namespace Cyvafen.Dominio.Servicos
{
    using Cyvafen.Dominio.Entidades;
    using Cyvafen.Dominio.IRepositorios;
    using Cyvafen.Dominio.Helpers;

    public class MovimentoFolhaServico
    {
        private readonly IMovimentoFolhaRepositorio _repositorio;

        public MovimentoFolhaServico(IMovimentoFolhaRepositorio repositorio)
        {
            _repositorio = repositorio;
        }

        /// <summary>
        /// Returns raw row arrays wrapped in a ListaPaginada. page and pageSize default to 0 and
        /// periodos defaults to null, and how these defaults are treated is up to the repository.
        /// </summary>
        public ListaPaginada<object[]> RetornarPeriodosMovimento(decimal empresa, decimal estabelecimento, decimal matricula, int page = 0, int pageSize = 0, decimal[] periodos = null)
        {
            return _repositorio.RetornarPeriodosMovimento(empresa, estabelecimento, matricula, page, pageSize, periodos);
        }

        /// <summary>
        /// Fetches one record for a single movement period and period type.
        /// </summary>
        public MovimentoFolha RetornarMovimentoFolha(decimal empresa, decimal estabelecimento, decimal matricula, decimal periodoMovimento, decimal tipoPeriodo)
        {
            return _repositorio.RetornarMovimentoFolha(empresa, estabelecimento, matricula, periodoMovimento, tipoPeriodo);
        }
    }
}
