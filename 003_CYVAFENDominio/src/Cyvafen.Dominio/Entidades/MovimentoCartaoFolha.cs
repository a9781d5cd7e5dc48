/*
 * Maps a payroll event line keyed by company, establishment, employee, period, movement type and
 * event code. It carries the event's reference and value.
 */
namespace Cyvafen.Dominio.Entidades
{
    public class MovimentoCartaoFolha
    {
        public const string nomeTabela = "FOL222";

        public virtual decimal MCF_COD_EMP { get; set; }
        public virtual decimal MCF_COD_EST { get; set; }
        public virtual decimal MCF_COD_FUN { get; set; }
        public virtual decimal MCF_PER_MTO { get; set; }
        public virtual decimal MCF_TPO_MTO { get; set; }
        public virtual decimal MCF_COD_EVE { get; set; }
        public virtual decimal MCF_REF_EVE { get; set; }
        public virtual decimal MCF_VAL_EVE { get; set; }

        public override int GetHashCode()
        {
            // Lists the key columns in a different order from Equals. The order does not matter
            // because XOR is commutative.
            return 0 ^
                   this.MCF_COD_EMP.GetHashCode() ^
                   this.MCF_COD_EST.GetHashCode() ^
                   this.MCF_COD_FUN.GetHashCode() ^
                   this.MCF_PER_MTO.GetHashCode() ^
                   this.MCF_COD_EVE.GetHashCode() ^
                   this.MCF_TPO_MTO.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var other = obj as MovimentoCartaoFolha;
            if (other == null) return false;
            // MCF_REF_EVE and MCF_VAL_EVE are excluded, so changing an amount never changes which
            // line an object matches.
            return this.MCF_COD_EMP == other.MCF_COD_EMP &&
                   this.MCF_COD_EST == other.MCF_COD_EST &&
                   this.MCF_COD_FUN == other.MCF_COD_FUN &&
                   this.MCF_PER_MTO == other.MCF_PER_MTO &&
                   this.MCF_TPO_MTO == other.MCF_TPO_MTO &&
                   this.MCF_COD_EVE == other.MCF_COD_EVE;
        }
    }
}
