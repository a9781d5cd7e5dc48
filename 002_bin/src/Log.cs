using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.IO;


namespace CyneNia
{
    /// <summary>
    /// Writes timestamped lines to a single file shared by the whole process. Nothing is written or
    /// read until SetarNomeLog sets a non-empty name.
    /// </summary>
    public class Log
    {
        // Nome do Arquivo para gravar LOG
        private static string _nomeArquivo = string.Empty;
        public static void SetarNomeLog(string _nomeLog)
        {
            _nomeArquivo = _nomeLog;
        }
        public static void GravarLogComMetodo(string _logRegistro)
        {
            if (_nomeArquivo != string.Empty)
            {
                // Opens the file in append mode and closes it on every call. Encoding.ASCII turns
                // any non-ASCII character, such as accented letters, into '?'.
                using (StreamWriter sw = new StreamWriter(_nomeArquivo, true, Encoding.ASCII))
                {
                    // DateTime.Now is formatted with the current culture, so the timestamp layout
                    // depends on the machine settings.
                    string modifyString = DateTime.Now + " Metodo: " + RetornarNomeMetodo() + " -> " + _logRegistro;
                    sw.WriteLine(modifyString);
                    sw.Flush();
                    sw.Close();
                }
            }
        }
        /// <summary>
        /// Metodo que grava dados em um arquivo LOG. 
        /// Registro deve ser passado como parametro.
        /// </summary>
        /// <param name="_logRegistro"></param> Registro a ser gravado no Arquivo de Log
        public static void GravarLog(string _logRegistro)
        {
            if (_nomeArquivo != string.Empty)
            {
                using (StreamWriter sw = new StreamWriter(_nomeArquivo, true, Encoding.ASCII))
                {
                    string modifyString = DateTime.Now + " " + _logRegistro;
                    sw.WriteLine(modifyString);
                    sw.Flush();
                    sw.Close();
                }
            }
        }
        /// <summary>
        /// Metodo responsavel por retornar todas as linhas do arquivo de Log.
        /// </summary>
        /// <returns></returns>
        public static List<string> RetornarLog()
        {
            List<string> objListaString = new List<string>();
            if (_nomeArquivo != string.Empty)
            {
                // Returns an empty list when no file name has been set. Reading uses the
                // StreamReader default encoding, not the ASCII used for writing.
                using (StreamReader sr = new StreamReader(_nomeArquivo))
                {
                    while (true)
                    {
                        string line = sr.ReadLine();
                        if (line == null)
                        {
                            break; // EOF
                        }
                        objListaString.Add(line);
                    }
                }
            }


            return objListaString;

        }
        /// <summary>
        /// Retorna o nome do metodo que chamou o metodo de gravacao do Log.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string RetornarNomeMetodo()
        {
            // Frame 0 is this method and frame 1 is GravarLogComMetodo, so frame 2 is its caller.
            // NoInlining keeps this frame from disappearing and shifting that count.
            StackTrace stackTrace = new StackTrace(new StackFrame(2)); //frame do metodo que chamou o Log
            var caller = stackTrace.GetFrame(0).GetMethod();
            return caller.Name;
        }
    }
}
