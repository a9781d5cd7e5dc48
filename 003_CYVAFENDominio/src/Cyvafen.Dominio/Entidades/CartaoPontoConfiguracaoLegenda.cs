using System;

namespace Cyvafen.Dominio.Entidades
{
    /// <summary>
    /// Only MSC_COD_EMP takes part in hashing and equality. The three description fields are
    /// ignored.
    /// </summary>
    public class CartaoPontoConfiguracaoLegenda
    {
        // Constantes
        public const String NomeTabela = "APO016";

        // Propriedades
        public virtual decimal MSC_COD_EMP { get; set; }
        public virtual string MSC_DES_1 { get; set; }
        public virtual string MSC_DES_2 { get; set; }
        public virtual string MSC_DES_3 { get; set; }

        // Método que gera o código de hash do objeto
        public override int GetHashCode()
        {
            return 0 ^ this.MSC_COD_EMP.GetHashCode();
        }

        // Verifica se dois objetos são iguais
        public override bool Equals(object obj)
        {
            // The "as" cast returns null for any other type, so the method returns false instead
            // of throwing.
            var temp = obj as CartaoPontoConfiguracaoLegenda;

            if (temp == null)
                return false;

            // The result depends only on MSC_COD_EMP, so two legends with different descriptions
            // still compare equal.
            return this.GetHashCode() == temp.GetHashCode();
        }
        
        // Metodos
        public CartaoPontoConfiguracaoLegenda() { } 
    }
}
