/*
 * Maps rows of table DALRIRIO121 keyed by EPU_COD_EMPR, EPU_NOME_USU, EPU_NOME_PRG and
 * EPU_SEQ_PRG, which GetHashCode and Equals both use. EPU_DES_EPU plays no part in identity.
 */
using System;

namespace Cyvafen.Dominio.Entidades
{
    public class ConfiguracaoUsuario
    {
        // Constantes
        public const String NomeTabela = "DALRIRIO121";

        // Propriedades
        public virtual decimal EPU_COD_EMPR { get; set; }
        public virtual String EPU_NOME_USU { get; set; }
        public virtual String EPU_NOME_PRG { get; set; }
        public virtual String EPU_DES_EPU { get; set; }
        public virtual decimal EPU_SEQ_PRG { get; set; }
        
        // Metodos
        public ConfiguracaoUsuario() { }

        // Método que gera o código de hash do objeto
        public override int GetHashCode()
        {
            // Calls GetHashCode on both name strings, so they must be non-null or hashing throws
            // NullReferenceException.
            return 0
                ^ this.EPU_COD_EMPR.GetHashCode()
                ^ this.EPU_NOME_USU.GetHashCode()
                ^ this.EPU_NOME_PRG.GetHashCode()
                ^ this.EPU_SEQ_PRG.GetHashCode();
        }

        // Verifica se dois objetos são iguais
        public override bool Equals(object obj)
        {
            var temp = obj as ConfiguracaoUsuario;

            if (temp == null)
                return false;

            // Strings compare by ordinal value with ==, so a difference in case or trailing spaces
            // makes two objects unequal.
            return this.EPU_COD_EMPR == temp.EPU_COD_EMPR &&
                   this.EPU_NOME_USU == temp.EPU_NOME_USU &&
                   this.EPU_NOME_PRG == temp.EPU_NOME_PRG &&
                   this.EPU_SEQ_PRG == temp.EPU_SEQ_PRG;
        }
    }
}
