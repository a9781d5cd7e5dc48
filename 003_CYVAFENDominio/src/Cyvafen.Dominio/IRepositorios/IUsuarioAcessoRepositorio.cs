/*
 * Adds to the UsuarioAcesso repository supervisor authentication, which requires both user name
 * and password.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface IUsuarioAcessoRepositorio : IRepositorioBase<UsuarioAcesso>
    {
        UsuarioAcesso AutenticacaoSupervisor(string usuario, string senha);
    }
}
