/*
 * Maps a punch record on the time card. Its identity is company, establishment, employee, punch
 * date and hour, related employee and sequence. DataBatida reads and writes the split date and
 * hour columns as one DateTime, and the two origin properties cast enum values to and from
 * single-character columns. The Funcionario constructor fills the key from the employee and sets
 * defaults for a new punch, but leaves the punch date and hour for the caller to set through
 * DataBatida.
 */
using System;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Utils;

namespace Cyvafen.Dominio.Entidades
{
    /// <summary>
    /// Representa o entidade Marcacao (APO216), um registro de marcação
    /// no cartão ponto.
    /// </summary>
    public class Marcacao
    {
        public const string NomeTabela = "APO216";

        public virtual decimal MCO_COD_EMP { get; set; }
		public virtual decimal MCO_COD_EST { get; set; }
		public virtual decimal MCO_COD_FUN { get; set; }
		public virtual decimal MCO_DT_BAT { get; set; }
		public virtual decimal MCO_HOR_BAT { get; set; }
		public virtual decimal MCO_COD_REL { get; set; }
		public virtual decimal MCO_FUN_REL { get; set; }
		public virtual decimal MCO_VAL_FUN { get; set; }
		public virtual decimal MCO_SEQ_MTO { get; set; }
		public virtual char MCO_ORI_MTO { get; set; }
		public virtual char MCO_TPO_MTO { get; set; }
		public virtual char MCO_ENT_SAI { get; set; }
		public virtual decimal MCO_BAT_ALOC { get; set; }
		public virtual decimal MCO_REF_ALOC { get; set; }
		public virtual char MCO_ORI_BAT { get; set; }
		public virtual char MCO_JA_COL { get; set; }
		public virtual decimal MCO_COD_CRA { get; set; }
		public virtual decimal MCO_NUM_FAB_REP { get; set; }
		public virtual decimal MCO_NUM_NSR { get; set; }
		public virtual string MCO_GEO_LOC { get; set; }
		public virtual string MCO_GMT { get; set; }
		public virtual string MCO_TIME_ZONE { get; set; }
		public virtual decimal MCO_DT_REG { get; set; }
		public virtual decimal MCO_HOR_REG { get; set; }

        #region Mapeamento Interno Entidade

        public virtual DateTime DataBatida
		{
            get
            {
                var data = DateTimeUtils.Date.ToDateTime(this.MCO_DT_BAT);
                var hora = DateTimeUtils.Hour.ToHour(this.MCO_HOR_BAT);
                // Combines the date column with the hours, minutes and seconds of the hour column.
                // No milliseconds survive, and an out-of-range hour makes the DateTime constructor
                // throw.
                return new DateTime(data.Year, data.Month, data.Day, hora.Hours, hora.Minutes, hora.Seconds);
            }
            set
            {
                this.MCO_DT_BAT = DateTimeUtils.Date.ToInt(value);
                this.MCO_HOR_BAT = DateTimeUtils.Hour.ToDecimal(value);
            }
		}

        public virtual Origem OrigemBatida
        {
            // This is a char-to-enum cast, so an unmatched character yields an unnamed Origem
            // value rather than an error.
            get { return (Origem)this.MCO_ORI_BAT; }
            set { this.MCO_ORI_BAT = (char)value; }
        }

        public virtual Origem OrigemMovimento
        {
            get { return (Origem)this.MCO_ORI_MTO; }
            set { this.MCO_ORI_MTO = (char)value; }
        }
		
		#endregion

        public Marcacao() { }

        public Marcacao(Funcionario funcionario, Origem origem)
        {
            // Dereferences funcionario at once, so a null argument throws NullReferenceException.
            this.MCO_COD_EMP = funcionario.FUN_COD_EMP;
            this.MCO_COD_EST = funcionario.FUN_COD_EST;
            this.MCO_COD_FUN = funcionario.FUN_COD_FUN;
            // Both origin columns receive the same character through the enum setters.
            this.OrigemMovimento = origem;
            this.OrigemBatida = origem;
            this.MCO_TPO_MTO = 'P'; // Produtiva.
            this.MCO_FUN_REL = decimal.Zero;
            this.MCO_SEQ_MTO = decimal.Zero; //Seta a sequencia como 0 para que o Servidor recalcule a sequencia da batida entre as demais batidas do dia.
            // The registration columns record when the object was built, not the punch moment held
            // in MCO_DT_BAT and MCO_HOR_BAT.
            this.MCO_DT_REG = (Decimal)DateTimeUtils.Date.ToInt(DateTime.Now);
            this.MCO_HOR_REG = DateTimeUtils.Hour.ToDecimal(DateTime.Now);
        }

		#region Implementação da Igualdade da Entidade

		public override int GetHashCode()
		{
			// Includes MCO_FUN_REL and MCO_SEQ_MTO. A freshly built punch with sequence 0 is
			// therefore not equal to the same punch once its sequence holds another value.
			return 0 ^
                   this.MCO_COD_EMP.GetHashCode() ^
				   this.MCO_COD_EST.GetHashCode() ^
				   this.MCO_COD_FUN.GetHashCode() ^
				   this.MCO_DT_BAT.GetHashCode() ^
                   this.MCO_HOR_BAT.GetHashCode() ^
                   this.MCO_FUN_REL.GetHashCode() ^
                   this.MCO_SEQ_MTO.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			var other = obj as Marcacao;
			if (other == null) return false;
			return this.MCO_COD_EMP == other.MCO_COD_EMP &&
			       this.MCO_COD_EST == other.MCO_COD_EST &&
			       this.MCO_COD_FUN == other.MCO_COD_FUN &&
			       this.MCO_DT_BAT == other.MCO_DT_BAT &&
			       this.MCO_HOR_BAT == other.MCO_HOR_BAT &&
			       this.MCO_FUN_REL == other.MCO_FUN_REL &&
			       this.MCO_SEQ_MTO == other.MCO_SEQ_MTO;
		}

		#endregion
    }
}
