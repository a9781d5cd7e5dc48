/*
 * Maps a payroll summary row for one employee in one period and movement type, holding salaries,
 * bases, rates and totals as decimals. Identity rests only on company, establishment, employee,
 * period and type.
 */
namespace Cyvafen.Dominio.Entidades
{
    public class MovimentoFolha
    {
        public const string nomeTabela = "FOL221";

        public virtual decimal MFO_COD_EMP { get; set; }
        public virtual decimal MFO_COD_EST { get; set; }
        public virtual decimal MFO_COD_FUN { get; set; }
        public virtual decimal MFO_PER_MTO { get; set; }
        public virtual decimal MFO_TPO_MTO { get; set; }
        /// <summary>
        /// From here down, the columns hold stored values only. This class derives none of them:
        /// MFO_TOT_LIQ is not computed from MFO_TOT_PRO and MFO_TOT_DES here, and nothing keeps
        /// them consistent.
        /// </summary>
        public virtual decimal MFO_SAL_FUN { get; set; }
        public virtual decimal MFO_SAL_FAM { get; set; }
        public virtual decimal MFO_BAS_INSA { get; set; }
        public virtual decimal MFO_BAS_IN13 { get; set; }
        public virtual decimal MFO_BAS_FGSA { get; set; }
        public virtual decimal MFO_BAS_FG13 { get; set; }
        public virtual decimal MFO_VAL_FGSA { get; set; }
        public virtual decimal MFO_VAL_FG13 { get; set; }
        public virtual decimal MFO_VAL_IRSA { get; set; }
        public virtual decimal MFO_VAL_IRFE { get; set; }
        public virtual decimal MFO_VAL_IR13 { get; set; }
        public virtual decimal MFO_VAL_IN13 { get; set; }
        public virtual decimal MFO_VAL_INSA { get; set; }
        public virtual decimal MFO_BAS_IRSA { get; set; }
        public virtual decimal MFO_BAS_IR13 { get; set; }
        public virtual decimal MFO_BAS_IRFE { get; set; }
        public virtual decimal MFO_FXA_IRSA { get; set; }
        public virtual decimal MFO_FXA_IRFE { get; set; }
        public virtual decimal MFO_FXA_IR13 { get; set; }
        public virtual decimal MFO_TOT_PRO { get; set; }
        public virtual decimal MFO_TOT_DES { get; set; }
        public virtual decimal MFO_TOT_LIQ { get; set; }
        public virtual decimal MFO_SDO_BCH { get; set; }
        public virtual decimal MFO_ALIQ_INSA { get; set; }
        public virtual decimal MFO_ALIQ_IN13 { get; set; }
        public virtual decimal MFO_NUM_FIL { get; set; }

        public override int GetHashCode()
        {
            // XORs the five key columns Equals compares. No monetary column enters the hash, so an
            // object's hash stays stable while its amounts change.
            return 0 ^
                    this.MFO_COD_EMP.GetHashCode() ^
                    this.MFO_COD_EST.GetHashCode() ^
                    this.MFO_COD_FUN.GetHashCode() ^
                    this.MFO_PER_MTO.GetHashCode() ^
                    this.MFO_TPO_MTO.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var other = obj as MovimentoFolha;
            if (other == null) return false;
            // Matches any two rows of the same employee, period and type, even when every amount
            // differs.
            return this.MFO_COD_EMP == other.MFO_COD_EMP &&
                   this.MFO_COD_EST == other.MFO_COD_EST &&
                   this.MFO_COD_FUN == other.MFO_COD_FUN &&
                   this.MFO_PER_MTO == other.MFO_PER_MTO &&
                   this.MFO_TPO_MTO == other.MFO_TPO_MTO;
        }
    }
}
