/*
 * Adds employee- and period-scoped queries for Afastamento records to the generic operations
 * inherited from ServicoBase. The same repository instance goes to the base constructor and to a
 * typed field, so inherited and specific calls use one store. Each method forwards its arguments
 * unchanged and returns the repository's result, with no validation or filtering at this level.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Dominio.Servicos
{
    public class AfastamentoServico : ServicoBase<Afastamento>
    {
        /// <summary>
        /// Kept under its specific interface type so the employee- and period-scoped repository
        /// methods can be called.
        /// </summary>
        private readonly IAfastamentoRepositorio _repositorio;

        public AfastamentoServico(IAfastamentoRepositorio afastamentoRepositorio)
            : base(afastamentoRepositorio)
        {
            _repositorio = afastamentoRepositorio;
        }

        public IList<Afastamento> RetornarAfastamentoPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario)
        {
            return _repositorio.RetornarAfastamentoPorFuncionario(codigoEmpresa, codigoEstabelecimento, codigoFuncionario);
        }

        public IList<Afastamento> RetornarAfastamentoAbonadoPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario)
        {
            return _repositorio.RetornarAfastamentoAbonadoPorFuncionario(codigoEmpresa, codigoEstabelecimento, codigoFuncionario);
        }

        public Afastamento RetornarAfastamentoPorFuncionarioDataTipo(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, decimal data)
        {
            return _repositorio.RetornarAfastamentoPorFuncionarioDataTipo(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, data);
        }

        public Afastamento RetornarAfastamentoPorFuncionarioData(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, decimal data)
        {
            return _repositorio.RetornarAfastamentoPorFuncionarioData(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, data);
        }

        /// <summary>
        /// Takes int identifiers, unlike the other queries here, so callers holding decimal codes
        /// need an explicit cast before calling it.
        /// </summary>
        public IList<Afastamento> RetornarAfastamentoPorFuncionarioPeriodo(int codigoEmpresa, int codigoEstabelecimento, int matricula, decimal dataInicio, decimal dataFim)
        {
            return _repositorio.RetornarAfastamentoPorFuncionarioPorPeriodo(codigoEmpresa, codigoEstabelecimento, matricula, dataInicio, dataFim);
        }

        /// <summary>
        /// The two flags are handed to the repository unchanged, and the repository decides how
        /// they narrow the result.
        /// </summary>
        public IList<Afastamento> RetornarAfastamentoPorFuncionarioPeriodoRelatorio(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, decimal dataInicio, decimal dataFim, bool contemAbono, bool contemAfastamento)
        {
            return _repositorio.RetornarAfastamentoPorFuncionarioPorPeriodoRelatorio(codigoEmpresa, codigoEstabelecimento, matricula, dataInicio, dataFim, contemAbono, contemAfastamento);
        }
    }
}
