using System;
using System.IO;
using System.Text;

namespace CyneNia
{
    /// <summary>
    /// Classe para gravação de dados em Arquivo Texto para controle de erros na execução de serviços
    /// </summary>
    public class GravarArquivoTexto
    {
        /// <summary>
        /// Nome do Arquivo
        /// </summary>
        private static string _nomeArquivo = string.Empty;

        /// <summary>
        /// Seta o nome do Arquivo
        /// </summary>
        /// <param name="_nomeArquivoTexto">Nome completo do arquivo</param>
        public static void SetarNomeArquivoTexto(string _nomeArquivoTexto)
        {
            // The name is static, so one file is shared by every caller in the process. Until it
            // is set, GravarRegistro writes nothing.
            _nomeArquivo = _nomeArquivoTexto;
        }

        /// <summary>
        /// Excluir o Arquivo Texto
        /// </summary>
        /// <param name="_nomeArquivoTexto">Nome do arquivo a ser excluído</param>
        public static void ExcluirArquivoTexto(string _nomeArquivoTexto)
        {
            // Only IOException is handled, by printing to the console. Other exceptions reach the
            // caller.
            if (System.IO.File.Exists(_nomeArquivoTexto.Trim()))
            {
                try
                {
                    System.IO.File.Delete(_nomeArquivoTexto);
                }
                catch (System.IO.IOException e)
                {
                    Console.WriteLine(e.Message);

                }
            }
        }

        /// <summary>
        /// Grava o Registro de erro no arquivo texto
        /// </summary>
        /// <param name="_registro">Texto para ser gravado no arquivo</param>
        public static void GravarRegistro(string _registro)
        {

            // With no file name set, the record is dropped silently.
            if (_nomeArquivo != string.Empty)
            {
                // The file is opened in append mode as UTF-8 and closed after each record, so it
                // is not held between calls.
                StreamWriter inforWriter = new StreamWriter(_nomeArquivo, true, Encoding.UTF8, 512);

                inforWriter.WriteLine(_registro);
                inforWriter.Flush();
                inforWriter.Close();
            }

        }

        /// <summary>
        /// Retorna um List <string> com os registros das linhas gravadas no arquivo texto
        /// </summary>
        /// <returns>List <string></returns>
        public static System.Collections.Generic.List<string> RetornarRegistro()
        {
            System.Collections.Generic.List<string> retorno = new System.Collections.Generic.List<string>();

            if (_nomeArquivo != string.Empty)
            {
               

                // A missing file throws FileNotFoundException. The reader picks its encoding from
                // the BOM and defaults to UTF-8.
                using (StreamReader reader = new StreamReader(_nomeArquivo))
                {
                    while (true)
                    {
                        string _linha = reader.ReadLine();
                        if (_linha == null)
                        {

                            break;
                        }
                        retorno.Add(_linha);
                    }
                }
            }
            return retorno;

        }


    }
}
