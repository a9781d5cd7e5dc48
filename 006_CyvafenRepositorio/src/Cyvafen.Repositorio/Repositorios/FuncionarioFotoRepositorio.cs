/*
 * Returns FFN_LOC_FOTO for one employee, identified by company, establishment and employee number,
 * reading only that column through a session opened for the call. Null means no photo row matched.
 */
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class FuncionarioFotoRepositorio : RepositorioBase<FuncionarioFoto>, IFuncionarioFotoRepositorio
    {
        public string RetornarEnderecoFotoPorFuncionario(decimal empresa, decimal estabelecimento, decimal matricula)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<FuncionarioFoto>()
                    .Where(f => f.FFN_COD_EMP == empresa && f.FFN_COD_EST == estabelecimento && f.FFN_COD_FUN == matricula)
                    .Select(f => f.FFN_LOC_FOTO)
                    .Take(1)
                    .SingleOrDefault<string>();
        }
    }
}
