/*
 * Appends timestamped log lines to a text file in a fixed folder, opening a new file each minute.
 * AssembleContent turns the arguments into one block of rows, and GravarLog writes that block to
 * the file and to the console. If any step fails, the error message goes instead to a daily
 * logError file in the same folder.
 */
using Cyvafen.Repositorio;
using System;
using System.IO;
using System.Text;

namespace Cyvafen.Quiosque.Api.Helpers
{
    public class LogHelper
    {
        const string _separator = " >> ";

        public static void GravarLog(params object[] content)
        {
            // A null or empty argument list writes nothing, not even an error entry.
            int length = content?.Length ?? 0;

            if (length > 0)
            {
                string logPath = "C:\\DALRIRIO\\WEB\\Log\\API";

                try
                {
                    if (!Directory.Exists(logPath))
                        Directory.CreateDirectory(logPath);

                    StringBuilder log = AssembleContent(content);

                    // The file name holds the time down to the minute, for example
                    // log-202401151030.txt, and the writer appends rather than overwrites.
                    using (StreamWriter sw = new StreamWriter(logPath + string.Format("\\log-{0:yyyyMMddHHmm}.txt", DateTime.Now), true))
                    {
                        sw.WriteLine(log);
                    }

                    Console.WriteLine(log);
                }
                catch (Exception ex)
                {
                    logPath = "C:\\DALRIRIO\\WEB\\Log\\API";
                    if (!Directory.Exists(logPath))
                        Directory.CreateDirectory(logPath);

                    // Cria o arquivo logError e adiciona a mensagem do erro
                    using (var stream = new StreamWriter(logPath + "\\logError-" + DataAtual + ".txt", true))
                    {
                        stream.WriteLine(_dataAtualLog + " - Ocorreu um erro durante a gravação do log! Motivo: " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Day stamp used to name the error file, for example 20240115.
        /// </summary>
        public static string DataAtual => DateTime.Today.ToString("yyyyMMdd");
        private static string _dataAtualLog => DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss fff");

        /// <summary>
        /// Joins the items into rows. Booleans become Sim or Não, and any other object uses
        /// ToString. A null item throws there, which GravarLog records as an error.
        /// </summary>
        private static StringBuilder AssembleContent(Object[] content)
        {
            StringBuilder log = new StringBuilder();
            StringBuilder row = new StringBuilder();

            foreach (object obj in content)
            {
                string str = string.Empty;

                switch (obj)
                {
                    case bool value:
                        str = value ? "Sim" : "Não";
                        break;
                    
                    // A string equal to Environment.NewLine closes the current row, so ("A",
                    // Environment.NewLine, "B") yields two rows, each with its own timestamp.
                    case string value when (value == Environment.NewLine):
                        log.Append(row);
                        log.AppendLine();
                        row = new StringBuilder();
                        continue;

                    default:
                        str = obj.ToString();
                        break;
                }

                // The timestamp and separator go in front of the first item of each row.
                if (row.Length == 0)
                    row.Append(_dataAtualLog).Append(_separator);

                row.Append(str);
            }

            if (row.Length > 0)
                log.Append(row);

            return log;
        }
    }
}
