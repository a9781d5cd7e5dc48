using System;
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    /// <summary>
    /// RetornarPorData is overloaded: one DateTime covers a single day, two cover a period.
    /// </summary>
    public interface IMovimentoBancoDeHorasRepositorio : IRepositorioBase<MovimentoBancoDeHora>
    {
        /// <summary>
        /// Retorna o movimento do banco de horas do funcionario por data.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="codigoFuncionario"></param>
        /// <param name="dataMovimento"></param>
        /// <returns></returns>
        IList<MovimentoBancoDeHora> RetornarPorData(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataMovimento);

        /// <summary>
        /// Retorna o movimento do banco de horas do funcionario por período.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="codigoFuncionario"></param>
        /// <param name="dataInicial"></param>
        /// <param name="dataFinal"></param>
        /// <returns></returns>
        IList<MovimentoBancoDeHora> RetornarPorData(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataInicial, DateTime dataFinal);

        /// <summary>
        /// Dates are decimal here. This has the same signature as the obsolete
        /// IMovimentoRepositorio method, whose Obsolete error blocks calls through that interface.
        /// </summary>
        decimal RetornarSomaMovimentoPorCodigoSituacao(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, decimal dataBancoHoras, decimal dataLimite, decimal codigoSituacao);
    }
}
