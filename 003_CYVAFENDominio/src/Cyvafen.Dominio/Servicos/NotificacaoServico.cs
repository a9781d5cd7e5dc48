using System;
using System.Threading.Tasks;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Helpers;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Utils;
using static Cyvafen.Dominio.Utils.DateTimeUtils;

namespace Cyvafen.Dominio.Servicos
{
    /// <summary>
    /// Most operations look up a Notificacao by int id and then work on that instance.
    /// </summary>
    public class NotificacaoServico: ServicoBase<Notificacao>
    {
        private readonly INotificacaoRepositorio _repositorio;

        public NotificacaoServico(INotificacaoRepositorio repositorio) : base(repositorio)
        {
            _repositorio = repositorio;
        }
        
        /// <summary>
        /// Retorna todas as notificacoes por Funcionario
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="matricula"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="statusNotificacao"></param>
        /// <returns></returns>
        public async Task<ListaPaginada<Entidades.Notificacao>> RetornarNotificacoes(
            decimal codigoEmpresa, 
            decimal codigoEstabelecimento, 
            decimal matricula,
            int page = 0, int pageSize = 0,
            StatusNotificacao? statusNotificacao = null) {
            return await _repositorio.RetornarNotificacoes(codigoEmpresa, codigoEstabelecimento, matricula, page, pageSize,
                statusNotificacao);
        }

        /// <summary>
        /// Uses the same filters as RetornarNotificacoes, but with no paging.
        /// </summary>
        public async Task<long> RetornarQuantidadeNotificacoes(decimal codigoEmpresa,
            decimal codigoEstabelecimento,
            decimal matricula,
            StatusNotificacao? statusNotificacao = null)
        {
            return await _repositorio.RetornarQuantidadeNotificacoes(codigoEmpresa, codigoEstabelecimento, matricula, statusNotificacao);
        }

        /// <summary>
        /// Salva o status de uma Notificacao
        /// </summary>
        /// <param name="id">Chave primária de Notificacao</param>
        /// <param name="status">Enum StatusNotificacao</param>
        public void SalvarStatusNotificacao(int id, StatusNotificacao status) {
            // Loads the row by id; the overload below changes it and saves it.
            var notificacao = RetornaPorId(id);
            SalvarStatusNotificacao(notificacao, status);

        }
        /// <summary>
        /// Salva o status de uma Notificacao
        /// </summary>
        /// <param name="notificacao">instancia de notificacao</param>
        /// <param name="status">Enum StatusNotificacao</param>
        public void SalvarStatusNotificacao(Notificacao notificacao, StatusNotificacao status) {
            // Only the status is changed here. Callers that need the read time set it before this
            // call, as the Marcar methods do.
            notificacao.StatusNotificacao = status;
            Salvar(notificacao);
        }

        /// <summary>
        /// marca a notificacao com o status 'Lida' e informa a data e hita que foi a notificacao foi setada como lida
        /// </summary>
        /// <param name="id">chave prmiária da notificacao</param>
        public void MarcarNotificacaoComoLida(int id) {
            var notificacao = RetornaPorId(id);
            MarcarNotificacaoComoLida(notificacao);
        }
        /// <summary>
        /// marca a notificacao com o status 'Lida' e informa a data e hita que foi a notificacao foi setada como lida
        /// </summary>
        /// <param name="notificacao">instancia de notificacao</param>
        public void MarcarNotificacaoComoLida(Notificacao notificacao) {
            // Set before the save below so the read time and the status are stored together.
            notificacao.ntfDataHoraNotificacaoLida = DateTime.Now;
            SalvarStatusNotificacao(notificacao, StatusNotificacao.Lida);
        }
        
        /// <summary>
        /// marca a notificacao como não lida
        /// </summary>
        /// <param name="id">chave prmiária da notificacao</param>
        public void MarcarNotificacaoComoNaoLida(int id) {
            var notificacao = RetornaPorId(id);
            MarcarNotificacaoComoNaoLida(notificacao);
        }
        /// <summary>
        /// marca a notificacao como não lida
        /// </summary>
        /// <param name="notificacao">instancia de notificacao</param>
        public void MarcarNotificacaoComoNaoLida(Notificacao notificacao) {
            notificacao.ntfDataHoraNotificacaoLida = DateTime.Now;
            SalvarStatusNotificacao(notificacao, StatusNotificacao.NaoLida);
        }

        /// <summary>
        /// retorna uma notificação com base na chave primária
        /// </summary>
        /// <param name="id">chave primária (int)</param>
        /// <returns></returns>
        public Notificacao RetornaPorId(int id) {
            return _repositorio.RetornaPorId(id);
        }

        /// <summary>
        /// marca todas as notificacoes do funcionario como visualizadas
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="codigoFuncionario"></param>
        public async Task VisualizarTodas(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario) {
            // Only unread notifications are loaded. page and pageSize keep their 0 defaults and
            // reach the repository unchanged.
            var notificacoes = await RetornarNotificacoes(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, statusNotificacao:StatusNotificacao.NaoLida);
            // A single timestamp for the whole batch, so every notification marked here gets the
            // same read time.
            var now = DateTime.Now;
            foreach (var notificacao in notificacoes) {
                notificacao.ntfDataHoraNotificacaoLida = now;
                notificacao.StatusNotificacao = StatusNotificacao.Lida;
            }
            // All changed items are saved in one repository call instead of one Salvar per
            // notification.
            _repositorio.Salvar(notificacoes.ToArray());
        }
    }
}
