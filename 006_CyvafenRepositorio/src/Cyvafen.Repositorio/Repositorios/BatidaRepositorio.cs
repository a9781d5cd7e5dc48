/*
 * Reads time punches for one employee, matched by company, establishment and employee number. The
 * single-date overload wraps its converted date in a one-element array and reuses the array
 * overload, which sorts by movement date, then punch date, then hour. The date-and-hour overload
 * matches one exact punch time and applies no ordering.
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
    public class BatidaRepositorio : RepositorioBase<Batida>, IBatidaRepositorio
    {
        public IList<Batida> RetornarBatidas(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataMovimento)
        {
            return RetornarBatidas(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, new decimal[] { DateTimeUtils.Date.ToInt(dataMovimento) });
        }

        /// <summary>
        /// Date and hour are converted with separate DateTimeUtils helpers before matching. More
        /// than one row can share them, so a list is returned rather than a single punch.
        /// </summary>
        public IList<Batida> RetornarBatidas(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataMovimento, DateTime hora)
        {
            decimal data = DateTimeUtils.Date.ToInt(dataMovimento);
            decimal horaBatida = DateTimeUtils.Hour.ToDecimal(hora);

            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Batida>()
                    .Where(b => b.BAT_COD_EMP == codigoEmpresa && b.BAT_COD_EST == codigoEstabelecimento && b.BAT_COD_FUN == matricula
                                && b.BAT_DT_MTO == data && b.BAT_HOR_BAT == horaBatida)
                    .List();
        }

        /// <summary>
        /// Sorting by BAT_DT_MTO first keeps the punches of each requested movement date grouped
        /// together when several dates are asked for. Within a group they follow BAT_DT_BAT and
        /// then BAT_HOR_BAT.
        /// </summary>
        public IList<Batida> RetornarBatidas(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, decimal[] datasMovimento)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Batida>()
                    .Where(b => b.BAT_COD_EMP == codigoEmpresa && b.BAT_COD_EST == codigoEstabelecimento && b.BAT_COD_FUN == matricula)
                    .AndRestrictionOn(b => b.BAT_DT_MTO).IsIn(datasMovimento)
                    .OrderBy(b => b.BAT_DT_MTO).Asc
                    .ThenBy(b => b.BAT_DT_BAT).Asc
                    .ThenBy(b => b.BAT_HOR_BAT).Asc
                    .List();
        }
    }
}
