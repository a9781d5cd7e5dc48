/*
 * Maps a row of table FOL205 as a mutable object, with codes and dates held as decimals and
 * one-letter flags as nullable chars. Identity comes from six properties, AFA_COD_EMP,
 * AFA_COD_EST, AFA_COD_FUN, AFA_DT_AFA, AFA_TPO_AFA and AFA_PER_ABO, which GetHashCode and Equals
 * use alike. Instances can therefore serve as keys in hash sets and dictionaries as long as those
 * six values do not change while stored.
 */
using System;

namespace Cyvafen.Dominio.Entidades
{
    public class Afastamento
    {
        // Constantes
        public const String NomeTabela = "FOL205";

        // Propriedades
        public virtual decimal AFA_COD_EMP { get; set; }
        public virtual decimal AFA_COD_EST { get; set; }
        public virtual decimal AFA_COD_FUN { get; set; }
        public virtual decimal AFA_DT_AFA { get; set; }
        public virtual decimal AFA_DT_RET { get; set; }
        public virtual decimal AFA_COD_AFA { get; set; }
        public virtual String AFA_MOT_FGTS { get; set; }
        public virtual decimal AFA_DIA_FER_MES { get; set; }
        public virtual decimal AFA_DIA_FER_PROX { get; set; }
        /// <summary>
        /// The nullable char flags can be null; in equality a null only matches another null.
        /// </summary>
        public virtual char? AFA_TPO_FER { get; set; }
        public virtual char? AFA_DES_FERIADO { get; set; }
        public virtual char? AFA_FLAG_ACID_DOENCA { get; set; }
        public virtual decimal AFA_TPO_AFA { get; set; }
        public virtual char? AFA_PER_ABO { get; set; }
        public virtual decimal AFA_QTD_HOR_ABO { get; set; }
        public virtual decimal AFA_COD_SIT { get; set; }
        public virtual String AFA_DES_MOT_1 { get; set; }
        public virtual String AFA_DES_MOT_2 { get; set; }
        public virtual char? AFA_ABO_EXT_INTEGRAL { get; set; }
        public virtual string AFA_DES_MOT { get; set; }
        public virtual string AFA_COD_CID { get; set; }
        public virtual decimal AFA_COD_AFA_ESO { get; set; }
        public virtual string descricaoSituacao { get; set; }
        public virtual string descricaoMotivo { get; set; }
        
        // Metodos
        public Afastamento() { }

        // Método que gera o código de hash do objeto
        public override int GetHashCode()
        {
            // XORs the hashes of the same six properties that Equals compares, so equal objects
            // always hash alike. A null AFA_PER_ABO adds 0, since an empty Nullable hashes to 0.
            return 0
                ^ this.AFA_COD_EMP.GetHashCode()
                ^ this.AFA_COD_EST.GetHashCode()
                ^ this.AFA_COD_FUN.GetHashCode()
                ^ this.AFA_DT_AFA.GetHashCode()
                ^ this.AFA_TPO_AFA.GetHashCode()
                ^ this.AFA_PER_ABO.GetHashCode();
        }

        // Verifica se dois objetos são iguais
        public override bool Equals(object obj)
        {
            var temp = obj as Afastamento;

            if (temp == null)
                return false;

            // Compares only the six key properties, so two rows that differ just in AFA_DT_RET or
            // the descriptions still count as equal.
            return this.AFA_COD_EMP == temp.AFA_COD_EMP &&
                   this.AFA_COD_EST == temp.AFA_COD_EST &&
                   this.AFA_COD_FUN == temp.AFA_COD_FUN &&
                   this.AFA_DT_AFA == temp.AFA_DT_AFA &&
                   this.AFA_TPO_AFA == temp.AFA_TPO_AFA &&
                   this.AFA_PER_ABO == temp.AFA_PER_ABO;
        }
    }
}
