using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface IFuncaoRepositorio : IRepositorioBase<Funcao>
    {
        /// <summary>
        /// Retorna a descrição da função do funcionário.
        /// </summary>
        /// <param name="codigoFuncao"></param>
        /// <returns></returns>
        Funcao RetornarFuncaoPorCodigo(decimal codigoFuncao);
        /// <summary>
        /// Adds sequencia, which the single-argument overload doesn't take.
        /// </summary>
        Funcao RetornarFuncaoPorCodigo(decimal codigoFuncao, decimal sequencia);
        /// <summary>
        /// Returns only the description string, not the Funcao.
        /// </summary>
        string RetornarDescricaoFuncao(decimal codigoFuncao, decimal sequencia);
    }
}
