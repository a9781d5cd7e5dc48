using System.Threading.Tasks;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    using Cyvafen.Dominio.Enums;

    /// <summary>
    /// No member takes parameters; only RetornarQuiosqueAppLiberado is async.
    /// </summary>
    public interface IPersonalizacaoRepositorio : IRepositorioBase<Personalizacao>
    {
        /// <summary>
        /// retorna a personalização atual
        /// </summary>
        /// <returns></returns>
        Personalizacao RetornarPersonalizacao();

        /// <summary>
        /// Retorna o status configuração da DSR para as ocorrencias
        /// </summary>
        /// <returns></returns>
        decimal RetornarStatusJustificativaDSR();

        string RetornarLicenciadoPara();

        Task<bool> RetornarQuiosqueAppLiberado();
    }
}
