/*
 * Reads and writes Token rows, each call in its own session, so returned entities are detached.
 */
using Cyvafen.Seguranca.Entities;
using Cyvafen.Seguranca.Infra.Data;
using NHibernate;
using NHibernate.Criterion;
using System.Collections.Generic;
using System.Linq;

namespace Cyvafen.Seguranca.Repository
{
    public class TokenRepositorio
    {
        public Token RetornarTokenPorToken(string token)
        {
            using (ISession session = ConexaoMySQL.OpenSession())
            {

                // Only rows with Utilizado 0 match. No match gives null, and among duplicates the
                // first row wins, in no set order.
                var result = session.CreateQuery("from Token as t where t.TokenGerado = :token and t.Utilizado = :utilizado")
                        .SetParameter("token", token)
                        .SetParameter("utilizado", 0)
                        .List<Token>()
                        .FirstOrDefault();

                return (Token)result;
            }
        }

        public Token Salvar(Token entity)
        {
            using (ISession session = ConexaoMySQL.OpenSession())
            {
                using (ITransaction transacao = session.BeginTransaction())
                {
                    // SaveOrUpdate inserts while Id still holds 0 and updates otherwise, which
                    // updates a detached token that was read earlier.
                    session.SaveOrUpdate(entity);
                    transacao.Commit();
                }
            }

            return entity;
        }
    }
}
