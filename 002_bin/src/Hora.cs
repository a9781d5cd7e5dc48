using System;
using System.Media;
using System.Windows;
using System.Windows.Forms;

namespace CyneNia
{
	public class Hora
	{
		/// <summary>
        /// Formatar Hora que vem do SGB como double nas configurações do aparelho
        /// </summary>
        /// <param name="hora"></param>
        /// <param name="digitosHora">Quantidade de dígitos que terá a hora. Ex: 5:15 = 2 digitos; 05:15 = 3 digitos</param>
        /// <returns></returns>
        public static string FormatarHora(double hora, int digitosHora)
        {
            // Arredonda a hora para duas casas decimais.
            double t = Math.Round(hora * 100) / 100;
            // Converte em string para formatar e colocar os zeros.
            string h = Convert.ToString(t);
            // Convert.ToString follows the current culture, so a comma separator becomes a dot
            // before the split below.
            h = h.Replace(",", ".");

            // A whole number has no fraction, so ".00" keeps a minute part after Split: 7 becomes
            // "7:00".
            if (t == Math.Floor(t))
            {
                h += ".00";
            }
            else if ((t * 10) == (Math.Floor(t * 10)))
            {
                h += "0";
            }

            // Acrescenta zeros na hora
            string c = null;
            string[] horaMinuto = h.Split('.');
            int qtdeHora = horaMinuto[0].ToString().Length;
            // Hours longer than digitosHora are left untouched.
            if (digitosHora > qtdeHora)
            {
                int total = digitosHora - qtdeHora;
                for (int i = 0; i < total; i++)
                {
                    c += "0";
                }

                horaMinuto[0] = c + horaMinuto[0];
            }

            return horaMinuto[0] + ":" + horaMinuto[1];
        }

        /// <summary>
        /// Converter uma hora formatada em double 
        /// </summary>
        /// <param name="hora">Hora no formato "00:00"</param>
        /// <returns></returns>
        public static double HoraFormatadaParaDouble(string hora)
        {
            // Parsing relies on a culture using comma as decimal separator: "08:30" gives 8.3.
            hora = hora.Replace(":", ",");
            return double.Parse(hora);
        }

        /// <summary>
        /// Retorna um DateTime com a hora Fracionada dos Dias
        /// </summary>
        /// <param name="fracao">24hrs/fração</param>
        /// <returns></returns>
        public static DateTime HoraAtualFracionada(int fracao)
        {
            int hora = System.DateTime.Now.Hour;
            int minuto = System.DateTime.Now.Minute;
            // Rounds up to the next multiple of fracao, which must not be zero. With 15, 10:07
            // gives 10:15 and 10:15 gives 10:30.
            int div = minuto / fracao; // em porcentagem
            int qtde = (div + 1) * fracao;

            // 10:50 with fracao 15 reaches 60 and rolls over to 11:00.
            if (qtde > 59)
            {
                qtde = 0;
                hora++;
            }

            // hora 24 (após 23:xx) é a meia-noite do dia seguinte
            return System.DateTime.Today.AddHours(hora).AddMinutes(qtde);
        }
	}
}
