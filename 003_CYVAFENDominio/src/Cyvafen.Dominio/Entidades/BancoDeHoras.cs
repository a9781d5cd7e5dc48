/*
 * Maps a row of table APO211 with decimal codes, dates and hour amounts, including five numbered
 * pairs of a BCH_DET_COD_SIT and a BCH_DET_SDO_SIT value. GetHashCode and Equals both use exactly
 * BCH_COD_EMP, BCH_COD_EST, BCH_COD_FUN and BCH_DT_BCH. A second object with the same four values
 * counts as the same row whatever its hour totals.
 */
using System;

namespace Cyvafen.Dominio.Entidades
{
    public class BancoDeHoras
    {
        // Constantes
        public const String NomeTabela = "APO211";

        // Propriedades
        public virtual decimal BCH_COD_EMP { get; set; }
        public virtual decimal BCH_COD_EST { get; set; }
        public virtual decimal BCH_COD_FUN { get; set; }
        public virtual decimal BCH_DT_BCH { get; set; }
        public virtual decimal BCH_DT_VEN { get; set; }
        public virtual decimal BCH_HOR_CRE { get; set; }
        public virtual decimal BCH_HOR_DEB { get; set; }
        public virtual decimal BCH_HOR_DEB_DSR { get; set; }
        public virtual decimal BCH_SDO_ANT { get; set; }
        /// <summary>
        /// The five slots are fixed properties, not a collection, so code that walks them must
        /// address each numbered pair by name. Unset slots read as 0.
        /// </summary>
        public virtual decimal BCH_DET_COD_SIT_1 { get; set; }
        public virtual decimal BCH_DET_SDO_SIT_1 { get; set; }
        public virtual decimal BCH_DET_COD_SIT_2 { get; set; }
        public virtual decimal BCH_DET_SDO_SIT_2 { get; set; }
        public virtual decimal BCH_DET_COD_SIT_3 { get; set; }
        public virtual decimal BCH_DET_SDO_SIT_3 { get; set; }
        public virtual decimal BCH_DET_COD_SIT_4 { get; set; }
        public virtual decimal BCH_DET_SDO_SIT_4 { get; set; }
        public virtual decimal BCH_DET_COD_SIT_5 { get; set; }
        public virtual decimal BCH_DET_SDO_SIT_5 { get; set; }
        
        // Metodos
        public BancoDeHoras() {}

        // Método que gera o código de hash do objeto
        public override int GetHashCode()
        {
            // XOR of the four key hashes; the leading 0 leaves the result unchanged.
            return 0
                ^ this.BCH_COD_EMP.GetHashCode()
                ^ this.BCH_COD_EST.GetHashCode()
                ^ this.BCH_COD_FUN.GetHashCode()
                ^ this.BCH_DT_BCH.GetHashCode();
        }

        // Verifica se dois objetos são iguais
        public override bool Equals(object obj)
        {
            var temp = obj as BancoDeHoras;

            if (temp == null)
                return false;

            return this.BCH_COD_EMP == temp.BCH_COD_EMP &&
                   this.BCH_COD_EST == temp.BCH_COD_EST &&
                   this.BCH_COD_FUN == temp.BCH_COD_FUN &&
                   this.BCH_DT_BCH == temp.BCH_DT_BCH;
        }
    }
}
