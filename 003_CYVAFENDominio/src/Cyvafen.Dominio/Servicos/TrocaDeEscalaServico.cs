/*
 * Service over schedule-change records for one employee, identified by company, establishment and
 * employee code. Its methods fetch all changes, those from a start date, or a single one, each by
 * forwarding to the repository. One check inspects an already loaded list for a change whose end
 * date is still zero.
 */
using System.Collections.Generic;
using System.Linq;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Utils;
using static Cyvafen.Dominio.Utils.DateTimeUtils;

namespace Cyvafen.Dominio.Servicos
{
    public class TrocaDeEscalaServico: ServicoBase<TrocaDeEscala>
    {
        private readonly ITrocaDeEscalaRepositorio _repositorio;

        public TrocaDeEscalaServico(ITrocaDeEscalaRepositorio repositorio) : base(repositorio)
        {
            _repositorio = repositorio;
        }

        /// <summary>
        /// retorna todas as trocas de escala do funcionario
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="codigoFuncionario"></param>
        /// <param name="dataInicial"></param>
        /// <returns></returns>
        public IList<TrocaDeEscala> RetornarTrocaDeEscalaPorFuncionario(decimal codigoEmpresa,
            decimal codigoEstabelecimento, decimal codigoFuncionario, System.DateTime dataInicial) {
            // The public name and the repository method name differ; this forwards to
            // RetornarEscalasPorFuncionario.
            return _repositorio.RetornarEscalasPorFuncionario(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, dataInicial);
        }

        /// <summary>
        /// True when any entry has TRE_DT_FIM equal to 0. An empty list gives false, and a null
        /// list throws because Any requires a source.
        /// </summary>
        public bool VerificaEscalaFuncionario(IList<TrocaDeEscala> listaTrocaEscala) {
            return listaTrocaEscala.Any(x => x.TRE_DT_FIM == 0);
        }

        /// <summary>
        /// retorna todas as trocas de escala do funcionario
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="codigoFuncionario"></param>
        /// <returns></returns>
        public IList<TrocaDeEscala> RetornarTodasEscalasPorFuncionario(decimal codigoEmpresa,
            decimal codigoEstabelecimento, decimal codigoFuncionario) {
            return _repositorio.RetornarTodasEscalasPorFuncionario(codigoEmpresa, codigoEstabelecimento, codigoFuncionario);
        }

        /// <summary>
        /// Returns one record rather than a list, for the given employee and start date.
        /// </summary>
        public TrocaDeEscala RetornarEscalaPorFuncionario(decimal codigoEmpresa,
            decimal codigoEstabelecimento, decimal codigoFuncionario, System.DateTime dataInicial) {
            return _repositorio.RetornarEscalaPorFuncionario(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, dataInicial);
        }
        
        /// <summary>
        /// Forwards to the repository's RetornarEscalaAtualPorFuncionario with the same arguments,
        /// so that method decides which record is returned.
        /// </summary>
        public TrocaDeEscala RetornarEscalaFinalizada(decimal codigoEmpresa,
            decimal codigoEstabelecimento, decimal codigoFuncionario, System.DateTime dataInicial) {
            return _repositorio.RetornarEscalaAtualPorFuncionario(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, dataInicial);
        }

        

    }
}
