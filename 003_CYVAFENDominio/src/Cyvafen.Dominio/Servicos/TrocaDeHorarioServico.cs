using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using static Cyvafen.Dominio.Utils.DateTimeUtils;

namespace Cyvafen.Dominio.Servicos
{
    /// <summary>
    /// Thin wrapper over ITrocaDeHorarioRepositorio. Matching and the result when nothing matches
    /// are decided by the repository.
    /// </summary>
    public class TrocaDeHorarioServico : ServicoBase<TrocaDeHorario>
    {
        private readonly ITrocaDeHorarioRepositorio _repositorio;

        public TrocaDeHorarioServico(ITrocaDeHorarioRepositorio repositorio) : base(repositorio)
        {
            _repositorio = repositorio;
        }

        /// <summary>
        /// retorna todas as trocas de horario do funcionario
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="matricula"></param>
        /// <returns></returns>
        public IList<TrocaDeHorario> RetornarTrocaDeHorariosPorFuncionario(decimal codigoEmpresa,
            decimal codigoEstabelecimento, decimal matricula)
        {
            // Takes no date, so the repository receives only empresa, estabelecimento and
            // matricula.
            return _repositorio.RetornarTrocaDeHorariosPorFuncionario(codigoEmpresa, codigoEstabelecimento, matricula);
        }

        /// <summary>
        /// Retorna apenas uma troca de horario
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="matricula"></param>
        /// <param name="dataInicial">Data inicial da troca de horrário</param>
        /// <param name="dataRetorno">Data retorno da troca de horário</param>
        /// <returns></returns>
        public TrocaDeHorario RetornarTrocaDeHorarioPorFuncionario(decimal codigoEmpresa,
            decimal codigoEstabelecimento, decimal matricula, System.DateTime dataInicial, System.DateTime dataRetorno)
        {
            // This overload also passes dataRetorno to the repository. The overload below passes
            // only dataInicial.
            return _repositorio.RetornarTrocaDeHorarioPorFuncionario(codigoEmpresa, codigoEstabelecimento, matricula, dataInicial, dataRetorno);
        }

        /// <summary>
        /// Retorna apenas uma troca de horario
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="matricula"></param>
        /// <param name="dataInicial">Data inicial da troca de horrário</param>
        /// <returns></returns>
        public TrocaDeHorario RetornarTrocaDeHorarioPorFuncionario(decimal codigoEmpresa,
            decimal codigoEstabelecimento, decimal matricula, System.DateTime dataInicial)
        {
            return _repositorio.RetornarTrocaDeHorarioPorFuncionario(codigoEmpresa, codigoEstabelecimento, matricula, dataInicial);
        }
    }
}
