/*
 * Maps the APO101 configuration row for one company as a wide set of decimal codes and dates, char
 * flags and a few strings. Identity comes only from CFG_COD_EMPR: GetHashCode returns its hash and
 * Equals compares the two hash codes. Every other property is therefore ignored when instances are
 * compared or used as keys.
 */
using System;

namespace Cyvafen.Dominio.Entidades
{
    public class ConfiguracaoEmpresa
    {
        // Constantes
        public const String nomeTabela = "APO101";

        // Propriedades
        public virtual decimal CFG_COD_EMPR { get; set; }
        /// <summary>
        /// CFG_DT_INI and CFG_DT_FIM form a decimal pair. The same INI/FIM pattern repeats below
        /// for the IMP, SUP and QUIO dates and for CFG_HOR_INI_IMP and CFG_HOR_FIM_IMP.
        /// </summary>
        public virtual decimal CFG_DT_INI { get; set; }
        public virtual decimal CFG_DT_FIM { get; set; }
        public virtual decimal CFG_COD_REL { get; set; }
        public virtual String CFG_PRG_APU { get; set; }
        /// <summary>
        /// The CFG_SIT_ properties hold decimal codes, and unset ones read as 0.
        /// </summary>
        public virtual decimal CFG_SIT_TRAB { get; set; }
        public virtual decimal CFG_SIT_REP { get; set; }
        public virtual decimal CFG_SIT_FAL_TRAB { get; set; }
        public virtual decimal CFG_SIT_FAL_REP { get; set; }
        /// <summary>
        /// The char properties are non-nullable, so an unset flag reads as '\0', not null. Code
        /// that tests for a specific letter must allow for that.
        /// </summary>
        public virtual char CFG_BAT_IMP { get; set; }
        public virtual char CFG_LIN_INI_CARTAO { get; set; }
        public virtual decimal CFG_LIM_DES_DSR { get; set; }
        public virtual char CFG_DSR_MENSAL { get; set; }
        public virtual char CFG_HOR_CENT { get; set; }
        public virtual char CFG_HOR_AFA { get; set; }
        public virtual decimal CFG_SIT_DSR_FAL_MES { get; set; }
        public virtual decimal CFG_SIT_DSR_FAL_ANT { get; set; }
        public virtual char CFG_ADN_HEXT { get; set; }
        public virtual char CFG_LEIT_MARC { get; set; }
        public virtual decimal CFG_SIT_DSR_EXT { get; set; }
        public virtual decimal CFG_EVE_DSR_ANT { get; set; }
        public virtual char CFG_INT_FOL { get; set; }
        public virtual decimal CFG_SIT_SOMA_BCH { get; set; }
        public virtual decimal CFG_SIT_DIMI_BCH { get; set; }
        public virtual decimal CFG_SIT_DSR_BCH { get; set; }
        public virtual char CFG_NUM_DIG { get; set; }
        public virtual char CFG_MAT_CRA { get; set; }
        public virtual char CFG_DSR_ULT_SEM { get; set; }
        public virtual decimal CFG_FUN_CAD { get; set; }
        public virtual char CFG_HOR_FER { get; set; }
        public virtual char CFG_FAL_NOR { get; set; }
        public virtual decimal CFG_SIT_HOR_RED { get; set; }
        public virtual decimal CFG_SIT_AD_NOT { get; set; }
        public virtual decimal CFG_SIT_HOR_ATRASO { get; set; }
        public virtual decimal CFG_VAGO { get; set; }
        public virtual decimal CFG_INTERV_MARC { get; set; }
        public virtual decimal CFG_NUM_SER { get; set; }
        public virtual decimal CFG_SIT_SAI_INT { get; set; }
        public virtual decimal CFG_SIT_SAI_ANT { get; set; }
        public virtual decimal CFG_FUN_CTL_ACESSO { get; set; }
        public virtual String CFG_NUM_VERSAO { get; set; }
        public virtual decimal CFG_DT_INI_IMP { get; set; }
        public virtual decimal CFG_DT_FIM_IMP { get; set; }
        /// <summary>
        /// CFG_SCRIPT_APU and CFG_SCRIPT_REF are strings and can be null; CFG_UTI_SCRIPT_APU beside
        /// them is a char flag.
        /// </summary>
        public virtual String CFG_SCRIPT_APU { get; set; }
        public virtual char CFG_UTI_SCRIPT_APU { get; set; }
        public virtual string CFG_SCRIPT_REF { get; set; }
        public virtual char CFG_HOR_DIA_PTO { get; set; }
        public virtual decimal CFG_SIT_DEM { get; set; }
        public virtual decimal CFG_SIT_EXT_NAO_AUT { get; set; }
        public virtual char CFG_GER_FOL_ADM { get; set; }
        public virtual char CFG_GER_FOL_DEM { get; set; }
        public virtual decimal CFG_EVE_BCH_DESC { get; set; }
        public virtual decimal CFG_EVE_BCH_PAG { get; set; }
        public virtual char CFG_INT_SDO_BCH { get; set; }
        public virtual decimal CFG_HOR_INI_IMP { get; set; }
        public virtual decimal CFG_HOR_FIM_IMP { get; set; }
        public virtual char CFG_ALOCA_REF { get; set; }
        public virtual decimal CFG_SIT_SER_MIL { get; set; }
        public virtual decimal CFG_SIT_AUX_MAT { get; set; }
        public virtual decimal CFG_SIT_AUX_DOE { get; set; }
        public virtual decimal CFG_SIT_ACI_TRAB { get; set; }
        public virtual decimal CFG_SIT_FER { get; set; }
        public virtual decimal CFG_SIT_SEM_REM { get; set; }
        public virtual decimal CFG_SIT_AUX_PAT { get; set; }
        public virtual decimal CFG_DT_INI_SUP { get; set; }
        public virtual decimal CFG_DT_FIM_SUP { get; set; }
        /// <summary>
        /// The SUP and QUIO date pairs each sit next to a char flag whose name contains BLOQ.
        /// </summary>
        public virtual char CFG_BLOQ_SUP { get; set; }
        public virtual decimal CFG_DT_INI_QUIO { get; set; }
        public virtual decimal CFG_DT_FIM_QUIO { get; set; }
        public virtual char CFG_BLOQ_QUIO { get; set; }
        public virtual char CFG_TPO_INT_SDO_BCH { get; set; }
        public virtual char CFG_SOMAR_HOR_RED_BCO { get; set; }
        public virtual char CFG_TPO_DESC_DSR { get; set; }
        public virtual char CFG_DESC_DSR_FER { get; set; }
        public virtual char CFG_DIA_DESC_DSR_FER { get; set; }
        public virtual decimal CFG_SIT_FAL_REP_MES_ANT { get; set; }
        /// <summary>
        /// CFG_SIT_DISP_PTO is the only CFG_SIT_ property stored as a string rather than a decimal.
        /// </summary>
        public virtual string CFG_SIT_DISP_PTO { get; set; }

        // Metodos
        public ConfiguracaoEmpresa() { }

        // Método que gera o código de hash do objeto
        public override int GetHashCode()
        {
            // Returns the hash of CFG_COD_EMPR alone. Decimal hashing treats 1 and 1.00 alike,
            // which matches decimal equality.
            return 0 ^ this.CFG_COD_EMPR.GetHashCode();
        }

        // Verifica se dois objetos são iguais
        public override bool Equals(object obj)
        {
            var temp = obj as ConfiguracaoEmpresa;

            if (temp == null)
                return false;

            // Equality is decided by the hash codes, so it depends on CFG_COD_EMPR only. For
            // example, objects with CFG_COD_EMPR 1 and 1.0 are equal whatever their other values;
            // a null or non-ConfiguracaoEmpresa argument returns false.
            return this.GetHashCode() == temp.GetHashCode();
        }
    }
}
