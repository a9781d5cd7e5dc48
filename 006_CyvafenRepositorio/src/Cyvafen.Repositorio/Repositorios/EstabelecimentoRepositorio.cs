/*
 * Looks up establishments of a company: either all of them sorted by establishment code, or one by
 * its company and establishment pair.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class EstabelecimentoRepositorio : RepositorioBase<Estabelecimento>, IEstabelecimentoRepositorio
    {
        public IList<Estabelecimento> RetornarEstabelecimentos(decimal codigoEmpresa)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Estabelecimento>()
                    .Where(e => e.EST_COD_EMP == codigoEmpresa)
                    .OrderBy(e => e.EST_COD_EST).Asc
                    .List();
        }

        /// <summary>
        /// Take(1) with SingleOrDefault gives null when the pair is absent, instead of throwing. If
        /// there are duplicates, the first row the database returns is used.
        /// </summary>
        public Estabelecimento RetornarEstabelecimento(decimal empresa, decimal estabelecimento)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Estabelecimento>()
                    .Where(e => e.EST_COD_EMP == empresa && e.EST_COD_EST == estabelecimento)
                    .Take(1)
                    .SingleOrDefault();
        }
    }
}
