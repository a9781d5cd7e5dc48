using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace DALRIRIO.Servico.CyvaFen
{
    /// <summary>
    /// Classe para chamada das funções em COBOL
    /// </summary>
    public class ChamadaCobol
    {
        /// <summary>
        /// Faz a chamada da DLL que executa o recalculo para um empregado.
        /// </summary>
        [DllImport("APOHORCW", EntryPoint = "APOHORCW", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static extern void Recalculo([MarshalAs(UnmanagedType.LPStr)] string odbc,
            [MarshalAs(UnmanagedType.LPStr)] string usuarioSenha,
            [MarshalAs(UnmanagedType.LPStr)] string codigoEmpresa,
            [MarshalAs(UnmanagedType.LPStr)] string codigoEstabelecimento,
            [MarshalAs(UnmanagedType.LPStr)] string codigoFuncionario,
            [MarshalAs(UnmanagedType.LPStr)] string dataMovimento,
            [MarshalAs(UnmanagedType.LPStr)] StringBuilder retorno);

        // Importar o método SetDLLDirectory da biblioteca 'Kernel32.dll' que serve para redefinir o caminho da 'DLL'.
        [DllImport("kernel32", EntryPoint = "SetDllDirectory", SetLastError = true)]
        public static extern bool SetDllDirectory(string lpPathName);

        /// <summary>
        /// Faz a chamada da DLL que executa a integração das marcações.
        /// </summary>
        [DllImport("APOINREP", EntryPoint = "APOINREP", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static extern void IntegracaoMarcacoes([MarshalAs(UnmanagedType.LPStr)] string path,
                                                                    [MarshalAs(UnmanagedType.LPStr)] string log,
                                                                    [MarshalAs(UnmanagedType.LPStr)] string logPath);
    }
}
