/*
 * Maps one APO218 row identified by STA_COD_EMP, STA_COD_EST, STA_COD_FUN and STA_DT_MTO together,
 * and exposes the single-character status column through StatusDiaEnum. Hashing and equality both
 * use exactly those four columns, so instances behave consistently as dictionary or set keys.
 */
using System;
using Cyvafen.Dominio.Enums;

namespace Cyvafen.Dominio.Entidades
{
	public class StatusDia
	{
		public const string nomeTabela = "APO218";
        public virtual decimal STA_COD_EMP { get; set; }
		public virtual decimal STA_COD_EST { get; set; }
		public virtual decimal STA_COD_FUN { get; set; }
		public virtual decimal STA_DT_MTO { get; set; }
		public virtual char STA_STATUS_DIA { get; set; }
		public virtual decimal STA_COD_HOR { get; set; }
		public virtual decimal STA_COD_ESC { get; set; }
		public virtual String STA_DES_FER { get; set; }
		
		/// <summary>
		/// The getter yields the enum member whose numeric value is the character code of
		/// STA_STATUS_DIA; the setter narrows the enum back to char, so only enum values within
		/// char range survive the round trip.
		/// </summary>
		public virtual StatusDiaEnum Status
		{
			get { return (StatusDiaEnum) STA_STATUS_DIA;}
			set { STA_STATUS_DIA = (char) value;}
		}
		
		public override int GetHashCode()
        {
            int hashCode = 0;
            // The multiply by 397 acts on 0, so all four hashes are simply XORed; because XOR
            // ignores order, swapping STA_COD_EMP = 1 and STA_COD_EST = 2 gives the same hash, and
            // Equals is what separates those two rows.
            hashCode = (hashCode * 397) ^ this.STA_COD_EMP.GetHashCode();
			hashCode = hashCode ^ this.STA_COD_EST.GetHashCode();
			hashCode = hashCode ^ this.STA_COD_FUN.GetHashCode();
			hashCode = hashCode ^ this.STA_DT_MTO.GetHashCode();

            return hashCode;
        }

        public override bool Equals(object obj)
        {
            StatusDia compareTo = obj as StatusDia;

            if (compareTo == null)
            {
                return false;
            }
            // Compares each key column by decimal value, consistent with the hash above.
            return (this.STA_COD_EMP == compareTo.STA_COD_EMP &&
                    this.STA_COD_EST == compareTo.STA_COD_EST &&
                    this.STA_COD_FUN == compareTo.STA_COD_FUN &&
                    this.STA_DT_MTO == compareTo.STA_DT_MTO);
        }
	}
}
