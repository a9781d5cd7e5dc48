/*
 * Runs one call of each kind of task in the CyneNia library in turn and prints each result to the
 * console, under the pt-BR culture set at the start. It writes files to a folder under the temp
 * directory: a log file, and a CSV that is then read back into a DataTable. The last step sends a
 * test e-mail through an SMTP server whose host, port and recipient come from the command line or
 * fall back to the defaults.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;

namespace CyneNia.Exemplo
{
    /// <summary>
    /// Exemplo curto da biblioteca CyneNia: uma chamada de cada tipo de tarefa.
    /// Uso: mono CyneNia.Exemplo.exe [servidor SMTP] [porta] [destinatário]   (padrão: 127.0.0.1 2525 rh@empresa.com.br)
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // A biblioteca trabalha com datas e valores no formato brasileiro.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
            // CreateDirectory also succeeds when the folder already exists, so a rerun reuses it
            // and WriteAllLines below overwrites funcionarios.csv.
            var pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cynenia-exemplo")).FullName;

            var cifrado = Criptografia.Criptografar("senha123", "chave");
            Console.WriteLine($"Criptografia: {cifrado} -> {Criptografia.Descriptografar(cifrado, "chave")}");

            Console.WriteLine($"Data: {Data.FormatarDataNumerico(20240315)} | {Data.ConverterDateParaNumerico(new DateTime(2024, 3, 15))} | último dia de fev/2024: {Data.RetornarUltimoDiaDateTime(new DateTime(2024, 2, 10)):dd/MM/yyyy}");
            Console.WriteLine($"Hora: {Hora.FormatarHora(8.5, 2)} | {Hora.HoraFormatadaParaDouble("08:30")}");
            Console.WriteLine($"Valor: {Valor.FormatarValor(1234567.891m)} | {Valor.EliminarMascaraValor("1.234,56")}");
            Console.WriteLine($"E-mail válido: rh@empresa.com.br={Email.ValidarEnderecoEmail("rh@empresa.com.br")} rh@empresa={Email.ValidarEnderecoEmail("rh@empresa")}");
            Console.WriteLine($"IP válido: 192.168.0.10={NumeroIP.ValidarNumeroIp("192.168.0.10")} 300.1.1.1={NumeroIP.ValidarNumeroIp("300.1.1.1")}");
            Console.WriteLine($"Sem acentos: {RetirarAcentos.RetirarAcentosTexto("Ação, São João, Ônibus")}");
            Console.WriteLine($"Estados: {EstadosBrasil.RetornarEstados().Count} (primeiro: {EstadosBrasil.RetornarEstados().First()})");

            Log.SetarNomeLog(Path.Combine(pasta, "exemplo.log"));
            Log.GravarLog("exemplo executado");
            Console.WriteLine($"Log: {Log.RetornarLog().Last()}");

            var csv = Path.Combine(pasta, "funcionarios.csv");
            File.WriteAllLines(csv, new[] { "Matricula;Nome", "101;Maria", "102;João" });
            var tabela = new DataTable();
            var erro = string.Empty;
            // tabela and erro are passed by ref, so the call may fill or replace both; erro starts
            // empty and is printed after the column list either way.
            LerArquivoCsv.RetornarRegistros(csv, ';', ref tabela, ref erro);
            Console.WriteLine($"CSV: {tabela.Rows.Count} registros, colunas {string.Join(",", tabela.Columns.Cast<DataColumn>().Select(c => c.ColumnName))} {erro}");

            // The two using statements dispose both the 1200x800 source and the bitmap that
            // Redimensionar returns when the print ends.
            using (var original = new Bitmap(1200, 800))
            using (var reduzida = FotoRedimensionar.Redimensionar(original))
                Console.WriteLine($"Imagem: 1200x800 -> {reduzida.Width}x{reduzida.Height}, {Imagem.ConverterImageParaByte(reduzida).Length} bytes");

            // The root path "/" is the volume queried for both the name and the serial number.
            Console.WriteLine($"Volume: {Dispositivo.RetornarNomeVolume("/")} série {Dispositivo.RetornarNumeroSerie("/")}");
            // When no MAC address comes back for the loopback address, the ?? operator prints
            // "(nenhum)" instead.
            Console.WriteLine($"MAC de 127.0.0.1: {Hardware.RetornarNumeroMacAddress("127.0.0.1") ?? "(nenhum)"}");

            var smtp = args.Length > 0 ? args[0] : "127.0.0.1";
            // int.Parse throws a FormatException on a non-numeric port argument, which ends the
            // run before any mail is attempted.
            var porta = args.Length > 1 ? int.Parse(args[1]) : 2525;
            var para = args.Length > 2 ? args[2] : "rh@empresa.com.br";
            // The third argument and the last two are empty strings. The returned string is read
            // below as the failure text, with empty meaning the mail was sent.
            var falha = Email.EnviarEmail("cynenia@empresa.com.br", para, string.Empty, "Exemplo CyneNia", "Mensagem de teste do exemplo.", smtp, porta, "", "");
            // Only the first line of a failure text is printed; Split('\n') on a one-line text
            // gives back the whole text.
            Console.WriteLine($"E-mail para {para} via {smtp}:{porta}: {(string.IsNullOrEmpty(falha) ? "enviado" : "falhou: " + falha.Split('\n')[0])}");
        }
    }
}
