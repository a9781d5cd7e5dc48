/*
 * Exposes an unmanaged library's entry point as a static C# method taking four strings, marshalled
 * as ANSI.
 */
using System.Runtime.InteropServices;

namespace DALRIRIO.Servico.ConexaoBD.MySQL
{
    public class ConexaoMySQL
    {
        /// <summary>
        /// SetLastError keeps the native error code for Marshal.GetLastWin32Error to read right
        /// after the call.
        /// </summary>
        [DllImport("BMACONBD.DLL", EntryPoint = "BMACONBD", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern void Conectar(string ini, string nomeBancoDeDados, string usuarioSenhaBancoDeDados, string conectaDesconecta);
    }
}
