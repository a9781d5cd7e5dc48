using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    /// <summary>
    /// tipoJustificativa is a raw char, so pass a TipoJustificativa letter, e.g.
    /// (char)TipoJustificativa.Abono is 'B', not 'A'. RetornarUltimoId here returns decimal.
    /// </summary>
    public interface IJustificativaRepositorio : IRepositorioBase<Justificativa>
    {
        /// <summary>
        /// Retorna todas as justificativas da empresa relacionada ao usuário.
        /// </summary>
        /// <returns></returns>
        IList<Justificativa> RetornarTodasJustificativas();

        /// <summary>
        /// Retorna a justificativa do funcionário pelo Tipo Justificativa Abono, Falta e Extra.
        /// </summary>
        /// <param name="justificativa"></param>
        /// <param name="tipoJustificativa"></param>
        /// <returns></returns>
        IList<Justificativa> RetornarJustificativaPorJustificativa(string justificativa, char tipoJustificativa);

        /// <summary>
        /// Retorna todas as justificativas da empresa relacionada ao usuário.
        /// </summary>
        /// <returns></returns>
        IList<Justificativa> RetornarTodasJustificativasDesconsideracao();

        /// <summary>
        /// retorna o próximo código disponível para a justificativa pelo prioridadeRelogio
        /// </summary>
        /// <returns></returns>
        decimal RetornarUltimoId();
    }
}
