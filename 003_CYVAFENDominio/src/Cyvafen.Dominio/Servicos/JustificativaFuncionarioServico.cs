/*
 * Manages employees' justification records through one repository. It offers lookups by code, by
 * employee, by date, by date and time and by date range, a paginated listing, filters by
 * StatusJustificativa, and save and delete. The three status-named methods fix the status and call
 * the same repository query as RetornarJustificativasPorFuncionario, taking employee codes as
 * params. Salvar gives a record without a key the repository's last id plus one before saving.
 * Mensagens is created empty, and nothing in this class adds to it.
 */
using Cyvafen.Dominio.Enums;

namespace Cyvafen.Dominio.Servicos
{
    using System;
    using System.Collections.Generic;
    using Entidades;
    using IRepositorios;
    using Helpers;

    public class JustificativaFuncionarioServico
    {
        private readonly IJustificativaFuncionarioRepositorio _repositorio;

        public List<string> Mensagens { get; private set; }

        public JustificativaFuncionarioServico(IJustificativaFuncionarioRepositorio justificativaRepositorio)
        {
            _repositorio = justificativaRepositorio;

            Mensagens = new List<string>();
        }

        public JustificativaFuncionario RetornarJustificativaPorCodigo(long codigoJustificativa)
        {
            return _repositorio.RetornarJustificativaPorCodigo(codigoJustificativa);
        }

        public IList<JustificativaFuncionario> RetornarJustificativa(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario)
        {
            // Uses the per-employee repository query and returns every record for that employee.
            return _repositorio.RetornarJustificativaPorFuncionario(codigoEmpresa, codigoEstabelecimento, codigoFuncionario);
        }

        public JustificativaFuncionario RetornarJustificativaPorFuncionarioDataHora(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime data, DateTime hora)
        {
            return _repositorio.RetornarJustificativaPorFuncionarioDataHora(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, data, hora);
        }

        /// <summary>
        /// All filters and the page values default to 0. How 0 is treated is up to the repository.
        /// </summary>
        public ListaPaginada<JustificativaFuncionario> RetornarJustificativas(decimal empresa = 0, decimal estabelecimento = 0, decimal funcionario = 0, int pagina = 0, int tamanhoPagina = 0)
        {
            return _repositorio.RetornarJustificativas(empresa, estabelecimento, funcionario, pagina, tamanhoPagina);
        }

        public JustificativaFuncionario RetornarJustificativaPorFuncionarioData(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime data, DateTime hora)
        {
            return _repositorio.RetornarJustificativaPorFuncionarioDataHora(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, data, hora);
        }

        public IList<JustificativaFuncionario> RetornarJustificativasPorFuncionarioData(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime data)
        {
            return _repositorio.RetornarJustificativaPorFuncionarioData(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, data);
        }

        public IList<JustificativaFuncionario> RetornarJustificativaPendentePorFuncionarioData(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime data)
        {
            return _repositorio.RetornarJustificativaPendentePorFuncionarioData(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, data);
        }

        /// <summary>
        /// params lets callers list the codes directly: (1, 2, 10, 11) asks for pending records of
        /// employees 10 and 11. If no codes are given, an empty array is passed.
        /// </summary>
        public IList<JustificativaFuncionario> RetornarJustificativasPendentePorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, params decimal[] codigoFuncionario)
        {
            return _repositorio.RetornarJustificativasPorFuncionario(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, StatusJustificativa.Pendente);
        }

        public IList<JustificativaFuncionario> RetornarJustificativasAprovadaPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, params decimal[] codigoFuncionario)
        {
            return _repositorio.RetornarJustificativasPorFuncionario(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, StatusJustificativa.Aprovada);
        }

        public IList<JustificativaFuncionario> RetornarJustificativasRejeitadaPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, params decimal[] codigoFuncionario)
        {
            return _repositorio.RetornarJustificativasPorFuncionario(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, StatusJustificativa.Rejeitada);
        }

        public IList<JustificativaFuncionario> RetornarJustificativasPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal[] codigoFuncionario, StatusJustificativa statusJustificativa)
        {
            return _repositorio.RetornarJustificativasPorFuncionario(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, statusJustificativa);
        }

        /// <summary>
        /// The next key is the last id plus one, so a last id of 41 gives 42. The repository is
        /// read on every call.
        /// </summary>
        public long GerarNovoId()
        {
            return _repositorio.RetornarUltimoId() + 1;
        }

        public void Salvar(JustificativaFuncionario justificativa)
        {
            // A zero key marks a new record. A nonzero key is passed through unchanged.
            if (justificativa.JFU_COD_JFU == 0)
                justificativa.JFU_COD_JFU = GerarNovoId();

            _repositorio.Salvar(justificativa);
        }

        public void Excluir(JustificativaFuncionario justificativa)
        {
            _repositorio.Excluir(justificativa);
        }

        /// <summary>
        /// This overload takes int codes and a single DateTime instead of separate date and time
        /// values.
        /// </summary>
        public JustificativaFuncionario RetornarJustificativaPorFuncionarioDataHora(int empresa, int estabelecimento, int matricula, DateTime dataJustificativa)
        {
            return _repositorio.RetornarJustificativaPorFuncionarioDataHora(empresa, estabelecimento, matricula, dataJustificativa);
        }

        /// <summary>
        /// This range overload takes start and end movement dates instead of a single day.
        /// </summary>
        public IList<JustificativaFuncionario> RetornarJustificativasPorFuncionarioData(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataInicialMovimento, DateTime dataFinalMovimento)
        {
            return _repositorio.RetornarJustificativasPorFuncionarioData(codigoEmpresa, codigoEstabelecimento, matricula, dataInicialMovimento, dataFinalMovimento);
        }
    }
}
