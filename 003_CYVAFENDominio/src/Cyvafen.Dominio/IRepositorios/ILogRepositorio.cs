using System;
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    /// <summary>
    /// RetornarLogs returns every log; RetornarLogsPorData limits the result to a period.
    /// </summary>
    public interface ILogRepositorio : IRepositorioBase<Log>
    {
        /// <summary>
        /// Retorna todos os logs.
        /// </summary>
        /// <returns></returns>
        IList<Log> RetornarLogs();

        /// <summary>
        /// Retorna os logs do período passado por parâmetro.
        /// </summary>
        /// <param name="dataInicial"></param>
        /// <param name="dataFinal"></param>
        /// <returns></returns>
        IList<Log> RetornarLogsPorData(DateTime dataInicial, DateTime dataFinal);
    }
}
