/*
 * Reads bank-of-hours movements for one employee, either as an ordered list within an inclusive
 * date range or as the summed minutes for one situation code. The single-date overload forwards to
 * the range overload, passing the same date as both bounds.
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
    public class MovimentoBancoDeHorasRepositorio : RepositorioBase<MovimentoBancoDeHora>, IMovimentoBancoDeHorasRepositorio
    {
        public IList<MovimentoBancoDeHora> RetornarPorData(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataMovimento)
        {
            return RetornarPorData(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, dataMovimento, dataMovimento);
        }

        public IList<MovimentoBancoDeHora> RetornarPorData(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataInicial, DateTime dataFinal)
        {
            // DateTime bounds are converted for comparison with MBH_DT_MTO. Both ends are
            // inclusive, so a one-day range returns that day only.
            decimal inicio = DateTimeUtils.Date.ToInt(dataInicial);
            decimal fim = DateTimeUtils.Date.ToInt(dataFinal);

            // Ordering by date and then by sequence keeps movements of the same day in their
            // recorded sequence.
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<MovimentoBancoDeHora>()
                    .Where(m => m.MBH_COD_EMP == codigoEmpresa && m.MBH_COD_EST == codigoEstabelecimento && m.MBH_COD_FUN == codigoFuncionario
                                && m.MBH_DT_MTO >= inicio && m.MBH_DT_MTO <= fim)
                    .OrderBy(m => m.MBH_DT_MTO).Asc
                    .ThenBy(m => m.MBH_SEQ_MTO).Asc
                    .List();
        }

        /// <summary>
        /// Unlike RetornarPorData, the bounds arrive already as decimals and are compared directly.
        /// Callers must therefore pass the same form that DateTimeUtils.Date.ToInt produces.
        /// </summary>
        public decimal RetornarSomaMovimentoPorCodigoSituacao(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, decimal dataBancoHoras, decimal dataLimite, decimal codigoSituacao)
        {
            // SUM over no matching rows comes back null, which the null coalescing turns into 0.
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<MovimentoBancoDeHora>()
                    .Where(m => m.MBH_COD_EMP == codigoEmpresa && m.MBH_COD_EST == codigoEstabelecimento && m.MBH_COD_FUN == codigoFuncionario
                                && m.MBH_DT_MTO >= dataBancoHoras && m.MBH_DT_MTO <= dataLimite && m.MBH_COD_SIT_BCH == codigoSituacao)
                    .Select(Projections.Sum<MovimentoBancoDeHora>(m => m.MBH_MIN_MTO))
                    .SingleOrDefault<decimal?>() ?? 0;
        }
    }
}
