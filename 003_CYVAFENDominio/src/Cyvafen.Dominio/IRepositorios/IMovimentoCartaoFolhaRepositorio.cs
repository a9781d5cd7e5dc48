/*
 * Returns one employee's card payroll movements for a given period and period type, both passed as
 * decimals along with company and establishment.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface IMovimentoCartaoFolhaRepositorio : IRepositorioBase<MovimentoCartaoFolha>
    {
        IList<MovimentoCartaoFolha> RetornarTodosPorFuncionarioPorPeriodo(decimal empresa, decimal estabelecimento, decimal matricula, decimal periodo, decimal tipoPeriodo);
    }
}
