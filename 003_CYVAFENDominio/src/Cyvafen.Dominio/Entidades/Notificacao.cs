using System;
using Cyvafen.Dominio.Enums;

namespace Cyvafen.Dominio.Entidades
{

    /// <summary>
    /// Entidade para guardar informações sobre notificações de alterações de status que são enviadas para os funcionários, por exemplo: quando a justificativa é aprovada ou rejeitada.
    /// </summary>
    public class Notificacao
    {
        
        /// <summary>
        /// Guarda o nome da tabela a ser mapeada.
        /// </summary>
        public const string nomeTabela = "NOTIFICACAO";

        public virtual int ntfId { get; set; }

        public virtual decimal funCodigoEmpresa { get; set; }

        public virtual decimal funCodigoEstabelecimento { get; set; }

        public virtual decimal funCodigoFuncionario { get; set; }

        public virtual Usuario usuario { get; set; }

        public virtual String ntfTitulo { get; set; }

        /// <summary>
        /// Descrição da notificação
        /// </summary>
        public virtual String ntfDescricao { get; set; }

        /// <summary>
        /// Data e hora em que a notificação foi registrada.
        /// </summary>
        public virtual DateTime? ntfDataHoraNotificacao { get; set; }

        /// <summary>
        /// Data e hora em que a notificação foi lida pelo funcionário.
        /// </summary>
        public virtual DateTime? ntfDataHoraNotificacaoLida { get; set; }

        /// <summary>
        /// Status da notificação
        /// </summary>
        public virtual int Status { get; set; }

        /// <summary>
        /// Valor para consultar no banco de dados para identificar o Status da notificação.
        /// </summary>
        public virtual StatusNotificacao StatusNotificacao
        {
            // Any stored integer casts to the enum, even one with no named member.
            get { return (StatusNotificacao)Status; }
            set { Status = (int)value; }
        }

        public Notificacao()
        {
            // A new notification always starts with a non-null empty Usuario, the current local
            // time as its registration time, and NaoLida status. The read time stays null until it
            // is set.
            usuario = new Usuario();
            ntfDataHoraNotificacao = DateTime.Now;
            StatusNotificacao = StatusNotificacao.NaoLida;
        }
    }
}
