/*
 * Wraps a span of hours for reports, storing it as a TimeSpan and converting to and from decimal
 * hours and display text through the domain's DateTimeUtils helpers.
 */
using System;

namespace Cyvafen.Relatorio.DTO
{
    public class HorasDTO
    {
        /// <summary>
        /// No separate field backs Horas; reading and writing both go through TotalHoras.
        /// </summary>
        public decimal Horas { get { return Cyvafen.Dominio.Utils.DateTimeUtils.Hour.ToDecimal(TotalHoras); } set { TotalHoras = Cyvafen.Dominio.Utils.DateTimeUtils.Hour.ToHour(value); } }
        public TimeSpan TotalHoras { get; set; }
        public string TotalHorasExibicao {  get { return Cyvafen.Dominio.Utils.DateTimeUtils.Hour.ToString(TotalHoras, 2); } }

        public override string ToString()
        {
            return TotalHorasExibicao;
        }

        public static HorasDTO operator +(HorasDTO hora1, HorasDTO hora2) 
        {
            return new HorasDTO() { TotalHoras = hora1.TotalHoras + hora2.TotalHoras};
        }

        /// <summary>
        /// Changes this instance in place and returns it for chaining; tempo is read as minutes
        /// when emMinutos is set, otherwise as hours.
        /// </summary>
        public HorasDTO AdicionarTempo(decimal tempo, bool emMinutos=false)
        {
            TotalHoras += emMinutos ? Cyvafen.Dominio.Utils.DateTimeUtils.Minutes.ToHour(tempo) : Cyvafen.Dominio.Utils.DateTimeUtils.Hour.ToHour(tempo);
            return this;
        }

        public HorasDTO()
        {

        }

        public HorasDTO(string hora, bool tempoEmMinutos = false) : this(Cyvafen.Dominio.Utils.DateTimeUtils.Hour.ToDecimal(hora), tempoEmMinutos)
        {

        }

        public HorasDTO(decimal tempo, bool tempoEmMinutos=false)
        {
            Horas = tempoEmMinutos ? Cyvafen.Dominio.Utils.DateTimeUtils.Minutes.ToDecimalHour(tempo): tempo;
        }
    }
}
