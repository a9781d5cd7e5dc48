/*
 * Reads and writes log records through the log repository.
 */
namespace Cyvafen.Dominio.Servicos
{
    using System;
    using System.Collections.Generic;

    using Cyvafen.Dominio.Entidades;
    using Cyvafen.Dominio.IRepositorios;

    public class LogServico
    {
        private readonly ILogRepositorio _repositorio;

        public LogServico(ILogRepositorio logRepositorio) 
        {
            _repositorio = logRepositorio;
        }

        public IList<Log> RetornarLogs()
        {
            return _repositorio.RetornaTodos();
        }

        /// <summary>
        /// Any exception from the save is caught and dropped. A failed log write therefore never
        /// reaches the caller and gives no signal.
        /// </summary>
        public void SalvarLog(Log log)
        {
            try
            {
                _repositorio.Salvar(log);
            }
            catch 
            {
            }
        }

        public IList<Log> RetornarLogsPorData(DateTime dataInicial, DateTime dataFinal)
        {
            return _repositorio.RetornarLogsPorData(dataInicial, dataFinal);
        }
    }
}
