using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    /// <summary>
    /// Dates in this interface are decimal, not DateTime as in IBancoDeHorasRepositorio, so callers
    /// must encode them the way the store expects.
    /// </summary>
    public interface IAfastamentoRepositorio : IRepositorioBase<Afastamento>
    {
        /// <summary>
        /// Retorna os afastamentos e/ou abonos para um determinado funcionário.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="codigoFuncionario"></param>
        /// <returns></returns>
        IList<Afastamento> RetornarAfastamentoPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario);

        /// <summary>
        /// Takes the same three keys as RetornarAfastamentoPorFuncionario; only the name tells the
        /// two apart.
        /// </summary>
        IList<Afastamento> RetornarAfastamentoAbonadoPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario);

        /// <summary>
        /// Retorna o afastamento do funcionário em uma data específica.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="codigoFuncionario"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        Afastamento RetornarAfastamentoPorFuncionarioDataTipo(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, decimal data);

        /// <summary>
        /// Has the same parameter list as RetornarAfastamentoPorFuncionarioDataTipo, so check which
        /// of the two a caller needs.
        /// </summary>
        Afastamento RetornarAfastamentoPorFuncionarioData(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, decimal data);

        /// <summary>
        /// Consulta os afastamentos/abonos contidos em um determinado período.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="codigoFuncionario"></param>
        /// <param name="dataInicio"></param>
        /// <param name="dataFim"></param>
        IList<Afastamento> RetornarAfastamentoPorFuncionarioPorPeriodo(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, decimal dataInicio, decimal dataFim);

        /// <summary>
        /// contemAbono and contemAfastamento choose which kinds of record the report list includes.
        /// </summary>
        IList<Afastamento> RetornarAfastamentoPorFuncionarioPorPeriodoRelatorio(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, decimal dataInicio, decimal dataFim, bool contemAbono, bool contemAfastamento);
    }
}
