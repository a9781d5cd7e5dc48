using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    /// <summary>
    /// VerificarSeContemOcorrencia returns a one-letter flag or null.
    /// </summary>
    public interface ISituacaoRepositorio : IRepositorioBase<Situacao>
    {
        /// <summary>
        /// Verifica se a situção contém ocorrências.
        /// </summary>
        /// <param name="codigoSituacao"></param>
        /// <returns></returns>
        char? VerificarSeContemOcorrencia(decimal codigoSituacao);

        /// <summary>
        /// Retorna a situação com base no código passado por parâmetro.
        /// </summary>
        /// <param name="codigoSituacao"></param>
        /// <returns></returns>
        Situacao RetornarSituacaoPorCodigo(decimal codigoSituacao);

        /// <summary>
        /// Retorna a situacao a partir do código de prioridade configurado.
        /// </summary>
        /// <returns></returns>
        IList<Situacao> RetornarSituacaoComPrioridade();

        /// <summary>
        /// Retorna a descrição da situação
        /// </summary>
        /// <param name="codigoSituacao"></param>
        /// <returns></returns>
        string RetornarDescricaoSituacao(decimal codigoSituacao);

        /// <summary>
        /// emiteOcorrencia and totalizaCartaoPonto are nullable and default to null, which is
        /// distinct from false.
        /// </summary>
        IList<Situacao> RetornarSituacoes(decimal[] codigosSituacao, bool? emiteOcorrencia = null, bool? totalizaCartaoPonto = null);
    }
}
