/*
 * Maps one APO017 row keyed on the pair USI_NOME_USU and USI_COD_SIT, with both members of the
 * pair used in hashing and equality.
 */
using System;

namespace Cyvafen.Dominio.Entidades
{
	public class UsuarioSituacao
	{
		public const string nomeTabela = "APO017";
        public virtual String USI_NOME_USU { get; set; }
		public virtual decimal USI_COD_SIT { get; set; }
		
		public override int GetHashCode()
        {
            int hashCode = 0;
            // A null USI_NOME_USU makes this throw, while Equals handles null through string ==.
            hashCode = (hashCode * 397) ^ this.USI_NOME_USU.GetHashCode();
            hashCode = hashCode ^ this.USI_COD_SIT.GetHashCode();

            return hashCode;
        }

        public override bool Equals(object obj)
        {
            UsuarioSituacao compareTo = obj as UsuarioSituacao;

            if (compareTo == null)
            {
                return false;
            }
            // Checks both key columns by value, the name with string == and the code with decimal
            // ==.
            return (this.USI_NOME_USU == compareTo.USI_NOME_USU && this.USI_COD_SIT == compareTo.USI_COD_SIT);
        }
	}
}
