/*
 * Looks up function rows by CBO_COD_CBO, where one code can have several CBO_SEQ_CBO sequence
 * numbers.
 */
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class FuncaoRepositorio : RepositorioBase<Funcao>, IFuncaoRepositorio
    {
        /// <summary>
        /// With no sequence given, the descending sort returns the highest one. For example,
        /// sequences 1, 2 and 3 for a code give the row with 3, and an unknown code gives null.
        /// </summary>
        public Funcao RetornarFuncaoPorCodigo(decimal codigoFuncao)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Funcao>()
                    .Where(f => f.CBO_COD_CBO == codigoFuncao)
                    .OrderBy(f => f.CBO_SEQ_CBO).Desc
                    .Take(1)
                    .SingleOrDefault();
        }

        public Funcao RetornarFuncaoPorCodigo(decimal codigoFuncao, decimal sequencia)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Funcao>()
                    .Where(f => f.CBO_COD_CBO == codigoFuncao && f.CBO_SEQ_CBO == sequencia)
                    .Take(1)
                    .SingleOrDefault();
        }

        /// <summary>
        /// Projects only CBO_DES_CBO, so no entity is loaded. Null comes back when the code and
        /// sequence match nothing.
        /// </summary>
        public string RetornarDescricaoFuncao(decimal codigoFuncao, decimal sequencia)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Funcao>()
                    .Where(f => f.CBO_COD_CBO == codigoFuncao && f.CBO_SEQ_CBO == sequencia)
                    .Select(f => f.CBO_DES_CBO)
                    .Take(1)
                    .SingleOrDefault<string>();
        }
    }
}
