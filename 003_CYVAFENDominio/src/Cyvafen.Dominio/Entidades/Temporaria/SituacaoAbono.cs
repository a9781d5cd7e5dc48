/*
 * Carries a set of display values mostly as preformatted strings, with only the situation and
 * reason codes kept as decimals. With no identity overrides, instances compare by reference.
 */
using System;

namespace Cyvafen.Dominio.Entidades.Temporaria
{
    public class SituacaoAbono
    {
        public String situacaoParaAbono { get; set; }
        public String hora { get; set; }
        public String dataInicio { get; set; }
        public String dataRetorno { get; set; }
        public String periodoAbono { get; set; }
        public String tipoAbono { get; set; }

        public Decimal codigoSituacao { get; set; }
        public Decimal codigoMotivoAbono { get; set; }
        public String descricaoAbono { get; set; }

    }
}
