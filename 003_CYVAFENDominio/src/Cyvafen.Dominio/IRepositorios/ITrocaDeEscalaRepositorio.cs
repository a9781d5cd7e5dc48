/*
 * Extends the TrocaDeEscala base repository with queries keyed by company, establishment and
 * employee codes; two return lists and two return a single entry, and all but one also take a
 * start date.
 */
using System;
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface ITrocaDeEscalaRepositorio : IRepositorioBase<TrocaDeEscala>
    {
        IList<TrocaDeEscala> RetornarEscalasPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataInicial);
        /// <summary>
        /// Unlike the method above, this takes no start date.
        /// </summary>
        IList<TrocaDeEscala> RetornarTodasEscalasPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario);
        TrocaDeEscala RetornarEscalaPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataInicial);
        /// <summary>
        /// Has exactly the same parameters as the method above, so callers tell the two apart only
        /// by name.
        /// </summary>
        TrocaDeEscala RetornarEscalaAtualPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataInicial);
    }
}
