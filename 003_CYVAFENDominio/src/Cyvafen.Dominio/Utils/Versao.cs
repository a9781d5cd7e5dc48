using System;
using System.Reflection;

namespace Cyvafen.Dominio.Utils
{
    /// <summary>
    /// Versão atual do assembly
    /// </summary>
    public sealed class Versao
    {
        /// <summary>
        /// Read once and cached for the process. GetExecutingAssembly is the assembly holding this
        /// class, not the entry application.
        /// </summary>
        private static readonly Lazy<Version> _versao = new Lazy<Version>(() => Assembly.GetExecutingAssembly().GetName().Version);

        /// <summary>
        /// Versão do assembly em execução
        /// </summary>
        public static Version Atual
        {
            get { return _versao.Value; }
        }

        /// <summary>
        /// Data de compilação calculada a partir do número de build
        /// </summary>
        public static DateTime Data
        {
            // Treats the build number as a count of days after the base date. For example, build
            // 10 gives ten days after it.
            get { return new DateTime(2000, 1, 1).AddDays(Atual.Build); }
        }
    }
}
