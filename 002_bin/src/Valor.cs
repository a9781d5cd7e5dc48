using System;

namespace CyneNia
{
    public class Valor
    {
        /// <summary>
        /// Metodo que deve receber um decimal para inserir mascara do tipo: 
        /// 1000,00 = para 1.000,00
        /// </summary>
        /// <param name="val"></param> valor decimal a ser inserido a mascara.
        /// <returns></returns>
        public static string FormatarValor(decimal val)
        {
            // The group and decimal separators come from the current culture. Under pt-BR,
            // 1234567.5 becomes "1.234.567,50".
            string valorRetorno = val.ToString("###,###,###,##0.00");
            return valorRetorno;
        }
        /// <summary>
        /// Metodo que deve receber um valor com mascara e converte-lo em double sem a mascara do tipo: 
        /// 1.000,00 = para 1000,00
        /// </summary>
        /// <param name="val"></param> valor com mascara a ser removida.
        /// <returns></returns>
        public static double EliminarMascaraValor(string val)
        {
            // Removes every '.', then parses with the current culture, so the input must use ','
            // as its decimal mark. Null or empty input throws.
            val = val.Replace(".", "");
            val = val.Trim();
            return double.Parse(val);
        }
    }
}
