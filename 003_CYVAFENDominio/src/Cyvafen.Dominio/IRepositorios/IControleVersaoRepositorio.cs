using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    /// <summary>
    /// RetornarVersaoAtual takes no parameters.
    /// </summary>
    public interface IControleVersaoRepositorio : IRepositorioBase<ControleVersao>
    {
        /// <summary>
        /// Retorna a última versão do coletor quiosque
        /// </summary>
        /// <returns></returns>
        ControleVersao RetornarVersaoAtual();
    }
}
