/*
 * Replaces accented vowels and ç with their plain letters and keeps their case; null input gives
 * an empty string.
 */
using System;

namespace CyneNia
{
    public static class RetirarAcentos
    {
        /// <summary>
        /// Retira Acentos de um Texto
        /// </summary>
        /// <param name="strcomAcentos"></param>
        /// <returns></returns>
        public static string RetirarAcentosTexto(string strcomAcentos)
        {
            if (strcomAcentos != null)
            {
                string str = strcomAcentos;

                #region Retirar Acentos

                // Each call maps one character class to one letter. The ordinal signs ª and º also
                // become a and o, so "Ação" becomes "Acao" and "1º" becomes "1o".
                str = System.Text.RegularExpressions.Regex.Replace(str, "[áàâãª]", "a");
                str = System.Text.RegularExpressions.Regex.Replace(str, "[ÁÀÂÃ]", "A");
                str = System.Text.RegularExpressions.Regex.Replace(str, "[éèê]", "e");
                str = System.Text.RegularExpressions.Regex.Replace(str, "[ÉÈÊ]", "E");
                str = System.Text.RegularExpressions.Regex.Replace(str, "[íìî]", "i");
                str = System.Text.RegularExpressions.Regex.Replace(str, "[ÍÌÎ]", "I");
                str = System.Text.RegularExpressions.Regex.Replace(str, "[óòôõº]", "o");
                str = System.Text.RegularExpressions.Regex.Replace(str, "[ÓÒÔÕ]", "O");
                str = System.Text.RegularExpressions.Regex.Replace(str, "[úùû]", "u");
                str = System.Text.RegularExpressions.Regex.Replace(str, "[ÚÙÛ]", "U");
                str = System.Text.RegularExpressions.Regex.Replace(str, "[ç]", "c");
                // Characters outside these classes, such as ü or ñ, pass through unchanged.
                str = System.Text.RegularExpressions.Regex.Replace(str, "[Ç]", "C");


                #endregion

                return str;
            }
            else
                return "";

        }

    }
}
