/*
 * Maps one DALRIRIO301 row keyed on USU_NOME_USU, with USU_SEN_USU left out of JSON and one char
 * flag per USU_LIB_MOD column. Identity works as in Usuario: both overrides depend on the name's
 * string hash.
 */
using System;
using Newtonsoft.Json;

namespace Cyvafen.Dominio.Entidades
{
	public class UsuarioAcesso
	{
		public const string nomeTabela = "DALRIRIO301";
		public virtual String USU_NOME_USU { get; set; }
        /// <summary>
        /// Newtonsoft.Json neither writes this property nor reads it back.
        /// </summary>
        [JsonIgnore]
		public virtual String USU_SEN_USU { get; set; }
        public virtual  String USU_EMAIL_USU { get; set; }
		public virtual decimal USU_COD_IMP { get; set; }
		public virtual decimal USU_COD_NIV { get; set; }
        public virtual char USU_NIVEL_ACESSO { get; set; }
        public virtual decimal USU_COD_EST_PAD { get; set; }
        public virtual char USU_LIB_MOD_CYVAFEN { get; set; }
        public virtual char USU_LIB_MOD_WGEP { get; set; }
        public virtual char USU_LIB_MOD_ADM { get; set; }
        public virtual char USU_LIB_MOD_FER { get; set; }
        public virtual char USU_LIB_MOD_CTB { get; set; }
        public virtual char USU_LIB_MOD_FCX { get; set; }
		
		public override int GetHashCode()
        {
            int hashCode = 0;
            // A null USU_NOME_USU throws here, since the string's GetHashCode is called directly.
            hashCode = (hashCode * 397) ^ this.USU_NOME_USU.GetHashCode();

            return hashCode;
        }

        public override bool Equals(object obj)
        {
            UsuarioAcesso compareTo = obj as UsuarioAcesso;

            if (compareTo == null)
            {
                return false;
            }
            // Equality goes through GetHashCode on both instances, so it needs a non-null name on
            // each.
            return (this.GetHashCode().Equals(compareTo.GetHashCode()));
        }
	}
}
