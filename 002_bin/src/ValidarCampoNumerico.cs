/*
 * Converts text to numbers, checks date/time strings and strips non-digits. Each of these turns a
 * parse failure into a default value or false instead of an exception.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace CyneNia
{
    public class ValidarCampoNumerico
    {
        /// <summary>
        /// Classe responsavel por fazer a checagem se o campo que deveria ser numero possui caracteres alfanumericos que impossibilitaos a query no Oracle
        /// </summary>
        /// <param name="inteiro"></param>
        /// <returns></returns>
        public static int TryInt(string inteiro)
        {
            int valornumerico;
            // Parsing follows the current culture, and a failure returns 0, so invalid input such
            // as "abc" gives the same result as a literal "0".
            return int.TryParse(inteiro, out valornumerico) ? valornumerico : 0;
        }
        public static decimal TryDecimal(string inteiro)
        {
            decimal valornumerico;
            return decimal.TryParse(inteiro, out  valornumerico) ? valornumerico : 0;
        }
        public static float TryFloat(string inteiro)
        {
            float valornumerico;
            return float.TryParse(inteiro, out valornumerico) ? valornumerico : 0;


        }
        public static double TryDouble(string inteiro)
        {
            double valornumerico;
            return double.TryParse(inteiro, out valornumerico) ? valornumerico : 0;


        }
        public static bool ValidarHora(string hora)
        {
            try
            {
                DateTime hr;
                // Convert.ToDateTime accepts any date or time in the current culture, not only a
                // time, and returns DateTime.MinValue for null, so null counts as valid.
                hr = Convert.ToDateTime(hora);
                return true;
            }
            catch
            {
                return false;
            }

        }
        public static string RetornarSometeNumeros(string campoString)
        {
            if (campoString != null && campoString != string.Empty)
            {
                Regex digitOnly = new Regex(@"[0-9]");
                StringBuilder sb = new StringBuilder();

                // Only the characters 0–9 are kept, so " (11) 98-7 " gives "11987". Null or empty
                // input returns an empty string.
                foreach (Match m in digitOnly.Matches(campoString.Trim()))
                {
                    sb.Append(m.Value);
                }
                return sb.ToString();
            }
            else
            {
                return "";
            }

        }
    }
}
