/*
 * Holds one employee's photo record from table FOL261: company, establishment and employee codes
 * plus the stored photo name. Equals and GetHashCode both use exactly those three codes, so two
 * instances match by key alone even when FFN_LOC_FOTO differs, and key values must stay unchanged
 * while an instance sits in a hashed collection.
 */
namespace Cyvafen.Dominio.Entidades
{
    public class FuncionarioFoto
    {
        #region Propriedades

        public const string nomeTabela = "FOL261";

        /// <summary>
        /// Código da Empresa
        /// </summary>
        public virtual decimal FFN_COD_EMP { get; set; }
        /// <summary>
        /// Código da CGE
        /// </summary>
        public virtual decimal FFN_COD_EST { get; set; }
        /// <summary>
        /// Código do Funcionário
        /// </summary>
        public virtual decimal FFN_COD_FUN { get; set; }
        /// <summary>
        /// Nome da foto
        /// </summary>
        public virtual string FFN_LOC_FOTO { get; set; }

        #endregion

        #region Métodos

        /// <summary>
        /// XOR of the three key hashes; equal keys always give the same hash, while distinct keys
        /// whose hashes cancel out can collide and are separated by Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0
                 ^ this.FFN_COD_EMP.GetHashCode()
                 ^ this.FFN_COD_EST.GetHashCode()
                 ^ this.FFN_COD_FUN.GetHashCode()
                ;
        }

        public override bool Equals(object obj)
        {
            FuncionarioFoto temp = obj as FuncionarioFoto;
            if (temp == null)
            {
                return false;
            }
            return (this.FFN_COD_EMP == temp.FFN_COD_EMP &&
                    this.FFN_COD_EST == temp.FFN_COD_EST &&
                    this.FFN_COD_FUN == temp.FFN_COD_FUN);
        }
        #endregion


    }
}
