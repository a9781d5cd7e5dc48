/*
 * Generic repository that the entity repositories extend for lookup by identifier, full and paged
 * listing, saving and deleting. Every method opens and disposes its own NHibernate session, and
 * the writing methods also wrap their work in a transaction, so no session state is shared between
 * calls.
 */
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using Cyvafen.Dominio.Helpers;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class RepositorioBase<T> : IRepositorioBase<T> where T : class
    {
        public virtual T RetornaPorId(object id)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
            {
                // Get returns null when no row has this identifier.
                return sessao.Get<T>(id);
            }
        }

        public virtual IList<T> RetornaTodos()
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
            {
                return sessao.QueryOver<T>().List();
            }
        }

        /// <summary>
        /// The 1-based page and the count of all rows both come from the Paginado extension; a page
        /// or size of zero or less returns every row.
        /// </summary>
        public virtual ListaPaginada<T> RetornaTodos(int pagina, int tamanhoPagina)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<T>().Paginado(pagina, tamanhoPagina);
        }

        /// <summary>
        /// All entities are written in one transaction: if any SaveOrUpdate throws, Commit is never
        /// reached and disposing the transaction discards the earlier writes too.
        /// </summary>
        public virtual T[] Salvar(params T[] entityCollection)
        {
            using (var session = ConexaoNHibernate.OpenSession())
            using (var tx = session.BeginTransaction())
            {
                foreach (T entity in entityCollection)
                {
                    // SaveOrUpdate chooses between insert and update from the entity's identifier
                    // state.
                    session.SaveOrUpdate(entity);
                }

                tx.Commit();
            }

            // Returns the same array that was passed in.
            return entityCollection;
        }

        public virtual T Salvar(T entity)
        {
            try
            {
                using (var session = ConexaoNHibernate.OpenSession())
                {
                    using (var tx = session.BeginTransaction())
                    {
                        session.SaveOrUpdate(entity);
                        // The commit must come before the session is disposed, or the write is not
                        // kept.
                        tx.Commit();
                    }
                }
                return entity;
            }
            catch (Exception erro)
            {
                var mensagem = erro.Message;
                throw;
            }
        }

        public virtual T Excluir(T entity)
        {
            using (var session = ConexaoNHibernate.OpenSession())
            using (var tx = session.BeginTransaction())
            {
                session.Delete(entity);
                tx.Commit();
            }

            // Returns the object it was given, now without a row in the database.
            return entity;
        }
    }
}
