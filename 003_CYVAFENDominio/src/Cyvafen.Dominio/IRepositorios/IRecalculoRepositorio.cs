using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    /// <summary>
    /// RetornarTodosRecalculados and ExcluirTodosRecalculados cover the same set; the exclusion is
    /// bulk and takes no filter.
    /// </summary>
    public interface IRecalculoRepositorio : IRepositorioBase<Recalculo>
    {
        /// <summary>
        /// Retorna todas as id do período de apuração que ainda não foram recalculados.
        /// </summary>
        /// <returns></returns>
        IList<Recalculo> RetornarTodosNaoRecalculados();

        /// <summary>
        /// Retorna todas as id do período de apuração que já foram recalculados.
        /// </summary>
        /// <returns></returns>
        IList<Recalculo> RetornarTodosRecalculados();

        /// <summary>
        /// Exclui todos os recalculos já calculados que ainda estão no banco.
        /// </summary>
        void ExcluirTodosRecalculados();
    }
}
