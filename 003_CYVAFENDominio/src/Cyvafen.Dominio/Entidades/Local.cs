/*
 * Maps a work-location row whose identity is the company, location type and location code. The
 * description and grouping columns don't affect equality.
 */
using System;

namespace Cyvafen.Dominio.Entidades
{
    /// <summary>
    /// Representa a entidade LocalTrabalho (FOL105)
    /// </summary>
    public class Local
    {
        public const string nomeTabela = "FOL105";
		
		public virtual decimal LOC_COD_EMP { get; set; }
		public virtual char LOC_TPO_LOC { get; set; }
		public virtual decimal LOC_COD_LOC { get; set; }
		public virtual String LOC_DES_LOC { get; set; }
		public virtual decimal LOC_COD_GRPS { get; set; }
		public virtual decimal LOC_GRPS_CTB { get; set; }
		public virtual decimal LOC_COD_LOC_CTB { get; set; }

        #region Implementação da Igualdade da Entidade

		/// <summary>
		/// Hashes exactly the three columns Equals compares, so two locations with the same code
		/// but a different type are distinct keys.
		/// </summary>
		public override int GetHashCode()
		{
			return 0 ^
                   this.LOC_COD_EMP.GetHashCode() ^
				   this.LOC_TPO_LOC.GetHashCode() ^
				   this.LOC_COD_LOC.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			var other = obj as Local;
			if (other == null) return false;
			return this.LOC_COD_EMP == other.LOC_COD_EMP &&
			       this.LOC_TPO_LOC == other.LOC_TPO_LOC &&
			       this.LOC_COD_LOC == other.LOC_COD_LOC;
		}

		#endregion
    }
}
