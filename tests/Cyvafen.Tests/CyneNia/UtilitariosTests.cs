/*
 * Pins down CyneNia helper behaviour under pt-BR: dates and hours, money formatting, numeric
 * parsing, IP and e-mail checks, accent removal, image reduction and CSV reading. Each test uses
 * literal inputs with the exact expected output.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using CyneNia;
using Xunit;

namespace Cyvafen.Tests.CyneNia
{
    /// <summary>
    /// Rules of the CyneNia utilities (002). The library works in pt-BR, as the programs set it.
    /// </summary>
    public class UtilitariosTests
    {
        public UtilitariosTests()
        {
            // xUnit makes a new instance per test, so every test starts with pt-BR: comma
            // decimals, dot thousands and dd/MM/yyyy dates.
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
        }

        [Fact]
        public void DatasEHoras()
        {
            Assert.Equal("05/01/2024", Data.FormatarDataNumerico(20240105));
            Assert.Equal(new DateTime(2024, 1, 5), Data.ConverterNumericoParaDate(20240105));
            Assert.Equal(20241231, Data.ConverterDateParaNumerico(new DateTime(2024, 12, 31)));
            Assert.Equal(new DateTime(2024, 2, 29), Data.RetornarUltimoDiaDateTime(new DateTime(2024, 2, 10)).Date);
            Assert.Equal(new DateTime(2024, 2, 1), Data.RetornarPrimeiroDiaDateTime(new DateTime(2024, 2, 10)).Date);
            DateTime valida = DateTime.MinValue;
            Assert.True(Data.DataEValida("29/02/2024", ref valida));
            Assert.False(Data.DataEValida("30/02/2024", ref valida));
            // From 08:00 on day 1 to 14:30 on day 2 is 30 h 30 min. The expected 30.30 shows the
            // result as hours.minutes, not 30.5 decimal hours.
            Assert.Equal(30.30, Data.RetornarDiferencaHoras(new DateTime(2024, 1, 1, 8, 0, 0), new DateTime(2024, 1, 2, 14, 30, 0)));

            // The fraction is read as minutes: 8.05 gives 08:05. With 1 as the second argument the
            // hour is not padded, so 8.3 gives 8:30.
            Assert.Equal("08:05", Hora.FormatarHora(8.05, 2));
            Assert.Equal("8:30", Hora.FormatarHora(8.3, 1));
            Assert.Equal(12.45, Hora.HoraFormatadaParaDouble("12:45"));
        }

        [Fact]
        public void ValoresENumeros()
        {
            // The value is rounded to two places with pt-BR separators, and 0.5 keeps its leading
            // zero.
            Assert.Equal("1.234.567,89", Valor.FormatarValor(1234567.891m));
            Assert.Equal("0,50", Valor.FormatarValor(0.5m));
            Assert.Equal(1234.56, Valor.EliminarMascaraValor(" 1.234,56 "));

            Assert.Equal(42, ValidarCampoNumerico.TryInt("42"));
            // Text that is not wholly numeric gives 0 instead of throwing.
            Assert.Equal(0, ValidarCampoNumerico.TryInt("4x2"));
            Assert.Equal(3.5m, ValidarCampoNumerico.TryDecimal("3,5"));
            Assert.True(ValidarCampoNumerico.ValidarHora("23:59"));
            Assert.False(ValidarCampoNumerico.ValidarHora("25:61"));
            Assert.Equal("12345678900", ValidarCampoNumerico.RetornarSometeNumeros(" 123.456.789-00 "));
        }

        [Fact]
        public void EnderecosETextos()
        {
            Assert.True(NumeroIP.ValidarNumeroIp("192.168.0.1"));
            Assert.True(NumeroIP.ValidarNumeroIp("localhost"));
            // All four parts are in range here, yet a leading 0 is rejected, while the name
            // localhost passes.
            Assert.False(NumeroIP.ValidarNumeroIp("0.1.2.3"));
            Assert.False(NumeroIP.ValidarNumeroIp("256.1.1.1"));
            Assert.False(NumeroIP.ValidarNumeroIp(""));

            Assert.True(Email.ValidarEnderecoEmail("maria.silva@empresa.com.br"));
            Assert.False(Email.ValidarEnderecoEmail("maria@empresa"));
            Assert.False(Email.ValidarEnderecoEmail(""));

            Assert.Equal("Acao Sao Joao Onibus cafe", RetirarAcentos.RetirarAcentosTexto("Ação São João Ônibus café"));
        }

        [Fact]
        public void ImagemReduzidaSemArquivoTemporarioPreso()
        {
            // A fresh folder nested under a random one is made the current directory, so any
            // relative temporary file lands inside it. The final check searches that whole random
            // tree.
            var pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "imagens")).FullName;
            var anterior = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(pasta);
            try
            {
                // A 960x1280 bitmap comes back at half size, 480x640.
                using (var reduzida = FotoRedimensionar.RedimensionarComReducaoQualidade(new Bitmap(960, 1280)))
                    Assert.Equal(new Size(480, 640), reduzida.Size);
            }
            finally
            {
                Directory.SetCurrentDirectory(anterior);
            }
            // No .jpg may be left behind once the reduced image is disposed.
            Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(pasta), "*.jpg", SearchOption.AllDirectories));
        }

        [Fact]
        public void ArquivoCsvComColunasFaltando()
        {
            var arquivo = Path.GetTempFileName();
            File.WriteAllLines(arquivo, new[] { "Matricula;Nome", "101;Maria", "", "102;João" });
            var tabela = new DataTable();
            var erro = string.Empty;
            // The blank line is skipped, so two rows load and the second holds João.
            Assert.True(LerArquivoCsv.RetornarRegistros(arquivo, ';', ref tabela, ref erro));
            Assert.Equal(2, tabela.Rows.Count);
            Assert.Equal("João", tabela.Rows[1]["Nome"]);

            File.WriteAllLines(arquivo, new[] { "Matricula;Nome", "101" });
            // A row with fewer columns than the header fails. The error names it by its position
            // among data rows, counting from 1.
            Assert.False(LerArquivoCsv.RetornarRegistros(arquivo, ';', ref tabela, ref erro));
            Assert.Contains("Registro (1)", erro);
        }
    }
}
