using System;
using System.Globalization;

namespace Cyvafen.Dominio.Utils
{
    /// <summary>
    /// Classe que provê funcionalidade para manipulação de datas
    /// </summary>
    public static class DateTimeUtils
    {
        /// <summary>
        /// Decimal date in the packed yyyyMMdd form used by Date.ToDateTime; any fraction is
        /// dropped.
        /// </summary>
        public static DateTime ToDateTime(this decimal date) { return Date.ToDateTime(date); }

        public static int ToInt(this DateTime date) { return Date.ToInt(date); }

        /// <summary>
        /// Decimal hour in the H.MM form, where the fraction holds minutes as hundredths (8.30 is
        /// 8:30, not 8h18).
        /// </summary>
        public static TimeSpan ToHour(this decimal hour) { return Hour.ToHour(hour); }

        public static decimal ToDecimal(this DateTime hour) { return Hour.ToDecimal(hour); }

        public static decimal ToDecimal(this string hour) { return Hour.ToDecimal(hour); }

        /// <summary>
        /// Conversions from a count of minutes into the H.MM decimal-hour form used by Hour.
        /// </summary>
        public class Minutes
        {
            /// <summary>
            /// Converte uma quantidade de minutos para string de hora
            /// </summary>
            public static string ToString(decimal minutes, int quantidadeDigitosHora = 1)
            {
                return Hour.ToString(ToDecimalHour(minutes), quantidadeDigitosHora);
            }

            /// <summary>
            /// Converte uma string de minutos para string de hora
            /// </summary>
            public static string ToString(string minutes, int quantidadeDigitosHora = 1)
            {
                return ToString(decimal.Parse(minutes), quantidadeDigitosHora);
            }

            /// <summary>
            /// Whole hours stay in the integer part and the remaining minutes become hundredths: 90
            /// gives 1 + 30/100 = 1.30. The inverse is Hour.ToMinutes.
            /// </summary>
            public static decimal ToDecimalHour(decimal minutes)
            {
                return Math.Truncate(minutes / 60) + (minutes % 60) / 100;
            }

            public static TimeSpan ToHour(decimal minutes)
            {
                // The cast truncates any fractional minute: 90.9 gives 1:30.
                return new TimeSpan(0, (int)minutes, 0);
            }
        }

        /// <summary>
        /// Classe de manipulação de horas
        /// </summary>
        public class Hour
        {
            /// <summary>
            /// Converte uma string para hora decimal
            /// </summary>
            public static decimal ToDecimal(string hour)
            {
                // Comma, colon and dot are all accepted as separators ("8:30", "8,30" and "8.30"
                // all give 8.30). InvariantCulture keeps the dot as the decimal point whatever the
                // thread culture is.
                return decimal.Parse(hour.Replace(',', '.').Replace(':', '.'), CultureInfo.InvariantCulture);
            }

            /// <summary>
            /// Converte uma data para hora decimal
            /// </summary>
            public static decimal ToDecimal(DateTime hour)
            {
                // Seconds are dropped; 14:05:59 gives 14.05.
                return hour.Hour + ((decimal)hour.Minute / 100);
            }

            /// <summary>
            /// Converte o timespan para hora decimal
            /// </summary>
            public static decimal ToDecimal(TimeSpan hour)
            {
                //ajustado para trazer o total em hora e testar os minutos para caso esteja no totalHours com valor nao inteiro.
                return Math.Truncate((decimal)hour.TotalHours) + ((decimal)hour.Minutes / 100);
            }

            /// <summary>
            /// Converte uma decimal em hora no formato TimeSpan
            /// </summary>
            public static TimeSpan ToHour(decimal hour)
            {
                // The fraction is read as minutes, so 1.30 gives 90 minutes.
                return new TimeSpan(0, ToMinutes(hour), 0);
            }

            /// <summary>
            /// Converte uma string em hora no formato TimeSpan
            /// </summary>
            public static TimeSpan ToHour(string hour)
            {
                return ToHour(ToDecimal(hour));
            }

            public static int ToMinutes(decimal hour)
            {
                // Example: 2.45 gives 2*60 + 45 = 165. Anything past the second decimal place is
                // truncated.
                return ((int)Math.Truncate(hour) * 60) + (int)((hour * 100) % 100);
            }

            public static int ToMinutes(TimeSpan hour)
            {
                return (int)Math.Truncate(hour.TotalMinutes);
            }

            /// <summary>
            /// Converte uma hora em objeto TimeSpan em string
            /// </summary>
            public static string ToString(TimeSpan hour, int quantidadeDigitosHora = 1)
            {
                // TotalHours is truncated, so whole days fold into the hour count; 1 day 2h30
                // gives "26:30". quantidadeDigitosHora only left-pads the hours: with 2, 1h05
                // gives "01:05".
                return (hour.TotalHours < 0 ? "-" : string.Empty) + Math.Truncate(Math.Abs(hour.TotalHours)).ToString("F0").PadLeft(quantidadeDigitosHora, '0') + ":" + Math.Abs(hour.Minutes).ToString("F0").PadLeft(2, '0');
            }

            /// <summary>
            /// Converte uma hora em decimal em string
            /// </summary>
            public static string ToString(decimal hour, int quantidadeDigitosHora = 1)
            {
                // Sign and magnitude are formatted separately: -1.30 gives "-1:30". The minutes
                // come straight from the two decimal places and are not normalized, so 1.75 gives
                // "1:75".
                return (hour < 0 ? "-" : string.Empty) + Math.Truncate(Math.Abs(hour)).ToString("F0").PadLeft(quantidadeDigitosHora, '0') + ":" + Math.Abs(((hour * 100) % 100)).ToString("F0").PadLeft(2, '0');
            }

            /// <summary>
            /// Converte uma hora em string de um formato para outro formato
            /// </summary>
            public static string ToString(string hour, int quantidadeDigitosHora = 1)
            {
                return ToString(ToDecimal(hour), quantidadeDigitosHora);
            }
        }

        /// <summary>
        /// Dates packed as the integer yyyyMMdd (year*10000 + month*100 + day).
        /// </summary>
        public class Date
        {
            public static DateTime ToDateTime(decimal date)
            {
                int data = (int)date;
                // Zero or any out-of-range month or day makes the DateTime constructor throw
                // ArgumentOutOfRangeException.
                return new DateTime(data / 10000, (data / 100) % 100, data % 100);
            }

            public static DateTime ToDateTime(string date)
            {
                return ToDateTime(decimal.Parse(date));
            }

            public static int ToInt(DateTime date)
            {
                return date.Year * 10000 + date.Month * 100 + date.Day;
            }

            public static int ToInt(string date)
            {
                return ToInt(ToDateTime(date));
            }

            public static string ToString(decimal date, string format = null)
            {
                return ToString(ToDateTime(date), format);
            }

            public static string ToString(string date, string format = null)
            {
                return ToString(ToDateTime(date), format);
            }

            public static string ToString(DateTime date, string format = null)
            {
                // A null format falls back to day/month/year.
                return date.ToString(format ?? "dd/MM/yyyy");
            }
        }
    }
}
