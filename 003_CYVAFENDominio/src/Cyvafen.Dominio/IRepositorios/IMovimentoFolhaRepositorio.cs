using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Helpers;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface IMovimentoFolhaRepositorio : IRepositorioBase<MovimentoFolha>
    {

        /// <summary>
        /// Retorna todos os MovimentoFolha de um determinado funcionário em um determinado períod de pagamento.
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="estabelecimento"></param>
        /// <param name="matricula"></param>
        /// <param name="periodoMovimento"></param>
        MovimentoFolha RetornarMovimentoFolha(decimal empresa, decimal estabelecimento, decimal matricula, decimal periodoMovimento, decimal tipoPeriodo);
        /// <summary>
        /// page and pageSize default to 0 and periodos defaults to null. The rows come back untyped
        /// as object[].
        /// </summary>
        ListaPaginada<object[]> RetornarPeriodosMovimento(decimal empresa, decimal estabelecimento, decimal matricula, int page = 0, int pageSize = 0, decimal[] periodos = null);

    }
}
