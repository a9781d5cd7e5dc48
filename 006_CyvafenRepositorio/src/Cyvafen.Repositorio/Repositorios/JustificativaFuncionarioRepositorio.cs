/*
 * Reads employee justification records, keyed either by the numeric JFU_COD_JFU id or by company,
 * establishment and employee number with a decimal date and hour. DateTime arguments are converted
 * with DateTimeUtils before querying. Lists are sorted by date then hour: newest first, except in
 * the pending-per-day and date-range queries, which run oldest first. Status filters compare
 * JFU_STATUS_JFU with a StatusJustificativa value cast to char.
 */
using System;
using System.Collections.Generic;
using NHibernate.Criterion;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Helpers;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Utils;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class JustificativaFuncionarioRepositorio : RepositorioBase<JustificativaFuncionario>, IJustificativaFuncionarioRepositorio
    {
        public JustificativaFuncionario RetornarJustificativaPorCodigo(long codigoJustificativa)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<JustificativaFuncionario>()
                    .Where(j => j.JFU_COD_JFU == codigoJustificativa)
                    .Take(1)
                    .SingleOrDefault();
        }

        /// <summary>
        /// Newest first: date descending, then hour descending within the same day.
        /// </summary>
        public IList<JustificativaFuncionario> RetornarJustificativaPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<JustificativaFuncionario>()
                    .Where(j => j.JFU_COD_EMP == codigoEmpresa && j.JFU_COD_EST == codigoEstabelecimento && j.JFU_COD_FUN == codigoFuncionario)
                    .OrderBy(j => j.JFU_DT_JFU).Desc
                    .ThenBy(j => j.JFU_HOR_JFU).Desc
                    .List();
        }

        /// <summary>
        /// Passes the same date as both bounds, so the range query returns every record of that day
        /// in ascending hour order.
        /// </summary>
        public IList<JustificativaFuncionario> RetornarJustificativaPorFuncionarioData(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime data)
        {
            return RetornarJustificativasPorFuncionarioData(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, data, data);
        }

        /// <summary>
        /// Returns only records on that exact day whose status equals StatusJustificativa.Pendente
        /// cast to char, earliest hour first.
        /// </summary>
        public IList<JustificativaFuncionario> RetornarJustificativaPendentePorFuncionarioData(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime data)
        {
            decimal dia = DateTimeUtils.Date.ToInt(data);

            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<JustificativaFuncionario>()
                    .Where(j => j.JFU_COD_EMP == codigoEmpresa && j.JFU_COD_EST == codigoEstabelecimento && j.JFU_COD_FUN == codigoFuncionario
                                && j.JFU_DT_JFU == dia && j.JFU_STATUS_JFU == (char)StatusJustificativa.Pendente)
                    .OrderBy(j => j.JFU_HOR_JFU).Asc
                    .List();
        }

        /// <summary>
        /// data goes through Date.ToInt and hora through Hour.ToDecimal, and each is matched
        /// against its own column. The first match is returned, or null.
        /// </summary>
        public JustificativaFuncionario RetornarJustificativaPorFuncionarioDataHora(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime data, DateTime hora)
        {
            decimal dia = DateTimeUtils.Date.ToInt(data);
            decimal horario = DateTimeUtils.Hour.ToDecimal(hora);

            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<JustificativaFuncionario>()
                    .Where(j => j.JFU_COD_EMP == codigoEmpresa && j.JFU_COD_EST == codigoEstabelecimento && j.JFU_COD_FUN == codigoFuncionario
                                && j.JFU_DT_JFU == dia && j.JFU_HOR_JFU == horario)
                    .Take(1)
                    .SingleOrDefault();
        }

        /// <summary>
        /// Max over an empty table projects null, which ?? turns into 0. For example, ids 3, 7 and
        /// 12 give 12.
        /// </summary>
        public long RetornarUltimoId()
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<JustificativaFuncionario>()
                    .Select(Projections.Max<JustificativaFuncionario>(j => j.JFU_COD_JFU))
                    .SingleOrDefault<long?>() ?? 0;
        }

        /// <summary>
        /// Passes one DateTime as both the date and the hour argument, so a single timestamp
        /// supplies both parts of the key.
        /// </summary>
        public JustificativaFuncionario RetornarJustificativaPorFuncionarioDataHora(decimal empresa, decimal estabelecimento, decimal matricula, DateTime dataJustificativa)
        {
            return RetornarJustificativaPorFuncionarioDataHora(empresa, estabelecimento, matricula, dataJustificativa, dataJustificativa);
        }

        /// <summary>
        /// Each positive filter narrows the query and zero skips it, so with all defaults every
        /// record in the table is considered, newest first. pagina and tamanhoPagina go to Paginado
        /// unchanged.
        /// </summary>
        public ListaPaginada<JustificativaFuncionario> RetornarJustificativas(decimal empresa = 0, decimal estabelecimento = 0, decimal funcionario = 0, int pagina = 0, int tamanhoPagina = 0)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
            {
                var consulta = sessao.QueryOver<JustificativaFuncionario>();
                if (empresa > 0)
                    consulta = consulta.Where(j => j.JFU_COD_EMP == empresa);
                if (estabelecimento > 0)
                    consulta = consulta.Where(j => j.JFU_COD_EST == estabelecimento);
                if (funcionario > 0)
                    consulta = consulta.Where(j => j.JFU_COD_FUN == funcionario);

                return consulta.OrderBy(j => j.JFU_DT_JFU).Desc.ThenBy(j => j.JFU_HOR_JFU).Desc.Paginado(pagina, tamanhoPagina);
            }
        }

        /// <summary>
        /// A null statusJustificativa skips the status filter, returning records of every status
        /// for the listed employees. Otherwise the enum value is cast to char to match the column.
        /// </summary>
        public IList<JustificativaFuncionario> RetornarJustificativasPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal[] codigoFuncionario, StatusJustificativa? statusJustificativa = null)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
            {
                var consulta = sessao.QueryOver<JustificativaFuncionario>()
                    .Where(j => j.JFU_COD_EMP == codigoEmpresa && j.JFU_COD_EST == codigoEstabelecimento)
                    .AndRestrictionOn(j => j.JFU_COD_FUN).IsIn(codigoFuncionario);
                if (statusJustificativa.HasValue)
                {
                    var status = (char)statusJustificativa.Value;
                    consulta = consulta.Where(j => j.JFU_STATUS_JFU == status);
                }
                return consulta.OrderBy(j => j.JFU_DT_JFU).Desc.ThenBy(j => j.JFU_HOR_JFU).Desc.List();
            }
        }

        /// <summary>
        /// Both bounds are inclusive, so records on the day of dataFinalMovimento are included.
        /// Rows are ordered by oldest date, then earliest hour.
        /// </summary>
        public IList<JustificativaFuncionario> RetornarJustificativasPorFuncionarioData(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataInicialMovimento, DateTime dataFinalMovimento)
        {
            decimal inicio = DateTimeUtils.Date.ToInt(dataInicialMovimento);
            decimal fim = DateTimeUtils.Date.ToInt(dataFinalMovimento);

            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<JustificativaFuncionario>()
                    .Where(j => j.JFU_COD_EMP == codigoEmpresa && j.JFU_COD_EST == codigoEstabelecimento && j.JFU_COD_FUN == matricula
                                && j.JFU_DT_JFU >= inicio && j.JFU_DT_JFU <= fim)
                    .OrderBy(j => j.JFU_DT_JFU).Asc
                    .ThenBy(j => j.JFU_HOR_JFU).Asc
                    .List();
        }
    }
}
