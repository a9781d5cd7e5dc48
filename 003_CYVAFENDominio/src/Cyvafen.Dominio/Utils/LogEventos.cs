using System;
using System.IO;
using System.Text;
using Cyvafen.Dominio.Enums;

namespace Cyvafen.Dominio.Utils
{
    /// <summary>
    /// Classe para gravação de logs dos eventos ocorridos durante o processamento da aplicação
    /// </summary>
    public abstract class LogEventos
    {
        /// <summary>
        /// Nome padrão do log
        /// </summary>
        private static readonly string _nomeLog = "LogEventos";

        /// <summary>
        /// Caminho do diretório para gravar o log
        /// </summary>
        private static string _caminho = string.Empty;

        /// <summary>
        /// Data que será utilizada no log, caso não seja passado uma data será utilizado a data do sistema
        /// </summary>
        private static string DataAtual
        {
            // One file per day: the name becomes "LogEventos" plus yyyyMMdd plus ".txt".
            get { return DateTime.Today.ToString("yyyyMMdd"); }
        }

        /// <summary>
        /// Metodo que atualiza o caminho do local onde grava o arquivo de log
        /// </summary>
        public static void AtualizarCaminhoLog(string caminho)
        {
            _caminho = caminho;
        }

        /// <summary>
        /// Grava um log de eventos ocorridos
        /// </summary>
        public static void GravarLog(params object[] conteudo)
        {
            // Null or empty content writes nothing and never reads the configuration.
            int tamanho = conteudo == null ? 0 : conteudo.Length;

            if (tamanho > 0)
            {
                // Logging happens only when the setting is exactly "1". Otherwise the call returns
                // silently.
                if (Config.RetornaValorConfig(AppConfig.GravarLogColeta) != "1")
                    return;

                if (string.IsNullOrWhiteSpace(_caminho))
                {
                    // The fallback is stored, so later calls reuse it until AtualizarCaminhoLog
                    // sets another path.
                    _caminho = @"C:\DALRIRIO\WEB\Logs";
                }

                try
                {
                    //Caso o diretório não exista, ele deverá ser criado.
                    if (!Directory.Exists(_caminho))
                        Directory.CreateDirectory(_caminho);

                    int iLinha = 0;
                    StringBuilder linha = new StringBuilder();

                    // Only leading arguments equal to Environment.NewLine become blank lines
                    // before the timestamp. A null element makes ToString throw, which lands in
                    // the catch below.
                    while (iLinha < tamanho && conteudo[iLinha].ToString() == Environment.NewLine)
                    {
                        linha.AppendLine();
                        iLinha++;
                    }

                    linha.Append(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"))
                        .Append(" >>> ");

                    while (iLinha < tamanho)
                    {
                        // Parts are joined with no separator, so callers supply their own spacing.
                        // Booleans print as "Sim" or "Não".
                        if (conteudo[iLinha] is bool bValor)
                            linha.Append(bValor ? "Sim" : "Não");
                        else
                            linha.Append(conteudo[iLinha].ToString());

                        iLinha++;
                    }

                    // The file is opened in append mode and closed after every call.
                    using (StreamWriter writer = new StreamWriter(_caminho + Path.DirectorySeparatorChar + _nomeLog + DataAtual + ".txt", true))
                    {
                        writer.WriteLine(linha);
                    }

                    // Echoed to the console only after the file write succeeds.
                    Console.WriteLine(linha);
                }
                catch (Exception exp)
                {
                    // The error file always goes to this fixed directory, whatever _caminho holds.
                    // Exceptions raised here reach the caller.
                    string caminhoError = @"C:\DALRIRIO\WEB\Logs";

                    if (!Directory.Exists(caminhoError))
                        Directory.CreateDirectory(caminhoError);

                    using (StreamWriter writer = new StreamWriter(caminhoError + Path.DirectorySeparatorChar + "Error" + DataAtual + ".txt", true))
                    {
                        writer.WriteLine(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " >>> " +
                                         "Ocorreu um erro durante a gravação do log! Motivo: " + exp.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Grava um log de eventos ocorridos durante o processamento da aplicação
        /// </summary>
        /// <param name="conteudo">Conteúdo do log que será gravado</param>
        public static void GravarLog(Exception ex, params object[] conteudo)
        {
            // Writes the content line first, then one line per exception along the InnerException
            // chain, numbered from 1. An exception with one inner exception gives "Exception 1:
            // ..." and "Exception 2: ...", each with its own timestamp and configuration check.
            GravarLog(conteudo);
            int i = 0;

            while (ex != null)
            {
                i++;
                GravarLog("Exception ", i, ": ", ex.Message);
                ex = ex.InnerException;
            }
        }
    }
}
