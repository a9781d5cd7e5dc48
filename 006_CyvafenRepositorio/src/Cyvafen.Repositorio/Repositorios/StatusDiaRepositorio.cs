/*
 * Reads day status records for employees: one record for a single date, or those in an inclusive
 * date range, optionally narrowed by registrations and by conferred or non-conferred status. The
 * single-registration overload wraps the registration in an array and forwards to the general
 * query. That query adds its filters one after another as AND conditions.
 */
using System;
using System.Collections.Generic;
using NHibernate.Criterion;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Utils;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class StatusDiaRepositorio : RepositorioBase<StatusDia>, IStatusDiaRepositorio
    {
        public StatusDia RetornarStatusDia(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataMovimento)
        {
            // The date is converted so it can be compared with STA_DT_MTO. A missing record gives
            // null.
            decimal data = DateTimeUtils.Date.ToInt(dataMovimento);

            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<StatusDia>()
                    .Where(s => s.STA_COD_EMP == codigoEmpresa && s.STA_COD_EST == codigoEstabelecimento && s.STA_COD_FUN == matricula && s.STA_DT_MTO == data)
                    .Take(1)
                    .SingleOrDefault();
        }

        public IList<StatusDia> RetornarStatusDiaPorPeriodo(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataInicialMovimento, DateTime dataFinalMovimento, bool conferidos = false, bool naoConferidos = false)
        {
            return RetornarStatusDiaPorPeriodo(codigoEmpresa, codigoEstabelecimento, dataInicialMovimento, dataFinalMovimento, new[] { matricula }, conferidos, naoConferidos);
        }

        public IList<StatusDia> RetornarStatusDiaPorPeriodo(decimal codigoEmpresa, decimal codigoEstabelecimento, DateTime dataInicialMovimento, DateTime dataFinalMovimento, decimal[] matricula = null, bool conferidos = false, bool naoConferidos = false)
        {
            decimal inicio = DateTimeUtils.Date.ToInt(dataInicialMovimento);
            decimal fim = DateTimeUtils.Date.ToInt(dataFinalMovimento);

            using (var sessao = ConexaoNHibernate.OpenSession())
            {
                var consulta = sessao.QueryOver<StatusDia>()
                    .Where(s => s.STA_COD_EMP == codigoEmpresa && s.STA_COD_EST == codigoEstabelecimento && s.STA_DT_MTO >= inicio && s.STA_DT_MTO <= fim);
                // A null array returns every employee of the establishment within the range.
                if (matricula != null)
                    consulta = consulta.AndRestrictionOn(s => s.STA_COD_FUN).IsIn(matricula);
                // Each flag adds an AND condition. When both are false there is no status filter;
                // when both are true, a row must equal both enum values at once.
                if (conferidos)
                    consulta = consulta.Where(s => s.STA_STATUS_DIA == (char)StatusDiaEnum.Conferido);
                if (naoConferidos)
                    consulta = consulta.Where(s => s.STA_STATUS_DIA == (char)StatusDiaEnum.NaoConferido);

                // Sorting by registration and then by date groups each employee's days in order.
                return consulta.OrderBy(s => s.STA_COD_FUN).Asc.ThenBy(s => s.STA_DT_MTO).Asc.List();
            }
        }
    }
}
