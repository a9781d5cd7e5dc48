/*
 * Holds one change-log entry with its list of changed fields. The constructor stamps the local
 * time.
 */
using System;
using System.Collections.Generic;

namespace Cyvafen.Dominio.Entidades {

    public class LogWebBanco {
        public virtual long Id { get; set; }
        public virtual string Usuario { get; set; }
        public virtual string TipoAtualizacao { get; set; }
        public virtual string Entidade { get; set; }
        public virtual DateTime DataAtualizacao { get; set; }
        /// <summary>
        /// The constructor does not initialize this list, so it is null until assigned.
        /// </summary>
        public virtual IList<CampoLog> Campos { get; set; }

        public LogWebBanco() {
            this.DataAtualizacao = DateTime.Now;
        }

    }

}
