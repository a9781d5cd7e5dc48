using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    /// <summary>
    /// Lookups are keyed by company. RetornarConfiguracaoPorEmpresa also needs a nomePrograma
    /// string.
    /// </summary>
    public interface IRelatorioAutomaticoRepositorio : IRepositorioBase<RelatorioAutomatico>
    {
        /// <summary>
        /// Retorna a configuração de envio de relatório automático para a empresa e relatório especificado.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="nomePrograma"></param>
        /// <returns></returns>
        RelatorioAutomatico RetornarConfiguracaoPorEmpresa(decimal codigoEmpresa, string nomePrograma);

        /// <summary>
        /// Retorna o endereço de email para envio proprocionado pela gestão de empregados.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <returns></returns>
        string RetornarEmailPorEmpresa(decimal codigoEmpresa);

        /// <summary>
        /// Retorna o programa referente a configuração do email na gestão de empregados
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <returns></returns>
        string RetornarNomeProgramaPorEmpresa(decimal codigoEmpresa);

        /// <summary>
        /// Returns untyped rows, so callers must know their shape.
        /// </summary>
        IList<object> RetornarDataHoraEnvioRelatorio(decimal codigoEmpresa);
    }
}
