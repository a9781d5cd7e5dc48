/*
 * Holds the same FOL205 columns as Afastamento except AFA_TPO_AFA, AFA_PER_ABO, AFA_COD_CID and
 * AFA_COD_AFA_ESO, and can be built as a copy of an Afastamento. Its identity uses only
 * AFA_COD_EMP, AFA_COD_EST, AFA_COD_FUN and AFA_DT_AFA. Afastamento rows that differ only in
 * AFA_TPO_AFA or AFA_PER_ABO therefore become equal temporaries and collapse to one entry in a
 * hash set.
 */
using System;

namespace Cyvafen.Dominio.Entidades
{
    public class AfastamentoTemporario
    {
        // Constantes
        public const String nomeTabela = "FOL205";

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
        public virtual char? AFA_TPO_FER { get; set; }
        public virtual char? AFA_DES_FERIADO { get; set; }
        public virtual char? AFA_FLAG_ACID_DOENCA { get; set; }
        public virtual decimal AFA_QTD_HOR_ABO { get; set; }
        public virtual decimal AFA_COD_SIT { get; set; }
        public virtual String AFA_DES_MOT_1 { get; set; }
        public virtual String AFA_DES_MOT_2 { get; set; }
        public virtual char? AFA_ABO_EXT_INTEGRAL { get; set; }
        public virtual string AFA_DES_MOT { get; set; }
        /// <summary>
        /// The Afastamento constructor does not copy descricaoSituacao or descricaoMotivo, so they
        /// stay null until set.
        /// </summary>
        public virtual string descricaoSituacao { get; set; }
        public virtual string descricaoMotivo { get; set; }

        // Metodos
        public AfastamentoTemporario() { }

        /// <summary>
        /// Copies each shared property by value from afastamento. A null argument throws
        /// NullReferenceException at the first read.
        /// </summary>
        public AfastamentoTemporario(Afastamento afastamento)
        {
            AFA_COD_EMP = afastamento.AFA_COD_EMP;
            AFA_COD_EST = afastamento.AFA_COD_EST;
            AFA_COD_FUN = afastamento.AFA_COD_FUN;
            AFA_DT_AFA = afastamento.AFA_DT_AFA;
            AFA_DT_RET = afastamento.AFA_DT_RET;
            AFA_COD_AFA = afastamento.AFA_COD_AFA;
            AFA_MOT_FGTS = afastamento.AFA_MOT_FGTS;
            AFA_DIA_FER_MES = afastamento.AFA_DIA_FER_MES;
            AFA_DIA_FER_PROX = afastamento.AFA_DIA_FER_PROX;
            AFA_TPO_FER = afastamento.AFA_TPO_FER;
            AFA_DES_FERIADO = afastamento.AFA_DES_FERIADO;
            AFA_FLAG_ACID_DOENCA = afastamento.AFA_FLAG_ACID_DOENCA;
            AFA_QTD_HOR_ABO = afastamento.AFA_QTD_HOR_ABO;
            AFA_COD_SIT = afastamento.AFA_COD_SIT;
            AFA_DES_MOT_1 = afastamento.AFA_DES_MOT_1;
            AFA_DES_MOT_2 = afastamento.AFA_DES_MOT_2;
            AFA_ABO_EXT_INTEGRAL = afastamento.AFA_ABO_EXT_INTEGRAL;
            AFA_DES_MOT = afastamento.AFA_DES_MOT;
        }

        // Método que gera o código de hash do objeto
        public override int GetHashCode()
        {
            // Hash and equality rest on the same four properties, which keeps them consistent with
            // each other.
            return 0
                ^ this.AFA_COD_EMP.GetHashCode()
                ^ this.AFA_COD_EST.GetHashCode()
                ^ this.AFA_COD_FUN.GetHashCode()
                ^ this.AFA_DT_AFA.GetHashCode();
        }

        // Verifica se dois objetos são iguais
        public override bool Equals(object obj)
        {
            var temp = obj as AfastamentoTemporario;

            if (temp == null)
                return false;

            // For example, two copies with the same four keys but different AFA_DT_RET compare
            // equal.
            return this.AFA_COD_EMP == temp.AFA_COD_EMP &&
                   this.AFA_COD_EST == temp.AFA_COD_EST &&
                   this.AFA_COD_FUN == temp.AFA_COD_FUN &&
                   this.AFA_DT_AFA == temp.AFA_DT_AFA;
        }
    }
}
