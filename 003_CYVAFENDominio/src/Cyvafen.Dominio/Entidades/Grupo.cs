using System.Collections.Generic;

namespace Cyvafen.Dominio.Entidades
{
    public class Grupo
    {
        
        #region Propriedades

        /// <summary>
        /// No Equals or GetHashCode override here, so two Grupo instances with the same grpId are
        /// still distinct objects.
        /// </summary>
        public virtual int grpId { get; set; }
        public virtual string grpNomeGrupo { get; set; }
        public virtual string grpDescricaoGrupo { get; set; }

        /// <summary>
        /// Todas as notificacoes devem ter obrigatoriamente uma lista de grupos na qual ela faz parte
        /// </summary>
        public virtual IList<Notificacao> ListaNotificacao { get; set; }

        #endregion
    }
}
