/*
 * Reads UsuarioEmpresa records. Each method opens and disposes its own ConexaoNHibernate session,
 * so the entities it returns are detached from any session.
 */
using System.Collections.Generic;
using System.Linq;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;
using NHibernate.Exceptions;
using NHibernate.Criterion;
using NHibernate;

namespace Cyvafen.Repositorio.Repositorios
{
    public class UsuarioEmpresaRepositorio : RepositorioBase<UsuarioEmpresa>, IUsuarioEmpresaRepositorio
    {
        public UsuarioEmpresa RetornaPermissaoUsuario(string nomeUsuario)
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                // Matches USE_NOME_USU exactly but case-insensitively. Take(1) caps the result at
                // one row, so duplicate names give one match instead of an exception, and no match
                // returns null.
                return session.QueryOver<UsuarioEmpresa>()
                    .WhereRestrictionOn(s => s.USE_NOME_USU).IsInsensitiveLike(nomeUsuario, MatchMode.Exact)
                    .Take(1).SingleOrDefault();
            }
        }

        /// <summary>
        /// Each filter applies only when given: empresa or estabelecimento of zero or less and a
        /// blank nome are ignored, so the defaults return every row. nome matches anywhere in the
        /// name, case-insensitively; "ana" finds "MARIANA".
        /// </summary>
        public IList<UsuarioEmpresa> RetornarTodos(string nome = "", int empresa = 0, int estabelecimento = 0)
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                var criteria = session.QueryOver<UsuarioEmpresa>();

                if (empresa > 0) criteria.Where(s => s.USE_COD_EMP == empresa);

                if (estabelecimento > 0) criteria.Where(s => s.USE_COD_EST == estabelecimento);

                if (!string.IsNullOrWhiteSpace(nome)) criteria.WhereRestrictionOn(s => s.USE_NOME_USU).IsInsensitiveLike(nome, MatchMode.Anywhere);

                return criteria.List();
            }
        }
    }
}
