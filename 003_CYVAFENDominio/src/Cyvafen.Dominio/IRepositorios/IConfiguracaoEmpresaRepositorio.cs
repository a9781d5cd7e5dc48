/*
 * Queries company configuration, each query keyed by a decimal company code. Most period and code
 * lookups return untyped object lists, so callers must know the shape of each row. Two lookups
 * also take a situation code and return a nullable decimal, which allows the result to be absent.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface IConfiguracaoEmpresaRepositorio : IRepositorioBase<ConfiguracaoEmpresa>
    {
        /// <summary>
        /// Retorna o período válido atual da empresa.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <returns></returns>
        IList<object> RetornarPeriodo(decimal codigoEmpresa);
        IList<object> RetornarPeriodoQuiosque(decimal codigoEmpresa);
        IList<object> RetornarPeriodoSupervisor(decimal codigoEmpresa);
        IList<object> RetornarCodigoCreditoDebito(decimal codigoEmpresa);
        IList<object> RetornarFeriasRecisao(decimal codigoEmpresa, decimal codigoSituacao);
        IList<object> RetornarModuloSupervisorStatus(decimal codigoEmpresa);
        ConfiguracaoEmpresa RetornarConfiguracaoPorEmpresa(decimal codigoEmpresa);
        decimal? RetornarSituacaoDeDispensaPonto(decimal codigoEmpresa, decimal codigoSituacao);
        decimal? RetornarSituacaoDemissao(decimal codigoEmpresa, decimal codigoSituacao);
    }
}
