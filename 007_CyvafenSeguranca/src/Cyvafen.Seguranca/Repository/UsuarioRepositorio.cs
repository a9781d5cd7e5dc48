/*
 * Looks up users by email, with or without a password match, each call in its own short session.
 */
using CyneNia;
using NHibernate;
using NHibernate.Criterion;
using System.Collections.Generic;
using System.Linq;
using Cyvafen.Seguranca.Entities;
using Cyvafen.Seguranca.Infra.Data;

namespace Cyvafen.Seguranca.Repository
{
    public class UsuarioRepositorio
    {
        public Usuario RetornarUsuario(string usuario, string senha)
        {

            using (ISession session = ConexaoMySQL.OpenSession())
            {

                // Senha is compared as given, so callers pass the encrypted value. Both conditions
                // must match, otherwise null is returned.
                var result =  session.CreateQuery("from Usuario as u where u.Email = :usuario and u.Senha = :senha")
                        .SetParameter("usuario", usuario)
                        .SetParameter("senha", senha)
                        .List<Usuario>()
                        .FirstOrDefault();

                return (Usuario)result;

            }

        }

        public Usuario RetornarUsuarioPorEmail(string usuario)
        {

            using (ISession session = ConexaoMySQL.OpenSession())
            {

                // Matches on email only. If several users share an email, the first row returned
                // wins, since the query sets no order.
                var result = session.CreateQuery("from Usuario as u where u.Email = :usuario") 
                              .SetParameter("usuario", usuario)
                              .List<Usuario>()
                              .FirstOrDefault();

                return (Usuario)result;

            }

        }

    }
}
