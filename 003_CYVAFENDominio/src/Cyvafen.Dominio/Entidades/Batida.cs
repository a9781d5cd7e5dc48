/*
 * Maps a row of table APO204 with decimal keys, dates and times. Equals and GetHashCode both use
 * BAT_COD_EMP, BAT_COD_EST, BAT_COD_FUN, BAT_DT_MTO, BAT_DT_BAT_MIN and BAT_FUN_REL. Objects that
 * differ only in BAT_HOR_BAT, BAT_MIN_BAT or any other property therefore count as equal.
 */
using System;

namespace Cyvafen.Dominio.Entidades
{

    public class Batida
    {
        // Constantes
        public const String nomeTabela = "APO204";

        // Propriedades
        public virtual decimal BAT_COD_EMP { get; set; }
        public virtual decimal BAT_COD_EST { get; set; }
        public virtual decimal BAT_COD_FUN { get; set; }
        public virtual decimal BAT_DT_MTO { get; set; }
        public virtual decimal BAT_DT_BAT_MIN { get; set; }
        public virtual decimal BAT_DT_BAT { get; set; }
        public virtual decimal BAT_HOR_BAT { get; set; }
        public virtual decimal BAT_MIN_BAT { get; set; }
        /// <summary>
        /// BAT_ORI_BAT is a non-nullable char, so an unset value reads as '\0' rather than null.
        /// </summary>
        public virtual char BAT_ORI_BAT { get; set; }
        public virtual decimal BAT_COD_HOR { get; set; }
        public virtual decimal BAT_COD_REL { get; set; }
        public virtual decimal BAT_FUN_REL { get; set; }
        public virtual decimal BAT_VAL_FUN_REL { get; set; }
        public virtual decimal BAT_HOR_FOLGA { get; set; }
        public virtual string BAT_DES_JUS { get; set; }
        public virtual decimal BAT_NUM_FAB_REP { get; set; }
        public virtual decimal BAT_NUM_NSR { get; set; }
        public virtual string BAT_GEO_LOC { get; set; }
        public virtual string BAT_GMT { get; set; }

        // Método que gera o código de hash do objeto
        public override int GetHashCode()
        {
            // XOR does not depend on order, so listing the six key hashes in a different order
            // gives the same result. The set matches the fields Equals checks.
            return 0
                ^ this.BAT_COD_EMP.GetHashCode()
                ^ this.BAT_COD_EST.GetHashCode()
                ^ this.BAT_DT_BAT_MIN.GetHashCode()
                ^ this.BAT_COD_FUN.GetHashCode()
                ^ this.BAT_DT_MTO.GetHashCode()
                ^ this.BAT_FUN_REL.GetHashCode();
        }

        // Verifica se dois objetos são iguais
        public override bool Equals(object obj)
        {
            var temp = obj as Batida;

            if (temp == null)
                return false;

            // Keys compare with decimal ==, so 5 and 5.0 are equal.
            return this.BAT_COD_EMP == temp.BAT_COD_EMP &&
                   this.BAT_COD_EST == temp.BAT_COD_EST &&
                   this.BAT_COD_FUN == temp.BAT_COD_FUN &&
                   this.BAT_DT_MTO == temp.BAT_DT_MTO &&
                   this.BAT_DT_BAT_MIN == temp.BAT_DT_BAT_MIN &&
                   this.BAT_FUN_REL == temp.BAT_FUN_REL;
        }

        // Metodos
        public Batida() { }
    }
}
