/*
 * Maps one schedule row of table FOL103, keyed by company and schedule codes, with many groups of
 * eight numbered slot columns. The horaFormatada property reads the eight HOR_HOR_n values in slot
 * order through MontarHorarios, which drops any value equal to 99.99 and joins the rest, each
 * formatted by Hour.ToString, with single spaces.
 */
using System.Linq;
using System.Text;
using static Cyvafen.Dominio.Utils.DateTimeUtils;

namespace Cyvafen.Dominio.Entidades
{
    /// <summary>
    /// Identity is the pair HOR_COD_EMP and HOR_COD_HOR; every other column is plain data outside
    /// equality and hashing, so two loads of the same row with different contents still compare
    /// equal.
    /// </summary>
    public class Horario
    {
        
        #region Propriedades

        /// <summary>
        /// Name of the mapped table; being a const, its value is fixed at compile time in any code
        /// that reads it.
        /// </summary>
        public const string NomeTabela = "FOL103";

        #region Novas Manutenções

        /// <summary>
        /// Company code, first half of the key used by Equals and GetHashCode.
        /// </summary>
        public virtual decimal HOR_COD_EMP { get; set; }
        /// <summary>
        /// Schedule code, second half of the key; together with HOR_COD_EMP it decides equality.
        /// </summary>
        public virtual decimal HOR_COD_HOR { get; set; }
        public virtual string HOR_DES_HOR { get; set; }
        public virtual decimal HOR_HOR_DIA { get; set; }
        public virtual decimal HOR_MIN_DIA { get; set; }
        public virtual decimal HOR_HOR_EXT_DIA { get; set; }
        public virtual decimal HOR_MIN_EXT_DIA { get; set; }
        public virtual decimal HOR_MIN_LAN { get; set; }
        public virtual decimal HOR_NUM_HOR { get; set; }
        /// <summary>
        /// First of the eight values horaFormatada passes to MontarHorarios; the suffix sets the
        /// position in the output, so HOR_HOR_1 is printed before HOR_HOR_2 and so on.
        /// </summary>
        public virtual decimal HOR_HOR_1 { get; set; }
        public virtual decimal HOR_HOR_2 { get; set; }
        public virtual decimal HOR_HOR_3 { get; set; }
        public virtual decimal HOR_HOR_4 { get; set; }
        public virtual decimal HOR_HOR_5 { get; set; }
        public virtual decimal HOR_HOR_6 { get; set; }
        public virtual decimal HOR_HOR_7 { get; set; }
        public virtual decimal HOR_HOR_8 { get; set; }
        public virtual decimal HOR_MIN_1 { get; set; }
        public virtual decimal HOR_MIN_2 { get; set; }
        public virtual decimal HOR_MIN_3 { get; set; }
        public virtual decimal HOR_MIN_4 { get; set; }
        public virtual decimal HOR_MIN_5 { get; set; }
        public virtual decimal HOR_MIN_6 { get; set; }
        public virtual decimal HOR_MIN_7 { get; set; }
        public virtual decimal HOR_MIN_8 { get; set; }
        public virtual decimal HOR_HOR_ANT_1 { get; set; }
        public virtual decimal HOR_HOR_ANT_2 { get; set; }
        public virtual decimal HOR_HOR_ANT_3 { get; set; }
        public virtual decimal HOR_HOR_ANT_4 { get; set; }
        public virtual decimal HOR_HOR_ANT_5 { get; set; }
        public virtual decimal HOR_HOR_ANT_6 { get; set; }
        public virtual decimal HOR_HOR_ANT_7 { get; set; }
        public virtual decimal HOR_HOR_ANT_8 { get; set; }
        public virtual decimal HOR_MIN_ANT_1 { get; set; }
        public virtual decimal HOR_MIN_ANT_2 { get; set; }
        public virtual decimal HOR_MIN_ANT_3 { get; set; }
        public virtual decimal HOR_MIN_ANT_4 { get; set; }
        public virtual decimal HOR_MIN_ANT_5 { get; set; }
        public virtual decimal HOR_MIN_ANT_6 { get; set; }
        public virtual decimal HOR_MIN_ANT_7 { get; set; }
        public virtual decimal HOR_MIN_ANT_8 { get; set; }
        public virtual decimal HOR_HOR_DEP_1 { get; set; }
        public virtual decimal HOR_HOR_DEP_2 { get; set; }
        public virtual decimal HOR_HOR_DEP_3 { get; set; }
        public virtual decimal HOR_HOR_DEP_4 { get; set; }
        public virtual decimal HOR_HOR_DEP_5 { get; set; }
        public virtual decimal HOR_HOR_DEP_6 { get; set; }
        public virtual decimal HOR_HOR_DEP_7 { get; set; }
        public virtual decimal HOR_HOR_DEP_8 { get; set; }
        public virtual decimal HOR_MIN_DEP_1 { get; set; }
        public virtual decimal HOR_MIN_DEP_2 { get; set; }
        public virtual decimal HOR_MIN_DEP_3 { get; set; }
        public virtual decimal HOR_MIN_DEP_4 { get; set; }
        public virtual decimal HOR_MIN_DEP_5 { get; set; }
        public virtual decimal HOR_MIN_DEP_6 { get; set; }
        public virtual decimal HOR_MIN_DEP_7 { get; set; }
        public virtual decimal HOR_MIN_DEP_8 { get; set; }
        public virtual char HOR_TPO_1 { get; set; }
        public virtual char HOR_TPO_2 { get; set; }
        public virtual char HOR_TPO_3 { get; set; }
        public virtual char HOR_TPO_4 { get; set; }
        public virtual char HOR_TPO_5 { get; set; }
        public virtual char HOR_TPO_6 { get; set; }
        public virtual char HOR_TPO_7 { get; set; }
        public virtual char HOR_TPO_8 { get; set; }
        public virtual char HOR_GER_HOR_1 { get; set; }
        public virtual char HOR_GER_HOR_2 { get; set; }
        public virtual char HOR_GER_HOR_3 { get; set; }
        public virtual char HOR_GER_HOR_4 { get; set; }
        public virtual char HOR_GER_HOR_5 { get; set; }
        public virtual char HOR_GER_HOR_6 { get; set; }
        public virtual char HOR_GER_HOR_7 { get; set; }
        public virtual char HOR_GER_HOR_8 { get; set; }
        public virtual decimal HOR_HOR_DIA_FOL { get; set; }
        public virtual decimal HOR_MIN_DIA_FOL { get; set; }
        public virtual char HOR_HOR_RED { get; set; }
        public virtual decimal HOR_LIM_DIA { get; set; }
        public virtual char HOR_TPO_HOR { get; set; }
        public virtual char HOR_TPO_TUR { get; set; }
        public virtual decimal HOR_SIT_TRAB_1 { get; set; }
        public virtual decimal HOR_SIT_TRAB_2 { get; set; }
        public virtual decimal HOR_SIT_TRAB_3 { get; set; }
        public virtual decimal HOR_SIT_TRAB_4 { get; set; }
        public virtual decimal HOR_SIT_FAL_1 { get; set; }
        public virtual decimal HOR_SIT_FAL_2 { get; set; }
        public virtual decimal HOR_SIT_FAL_3 { get; set; }
        public virtual decimal HOR_SIT_FAL_4 { get; set; }
        public virtual decimal HOR_COD_DEP_1 { get; set; }
        public virtual decimal HOR_COD_DEP_2 { get; set; }
        public virtual decimal HOR_COD_DEP_3 { get; set; }
        public virtual decimal HOR_COD_DEP_4 { get; set; }
        public virtual char HOR_GER_BAT_REF_DSR { get; set; }
        public virtual decimal HOR_MIN_TOL_EXT { get; set; }
        public virtual decimal HOR_MIN_TOL_FAL { get; set; }
        public virtual decimal HOR_INI_ACESSO_1 { get; set; }
        public virtual decimal HOR_INI_ACESSO_2 { get; set; }
        public virtual decimal HOR_INI_ACESSO_3 { get; set; }
        public virtual decimal HOR_INI_ACESSO_4 { get; set; }
        public virtual decimal HOR_INI_ACESSO_5 { get; set; }
        public virtual decimal HOR_INI_ACESSO_6 { get; set; }
        public virtual decimal HOR_INI_ACESSO_7 { get; set; }
        public virtual decimal HOR_INI_ACESSO_8 { get; set; }
        public virtual decimal HOR_MIN_INI_1 { get; set; }
        public virtual decimal HOR_MIN_INI_2 { get; set; }
        public virtual decimal HOR_MIN_INI_3 { get; set; }
        public virtual decimal HOR_MIN_INI_4 { get; set; }
        public virtual decimal HOR_MIN_INI_5 { get; set; }
        public virtual decimal HOR_MIN_INI_6 { get; set; }
        public virtual decimal HOR_MIN_INI_7 { get; set; }
        public virtual decimal HOR_MIN_INI_8 { get; set; }
        public virtual decimal HOR_FIM_ACESSO_1 { get; set; }
        public virtual decimal HOR_FIM_ACESSO_2 { get; set; }
        public virtual decimal HOR_FIM_ACESSO_3 { get; set; }
        public virtual decimal HOR_FIM_ACESSO_4 { get; set; }
        public virtual decimal HOR_FIM_ACESSO_5 { get; set; }
        public virtual decimal HOR_FIM_ACESSO_6 { get; set; }
        public virtual decimal HOR_FIM_ACESSO_7 { get; set; }
        public virtual decimal HOR_FIM_ACESSO_8 { get; set; }
        public virtual decimal HOR_MIN_FIM_1 { get; set; }
        public virtual decimal HOR_MIN_FIM_2 { get; set; }
        public virtual decimal HOR_MIN_FIM_3 { get; set; }
        public virtual decimal HOR_MIN_FIM_4 { get; set; }
        public virtual decimal HOR_MIN_FIM_5 { get; set; }
        public virtual decimal HOR_MIN_FIM_6 { get; set; }
        public virtual decimal HOR_MIN_FIM_7 { get; set; }
        public virtual decimal HOR_MIN_FIM_8 { get; set; }
        public virtual char HOR_ALOCA_BAT { get; set; }
        public virtual char HOR_TPO_CLA { get; set; }
        public virtual decimal HOR_MIN_TOL_GER_MARC { get; set; }
        public virtual decimal HOR_QTD_REF { get; set; }

        #endregion

        #region Novos campos incluídos para facilitar a vida da tela dos horários.

        /// <summary>
        /// Computed on every read, never stored; example: slots holding four real values followed
        /// by four 99.99 give four Hour.ToString results joined by three spaces, with no trailing
        /// space.
        /// </summary>
        public virtual string horaFormatada
        {
            get
            {
                // Arguments go in slot order 1 to 8 and the params array keeps that order, so the
                // text lists them the same way.
                return this.MontarHorarios(this.HOR_HOR_1, this.HOR_HOR_2, this.HOR_HOR_3, this.HOR_HOR_4, this.HOR_HOR_5,
                                           this.HOR_HOR_6, this.HOR_HOR_7, this.HOR_HOR_8);
            }
        }

        /// <summary>
        /// Accepts any number of decimals; an empty array, or one holding only 99.99, yields an
        /// empty string.
        /// </summary>
        private string MontarHorarios(params decimal[] horarios)
        {
            // Collects up to eight pieces and their separators before a single final ToString.
            StringBuilder horas = new StringBuilder();
            // Starts empty and becomes a space after the first kept value, so spaces appear only
            // between values, never before the first or after the last.
            string separador = "";
            foreach (decimal horaAtual in horarios)
            {
                // 99.99 marks a slot to leave out; decimal equality is numeric, so 99.990m also
                // matches, while any other value, including 0, is printed.
                if (horaAtual != 99.99m)
                {
                    horas.Append(separador).Append(Hour.ToString(horaAtual, 1));
                    // Set only after an append, so skipped slots never add a space; with slots 1
                    // and 3 kept and slot 2 at 99.99, exactly one space separates the two values.
                    separador = " ";
                }
            }

            return horas.ToString();
        }

        #endregion
        #endregion

        #region Métodos

        /// <summary>
        /// XOR of the two key hashes; it always agrees with Equals because both use the same two
        /// codes, though company 2 with schedule 5 hashes the same as company 5 with schedule 2.
        /// </summary>
        public override int GetHashCode()
        {
            return 0
                 ^ this.HOR_COD_EMP.GetHashCode()
                 ^ this.HOR_COD_HOR.GetHashCode()
                ;
        }

        public override bool Equals(object obj)
        {
            // The as cast yields null for null or for any object that is not a Horario, which then
            // takes the false branch instead of throwing; a subclass instance passes the cast and
            // is compared by key.
            Horario temp = obj as Horario;
            if (temp == null)
            {
                return false;
            }
            // Decimal comparison is numeric, so codes stored as 1 and 1.0 count as the same key.
            return (this.HOR_COD_EMP == temp.HOR_COD_EMP && this.HOR_COD_HOR == temp.HOR_COD_HOR);
        }
        #endregion
    }
}
