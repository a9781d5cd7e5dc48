/*
 * Maps a company's period row with its situation value. Company and period together form the
 * identity.
 */
namespace Cyvafen.Dominio.Entidades
{
	/// <summary>
	/// Representa o entidade PeriodoEfetivo (FOL191)
	/// </summary>
    public class PeriodoEfetivo
    {
        public const string nomeTabela = "FOL191";	
		
		public virtual decimal EFE_COD_EMP { get; set; }
		public virtual decimal EFE_PER_EFE { get; set; }
		public virtual decimal EFE_SIT_EFE { get; set; }

        #region Implementação da Igualdade da Entidade

        /// <summary>
        /// EFE_SIT_EFE is left out, so a period keeps the same hash and equality when its situation
        /// changes.
        /// </summary>
        public override int GetHashCode()
        {
            return 0 ^
                   this.EFE_COD_EMP.GetHashCode() ^
                   this.EFE_PER_EFE.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var other = obj as PeriodoEfetivo;
            if (other == null) return false;
            return this.EFE_COD_EMP == other.EFE_COD_EMP && this.EFE_PER_EFE == other.EFE_PER_EFE;
        }
		
		#endregion
    }
}
