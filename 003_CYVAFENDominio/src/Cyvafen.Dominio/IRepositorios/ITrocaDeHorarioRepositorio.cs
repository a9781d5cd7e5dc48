/*
 * Extends the TrocaDeHorario base repository with lookups keyed by company and establishment codes
 * plus an employee code, a registration number or a schedule code.
 */
using System;
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface ITrocaDeHorarioRepositorio : IRepositorioBase<TrocaDeHorario>
    {
        IList<TrocaDeHorario> RetornarTrocaDeHorariosPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario);
        /// <summary>
        /// This overload takes a return date as well as a start date; the next overload takes only
        /// the start date.
        /// </summary>
        TrocaDeHorario RetornarTrocaDeHorarioPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataInicial, DateTime dataRetorno);
        TrocaDeHorario RetornarTrocaDeHorarioPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataInicial);
        /// <summary>
        /// Keyed by schedule code rather than by employee.
        /// </summary>
        TrocaDeHorario RetornarHorarioPorCodigo(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoHorario);

    }
}
