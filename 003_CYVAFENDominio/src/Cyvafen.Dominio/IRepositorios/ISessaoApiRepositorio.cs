using System.Threading.Tasks;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    /// <summary>
    /// Keys are long here, unlike the decimal keys elsewhere; an explicit decimal-to-long cast
    /// truncates fractions and throws OverflowException when out of range.
    /// </summary>
    public interface ISessaoApiRepositorio : IRepositorioBase<SessaoApi>
    {
        /// <summary>
        /// Método que retorna uma sessão da Api a partir do Token
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        Task<SessaoApi> RetornarPorToken(string token);

        /// <summary>
        /// Retorna uma sessão da Api a partir de um Funcionario
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="estabelecimento"></param>
        /// <param name="funcionario"></param>
        /// <returns></returns>
        Task<SessaoApi> RetornarPorFuncionario(long empresa, long estabelecimento, long funcionario);
    }
}
