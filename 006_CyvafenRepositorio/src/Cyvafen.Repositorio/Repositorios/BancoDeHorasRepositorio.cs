/*
 * Reads one employee's hour-bank entries in ascending date order. Three scopes are offered: one
 * calendar month, all entries, or entries before a cut-off date. DateTime arguments are first
 * turned into the decimal form of BCH_DT_BCH with DateTimeUtils.Date.ToInt.
 */
using System;
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Utils;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class BancoDeHorasRepositorio : RepositorioBase<BancoDeHoras>, IBancoDeHorasRepositorio
    {
        public IList<BancoDeHoras> RetonarBancoDeHorasFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataBancoDeHoras)
        {
            // The bounds come from day 1 of the month of dataBancoDeHoras. The end is day 1 of the
            // next month minus one day, so any date in February 2024 gives a range ending on the
            // 29th, and both ends are inclusive.
            decimal inicioMes = DateTimeUtils.Date.ToInt(new DateTime(dataBancoDeHoras.Year, dataBancoDeHoras.Month, 1));
            decimal fimMes = DateTimeUtils.Date.ToInt(new DateTime(dataBancoDeHoras.Year, dataBancoDeHoras.Month, 1).AddMonths(1).AddDays(-1));

            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<BancoDeHoras>()
                    .Where(b => b.BCH_COD_EMP == codigoEmpresa && b.BCH_COD_EST == codigoEstabelecimento && b.BCH_COD_FUN == codigoFuncionario
                                && b.BCH_DT_BCH >= inicioMes && b.BCH_DT_BCH <= fimMes)
                    .OrderBy(b => b.BCH_DT_BCH).Asc
                    .List();
        }

        public IList<BancoDeHoras> RetonarBancoDeHorasFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<BancoDeHoras>()
                    .Where(b => b.BCH_COD_EMP == codigoEmpresa && b.BCH_COD_EST == codigoEstabelecimento && b.BCH_COD_FUN == codigoFuncionario)
                    .OrderBy(b => b.BCH_DT_BCH).Asc
                    .List();
        }

        public IList<BancoDeHoras> RetonarBancoDeHorasFuncionarioAteData(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataInicio)
        {
            // The comparison below is strict, so entries dated on dataInicio itself are left out.
            // Despite its name, the parameter acts as an exclusive upper bound.
            decimal data = DateTimeUtils.Date.ToInt(dataInicio);

            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<BancoDeHoras>()
                    .Where(b => b.BCH_COD_EMP == codigoEmpresa && b.BCH_COD_EST == codigoEstabelecimento && b.BCH_COD_FUN == codigoFuncionario
                                && b.BCH_DT_BCH < data)
                    .OrderBy(b => b.BCH_DT_BCH).Asc
                    .List();
        }
    }
}
