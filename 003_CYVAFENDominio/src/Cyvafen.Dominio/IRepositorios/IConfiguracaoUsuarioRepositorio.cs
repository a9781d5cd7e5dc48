using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    /// <summary>
    /// The lookup uses the coletor quiosque user name, a string, not a numeric key.
    /// </summary>
    public interface IConfiguracaoUsuarioRepositorio : IRepositorioBase<ConfiguracaoUsuario>
    {
        /// <summary>
        /// Retorna o usuario pelo usuario do Coletor quiosque.
        /// </summary>
        /// <param name="usuario"></param>
        /// <returns></returns>
        ConfiguracaoUsuario RetornarConfiguracaoPorUsuario(string usuario);
    }
}
