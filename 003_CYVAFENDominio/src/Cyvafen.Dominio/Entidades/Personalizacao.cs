/*
 * Holds the system's customization settings as numeric flags and counters. Two properties turn the
 * web kiosk and web supervisor flags into booleans.
 */
namespace Cyvafen.Dominio.Entidades
{
    public class Personalizacao
    {
        public const string nomeTabela = "APO902";

        public virtual int id { get; set; }
        /// <summary>
        /// The company name is text, while the serial number and CNPJ columns are decimals, so any
        /// leading zeros in those numbers are not kept in this object.
        /// </summary>
        public virtual string PER_NOME_EMP { get; set; }
        public virtual decimal PER_NUM_SER { get; set; }
        public virtual decimal PER_LIC_REDE { get; set; }
        public virtual decimal PER_TPO_COPIA { get; set; }
        public virtual decimal PER_UTI_CVT { get; set; }
        public virtual decimal PER_BANCO_DADOS { get; set; }
        public virtual decimal PER_COL_ONLINE { get; set; }
        public virtual decimal PER_MOT_TRO_HOR_DSR { get; set; }
        public virtual decimal PER_CONSID_MAT { get; set; }
        public virtual decimal PER_CNPJ { get; set; }
        public virtual decimal PER_TPO_CON_FUN { get; set; }
        public virtual decimal PER_FAB_REP { get; set; }
        public virtual decimal PER_PORTARIA_1510 { get; set; }
        public virtual decimal PER_UTI_SUP_WEB { get; set; }
        public virtual decimal PER_UTI_QUIO_WEB { get; set; }
        public virtual decimal PER_UTI_QUIO_MOB { get; set; }
        public virtual decimal PER_UTI_WACESSO { get; set; }
        public virtual decimal PER_QTD_APP { get; set; }

        /// <summary>
        /// Flag para identificar se o quiosque web (UTI_QUIO_WEB) está liberado ou não na parametrização.
        /// </summary>
        public virtual bool QuiosqueWebLiberado
        {
            // True for any value other than the numeric value of Desabilitado, so an unrecognized
            // code in the column also reads as enabled.
            get { return this.PER_UTI_QUIO_WEB != (decimal)Enums.HabilitadoDesabilitado.Desabilitado; }
        }

        public virtual bool SupervisorWebLiberado
        {
            // Applies the same rule as QuiosqueWebLiberado to PER_UTI_SUP_WEB. The other PER_UTI
            // flags have no boolean view here.
            get { return this.PER_UTI_SUP_WEB != (decimal)Enums.HabilitadoDesabilitado.Desabilitado; }
        }

        #region Implementação da Igualdade da Entidade

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            var other = obj as Personalizacao;
            if (other == null) return false;
            return GetHashCode() == other.GetHashCode();
        }
        
        #endregion
    }
}
