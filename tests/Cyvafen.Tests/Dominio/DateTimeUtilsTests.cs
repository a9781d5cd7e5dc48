/*
 * Pins the numeric conventions of DateTimeUtils. Dates are yyyyMMdd decimals, for example 20240229
 * for 29 February 2024. Hours are h.mm decimals whose fraction holds minutes, not hundredths of an
 * hour.
 */
using System;
using System.Globalization;
using Cyvafen.Dominio.Servicos;
using Cyvafen.Repositorio.Repositorios;
using Cyvafen.Dominio.Utils;
using Xunit;
using static Cyvafen.Dominio.Utils.DateTimeUtils;

namespace Cyvafen.Tests.Dominio
{
    public class DateTimeUtilsTests
    {
        [Fact]
        public void DatasNumericasIdasEVoltas()
        {
            Assert.Equal(new DateTime(2024, 2, 29), Date.ToDateTime(20240229m));
            Assert.Equal("05/01/2024", Date.ToString(20240105m));
        }

        [Fact]
        public void HorasDecimaisEmMinutosETexto()
        {
            Assert.Equal(8.30m, Hour.ToDecimal("08:30"));
            // 8.30 means 8 hours and 30 minutes, so 8 * 60 + 30 = 510.
            Assert.Equal(510, Hour.ToMinutes(8.30m));
            Assert.Equal("-1:30", Hour.ToString(-1.30m));
            // A span of 1 day, 2 hours and 15 minutes prints as 26:15, so whole days are folded
            // into the hour count.
            Assert.Equal("26:15", Hour.ToString(new TimeSpan(1, 2, 15, 0)));
            Assert.Equal("2:05", Minutes.ToString(125m));

            var cultura = CultureInfo.CurrentCulture;
            // The service's conversion must give the same 510 under the invariant culture, and the
            // caller's culture is restored in finally.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                Assert.Equal(510, new MovimentoServico(new MovimentoRepositorio()).ConverterHorasParaMinutos(8.30m));
            }
            finally
            {
                CultureInfo.CurrentCulture = cultura;
            }
        }
    }
}
