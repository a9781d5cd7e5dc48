/*
 * Maps a row of table EMP001 with decimal codes and numbers, string name and address parts, and
 * three char flags. Identity rests only on CGE_COD_EMPR: GetHashCode returns its hash and Equals
 * compares the two hashes. All other properties are therefore ignored in comparisons and in
 * hash-based collections.
 */
using System;

namespace Cyvafen.Dominio.Entidades
{
    public class Empresa
    {
        // Constantes
        public const string NomeTabela = "EMP001";

        // Propriedades
        public virtual decimal CGE_COD_EMPR { get; set; }
        public virtual String CGE_NOME { get; set; }
        public virtual String CGE_END { get; set; }
        public virtual String CGE_CID { get; set; }
        public virtual String CGE_BAI { get; set; }
        public virtual decimal CGE_CEP { get; set; }
        public virtual decimal CGE_CCEP { get; set; }
        public virtual String CGE_EST { get; set; }
        public virtual decimal CGE_TIPO_INSCR { get; set; }
        public virtual decimal CGE_NUM_INSCR { get; set; }
        public virtual String CGE_IE { get; set; }
        public virtual decimal CGE_COD_CNAE { get; set; }
        public virtual decimal CGE_COD_IBGE { get; set; }
        public virtual decimal CGE_COD_CGC { get; set; }
        public virtual decimal CGE_COD_NAC_MUN { get; set; }
        public virtual decimal CGE_DT_JUNTA { get; set; }
        public virtual String CGE_NUM_JUNTA { get; set; }
        public virtual decimal CGE_RAMO_ATIV { get; set; }
        public virtual decimal CGE_TIPO_SOC { get; set; }
        public virtual decimal CGE_COD_RICMS { get; set; }
        public virtual decimal CGE_COD_CAE { get; set; }
        public virtual decimal CGE_NUM_END { get; set; }
        /// <summary>
        /// The char flags are non-nullable and read as '\0' when unset.
        /// </summary>
        public virtual char CGE_OPT_SIM { get; set; }
        public virtual char CGE_SIT_EMP { get; set; }
        public virtual decimal CGE_CPL_CNAE { get; set; }
        public virtual char CGE_PROCURACAO { get; set; }

        // Metodos
        public Empresa() { }

        // Método que gera o código de hash do objeto
        public override int GetHashCode()
        {
            return 0 ^ this.CGE_COD_EMPR.GetHashCode();
        }

        // Verifica se dois objetos são iguais
        public override bool Equals(object obj)
        {
            var temp = obj as Empresa;

            if (temp == null)
                return false;

            // For example, two Empresa objects with CGE_COD_EMPR 10 and different CGE_NOME are
            // equal. A null or non-Empresa argument returns false before this point.
            return this.GetHashCode() == temp.GetHashCode();
        }
    }
}
