/*
 * Maps a daily movement row keyed by company, establishment, employee, date and situation code.
 * The hour, minute and origin columns and several text properties travel with it but don't count
 * toward identity.
 */
using System;

namespace Cyvafen.Dominio.Entidades
{
    public class Movimento
    {
        public const string nomeTabela = "APO205";

        public virtual decimal MTO_COD_EMP { get; set; }
        public virtual decimal MTO_COD_EST { get; set; }
        public virtual decimal MTO_COD_FUN { get; set; }
        public virtual decimal MTO_DT_MTO { get; set; }
        public virtual decimal MTO_COD_SIT { get; set; }
        public virtual decimal MTO_HOR_SIT { get; set; }
        public virtual decimal MTO_MIN_SIT { get; set; }
        public virtual char MTO_ORI_SIT { get; set; }
        public virtual decimal MTO_COD_SIT_EXT_BCO { get; set; }
        /// <summary>
        /// Plain text properties with no link in this class to the numeric columns. Nothing here
        /// fills or checks them.
        /// </summary>
        public virtual String CodigoSituacao { get; set; }
        public virtual String Situacao { get; set; }
        public virtual String Horas { get; set; }
        public virtual String Origem { get; set; }
        public virtual String CodigoExtra { get; set; }
        public virtual String Extras { get; set; }

        public Movimento() { }

        public override int GetHashCode()
        {
            // XOR of the same five key columns Equals uses. For example, two rows for one employee
            // and day that differ only in MTO_COD_SIT are different entries.
            return 0 ^
                   this.MTO_COD_EMP.GetHashCode() ^
                   this.MTO_COD_EST.GetHashCode() ^
                   this.MTO_COD_FUN.GetHashCode() ^
                   this.MTO_DT_MTO.GetHashCode() ^
                   this.MTO_COD_SIT.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var other = obj as Movimento;
            if (other == null) return false;
            return this.MTO_COD_EMP == other.MTO_COD_EMP &&
                   this.MTO_COD_EST == other.MTO_COD_EST &&
                   this.MTO_COD_FUN == other.MTO_COD_FUN &&
                   this.MTO_DT_MTO == other.MTO_DT_MTO &&
                   this.MTO_COD_SIT == other.MTO_COD_SIT;
        }
    }
}
