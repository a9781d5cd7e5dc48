/*
 * Maps an hour-bank movement keyed by company, establishment, employee, date and sequence, so one
 * employee can hold several entries on the same day.
 */
namespace Cyvafen.Dominio.Entidades
{
    public class MovimentoBancoDeHora
    {
        public const string nomeTabela = "APO214";

        public virtual decimal MBH_COD_EMP { get; set; }
        public virtual decimal MBH_COD_EST { get; set; }
        public virtual decimal MBH_COD_FUN { get; set; }
        public virtual decimal MBH_DT_MTO { get; set; }
        public virtual decimal MBH_SEQ_MTO { get; set; }
        public virtual decimal MBH_HOR_MTO { get; set; }
        public virtual decimal MBH_COD_SIT_EXT { get; set; }
        public virtual decimal MBH_COD_SIT_BCH { get; set; }
        public virtual decimal MBH_MIN_MTO { get; set; }
        public virtual char MBH_ORI_MTO { get; set; }
        /// <summary>
        /// Typed as a single character, so only one character of observation fits.
        /// </summary>
        public virtual char MBH_DES_OBS { get; set; }

        public MovimentoBancoDeHora() { }

        public override int GetHashCode()
        {
            // Hashes the same five columns Equals compares. Hours, minutes, situation codes and
            // origin are excluded, so editing them keeps the identity.
            return 0 ^
                this.MBH_COD_EMP.GetHashCode() ^
                this.MBH_COD_EST.GetHashCode() ^
                this.MBH_COD_FUN.GetHashCode() ^
                this.MBH_DT_MTO.GetHashCode() ^
                this.MBH_SEQ_MTO.GetHashCode();
        }

        /// <summary>
        /// Returns false for null or for any other type, through the as cast.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as MovimentoBancoDeHora;
            if (other == null) return false;
            return this.MBH_COD_EMP == other.MBH_COD_EMP &&
                   this.MBH_COD_EST == other.MBH_COD_EST &&
                   this.MBH_COD_FUN == other.MBH_COD_FUN &&
                   this.MBH_DT_MTO == other.MBH_DT_MTO &&
                   this.MBH_SEQ_MTO == other.MBH_SEQ_MTO;
        }
    }
}
