/*
 * Reads the absence records of one employee, identified by company, establishment and employee
 * codes, with each call opening and closing its own NHibernate session. Dates are decimal columns,
 * and a return date AFA_DT_RET of zero counts as an absence still open. AFA_COD_SIT splits the
 * rows: zero for one kind and above zero for the other. The report variant uses this split to
 * include or drop each kind, and the other queries build on it.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class AfastamentoRepositorio : RepositorioBase<Afastamento>, IAfastamentoRepositorio
    {
        public IList<Afastamento> RetornarAfastamentoPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Afastamento>()
                    .Where(a => a.AFA_COD_EMP == codigoEmpresa && a.AFA_COD_EST == codigoEstabelecimento && a.AFA_COD_FUN == codigoFuncionario)
                    .OrderBy(a => a.AFA_DT_AFA).Desc
                    .List();
        }

        /// <summary>
        /// The same query as the one above, narrowed to rows whose AFA_COD_SIT is above zero,
        /// newest start date first.
        /// </summary>
        public IList<Afastamento> RetornarAfastamentoAbonadoPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Afastamento>()
                    .Where(a => a.AFA_COD_EMP == codigoEmpresa && a.AFA_COD_EST == codigoEstabelecimento && a.AFA_COD_FUN == codigoFuncionario && a.AFA_COD_SIT > 0)
                    .OrderBy(a => a.AFA_DT_AFA).Desc
                    .List();
        }

        /// <summary>
        /// Only the exact start date is matched, whatever the name suggests. If several rows share
        /// that date, Take(1) without ordering leaves the choice to the database. Null means no
        /// match.
        /// </summary>
        public Afastamento RetornarAfastamentoPorFuncionarioDataTipo(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, decimal data)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Afastamento>()
                    .Where(a => a.AFA_COD_EMP == codigoEmpresa && a.AFA_COD_EST == codigoEstabelecimento && a.AFA_COD_FUN == codigoFuncionario && a.AFA_DT_AFA == data)
                    .Take(1)
                    .SingleOrDefault();
        }

        /// <summary>
        /// Finds the absence covering data: it started on or before that date and either returns on
        /// or after it or is still open. If ranges overlap, the descending sort picks the latest
        /// start. For example, absences starting on the 5th and the 10th, both covering the 12th,
        /// give the one from the 10th.
        /// </summary>
        public Afastamento RetornarAfastamentoPorFuncionarioData(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, decimal data)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Afastamento>()
                    .Where(a => a.AFA_COD_EMP == codigoEmpresa && a.AFA_COD_EST == codigoEstabelecimento && a.AFA_COD_FUN == codigoFuncionario
                                && a.AFA_DT_AFA <= data && (a.AFA_DT_RET >= data || a.AFA_DT_RET == 0))
                    .OrderBy(a => a.AFA_DT_AFA).Desc
                    .Take(1)
                    .SingleOrDefault();
        }

        /// <summary>
        /// Passes true for both flags, so every overlapping row is returned whatever its
        /// AFA_COD_SIT.
        /// </summary>
        public IList<Afastamento> RetornarAfastamentoPorFuncionarioPorPeriodo(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, decimal dataInicio, decimal dataFim)
        {
            return RetornarAfastamentoPorFuncionarioPorPeriodoRelatorio(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, dataInicio, dataFim, true, true);
        }

        /// <summary>
        /// Keeps rows that overlap the period: they start no later than dataFim and return no
        /// earlier than dataInicio, or they are still open. contemAbono false keeps only
        /// AFA_COD_SIT zero, and contemAfastamento false keeps only values above zero. If both are
        /// false, the two filters exclude each other and the list is empty.
        /// </summary>
        public IList<Afastamento> RetornarAfastamentoPorFuncionarioPorPeriodoRelatorio(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, decimal dataInicio, decimal dataFim, bool contemAbono, bool contemAfastamento)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
            {
                var consulta = sessao.QueryOver<Afastamento>()
                    .Where(a => a.AFA_COD_EMP == codigoEmpresa && a.AFA_COD_EST == codigoEstabelecimento && a.AFA_COD_FUN == codigoFuncionario
                                && a.AFA_DT_AFA <= dataFim && (a.AFA_DT_RET >= dataInicio || a.AFA_DT_RET == 0));

                if (!contemAbono)
                    consulta = consulta.Where(a => a.AFA_COD_SIT == 0);
                if (!contemAfastamento)
                    consulta = consulta.Where(a => a.AFA_COD_SIT > 0);

                return consulta.OrderBy(a => a.AFA_DT_AFA).Asc.List();
            }
        }
    }
}
