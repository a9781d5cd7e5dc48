using Cyvafen.Dominio.Entidades;
using System.Threading.Tasks;

namespace Cyvafen.Dominio.IRepositorios
{
    /// <summary>
    /// The liberation checks return char?, a one-letter flag or null. The quiosque app check and
    /// the pin lookup are async; the web check is not.
    /// </summary>
    public interface IFuncionarioDadosRepositorio : IRepositorioBase<FuncionarioDados>
    {
        /// <summary>
        /// verifica se o funcionário tem liberado o acesso ao quiosque web.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="matricula"></param>
        /// <returns></returns>
        char? VerificarModuloMarcacaoLiberado(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula);

        /// <summary>
        /// verifica se o funcionário tem liberado o acesso ao quiosque app.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="matricula"></param>
        /// <returns></returns>
        Task<char?> VerificarQuiosqueAppLiberado(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula);

        /// <summary>
        /// Autentica pelo pin
        /// </summary>
        /// <param name="pin"></param>
        /// <returns></returns>
        Task<FuncionarioDados> AutenticacaoPorPin(decimal pin);
    }
}
