/*
 * Looks up which situation codes are linked to a user name. It returns either one link for a name
 * and code, or null when absent, or all links of a name sorted by situation code.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class UsuarioSituacaoRepositorio : RepositorioBase<UsuarioSituacao>, IUsuarioSituacaoRepositorio
    {
        public UsuarioSituacao RetornarSituacaoLiberadaParaSupervisor(string nomeUsuario, decimal codigoSituacao)
        {
            // The name must match exactly as stored. Take(1) keeps a duplicate link from failing
            // the single-result read.
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<UsuarioSituacao>()
                    .Where(u => u.USI_NOME_USU == nomeUsuario && u.USI_COD_SIT == codigoSituacao)
                    .Take(1)
                    .SingleOrDefault();
        }

        public IList<UsuarioSituacao> RetornarTodasSituacoesPorSupervisor(string nomeUsuario)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<UsuarioSituacao>()
                    .Where(u => u.USI_NOME_USU == nomeUsuario)
                    .OrderBy(u => u.USI_COD_SIT).Asc
                    .List();
        }
    }
}
