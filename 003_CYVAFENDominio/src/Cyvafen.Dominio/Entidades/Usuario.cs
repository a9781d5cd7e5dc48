/*
 * Maps one FOL301 row keyed on USU_NOME_USU, with the USU_SEN_USU value kept out of JSON. Both
 * GetHashCode and Equals go through the hash of the name string, so the name must be set before an
 * instance is hashed or compared.
 */
using System;
using Newtonsoft.Json;

namespace Cyvafen.Dominio.Entidades
{
	public class Usuario
	{
		public const string nomeTabela = "FOL301";
		public virtual String USU_NOME_USU { get; set; }
        /// <summary>
        /// Newtonsoft.Json skips this property in both directions: it is left out of serialized
        /// output and not filled in when deserializing.
        /// </summary>
        [JsonIgnore]
		public virtual String USU_SEN_USU { get; set; }
		public virtual decimal USU_COD_IMP { get; set; }
		public virtual decimal USU_COD_NIV { get; set; }
		public virtual decimal USU_FLAG_CONS { get; set; }
		public virtual decimal USU_COD_GAB { get; set; }
		public virtual char USU_ABO_SIT { get; set; }
		public virtual char USU_ABO_AFA { get; set; }
		public virtual char USU_ABO_HOR { get; set; }
		public virtual char USU_ABO_ESC { get; set; }
		public virtual char USU_ABO_ABO { get; set; }
		public virtual char USU_ABO_EXT { get; set; }
		public virtual char USU_ABO_MAR { get; set; }
		public virtual char USU_CTA_COR { get; set; }
		public virtual char USU_HIS_SAL { get; set; }
		public virtual char USU_HIS_FUN { get; set; }
		public virtual decimal USU_COD_EST_PAD { get; set; }
		public virtual char USU_UTI_CYVAFEN { get; set; }
		public virtual char USU_UTI_WGEP { get; set; }
		
		public override int GetHashCode()
        {
            int hashCode = 0;
            // Calls GetHashCode on the string directly, so a null USU_NOME_USU throws
            // NullReferenceException here instead of yielding a hash.
            hashCode = (hashCode * 397) ^ this.USU_NOME_USU.GetHashCode();

            return hashCode;
        }

        public override bool Equals(object obj)
        {
            Usuario compareTo = obj as Usuario;

            if (compareTo == null)
            {
                return false;
            }
            // Both sides are hashed, so Equals throws if either instance has a null name;
            // otherwise the result follows the string hashes of the two names.
            return (this.GetHashCode().Equals(compareTo.GetHashCode()));
        }
	}
}
