/*
 * Maps one APO002 row onto virtual properties, with identity resting on SIT_COD_SIT alone.
 * GetHashCode returns that code's hash, because the 0 * 397 step contributes nothing, and Equals
 * compares the two hash codes instead of the fields.
 */
using System;

namespace Cyvafen.Dominio.Entidades
{
	/// <summary>
	/// Two instances with the same SIT_COD_SIT count as equal even when their descriptions or flags
	/// differ.
	/// </summary>
	public class Situacao
	{
		public const string nomeTabela = "APO002";
        public virtual decimal SIT_COD_SIT { get; set; }
        public virtual string SIT_DES_SIT { get; set; }
        public virtual decimal SIT_COD_FOL { get; set; }
        /// <summary>
        /// Char columns read as '\0' until assigned.
        /// </summary>
        public virtual char SIT_DESC_DSR { get; set; }
        public virtual char SIT_GER_HOR { get; set; }
        public virtual decimal SIT_AFA_FOL { get; set; }
        public virtual char SIT_BAT_AFA { get; set; }
        public virtual char SIT_TPO_SIT { get; set; }
        public virtual char SIT_ABRE_QUA { get; set; }
        public virtual char SIT_EMI_OCOR { get; set; }
        public virtual char SIT_TOT_PTO { get; set; }
        public virtual char SIT_BCO_HOR { get; set; }
        public virtual char SIT_TPO_COMP { get; set; }
        public virtual decimal SIT_PER_EXT { get; set; }
        public virtual decimal SIT_COD_SIT_NOT { get; set; }
        public virtual char SIT_PER_DESC_DSR { get; set; }
        public virtual char SIT_TPO_LIM_DSR { get; set; }
        public virtual decimal SIT_QTD_LIM { get; set; }
        public virtual decimal SIT_SEQ_PTO { get; set; }
        public virtual char SIT_ACU_SCRIPT { get; set; }
        public virtual char SIT_DESCONSIDERA_AFA_FOLHA { get; set; }
        public virtual decimal SIT_COD_PRIORI { get; set; }
        public virtual decimal SIT_PER_EXT_ACJEF { get; set; }
        
		public override int GetHashCode()
        {
            int hashCode = 0;
            // With hashCode at 0, the multiply by 397 yields 0 and the XOR leaves
            // SIT_COD_SIT.GetHashCode() unchanged.
            hashCode = (hashCode * 397) ^ this.SIT_COD_SIT.GetHashCode();

            return hashCode;
        }

        public override bool Equals(object obj)
        {
            // A null argument or a non-Situacao object makes the cast yield null, which returns
            // false.
            Situacao compareTo = obj as Situacao;

            if (compareTo == null)
            {
                return false;
            }
            // Equality is decided by the hash codes alone, so numerically equal codes such as 7m
            // and 7.0m match.
            return (this.GetHashCode().Equals(compareTo.GetHashCode()));
        }
	}
}
