/*
 * Looks up Usuario records, treating a USU_COD_GAB above zero as marking a supervisor. Each method
 * opens and disposes its own session.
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
    public class UsuarioRepositorio : RepositorioBase<Usuario>, IUsuarioRepositorio
    {
        public Usuario AutenticacaoSupervisor(string usuario, string senha = null)
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                var criteria = session.QueryOver<Usuario>()
                    .Where(s => s.USU_NOME_USU == usuario && s.USU_COD_GAB > 0);

                // A null senha skips the password condition, so the supervisor is found by name
                // alone.
                if (senha != null)
                {
                    criteria.Where(s => s.USU_SEN_USU == senha);
                }

                // Take(1) yields the first match or null, so duplicate names do not throw.
                return criteria.Take(1).SingleOrDefault();
            }
        }

        public IList<Usuario> RetornarSupervisores(decimal codigoGrupo)
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                // Exact match on the group code; passing zero returns users that
                // AutenticacaoSupervisor would not accept.
                return session.QueryOver<Usuario>().Where(s => s.USU_COD_GAB == codigoGrupo).List();
            }
        }
    }
}
