/*
 * Maps one APO207 row identified by TRE_COD_EMP, TRE_COD_EST, TRE_COD_FUN and TRE_DT_INI; hashing
 * and equality use exactly those four, so TRE_DT_FIM, TRE_COD_ESC and the text fields play no part
 * in identity.
 */
using System;

namespace Cyvafen.Dominio.Entidades
{
	public class TrocaDeEscala
	{
		public const string nomeTabela = "APO207";
        public virtual decimal TRE_COD_EMP { get; set; }
		public virtual decimal TRE_COD_EST { get; set; }
		public virtual decimal TRE_COD_FUN { get; set; }
		public virtual decimal TRE_DT_INI { get; set; }
		public virtual decimal TRE_DT_FIM { get; set; }
		public virtual decimal TRE_COD_ESC { get; set; }
		public virtual String TRE_DES_MOT { get; set; }
		
		/// <summary>
		/// Named apart from the TRE_ columns, and like them it takes no part in hashing or
		/// equality.
		/// </summary>
		public virtual String descricaoEscala { get; set; }
		
		public override int GetHashCode()
        {
            int hashCode = 0;
            // XOR of the four key hashes, since 0 * 397 is 0; equal hashes do not by themselves
            // mean equal rows, which is why Equals compares fields.
            hashCode = (hashCode * 397) ^ this.TRE_COD_EMP.GetHashCode();
			hashCode = hashCode ^ this.TRE_COD_EST.GetHashCode();
			hashCode = hashCode ^ this.TRE_COD_FUN.GetHashCode();
			hashCode = hashCode ^ this.TRE_DT_INI.GetHashCode();

            return hashCode;
        }

        public override bool Equals(object obj)
        {
            TrocaDeEscala compareTo = obj as TrocaDeEscala;

            if (compareTo == null)
            {
                return false;
            }
            // Two instances that differ only in TRE_DT_FIM or TRE_COD_ESC still compare equal.
            return (this.TRE_COD_EMP == compareTo.TRE_COD_EMP &&
                    this.TRE_COD_EST == compareTo.TRE_COD_EST &&
                    this.TRE_COD_FUN == compareTo.TRE_COD_FUN &&
                    this.TRE_DT_INI == compareTo.TRE_DT_INI);
        }
	}
}
