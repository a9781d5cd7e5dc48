/*
 * Maps one DALRIRIO302 row keyed on the pair USE_NOME_USU and USE_COD_EMP; USE_COD_EST is part of
 * neither the hash nor equality.
 */
using System;

namespace Cyvafen.Dominio.Entidades
{
	public class UsuarioEmpresa
	{
		public const string NomeTabela = "DALRIRIO302";
        public virtual String USE_NOME_USU { get; set; }
        public virtual decimal USE_COD_EMP { get; set; }
        public virtual decimal USE_COD_EST { get; set; }

		public override int GetHashCode()
        {
            int hashCode = 0;
            // Throws when USE_NOME_USU is null, although Equals would accept that value.
            hashCode = (hashCode * 397) ^ this.USE_NOME_USU.GetHashCode();
            hashCode = hashCode ^ this.USE_COD_EMP.GetHashCode();

            return hashCode;
        }

        public override bool Equals(object obj)
        {
            UsuarioEmpresa compareTo = obj as UsuarioEmpresa;

            if (compareTo == null)
            {
                return false;
            }
            // String == compares by value and accepts nulls, so rows differing only in USE_COD_EST
            // count as equal.
            return (this.USE_NOME_USU == compareTo.USE_NOME_USU && this.USE_COD_EMP == compareTo.USE_COD_EMP);
        }
	}
}
