/*
 * Reads per-company settings from ConfiguracaoEmpresa. Each method opens its own NHibernate
 * session through ConexaoNHibernate and disposes it before returning, so calls share no session
 * state and can run in any order. Every query filters on CFG_COD_EMPR. Most return projected
 * columns as untyped rows, and the two situation checks return the requested code itself on a
 * match or null otherwise.
 */
using System.Collections.Generic;
using System.Linq;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class ConfiguracaoEmpresaRepositorio : RepositorioBase<ConfiguracaoEmpresa>, IConfiguracaoEmpresaRepositorio
    {
        /// <summary>
        /// Each element is an array holding the start date, the end date and CFG_UTI_SCRIPT_APU, in
        /// that order. An unknown company yields an empty list, not null.
        /// </summary>
        public IList<object> RetornarPeriodo(decimal codigoEmpresa)
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                return session.QueryOver<ConfiguracaoEmpresa>()
                    .Where(s => s.CFG_COD_EMPR == codigoEmpresa)
                    .Select(s => s.CFG_DT_INI, s => s.CFG_DT_FIM, s => s.CFG_UTI_SCRIPT_APU)
                    .List<object>();
            }
        }

        /// <summary>
        /// Has the same shape as RetornarPeriodo, but the dates come from the _QUIO columns.
        /// </summary>
        public IList<object> RetornarPeriodoQuiosque(decimal codigoEmpresa)
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                return session.QueryOver<ConfiguracaoEmpresa>()
                    .Where(s => s.CFG_COD_EMPR == codigoEmpresa)
                    .Select(s => s.CFG_DT_INI_QUIO, s => s.CFG_DT_FIM_QUIO, s => s.CFG_UTI_SCRIPT_APU)
                    .List<object>();
            }
        }

        /// <summary>
        /// Has the same shape again, with the dates taken from the _SUP columns.
        /// </summary>
        public IList<object> RetornarPeriodoSupervisor(decimal codigoEmpresa)
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                return session.QueryOver<ConfiguracaoEmpresa>()
                    .Where(s => s.CFG_COD_EMPR == codigoEmpresa)
                    .Select(s => s.CFG_DT_INI_SUP, s => s.CFG_DT_FIM_SUP, s => s.CFG_UTI_SCRIPT_APU)
                    .List<object>();
            }
        }

        public IList<object> RetornarCodigoCreditoDebito(decimal codigoEmpresa)
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                return session.QueryOver<ConfiguracaoEmpresa>()
                    .Where(s => s.CFG_COD_EMPR == codigoEmpresa)
                    .Select(s => s.CFG_SIT_SOMA_BCH, s => s.CFG_SIT_DIMI_BCH)
                    .List<object>();
            }
        }

        public IList<object> RetornarFeriasRecisao(decimal codigoEmpresa, decimal codigoSituacao)
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                return session.QueryOver<ConfiguracaoEmpresa>()
                    .Where(s => s.CFG_COD_EMPR == codigoEmpresa)
                    .And(s => s.CFG_SIT_FER == codigoSituacao || s.CFG_SIT_DEM == codigoSituacao)
                    .Select(s => s.CFG_SIT_FER, s => s.CFG_SIT_DEM)
                    .List<object>();
            }
        }

        public decimal? RetornarSituacaoDeDispensaPonto(decimal codigoEmpresa, decimal codigoSituacao)
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                // Take(1) keeps SingleOrDefault from throwing when several rows share the company.
                // A missing row or a null CFG_SIT_DISP_PTO falls back to an empty array, so the
                // loop runs zero times and null is returned.
                foreach (var sitDispensa in session.QueryOver<ConfiguracaoEmpresa>()
                                .Where(s => s.CFG_COD_EMPR == codigoEmpresa)
                                .Select(s => s.CFG_SIT_DISP_PTO).Take(1).SingleOrDefault<string>()?.Split(',') ?? new string[0])
                {
                    // Tokens that don't parse as decimals are skipped. For example, a stored
                    // "3,7,x" with codigoSituacao 7 returns 7, and with 5 it returns null.
                    if (decimal.TryParse(sitDispensa, out decimal situacao) && situacao == codigoSituacao)
                    {
                        return codigoSituacao;
                    }
                }

                return null;
            }
        }

        public decimal? RetornarSituacaoDemissao(decimal codigoEmpresa, decimal codigoSituacao)
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                // Returns codigoSituacao only when it equals the company's CFG_SIT_DEM, and null
                // otherwise.
                return session.QueryOver<ConfiguracaoEmpresa>()
                    .Where(s => s.CFG_COD_EMPR == codigoEmpresa && s.CFG_SIT_DEM == codigoSituacao)
                    .Select(s => s.CFG_SIT_DEM).Take(1).SingleOrDefault<decimal?>();
            }
        }

        public ConfiguracaoEmpresa RetornarConfiguracaoPorEmpresa(decimal codigoEmpresa)
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                // Returns null when the company has no configuration row.
                return session.QueryOver<ConfiguracaoEmpresa>()
                    .Where(s => s.CFG_COD_EMPR == codigoEmpresa).Take(1).SingleOrDefault();
            }
        }

        public IList<object> RetornarModuloSupervisorStatus(decimal codigoEmpresa)
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                return session.QueryOver<ConfiguracaoEmpresa>()
                    .Where(s => s.CFG_COD_EMPR == codigoEmpresa)
                    .Select(s => s.CFG_COD_EMPR, s => s.CFG_BLOQ_SUP)
                    .List<object>();
            }
        }
    }
}
