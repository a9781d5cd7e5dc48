/*
 * Reads the automatic-report settings table by company code, returning either the whole row for a
 * company and program or single columns from it. Each method opens its own NHibernate session,
 * runs one query and disposes the session before returning, so the results are detached.
 */
using System.Collections.Generic;
using System.Linq;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class RelatorioAutomaticoRepositorio : RepositorioBase<RelatorioAutomatico>, IRelatorioAutomaticoRepositorio
    {
        /// <summary>
        /// Matches both company and program with no Take(1), so NHibernate's SingleOrDefault
        /// returns null when nothing matches and throws if more than one row matches the pair.
        /// </summary>
        public RelatorioAutomatico RetornarConfiguracaoPorEmpresa(decimal codigoEmpresa, string nomePrograma)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<RelatorioAutomatico>()
                        .Where(s => s.CRL_COD_EMP == codigoEmpresa
                                        && s.CRL_NOME_PRG == nomePrograma)
                        .SingleOrDefault();
        }

        /// <summary>
        /// Take(1) keeps this from throwing on a company with several rows; because the query has
        /// no ordering, which program name comes back is not fixed. Returns null when the company
        /// has no row.
        /// </summary>
        public string RetornarNomeProgramaPorEmpresa(decimal codigoEmpresa)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<RelatorioAutomatico>()
                        .Where(s => s.CRL_COD_EMP == codigoEmpresa)
                        .Select(s => s.CRL_NOME_PRG)
                        .Take(1)
                        .SingleOrDefault<string>();
        }

        public string RetornarEmailPorEmpresa(decimal codigoEmpresa)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<RelatorioAutomatico>()
                        .Where(s => s.CRL_COD_EMP == codigoEmpresa)
                        .Select(s => s.CRL_EMAIL)
                        .Take(1)
                        .SingleOrDefault<string>();
        }

        /// <summary>
        /// Projects two columns, so each list element is an array holding the last-send date and
        /// time of one row for the company; the list is empty when nothing matches.
        /// </summary>
        public IList<object> RetornarDataHoraEnvioRelatorio(decimal codigoEmpresa)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<RelatorioAutomatico>()
                        .Where(s => s.CRL_COD_EMP == codigoEmpresa)
                        .Select(s => s.CRL_DT_ULT_ENV, s => s.CRL_HOR_ULT_ENV)
                        .List<object>();
        }
    }
}
