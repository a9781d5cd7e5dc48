/*
 * Holds a pending punch for a user with a location. With no Equals override, instances compare by
 * reference.
 */
using System;

namespace Cyvafen.Dominio.Entidades {
    public class MarcacaoTemporaria {

        public virtual Int32 mccId { get; set; }
        public virtual Usuario usuario { get; set; }
        public virtual DateTime mccDataMarcacao { get; set; }
        public virtual DateTime mccHoraMarcacao { get; set; }
        public virtual Localizacao localizacao { get; set; }

    }
}
