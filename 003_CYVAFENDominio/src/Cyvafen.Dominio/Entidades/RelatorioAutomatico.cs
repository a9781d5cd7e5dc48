using System;

namespace Cyvafen.Dominio.Entidades {

    /// <summary>
    /// Entidade que representa o Relatório Automático contido na tabela APOCRE
    /// </summary>
    public class RelatorioAutomatico {

        public const string nomeTabela = "APOCRE";

        /// <summary>
        /// Empresa em que o Relatório Automático está cadastrado 
        /// </summary>
		public virtual decimal CRL_COD_EMP { get; set; }

        /// <summary>
        /// Nome do Relatório
        /// </summary>
		public virtual String CRL_NOME_PRG { get; set; }

        /// <summary>
        /// Em quais dias o relatório automático será gerado.
        /// </summary>
		public virtual char CRL_SEM_DIA { get; set; }

        /// <summary>
        /// Data inicial para os cálculos do relatório.
        /// </summary>
		public virtual decimal CRL_DT_INI { get; set; }

        /// <summary>
        /// Hora de inicio do envio do relatório.
        /// </summary>
		public virtual decimal CRL_HOR_INI { get; set; }

		/// <summary>
		/// Weekday fields are plain values and do not affect identity.
		/// </summary>
		public virtual decimal CRL_SEM_SEG { get; set; }

		public virtual decimal CRL_SEM_TER { get; set; }

		public virtual decimal CRL_SEM_QUA { get; set; }

		public virtual decimal CRL_SEM_QUI { get; set; }

		public virtual decimal CRL_SEM_SEX { get; set; }

		public virtual decimal CRL_SEM_SAB { get; set; }

		public virtual decimal CRL_SEM_DOM { get; set; }

		/// <summary>
		/// Schedule, last-send stamps, e-mail and filter strings are plain values with no role in
		/// equality.
		/// </summary>
		public virtual decimal CRL_HOR_PROG_1 { get; set; }

		public virtual decimal CRL_HOR_PROG_2 { get; set; }

		public virtual decimal CRL_REP_CADA { get; set; }

		public virtual decimal CRL_DT_ULT_ENV { get; set; }

		public virtual decimal CRL_HOR_ULT_ENV { get; set; }

		public virtual String CRL_EMAIL { get; set; }

		public virtual String CRL_EST { get; set; }

		public virtual String CRL_DEP { get; set; }

		public virtual String CRL_SET { get; set; }

		public virtual String CRL_SEC { get; set; }

		public virtual String CRL_FUN { get; set; }

		public virtual String CRL_ESC { get; set; }

		public virtual String CRL_SIN { get; set; }

		public virtual decimal CRL_STATUS { get; set; }

		public virtual char CRL_NIV_QUEBRA { get; set; }

		public virtual decimal CRL_ENV_SUP { get; set; }

		public virtual decimal CRL_TOT_FUN { get; set; }

		public virtual decimal CRL_SOM_OCOR_NAO_CONF { get; set; }

		#region Implementação da Igualdade da Entidade

		/// <summary>
		/// Key is company plus program name. CRL_NOME_PRG must be non-null before hashing, since
		/// string.GetHashCode is called on it directly.
		/// </summary>
		public override int GetHashCode()
		{
			return 0 ^
                   this.CRL_COD_EMP.GetHashCode() ^
				   this.CRL_NOME_PRG.GetHashCode();
		}

		/// <summary>
		/// Names are compared with string ==, which is ordinal and case-sensitive. Two null names
		/// count as equal here.
		/// </summary>
		public override bool Equals(object obj)
		{
			var other = obj as RelatorioAutomatico;
			if (other == null) return false;
			return this.CRL_COD_EMP == other.CRL_COD_EMP && this.CRL_NOME_PRG == other.CRL_NOME_PRG;
		}
		
		#endregion
    }
}
