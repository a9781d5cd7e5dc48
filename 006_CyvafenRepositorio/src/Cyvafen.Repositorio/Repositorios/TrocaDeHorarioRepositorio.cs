/*
 * Reads working-hour changes of one employee, or the latest change for an hour code, using a
 * session opened and disposed in each call. Single-record lookups return null when nothing
 * matches. Otherwise they take only the first row, so duplicates do not make SingleOrDefault
 * throw.
 */
using System;
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Utils;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class TrocaDeHorarioRepositorio : RepositorioBase<TrocaDeHorario>, ITrocaDeHorarioRepositorio
    {
        public IList<TrocaDeHorario> RetornarTrocaDeHorariosPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario)
        {
            // Ordered by ascending start, so the list follows the order in which the changes
            // began.
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<TrocaDeHorario>()
                    .Where(t => t.TRH_COD_EMP == codigoEmpresa && t.TRH_COD_EST == codigoEstabelecimento && t.TRH_COD_FUN == codigoFuncionario)
                    .OrderBy(t => t.TRH_DT_INI).Asc
                    .List();
        }

        /// <summary>
        /// Both the start date and the end date must match exactly; the shorter overload below
        /// ignores the end.
        /// </summary>
        public TrocaDeHorario RetornarTrocaDeHorarioPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataInicial, DateTime dataRetorno)
        {
            decimal inicio = DateTimeUtils.Date.ToInt(dataInicial);
            decimal retorno = DateTimeUtils.Date.ToInt(dataRetorno);

            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<TrocaDeHorario>()
                    .Where(t => t.TRH_COD_EMP == codigoEmpresa && t.TRH_COD_EST == codigoEstabelecimento && t.TRH_COD_FUN == matricula
                                && t.TRH_DT_INI == inicio && t.TRH_DT_FIM == retorno)
                    .Take(1)
                    .SingleOrDefault();
        }

        /// <summary>
        /// Matches only on the start date, so a change with any end date qualifies.
        /// </summary>
        public TrocaDeHorario RetornarTrocaDeHorarioPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataInicial)
        {
            decimal inicio = DateTimeUtils.Date.ToInt(dataInicial);

            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<TrocaDeHorario>()
                    .Where(t => t.TRH_COD_EMP == codigoEmpresa && t.TRH_COD_EST == codigoEstabelecimento && t.TRH_COD_FUN == matricula && t.TRH_DT_INI == inicio)
                    .Take(1)
                    .SingleOrDefault();
        }

        /// <summary>
        /// Filters only by company, establishment and hour code, with no employee filter. Sorting
        /// by descending start returns the most recently started change, so of two changes the one
        /// starting later wins.
        /// </summary>
        public TrocaDeHorario RetornarHorarioPorCodigo(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoHorario)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<TrocaDeHorario>()
                    .Where(t => t.TRH_COD_EMP == codigoEmpresa && t.TRH_COD_EST == codigoEstabelecimento && t.TRH_COD_HOR == codigoHorario)
                    .OrderBy(t => t.TRH_DT_INI).Desc
                    .Take(1)
                    .SingleOrDefault();
        }
    }
}
