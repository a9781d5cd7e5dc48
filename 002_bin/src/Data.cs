using System;
using System.Media;
using System.Windows;
using System.Windows.Forms;

namespace CyneNia
{
	/// <summary>
	/// Static helpers that convert between yyyymmdd integers, dd/mm/yyyy strings and DateTime.
	/// Every string step goes through the current culture.
	/// </summary>
	public class Data
	{
		/// <summary>
        /// Formata uma data em formato numérico (Ex.: 20091015) em um valor string (Ex.: 15/10/2009)
        /// </summary>
        /// <param name="dta">Estrutura com formato numérico (aaaammdd) da data a ser convertida</param>
        /// <returns>Retorna a data no padrão dd/mm/aaaa</returns>
        public static string FormatarDataNumerico(int dta)
        {
            string d = Convert.ToString(dta);
            // The offsets assume exactly 8 digits in yyyymmdd order. For example, 20091015 gives
            // "15/10/2009". A value with fewer digits makes Substring throw
            // ArgumentOutOfRangeException.
            string d1 = d.Substring(6, 2) + "/" + d.Substring(4, 2) + "/" + d.Substring(0, 4);
            // The parsed value is not returned. This call only makes an impossible date such as
            // 20090231 throw FormatException before the string is returned.
            DateTime dataFormatada = Convert.ToDateTime(d1);
            return d1;
        }

        /// <summary>
        /// Converter uma variável numérica em estrutura date
        /// </summary>
        /// <param name="dta">Estrutura com formato numérico (aaaammdd) da data a ser convertida</param>
        /// <returns>Retorna um DateTime</returns>
        public static DateTime ConverterNumericoParaDate(int dta)
        {
            string d = Convert.ToString(dta);
            string d1 = d.Substring(6, 2) + "/" + d.Substring(4, 2) + "/" + d.Substring(0, 4);
            // The "dd/mm/yyyy" text is read with the current culture, so day and month land
            // correctly only where that culture reads the day first.
            DateTime dataFormatada = Convert.ToDateTime(d1);
            return dataFormatada;
        }

        /// <summary>
        /// Converter uma estrutura date em uma variável numérica
        /// </summary>
        /// <param name="dta">DateTime</param>
        /// <returns>Retorna um numérico no formato aaaammdd</returns>
        public static int ConverterDateParaNumerico(DateTime dta)
        {
            // Convert.ToString uses the current culture's general format. The offsets below assume
            // it starts "dd/MM/yyyy".
            string d = Convert.ToString(dta);
            // For example, "15/10/2009 14:30:00" becomes "2009" + "10" + "15", which is 20091015.
            string d1 = d.Substring(6, 4) + d.Substring(3, 2) + d.Substring(0, 2);
            int p = Convert.ToInt32(d1);
            return p;
        }

        /// <summary>
        /// Retorna data do datetime sem hora, minutos e segundos .
        /// </summary>
        /// <param name="dta"></param>
        /// <returns>Retorna uma string com a data no formato dd/mm/aaaa</returns>
        public static string RetornarDataDoDateTime(DateTime dta)
        {
            // The first space-separated token is the date part. For example, "15/10/2009 14:30:00"
            // gives "15/10/2009".
            string[] aux = Convert.ToString(dta).Split(' ');
            return aux[0];
        }

        /// <summary>
        /// Retorna hora, minutos,segundos do datetime sem data .
        /// </summary>
        /// <param name="dta"></param>
        /// <returns>Retorna uma string com a data no formato hh:mm:ss</returns>
        public static string RetornarHorMinSegDoDateTime(DateTime dta)
        {
            string[] aux = Convert.ToString(dta).Split(' ');
            // This returns only the second token. A culture that appends an AM/PM designator puts
            // it in a third token, which is dropped.
            return aux[1];
        }

        /// <summary>
        /// Retorna hora, minutos do datetime sem data .
        /// </summary>
        /// <param name="dta"></param>
        /// <returns>Retorna uma string com a data no formato hh:mm</returns>
        public static string RetornarHorMinDoDateTime(DateTime dta)
        {
            string[] aux = Convert.ToString(dta).Split(' ');
            string[] horaMinuto = aux[1].Split(':');
            // For example, "14:30:00" gives "14:30".
            return horaMinuto[0] + ":" + horaMinuto[1];
        }

        /// <summary>
        /// Converte a data e hora passada em datetime 
        /// </summary>
        /// <param name="data">Data no formato dd/MM/yyyy</param>
        /// <param name="hora">Hora no formato hh:mm:ss</param>
        /// <returns>Retorna uma data DateTime</returns>
        public static DateTime ConverterDataHoraParaDateTime(String data, String hora)
        {
            string dia = data + " " + hora;

            // The combined "dd/MM/yyyy hh:mm:ss" text is parsed with the current culture.
            DateTime dt = Convert.ToDateTime(dia);

            return dt;
        }

        /// <summary>
        /// Retorna o Primeiro dia da data
        /// </summary>
        /// <param name="data">Data</param>
        /// <returns>Retorna uma Data DateTime</returns>
        public static DateTime RetornarPrimeiroDiaDateTime(DateTime data)
        {
            DateTime dt = new DateTime(data.Year, data.Month, 1);
            return dt;
        }

        /// <summary>
        /// Retorna o Último dia da Data
        /// </summary>
        /// <param name="data">Data</param>
        /// <returns>Retorna uma Data DateTime</returns>
        public static DateTime RetornarUltimoDiaDateTime(DateTime data)
        {
            /* Iniciando o raciocínio: chegar no próximo mês */
            DateTime DtProximoMes = new DateTime(data.Year, data.Month, 1).AddMonths(1);

            /* Retirando um dia do próximo mês para obter o último dia do mês atual */
            DateTime dt = DtProximoMes.AddDays(-1);
            return dt;

        }

        /// <summary>
        /// Retorna a diferença entre duas datas em dias
        /// </summary>
        /// <param name="dataInicio">DateTime Data de Inicio</param>
        /// <param name="dataFim">DateTime Data Fim</param>
        /// <returns>Número de dias</returns>
        public static int RetornarDiferencaDias(DateTime dataInicio, DateTime dataFim)
        {
            // Days counts whole days and truncates toward zero. For example, 1 day 23 hours gives
            // 1. The result is negative when dataFim is earlier.
            int total = (dataFim.Subtract(dataInicio)).Days;
            return total;
        }

        /// <summary>
        /// Retorna a diferença entre datas em horas 
        /// </summary>
        /// <param name="dataInicio">DateTime Data de Inicio</param>
        /// <param name="dataFim">DateTime Data Fim</param>
        /// <returns>Divisão por hora (30,50)</returns>
        public static double RetornarDiferencaHoras(DateTime dataInicio, DateTime dataFim)
        {
            TimeSpan tSpan = dataFim.Subtract(dataInicio);

            if (tSpan.TotalHours > 0)
            {
                // This builds "hours,minutes" rather than a decimal fraction, so 30 h 50 min gives
                // 30.50, not 30.83. double.Parse reads the comma as a decimal point only under a
                // comma-decimal culture. A zero or negative span returns 0.
                string tempo = string.Format("{0:00}{1}{2:00}", (int)tSpan.TotalHours, ",", tSpan.Minutes);
                return double.Parse(tempo);
            }
            else
                return 0;

        }

        /// <summary>
        /// Calcula a Idade de uma pessoa dependendo da data passada 
        /// </summary>
        /// <param name="DataNascimento"></param>
        /// <returns></returns>
        public static int CalcularIdade(DateTime DataNascimento)
        {
            try
            {
                // The year difference is lowered by one while this year's birthday has not yet
                // come. For example, someone born on 20 October is counted one year younger on 15
                // October.
                int Idade = DateTime.Now.Year - DataNascimento.Year;
                if (DateTime.Now.Month < DataNascimento.Month ||
                    DateTime.Now.Month == DataNascimento.Month && DateTime.Now.Day < DataNascimento.Day)
                    Idade--;
                return Idade;
            }
            catch (Exception)
            {
                return 0;
            }

        }

        /// <summary>
        /// Verifica se uma data é válida ou não
        /// </summary>
        /// <param name="data">Data em string para ser validada</param>
        /// <param name="dataValida">Data validada na data passada como false = errada</param>
        /// <returns>bool</returns>
        public static bool DataEValida(string data, ref DateTime dataValida)
        {
            try
            {
                // TryParse reports bad text through its return value instead of throwing. On
                // failure it sets dataValida to DateTime.MinValue.
                return DateTime.TryParse(data, out dataValida);
            }
            catch (Exception)
            {
                return false;
            }
        }



	}
}
