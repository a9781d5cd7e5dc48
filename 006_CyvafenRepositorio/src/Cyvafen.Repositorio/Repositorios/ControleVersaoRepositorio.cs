/*
 * Fetches the first ControleVersao row from a fresh session, without ordering, so the row returned
 * is whichever the database yields first. It returns null when no row exists.
 */
using System.Linq;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class ControleVersaoRepositorio : RepositorioBase<ControleVersao>, IControleVersaoRepositorio
    {
        public ControleVersao RetornarVersaoAtual()
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                return session.QueryOver<ControleVersao>().Take(1).SingleOrDefault();
            }
        }
    }
}
