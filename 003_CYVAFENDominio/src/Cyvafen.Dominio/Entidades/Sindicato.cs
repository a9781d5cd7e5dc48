/*
 * Maps one row of the FOL004 table onto a flat object with one settable property per column, plus
 * identity overrides that treat two instances as the same row when their SBA_COD_SBA values match.
 * Repeated columns are not grouped into arrays or child objects: numbered suffixes such as _1 to
 * _12 or _1 to _5 mark each slot, so code that walks a group has to name every property of it.
 * Every property is virtual, which lets a runtime-generated subclass override reads and writes.
 * Properties never assigned read as 0 for decimals, '\0' for chars and null for strings.
 */
using System;

namespace Cyvafen.Dominio.Entidades
{
	/// <summary>
	/// Identity rests on SBA_COD_SBA alone, so two instances with the same code but different
	/// names, addresses or settings hash alike and compare equal.
	/// </summary>
	public class Sindicato
	{
		/// <summary>
		/// Table identifier kept as a compile-time constant, so it is reachable through the type
		/// without creating an instance.
		/// </summary>
		public const string nomeTabela = "FOL004";
		/// <summary>
		/// Sole key column; it is the only value that feeds GetHashCode, and therefore Equals.
		/// </summary>
		public virtual decimal SBA_COD_SBA { get; set; }
		public virtual string SBA_NOME_SBA { get; set; }
		public virtual string SBA_END_SBA { get; set; }
		public virtual string SBA_BAI_SBA { get; set; }
		/// <summary>
		/// Numeric columns such as this one and SBA_CPL_CEP are decimals, so they carry no leading
		/// zeros; any padded form has to be produced when the value is formatted.
		/// </summary>
		public virtual decimal SBA_NUM_CEP { get; set; }
		public virtual decimal SBA_CPL_CEP { get; set; }
		public virtual string SBA_CID_SBA { get; set; }
		public virtual string SBA_EST_SBA { get; set; }
		/// <summary>
		/// Stored as a decimal like the other numeric codes here, so it holds only the numeric
		/// value and no formatting characters.
		/// </summary>
		public virtual decimal SBA_NUM_CGC { get; set; }
		public virtual string SBA_COD_MTB { get; set; }
		/// <summary>
		/// First of twelve single-character columns SBA_MES_REV_1 to SBA_MES_REV_12; with no array
		/// behind them, code that needs slot n must pick the property for n by hand, as
		/// Tributo.RetornarTributoPorFaixa does for its own numbered columns.
		/// </summary>
		public virtual char SBA_MES_REV_1 { get; set; }
		public virtual char SBA_MES_REV_2 { get; set; }
		public virtual char SBA_MES_REV_3 { get; set; }
		public virtual char SBA_MES_REV_4 { get; set; }
		public virtual char SBA_MES_REV_5 { get; set; }
		public virtual char SBA_MES_REV_6 { get; set; }
		public virtual char SBA_MES_REV_7 { get; set; }
		public virtual char SBA_MES_REV_8 { get; set; }
		public virtual char SBA_MES_REV_9 { get; set; }
		public virtual char SBA_MES_REV_10 { get; set; }
		public virtual char SBA_MES_REV_11 { get; set; }
		public virtual char SBA_MES_REV_12 { get; set; }
		/// <summary>
		/// The next run of decimal columns is independent of the twelve numbered chars above; none
		/// of them is read or derived by any code in this class.
		/// </summary>
		public virtual decimal SBA_COD_REV { get; set; }
		public virtual decimal SBA_MES_CTR { get; set; }
		public virtual decimal SBA_COD_CTR { get; set; }
		public virtual decimal SBA_COD_IDX { get; set; }
		public virtual decimal SBA_DIA_IDX { get; set; }
		public virtual decimal SBA_PER_ABO_FER { get; set; }
		public virtual decimal SBA_MED_FER { get; set; }
		public virtual char SBA_PER_MED_FER { get; set; }
		public virtual decimal SBA_MED_13S { get; set; }
		public virtual decimal SBA_PER_VTR { get; set; }
		/// <summary>
		/// Five-slot group: slot n spans SBA_COD_ATS_n, SBA_ANO_ATS_n, SBA_PER_ATS_n and
		/// SBA_TPO_PER_n, laid out as four runs of five, so reading one slot means taking the same
		/// suffix from each run.
		/// </summary>
		public virtual decimal SBA_COD_ATS_1 { get; set; }
		public virtual decimal SBA_COD_ATS_2 { get; set; }
		public virtual decimal SBA_COD_ATS_3 { get; set; }
		public virtual decimal SBA_COD_ATS_4 { get; set; }
		public virtual decimal SBA_COD_ATS_5 { get; set; }
		public virtual decimal SBA_ANO_ATS_1 { get; set; }
		public virtual decimal SBA_ANO_ATS_2 { get; set; }
		public virtual decimal SBA_ANO_ATS_3 { get; set; }
		public virtual decimal SBA_ANO_ATS_4 { get; set; }
		public virtual decimal SBA_ANO_ATS_5 { get; set; }
		public virtual decimal SBA_PER_ATS_1 { get; set; }
		public virtual decimal SBA_PER_ATS_2 { get; set; }
		public virtual decimal SBA_PER_ATS_3 { get; set; }
		public virtual decimal SBA_PER_ATS_4 { get; set; }
		public virtual decimal SBA_PER_ATS_5 { get; set; }
		/// <summary>
		/// Char column for each of the five slots opened by SBA_COD_ATS_1, aligned with them by
		/// suffix.
		/// </summary>
		public virtual char SBA_TPO_PER_1 { get; set; }
		public virtual char SBA_TPO_PER_2 { get; set; }
		public virtual char SBA_TPO_PER_3 { get; set; }
		public virtual char SBA_TPO_PER_4 { get; set; }
		public virtual char SBA_TPO_PER_5 { get; set; }
		public virtual char SBA_INSS_FER { get; set; }
		public virtual char SBA_DET_VAR { get; set; }
		/// <summary>
		/// Decimal pair with matching _INI and _FIM names; no check in this class links the two
		/// values or keeps their order.
		/// </summary>
		public virtual decimal SBA_DIA_INI_VTR { get; set; }
		public virtual decimal SBA_DIA_FIM_VTR { get; set; }
		/// <summary>
		/// Four decimals in two _I and _F pairs, each pair split across a HOR and a MIN property;
		/// anything that needs a single value has to combine both properties of the pair itself.
		/// </summary>
		public virtual decimal SBA_HOR_ADN_I { get; set; }
		public virtual decimal SBA_MIN_ADN_I { get; set; }
		public virtual decimal SBA_HOR_ADN_F { get; set; }
		public virtual decimal SBA_MIN_ADN_F { get; set; }
		/// <summary>
		/// UTI block: five slots, each of six decimals in a fixed order of HOR, MIN, SIT_ENT,
		/// SIT_SAI, SIT_REF and SIT_LAN, with the slot number as the last suffix.
		/// </summary>
		public virtual decimal SBA_HOR_UTI_1 { get; set; }
		public virtual decimal SBA_MIN_UTI_1 { get; set; }
		public virtual decimal SBA_SIT_UTI_ENT_1 { get; set; }
		public virtual decimal SBA_SIT_UTI_SAI_1 { get; set; }
		public virtual decimal SBA_SIT_UTI_REF_1 { get; set; }
		public virtual decimal SBA_SIT_UTI_LAN_1 { get; set; }
		public virtual decimal SBA_HOR_UTI_2 { get; set; }
		public virtual decimal SBA_MIN_UTI_2 { get; set; }
		public virtual decimal SBA_SIT_UTI_ENT_2 { get; set; }
		public virtual decimal SBA_SIT_UTI_SAI_2 { get; set; }
		public virtual decimal SBA_SIT_UTI_REF_2 { get; set; }
		public virtual decimal SBA_SIT_UTI_LAN_2 { get; set; }
		public virtual decimal SBA_HOR_UTI_3 { get; set; }
		public virtual decimal SBA_MIN_UTI_3 { get; set; }
		public virtual decimal SBA_SIT_UTI_ENT_3 { get; set; }
		public virtual decimal SBA_SIT_UTI_SAI_3 { get; set; }
		public virtual decimal SBA_SIT_UTI_REF_3 { get; set; }
		public virtual decimal SBA_SIT_UTI_LAN_3 { get; set; }
		public virtual decimal SBA_HOR_UTI_4 { get; set; }
		public virtual decimal SBA_MIN_UTI_4 { get; set; }
		public virtual decimal SBA_SIT_UTI_ENT_4 { get; set; }
		public virtual decimal SBA_SIT_UTI_SAI_4 { get; set; }
		public virtual decimal SBA_SIT_UTI_REF_4 { get; set; }
		public virtual decimal SBA_SIT_UTI_LAN_4 { get; set; }
		public virtual decimal SBA_HOR_UTI_5 { get; set; }
		public virtual decimal SBA_MIN_UTI_5 { get; set; }
		public virtual decimal SBA_SIT_UTI_ENT_5 { get; set; }
		public virtual decimal SBA_SIT_UTI_SAI_5 { get; set; }
		public virtual decimal SBA_SIT_UTI_REF_5 { get; set; }
		public virtual decimal SBA_SIT_UTI_LAN_5 { get; set; }
		/// <summary>
		/// SAB block repeats the six-property layout of the UTI block slot for slot, so slot 3 here
		/// lines up with slot 3 there.
		/// </summary>
		public virtual decimal SBA_HOR_SAB_1 { get; set; }
		public virtual decimal SBA_MIN_SAB_1 { get; set; }
		public virtual decimal SBA_SIT_SAB_ENT_1 { get; set; }
		public virtual decimal SBA_SIT_SAB_SAI_1 { get; set; }
		public virtual decimal SBA_SIT_SAB_REF_1 { get; set; }
		public virtual decimal SBA_SIT_SAB_LAN_1 { get; set; }
		public virtual decimal SBA_HOR_SAB_2 { get; set; }
		public virtual decimal SBA_MIN_SAB_2 { get; set; }
		public virtual decimal SBA_SIT_SAB_ENT_2 { get; set; }
		public virtual decimal SBA_SIT_SAB_SAI_2 { get; set; }
		public virtual decimal SBA_SIT_SAB_REF_2 { get; set; }
		public virtual decimal SBA_SIT_SAB_LAN_2 { get; set; }
		public virtual decimal SBA_HOR_SAB_3 { get; set; }
		public virtual decimal SBA_MIN_SAB_3 { get; set; }
		public virtual decimal SBA_SIT_SAB_ENT_3 { get; set; }
		public virtual decimal SBA_SIT_SAB_SAI_3 { get; set; }
		public virtual decimal SBA_SIT_SAB_REF_3 { get; set; }
		public virtual decimal SBA_SIT_SAB_LAN_3 { get; set; }
		public virtual decimal SBA_HOR_SAB_4 { get; set; }
		public virtual decimal SBA_MIN_SAB_4 { get; set; }
		public virtual decimal SBA_SIT_SAB_ENT_4 { get; set; }
		public virtual decimal SBA_SIT_SAB_SAI_4 { get; set; }
		public virtual decimal SBA_SIT_SAB_REF_4 { get; set; }
		public virtual decimal SBA_SIT_SAB_LAN_4 { get; set; }
		public virtual decimal SBA_HOR_SAB_5 { get; set; }
		public virtual decimal SBA_MIN_SAB_5 { get; set; }
		public virtual decimal SBA_SIT_SAB_ENT_5 { get; set; }
		public virtual decimal SBA_SIT_SAB_SAI_5 { get; set; }
		public virtual decimal SBA_SIT_SAB_REF_5 { get; set; }
		public virtual decimal SBA_SIT_SAB_LAN_5 { get; set; }
		/// <summary>
		/// DOM block, the third copy of the same five-slot, six-property layout; keeping the four
		/// blocks parallel means any new property is added to each of them.
		/// </summary>
		public virtual decimal SBA_HOR_DOM_1 { get; set; }
		public virtual decimal SBA_MIN_DOM_1 { get; set; }
		public virtual decimal SBA_SIT_DOM_ENT_1 { get; set; }
		public virtual decimal SBA_SIT_DOM_SAI_1 { get; set; }
		public virtual decimal SBA_SIT_DOM_REF_1 { get; set; }
		public virtual decimal SBA_SIT_DOM_LAN_1 { get; set; }
		public virtual decimal SBA_HOR_DOM_2 { get; set; }
		public virtual decimal SBA_MIN_DOM_2 { get; set; }
		public virtual decimal SBA_SIT_DOM_ENT_2 { get; set; }
		public virtual decimal SBA_SIT_DOM_SAI_2 { get; set; }
		public virtual decimal SBA_SIT_DOM_REF_2 { get; set; }
		public virtual decimal SBA_SIT_DOM_LAN_2 { get; set; }
		public virtual decimal SBA_HOR_DOM_3 { get; set; }
		public virtual decimal SBA_MIN_DOM_3 { get; set; }
		public virtual decimal SBA_SIT_DOM_ENT_3 { get; set; }
		public virtual decimal SBA_SIT_DOM_SAI_3 { get; set; }
		public virtual decimal SBA_SIT_DOM_REF_3 { get; set; }
		public virtual decimal SBA_SIT_DOM_LAN_3 { get; set; }
		public virtual decimal SBA_HOR_DOM_4 { get; set; }
		public virtual decimal SBA_MIN_DOM_4 { get; set; }
		public virtual decimal SBA_SIT_DOM_ENT_4 { get; set; }
		public virtual decimal SBA_SIT_DOM_SAI_4 { get; set; }
		public virtual decimal SBA_SIT_DOM_REF_4 { get; set; }
		public virtual decimal SBA_SIT_DOM_LAN_4 { get; set; }
		public virtual decimal SBA_HOR_DOM_5 { get; set; }
		public virtual decimal SBA_MIN_DOM_5 { get; set; }
		public virtual decimal SBA_SIT_DOM_ENT_5 { get; set; }
		public virtual decimal SBA_SIT_DOM_SAI_5 { get; set; }
		public virtual decimal SBA_SIT_DOM_REF_5 { get; set; }
		public virtual decimal SBA_SIT_DOM_LAN_5 { get; set; }
		/// <summary>
		/// FER block, the last of the four parallel five-slot groups, ending the run of 120
		/// decimals that started with SBA_HOR_UTI_1.
		/// </summary>
		public virtual decimal SBA_HOR_FER_1 { get; set; }
		public virtual decimal SBA_MIN_FER_1 { get; set; }
		public virtual decimal SBA_SIT_FER_ENT_1 { get; set; }
		public virtual decimal SBA_SIT_FER_SAI_1 { get; set; }
		public virtual decimal SBA_SIT_FER_REF_1 { get; set; }
		public virtual decimal SBA_SIT_FER_LAN_1 { get; set; }
		public virtual decimal SBA_HOR_FER_2 { get; set; }
		public virtual decimal SBA_MIN_FER_2 { get; set; }
		public virtual decimal SBA_SIT_FER_ENT_2 { get; set; }
		public virtual decimal SBA_SIT_FER_SAI_2 { get; set; }
		public virtual decimal SBA_SIT_FER_REF_2 { get; set; }
		public virtual decimal SBA_SIT_FER_LAN_2 { get; set; }
		public virtual decimal SBA_HOR_FER_3 { get; set; }
		public virtual decimal SBA_MIN_FER_3 { get; set; }
		public virtual decimal SBA_SIT_FER_ENT_3 { get; set; }
		public virtual decimal SBA_SIT_FER_SAI_3 { get; set; }
		public virtual decimal SBA_SIT_FER_REF_3 { get; set; }
		public virtual decimal SBA_SIT_FER_LAN_3 { get; set; }
		public virtual decimal SBA_HOR_FER_4 { get; set; }
		public virtual decimal SBA_MIN_FER_4 { get; set; }
		public virtual decimal SBA_SIT_FER_ENT_4 { get; set; }
		public virtual decimal SBA_SIT_FER_SAI_4 { get; set; }
		public virtual decimal SBA_SIT_FER_REF_4 { get; set; }
		public virtual decimal SBA_SIT_FER_LAN_4 { get; set; }
		public virtual decimal SBA_HOR_FER_5 { get; set; }
		public virtual decimal SBA_MIN_FER_5 { get; set; }
		public virtual decimal SBA_SIT_FER_ENT_5 { get; set; }
		public virtual decimal SBA_SIT_FER_SAI_5 { get; set; }
		public virtual decimal SBA_SIT_FER_REF_5 { get; set; }
		public virtual decimal SBA_SIT_FER_LAN_5 { get; set; }
		/// <summary>
		/// Single-character columns; like every char here they read as '\0' until set, so '\0'
		/// cannot be told apart from a value never loaded.
		/// </summary>
		public virtual char SBA_APLIC_FXA { get; set; }
		public virtual char SBA_HOR_EXCED { get; set; }
		public virtual char SBA_EXT_MEIA_NOITE { get; set; }
		public virtual char SBA_ADNOT_INTERV { get; set; }
		public virtual char SBA_ADNOT_HEXT { get; set; }
		/// <summary>
		/// Decimal pair named with a DDMM prefix; the class stores both as plain numbers and
		/// neither parses nor checks them.
		/// </summary>
		public virtual decimal SBA_DDMM_INI_MULTA { get; set; }
		public virtual decimal SBA_DDMM_FIM_MULTA { get; set; }
		public virtual decimal SBA_COD_MULTA_DISS { get; set; }
		public virtual char SBA_AVO_TEMP { get; set; }
		public virtual decimal SBA_MES_DB { get; set; }
		public virtual char SBA_CALC_DIA_FER { get; set; }
		public virtual char SBA_DIAS_ADM_MENS { get; set; }
		public virtual char SBA_APLIC_EXT { get; set; }
		public virtual decimal SBA_MED_AVI_PRE { get; set; }
		/// <summary>
		/// Unlike most mode-like columns above, these three are decimals rather than chars.
		/// </summary>
		public virtual decimal SBA_FORMA_CALC_13 { get; set; }
		public virtual decimal SBA_FORMA_CALC_FER { get; set; }
		public virtual decimal SBA_FORMA_CALC_AVI_PREV { get; set; }
		
		/// <summary>
		/// Starting from 0, the step 0 * 397 gives 0 and 0 ^ h gives h, so the result is simply
		/// SBA_COD_SBA.GetHashCode(); decimal hashing follows numeric value, so 5m and 5.00m
		/// produce the same hash.
		/// </summary>
		public override int GetHashCode()
        {
            int hashCode = 0;
            hashCode = (hashCode * 397) ^ this.SBA_COD_SBA.GetHashCode();

            return hashCode;
        }

        /// <summary>
        /// Returns false for null and for any object that is not a Sindicato, since the as cast
        /// yields null in both cases.
        /// </summary>
        public override bool Equals(object obj)
        {
            Sindicato compareTo = obj as Sindicato;

            if (compareTo == null)
            {
                return false;
            }
            // Compares hash codes, not fields, so the outcome depends only on SBA_COD_SBA; with
            // the 5m and 5.00m example above, both instances count as equal.
            return (this.GetHashCode().Equals(compareTo.GetHashCode()));
        }
	}
}
