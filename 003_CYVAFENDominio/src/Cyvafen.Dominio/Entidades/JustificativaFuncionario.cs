/*
 * Maps a justification row for an employee and exposes typed views over its raw columns. Status
 * and type are stored as single characters and read through enum casts. Each pair of decimal date
 * and hour columns is read and written as one DateTime through DateTimeUtils. New instances start
 * as pending. Equals and GetHashCode use the same five key columns (company, establishment,
 * employee, date and hour), so the type behaves consistently in sets and dictionaries.
 */
using System;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Utils;

namespace Cyvafen.Dominio.Entidades
{
	/// <summary>
	/// Representa o relacionamento do funcionário com a justificativa.
	/// </summary>
	public class JustificativaFuncionario
	{
		public const string NomeTabela = "APO223";
		/// <summary>
		/// The starting status goes through the StatusJustificativa setter, so JFU_STATUS_JFU
		/// already holds the pending character before any caller touches the object.
		/// </summary>
		public JustificativaFuncionario()
		{
			StatusJustificativa = StatusJustificativa.Pendente;
		}
		/// <summary>
		/// This code is left out of Equals and GetHashCode, so two rows with different codes but
		/// the same employee, date and hour count as equal.
		/// </summary>
		public virtual long JFU_COD_JFU { get; set; }
        public virtual decimal JFU_COD_EMP { get; set; }
		public virtual decimal JFU_COD_EST { get; set; }
		public virtual decimal JFU_COD_FUN { get; set; }
		public virtual decimal JFU_DT_JFU { get; set; }
		public virtual decimal JFU_HOR_JFU { get; set; }
		public virtual char JFU_TPO_JFU { get; set; }
		public virtual String JFU_DES_JFU { get; set; }
		public virtual char JFU_STATUS_JFU { get; set; }
		public virtual String JFU_NOME_SUP { get; set; }
		public virtual String JFU_DES_JUS_SUP { get; set; }
		public virtual decimal JFU_DT_REG_FUN { get; set; }
		public virtual decimal JFU_HORA_REG_FUN { get; set; }
		public virtual decimal JFU_DT_REG_SUP { get; set; }
		public virtual decimal JFU_HORA_REG_SUP { get; set; }
		public virtual String JFU_ANEXO { get; set; }
		public virtual char JFU_TPO_USU { get; set; }
		public virtual String JFU_NOME_RH { get; set; }
		public virtual String JFU_DES_JUS_RH { get; set; }
		public virtual decimal JFU_HORA_REG_RH { get; set; }
		public virtual decimal JFU_DT_REG_RH { get; set; }
		public virtual decimal JFU_COD_SIT { get; set; }

		public virtual string horaFormatada
		{
			// Formats only the hour column through DateTimeUtils. It changes whenever
			// DataJustificativa is set, because that setter rewrites JFU_HOR_JFU.
			get { return DateTimeUtils.Hour.ToString(JFU_HOR_JFU, 2); }
		}

		#region Informacoes Uteis

        public virtual String funcionarioNome { get; set; }

		#endregion

		#region Mapeamento Interno Entidade
		
		public virtual Enums.StatusJustificativa StatusJustificativa
		{
            // Casting the char gives the enum member whose numeric value is that character's code.
            // A character with no matching member yields an unnamed enum value instead of an
            // exception.
            get { return (StatusJustificativa)JFU_STATUS_JFU; }
            // Stores the enum's numeric value as the character with that code, the inverse of the
            // getter.
            set { JFU_STATUS_JFU = (char)value; }
		}

        public virtual Enums.TipoJustificativa TipoJustificativa
        {
            get {  return (TipoJustificativa)JFU_TPO_JFU; }
            set { JFU_TPO_JFU = (char)value; }
        }

        public virtual DateTime DataJustificativa
		{
            get
            {
                var data = DateTimeUtils.Date.ToDateTime(JFU_DT_JFU);
                var hora = DateTimeUtils.Hour.ToHour(JFU_HOR_JFU);
                // Rebuilds the moment from the separate date and hour columns. The DateTime
                // constructor used takes only whole seconds, so milliseconds are not kept, and an
                // hour outside 0 to 23 makes it throw ArgumentOutOfRangeException.
                return new DateTime(data.Year, data.Month, data.Day, hora.Hours, hora.Minutes, hora.Seconds);
            }
            set
            {
                // Both columns are written from the same DateTime value, so the date and hour
                // describe one instant.
                JFU_DT_JFU = DateTimeUtils.Date.ToInt(value);
                JFU_HOR_JFU = DateTimeUtils.Hour.ToDecimal(value);
            }
        }

        public virtual DateTime DataRegistroFuncionario
        {
            get
            {
                var data = DateTimeUtils.Date.ToDateTime(JFU_DT_REG_FUN);
                var hora = DateTimeUtils.Hour.ToHour(JFU_HORA_REG_FUN);
                // Same date-plus-hour reconstruction as DataJustificativa, applied to the employee
                // registration columns.
                return new DateTime(data.Year, data.Month, data.Day, hora.Hours, hora.Minutes, hora.Seconds);
            }
            set
            {
                JFU_DT_REG_FUN = DateTimeUtils.Date.ToInt(value);
                JFU_HORA_REG_FUN = DateTimeUtils.Hour.ToDecimal(value);
            }
        }

        public virtual DateTime DataRegistroSupervisor
        {
            get
            {
                var data = DateTimeUtils.Date.ToDateTime(JFU_DT_REG_SUP);
                var hora = DateTimeUtils.Hour.ToHour(JFU_HORA_REG_SUP);
                return new DateTime(data.Year, data.Month, data.Day, hora.Hours, hora.Minutes, hora.Seconds);
            }
            set
            {
                JFU_DT_REG_SUP = DateTimeUtils.Date.ToInt(value);
                JFU_HORA_REG_SUP = DateTimeUtils.Hour.ToDecimal(value);
            }
        }

        public virtual DateTime DataRegistroRh
        {
            get
            {
                var data = DateTimeUtils.Date.ToDateTime(JFU_DT_REG_RH);
                var hora = DateTimeUtils.Hour.ToHour(JFU_HORA_REG_RH);
                return new DateTime(data.Year, data.Month, data.Day, hora.Hours, hora.Minutes, hora.Seconds);
            }
            set
            {
                JFU_DT_REG_RH = DateTimeUtils.Date.ToInt(value);
                JFU_HORA_REG_RH = DateTimeUtils.Hour.ToDecimal(value);
            }
        }
		
		#endregion

		#region Implementação da Igualdade da Entidade

		public override int GetHashCode()
		{
			// XORs exactly the five columns Equals compares, so equal objects get equal hashes.
			// The leading 0 leaves the result unchanged.
			return 0 ^
                   this.JFU_COD_EMP.GetHashCode() ^
				   this.JFU_COD_EST.GetHashCode() ^
				   this.JFU_COD_FUN.GetHashCode() ^
				   this.JFU_DT_JFU.GetHashCode() ^
                   this.JFU_HOR_JFU.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			var other = obj as JustificativaFuncionario;
			if (other == null) return false;
			return this.JFU_COD_EMP == other.JFU_COD_EMP &&
			       this.JFU_COD_EST == other.JFU_COD_EST &&
			       this.JFU_COD_FUN == other.JFU_COD_FUN &&
			       this.JFU_DT_JFU == other.JFU_DT_JFU &&
			       this.JFU_HOR_JFU == other.JFU_HOR_JFU;
		}

		#endregion
	}
}
