/*
 * Holds two decimal period values and derives DateTime properties from them through
 * DateTimeUtils.Date.ToDateTime on each read, so a change to either decimal shows up in its date
 * at once.
 */
using System;
using Cyvafen.Dominio.Utils;

namespace Cyvafen.Dominio.Entidades.Temporaria
{
    public class ConfiguracaoEmpresaPeriodo
    {
        public Decimal periodoInicial { get; set; }
        public Decimal periodoFinal { get; set; }

        public DateTime DataInicial { get { return DateTimeUtils.Date.ToDateTime(periodoInicial); } }
        public DateTime DataFinal { get { return DateTimeUtils.Date.ToDateTime(periodoFinal); } }

        public Char utilizaScript { get; set; }
    }
}
