/*
 * Reads schedule changes of one employee: those still in force from a date onward, all of them,
 * the one starting on a given date, and the one in force on a date. An end date of 0 is matched
 * regardless of the date given, so such records are treated as having no end.
 */
using System;
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Utils;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class TrocaDeEscalaRepositorio : RepositorioBase<TrocaDeEscala>, ITrocaDeEscalaRepositorio
    {
        public IList<TrocaDeEscala> RetornarEscalasPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataInicial)
        {
            decimal data = DateTimeUtils.Date.ToInt(dataInicial);

            // A record that ends on or after the date qualifies even if it starts later. Future
            // changes are therefore included, with the earliest start first.
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<TrocaDeEscala>()
                    .Where(t => t.TRE_COD_EMP == codigoEmpresa && t.TRE_COD_EST == codigoEstabelecimento && t.TRE_COD_FUN == codigoFuncionario
                                && (t.TRE_DT_FIM >= data || t.TRE_DT_FIM == 0))
                    .OrderBy(t => t.TRE_DT_INI).Asc
                    .List();
        }

        public IList<TrocaDeEscala> RetornarTodasEscalasPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<TrocaDeEscala>()
                    .Where(t => t.TRE_COD_EMP == codigoEmpresa && t.TRE_COD_EST == codigoEstabelecimento && t.TRE_COD_FUN == codigoFuncionario)
                    .OrderBy(t => t.TRE_DT_INI).Asc
                    .List();
        }

        public TrocaDeEscala RetornarEscalaPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataInicial)
        {
            decimal data = DateTimeUtils.Date.ToInt(dataInicial);

            // Matches only an exact start date, so a date that falls inside a running change finds
            // nothing here.
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<TrocaDeEscala>()
                    .Where(t => t.TRE_COD_EMP == codigoEmpresa && t.TRE_COD_EST == codigoEstabelecimento && t.TRE_COD_FUN == codigoFuncionario && t.TRE_DT_INI == data)
                    .Take(1)
                    .SingleOrDefault();
        }

        public TrocaDeEscala RetornarEscalaAtualPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataInicial)
        {
            decimal data = DateTimeUtils.Date.ToInt(dataInicial);

            // Keeps changes that started on or before the date and have not ended before it, then
            // takes the one with the latest start. If two open changes start before the date, the
            // later one is returned.
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<TrocaDeEscala>()
                    .Where(t => t.TRE_COD_EMP == codigoEmpresa && t.TRE_COD_EST == codigoEstabelecimento && t.TRE_COD_FUN == codigoFuncionario
                                && t.TRE_DT_INI <= data && (t.TRE_DT_FIM >= data || t.TRE_DT_FIM == 0))
                    .OrderBy(t => t.TRE_DT_INI).Desc
                    .Take(1)
                    .SingleOrDefault();
        }
    }
}
