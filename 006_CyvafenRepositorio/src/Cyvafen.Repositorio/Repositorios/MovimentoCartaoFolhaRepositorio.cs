/*
 * Lists the payroll card movements of one employee for a given period and period type, sorted by
 * event code, using a session opened and disposed within the call.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class MovimentoCartaoFolhaRepositorio : RepositorioBase<MovimentoCartaoFolha>, IMovimentoCartaoFolhaRepositorio
    {
        public IList<MovimentoCartaoFolha> RetornarTodosPorFuncionarioPorPeriodo(decimal empresa, decimal estabelecimento, decimal matricula, decimal periodo, decimal tipoPeriodo)
        {
            // Both the period and the period type must match. The two arguments are compared as
            // raw decimals, with no date conversion.
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<MovimentoCartaoFolha>()
                    .Where(m => m.MCF_COD_EMP == empresa && m.MCF_COD_EST == estabelecimento && m.MCF_COD_FUN == matricula
                                && m.MCF_PER_MTO == periodo && m.MCF_TPO_MTO == tipoPeriodo)
                    .OrderBy(m => m.MCF_COD_EVE).Asc
                    .List();
        }
    }
}
