/*
 * Fetches one VariavelDinamica by company id and variable name, in its own short-lived session.
 */
using System.Linq;
using Cyvafen.Repositorio.Helpers;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Entidades;
using NHibernate.Criterion;

namespace Cyvafen.Repositorio.Repositorios
{
    public class VariavelDinamicaRepositorio : RepositorioBase<VariavelDinamica>, IVariavelDinamicaRepositorio
    {
        public VariavelDinamica RetornarValorPorVariavel(decimal empresaId, string variavel)
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                // Without Take(1), SingleOrDefault throws if several rows share EmpresaId and
                // Nome, and returns null when none match.
                return session.QueryOver<VariavelDinamica>()
                    .Where(v => v.EmpresaId == empresaId)
                    .And(v => v.Nome == variavel)
                    .SingleOrDefault();
            }
        }
    }
}
