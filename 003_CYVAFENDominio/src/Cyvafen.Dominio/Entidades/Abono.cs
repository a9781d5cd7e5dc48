using System;

namespace Cyvafen.Dominio.Entidades
{
    /// <summary>
    /// Identity rests only on MOA_COD_MOT; the description takes no part in hashing or equality.
    /// </summary>
    public class Abono
    {
        // Constantes
        public const String NomeTabela = "APO010";

        // Metodos
        public Abono() { }
       
        // Propriedades  
        public virtual decimal MOA_COD_MOT { get; set; }
        public virtual String MOA_DES_MOT { get; set; }

        // Método que gera o código de hash do objeto
        public override int GetHashCode()
        {
            // XOR with 0 leaves the value unchanged, so this is the hash of MOA_COD_MOT.
            return 0
                ^ this.MOA_COD_MOT.GetHashCode(); 
        }

        // Verifica se dois objetos são iguais
        public override bool Equals(object obj)
        {
            var temp = obj as Abono;

            if (temp == null)
                return false;

            // Equal decimal codes such as 5 and 5.0 give the same hash and so count as equal.
            return this.GetHashCode() == temp.GetHashCode();
        }
    }
}
