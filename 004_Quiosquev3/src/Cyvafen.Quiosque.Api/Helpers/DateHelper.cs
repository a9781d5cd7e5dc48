/*
 * Normalizes device clock data and GMT offsets sent by clients.
 */
using System;

namespace Cyvafen.Quiosque.Api.Helpers
{
    public static class DateHelper
    {
        public static DateTime ConverterTimestampParaDataHora(DateTime horario, long timestamp, int timeOffset)
        {
            // Keeps only the first 10 digits as Unix seconds, so a millisecond stamp like
            // 1700000000123 becomes 1700000000; shorter values make Substring throw.
            var deviceDateTimeOffset = DateTimeOffset.FromUnixTimeSeconds(long.Parse(timestamp.ToString().Substring(0, 10)));
            var difference = horario - deviceDateTimeOffset.DateTime;

            var dataHoraDispositivo = deviceDateTimeOffset.ToOffset(TimeSpan.FromHours(timeOffset)).DateTime;
            var novaData = DateTime.Parse(horario.AddHours(timeOffset).ToString("dd/MM/yyyy HH:mm:ss"));

            // A difference above 3 minutes uses the device clock; otherwise the given time plus
            // the offset is used, truncated to whole seconds.
            dataHoraDispositivo = difference.TotalMinutes > 3 ? dataHoraDispositivo : novaData;

            return dataHoraDispositivo;
        }

        public static decimal ValidarGmt(decimal gmt)
        {
            if (gmt > 24 || gmt < -24)
            {
                // Treats the last two digits as decimals, so -300 becomes the text -3,00 before
                // parsing.
                gmt = decimal.Parse(gmt.ToString().Insert(gmt.ToString().Length - 2, ","));
            }

            return gmt;
        }
    }
}
