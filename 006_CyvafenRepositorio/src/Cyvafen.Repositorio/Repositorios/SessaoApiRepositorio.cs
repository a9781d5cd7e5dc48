/*
 * Looks up API session records, either by company, establishment and employee number or by token.
 * Only opening the session is awaited; the query itself runs synchronously, and the session is
 * disposed before the result is returned.
 */
using System;
using System.Threading.Tasks;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class SessaoApiRepositorio : RepositorioBase<SessaoApi>, ISessaoApiRepositorio
    {
        /// <summary>
        /// Take(1) makes SingleOrDefault return the first match, with no set order, instead of
        /// throwing when several rows match; null when none do.
        /// </summary>
        public async Task<SessaoApi> RetornarPorFuncionario(Int64 empresa, Int64 estabelecimento, Int64 funcionario)
        {
            using (var sessao = await ConexaoNHibernate.OpenSessionAsync())
                return sessao.QueryOver<SessaoApi>()
                    .Where(s => s.Empresa == empresa
                    && s.Estabelecimento == estabelecimento
                    && s.Matricula == funcionario)
                    .Take(1)
                    .SingleOrDefault();
        }

        /// <summary>
        /// Null when no session holds this token.
        /// </summary>
        public async Task<SessaoApi> RetornarPorToken(String token)
        {
            using (var sessao = await ConexaoNHibernate.OpenSessionAsync())
                return sessao.QueryOver<SessaoApi>()
                    .Where(s => s.Token == token)
                    .Take(1)
                    .SingleOrDefault();
        }
    }
}
