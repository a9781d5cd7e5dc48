/*
 * Maps one APO208 row identified by TRH_COD_EMP, TRH_COD_EST, TRH_COD_FUN and TRH_DT_INI; hashing
 * and equality use exactly those four, so TRH_DT_FIM, TRH_COD_HOR and the text fields play no part
 * in identity.
 */
using System;

namespace Cyvafen.Dominio.Entidades
{
	public class TrocaDeHorario
	{
		public const string nomeTabela = "APO208";
        public virtual decimal TRH_COD_EMP { get; set; }
		public virtual decimal TRH_COD_EST { get; set; }
		public virtual decimal TRH_COD_FUN { get; set; }
		public virtual decimal TRH_DT_INI { get; set; }
		public virtual decimal TRH_DT_FIM { get; set; }
		public virtual decimal TRH_COD_HOR { get; set; }
		public virtual String TRH_DES_MOT { get; set; }
		
		/// <summary>
		/// Named apart from the TRH_ columns, and like them it takes no part in hashing or
		/// equality.
		/// </summary>
		public virtual String descricaoHorario { get; set; }
		
		public override int GetHashCode()
        {
            int hashCode = 0;
            // XOR of the four key hashes, since 0 * 397 is 0; matching hashes are not taken as
            // equality here, because Equals checks each field.
            hashCode = (hashCode * 397) ^ this.TRH_COD_EMP.GetHashCode();
			hashCode = hashCode ^ this.TRH_COD_EST.GetHashCode();
			hashCode = hashCode ^ this.TRH_COD_FUN.GetHashCode();
			hashCode = hashCode ^ this.TRH_DT_INI.GetHashCode();

            return hashCode;
        }

        public override bool Equals(object obj)
        {
            TrocaDeHorario compareTo = obj as TrocaDeHorario;

            if (compareTo == null)
            {
                return false;
            }
            // Two instances that differ only in TRH_DT_FIM or TRH_COD_HOR still compare equal.
            return (this.TRH_COD_EMP == compareTo.TRH_COD_EMP &&
                    this.TRH_COD_EST == compareTo.TRH_COD_EST &&
                    this.TRH_COD_FUN == compareTo.TRH_COD_FUN &&
                    this.TRH_DT_INI == compareTo.TRH_DT_INI);
        }
	}
}
