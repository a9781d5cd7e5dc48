using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    /// <summary>
    /// Returns the photo's address as a string, not the image. Parameter names drop the codigo
    /// prefix.
    /// </summary>
    public interface IFuncionarioFotoRepositorio : IRepositorioBase<FuncionarioFoto>
    {
        /// <summary>
        /// Retorna o endereço da foto pela empresa, estabelecimento e matrícula
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="estabelecimento"></param>
        /// <param name="matricula"></param>
        /// <returns></returns>
        string RetornarEnderecoFotoPorFuncionario(decimal empresa, decimal estabelecimento, decimal matricula);
    }
}
