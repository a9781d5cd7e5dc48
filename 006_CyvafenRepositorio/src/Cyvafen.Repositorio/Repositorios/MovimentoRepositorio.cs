/*
 * Reads daily situation movements for employees over inclusive date ranges. It returns minute
 * totals for a situation, the movements themselves, the distinct situation codes present, the
 * movements whose situation is flagged 'C' or 'D', and a single movement for one day. DateTime
 * arguments are converted with DateTimeUtils.Date.ToInt before being compared with MTO_DT_MTO,
 * except in RetornarSomaMovimentoPorCodigoSituacao, which takes decimal bounds as they are.
 * Several overloads forward to the version that takes an array of registrations, so its filtering
 * and ordering govern them too. Each method opens and disposes its own session.
 */
using System;
using System.Collections.Generic;
using NHibernate.Criterion;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Utils;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class MovimentoRepositorio : RepositorioBase<Movimento>, IMovimentoRepositorio
    {
        /// <summary>
        /// Sums MTO_MIN_SIT over rows whose main situation code matches, across the inclusive
        /// range. When no rows match, the result is 0 through the null coalescing.
        /// </summary>
        public decimal RetornarTotalMinutosPorPeriodo(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, decimal codigoSituacao, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal)
        {
            decimal inicio = DateTimeUtils.Date.ToInt(dataPeriodoInicial);
            decimal fim = DateTimeUtils.Date.ToInt(dataPeriodoFinal);

            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Movimento>()
                    .Where(m => m.MTO_COD_EMP == codigoEmpresa && m.MTO_COD_EST == codigoEstabelecimento && m.MTO_COD_FUN == matricula
                                && m.MTO_COD_SIT == codigoSituacao && m.MTO_DT_MTO >= inicio && m.MTO_DT_MTO <= fim)
                    .Select(Projections.Sum<Movimento>(m => m.MTO_MIN_SIT))
                    .SingleOrDefault<decimal?>() ?? 0;
        }

        public IList<Movimento> RetornarMovimentoSituacao(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal)
        {
            // Wraps the single registration in an array, so the IN query of the next overload
            // serves both cases.
            return RetornarMovimentoSituacao(codigoEmpresa, codigoEstabelecimento, new[] { matricula }, dataPeriodoInicial, dataPeriodoFinal);
        }

        public IList<Movimento> RetornarMovimentoSituacao(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal[] matriculas, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal)
        {
            // Both ends are inclusive; a start later than the end matches nothing.
            decimal inicio = DateTimeUtils.Date.ToInt(dataPeriodoInicial);
            decimal fim = DateTimeUtils.Date.ToInt(dataPeriodoFinal);

            // Rows are filtered by registration with IN and ordered by registration, then date,
            // then situation. The movements of several employees therefore come grouped per
            // employee, in day order.
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Movimento>()
                    .Where(m => m.MTO_COD_EMP == codigoEmpresa && m.MTO_COD_EST == codigoEstabelecimento && m.MTO_DT_MTO >= inicio && m.MTO_DT_MTO <= fim)
                    .AndRestrictionOn(m => m.MTO_COD_FUN).IsIn(matriculas)
                    .OrderBy(m => m.MTO_COD_FUN).Asc
                    .ThenBy(m => m.MTO_DT_MTO).Asc
                    .ThenBy(m => m.MTO_COD_SIT).Asc
                    .List();
        }

        public IList<Movimento> RetornarMovimentoSituacao(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime data)
        {
            // Passes the same date as start and end, which gives that day's movements through the
            // inclusive range.
            return RetornarMovimentoSituacao(codigoEmpresa, codigoEstabelecimento, matricula, data, data);
        }

        public IList<decimal> RetornarMovimentoSituacaoAgrupado(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal)
        {
            decimal inicio = DateTimeUtils.Date.ToInt(dataPeriodoInicial);
            decimal fim = DateTimeUtils.Date.ToInt(dataPeriodoFinal);

            // DISTINCT on the situation code yields each code once, in ascending order. The list
            // holds only the codes, not the movements.
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Movimento>()
                    .Where(m => m.MTO_COD_EMP == codigoEmpresa && m.MTO_COD_EST == codigoEstabelecimento && m.MTO_COD_FUN == matricula
                                && m.MTO_DT_MTO >= inicio && m.MTO_DT_MTO <= fim)
                    .Select(Projections.Distinct(Projections.Property<Movimento>(m => m.MTO_COD_SIT)))
                    .OrderBy(m => m.MTO_COD_SIT).Asc
                    .List<decimal>();
        }

        public IList<Movimento> RetornarMovimentoPorCreditoDebito(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal)
        {
            decimal inicio = DateTimeUtils.Date.ToInt(dataPeriodoInicial);
            decimal fim = DateTimeUtils.Date.ToInt(dataPeriodoFinal);

            using (var sessao = ConexaoNHibernate.OpenSession())
            {
                // This detached subquery selects the codes of situations whose SIT_BCO_HOR is 'C'
                // or 'D'. It runs inside the main query as an IN subquery, not as a separate round
                // trip.
                var situacoesBanco = QueryOver.Of<Situacao>()
                    .Where(s => s.SIT_BCO_HOR == 'C' || s.SIT_BCO_HOR == 'D')
                    .Select(s => s.SIT_COD_SIT);

                return sessao.QueryOver<Movimento>()
                    .Where(m => m.MTO_COD_EMP == codigoEmpresa && m.MTO_COD_EST == codigoEstabelecimento && m.MTO_COD_FUN == matricula
                                && m.MTO_DT_MTO >= inicio && m.MTO_DT_MTO <= fim)
                    .WithSubquery.WhereProperty(m => m.MTO_COD_SIT).In(situacoesBanco)
                    .OrderBy(m => m.MTO_DT_MTO).Asc
                    .List();
            }
        }

        /// <summary>
        /// Returns one movement for the exact day and situation, or null when none exists. Take(1)
        /// keeps the read to a single row even if several match.
        /// </summary>
        public Movimento RetornarMovimentoPorSituacao(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, decimal codigoSituacao, DateTime dataPeriodoInicial)
        {
            decimal data = DateTimeUtils.Date.ToInt(dataPeriodoInicial);

            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Movimento>()
                    .Where(m => m.MTO_COD_EMP == codigoEmpresa && m.MTO_COD_EST == codigoEstabelecimento && m.MTO_COD_FUN == matricula
                                && m.MTO_COD_SIT == codigoSituacao && m.MTO_DT_MTO == data)
                    .Take(1)
                    .SingleOrDefault();
        }

        /// <summary>
        /// Works like RetornarTotalMinutosPorPeriodo but matches MTO_COD_SIT_EXT_BCO instead of
        /// MTO_COD_SIT. A row counts here by its second code, regardless of its main situation.
        /// </summary>
        public decimal RetornarTotalMinutosExtraPorPeriodo(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, decimal codigoSituacao, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal)
        {
            decimal inicio = DateTimeUtils.Date.ToInt(dataPeriodoInicial);
            decimal fim = DateTimeUtils.Date.ToInt(dataPeriodoFinal);

            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Movimento>()
                    .Where(m => m.MTO_COD_EMP == codigoEmpresa && m.MTO_COD_EST == codigoEstabelecimento && m.MTO_COD_FUN == matricula
                                && m.MTO_COD_SIT_EXT_BCO == codigoSituacao && m.MTO_DT_MTO >= inicio && m.MTO_DT_MTO <= fim)
                    .Select(Projections.Sum<Movimento>(m => m.MTO_MIN_SIT))
                    .SingleOrDefault<decimal?>() ?? 0;
        }

        /// <summary>
        /// Bounds are decimals used as given, and both are inclusive. The situation is matched on
        /// MTO_COD_SIT, and the sum falls back to 0 when no row matches.
        /// </summary>
        public decimal RetornarSomaMovimentoPorCodigoSituacao(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, decimal dataBancoHoras, decimal dataLimite, decimal codigoSituacao)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Movimento>()
                    .Where(m => m.MTO_COD_EMP == codigoEmpresa && m.MTO_COD_EST == codigoEstabelecimento && m.MTO_COD_FUN == codigoFuncionario
                                && m.MTO_COD_SIT == codigoSituacao && m.MTO_DT_MTO >= dataBancoHoras && m.MTO_DT_MTO <= dataLimite)
                    .Select(Projections.Sum<Movimento>(m => m.MTO_MIN_SIT))
                    .SingleOrDefault<decimal?>() ?? 0;
        }
    }
}
