/*
 * Reads and writes application settings in an INI file through the Win32 profile-string API,
 * encrypting stored values. AtualizarCaminhoArquivo must be called first to fix the file path. If
 * the file is missing, it is created and seeded from appSettings entries. SalvarValorConfig turns
 * bools and dates into text, encrypts them and writes them under one fixed section while holding a
 * lock. RetornaValorConfig decrypts a value and turns any failure or missing entry into an empty
 * string.
 */
using CyneNia;
using System;
using System.Configuration;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Cyvafen.Dominio.Enums;

namespace Cyvafen.Dominio.Utils
{
    public class Config
    {
        private const string _chaveCriptografia = "wpewebapp";
        private static readonly string _secao = "Web";
        /// <summary>
        /// Serializes file creation and writes. Reads take no lock.
        /// </summary>
        private static object _lockObject = new object();

        public const string ChaveCriptografiaPersonalizado = "wpewebapp_personalizado";
        public const string ChaveCriptografiaTitulo = "wpewebapp_titulo";
        public const string ChaveCriptografiaSigla = "wpewebapp_sigla";

        private static string _arquivo;

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string sectionName, string keyName, string defaultValue, StringBuilder returnText, int bufferSize, string fileName);

        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        public static string AtualizarCaminhoArquivo(string caminho)
        {
            // Adds a trailing backslash, so both "dir" and "dir\" resolve to dir\config.ini.
            if (!caminho.EndsWith("\\"))
                caminho += "\\";

            _arquivo = caminho + "config.ini";

            CriarArquivo();

            return _arquivo;
        }

        private static void CriarArquivo()
        {
            if (!File.Exists(_arquivo))
            {
                // The empty using block creates the file and closes its handle at once, so the
                // profile API can open it afterwards.
                using (File.Create(_arquivo)) { }
                // Seeding runs only when the file is created; an existing file is never refreshed
                // from appSettings.
                AtualizarConfig();
            }
        }

        private static void AtualizarConfig()
        {
            foreach (AppConfig config in Enum.GetValues(typeof(AppConfig)))
            {
                // A failure on one key is swallowed so the remaining keys are still seeded.
                try
                {
                    // appSettings is searched by each value's Description text, but
                    // SalvarValorConfig stores the entry under the enum name.
                    string appSetting = ConfigurationManager.AppSettings[config.ToDescription()];

                    if (!string.IsNullOrWhiteSpace(appSetting))
                    {
                        SalvarValorConfig(config, appSetting);
                    }
                }
                catch { }
            }
        }

        private static string RetornaDadosPorSecaoChave(string chave)
        {
            int size = 2048;
            StringBuilder temp = new StringBuilder(size);

            // The API returns the number of characters copied, and 0 (a missing or empty entry)
            // maps to an empty string. Longer values are cut to fit the 2048-character buffer.
            if (GetPrivateProfileString(_secao, chave, string.Empty, temp, size, _arquivo) == 0)
            {
                return string.Empty;
            }
            return temp.ToString();
        }

        private static void GravaDadosPorSecaoChave(string chave, string valor)
        {
            lock (_lockObject)
            {
                CriarArquivo();
                // Checking again inside the lock recreates and reseeds a file deleted after
                // startup; the nested writes re-enter this lock, which Monitor allows on the same
                // thread.
                WritePrivateProfileString(_secao, chave, valor, _arquivo);
            }
        }

        public static System.Collections.Generic.Dictionary<AppConfig, string> RetornaValorConfig(System.Collections.Generic.List<AppConfig> configs)
        {
            System.Collections.Generic.Dictionary<AppConfig, string> valores = new System.Collections.Generic.Dictionary<AppConfig, string>();

            foreach (AppConfig config in configs)
            {
                // Dictionary.Add throws on a repeated AppConfig, and every value here is decrypted
                // with the default key.
                valores.Add(config, RetornaValorConfig(config, _chaveCriptografia));
            }

            return valores;
        }

        public static System.Collections.Generic.Dictionary<AppConfig, string> RetornaValorConfig(params AppConfig[] configs)
        {
            return RetornaValorConfig(new System.Collections.Generic.List<AppConfig>(configs));
        }

        /// <summary>
        /// Retorna o valor de uma configuração, caso nao exista ou a chave de criptografia esteja errada ele retorna uma String vazia
        /// </summary>
        /// <param name="chave">Chave a ser procurado o valor</param>
        public static string RetornaValorConfig(AppConfig chave, string criptografia = _chaveCriptografia)
        {
            try
            {
                // Reads the raw encrypted text under the enum name, the same key SalvarValorConfig
                // writes.
                string cacheKey = RetornaDadosPorSecaoChave(chave.ToString());
                // An absent entry throws so the catch returns the same empty string as a
                // decryption failure.
                if (string.IsNullOrWhiteSpace(cacheKey))
                    throw new Exception();

                Criptografar("3.0.3", criptografia);
                return Descriptografar(cacheKey, criptografia);
            }
            catch
            {
                return string.Empty;
            }
        }

        public static bool SalvarValorConfig(AppConfig chave, object valor, string chaveCriptografia = _chaveCriptografia)
        {
            // Wraps the single setting as a one-item batch of {setting, value, encryption key}
            // arrays.
            return SalvarValorConfig(new object[] {
                new object[] {
                    chave,
                    valor,
                    chaveCriptografia
                }
            });
        }

        /// <summary>
        /// Each argument must be an object[]; if one is not, the foreach cast throws and the method
        /// returns false after the earlier items have already been written.
        /// </summary>
        public static bool SalvarValorConfig(params object[] chaves)
        {
            try
            {
                foreach (object[] chave in chaves)
                {
                    string nomeConfig = chave[0].ToString();
                    object valorConfig = chave[1] ?? string.Empty;
                    // Starts empty, so a null third element means no encryption and the value is
                    // stored as plain text.
                    string chaveCriptografia = "";
                    try
                    {
                        if (chave[2] != null)
                        {
                            chaveCriptografia = chave[2].ToString();
                        }
                    }
                    catch
                    {
                        // The default key is used only when the third element is absent, that is,
                        // for a two-item array.
                        chaveCriptografia = _chaveCriptografia;
                    }

                    // Bools are stored as "1" or "0", e.g. true becomes "1", which Email compares
                    // against. Dates use the yyyy-MM-dd HH:mm:ss pattern.
                    if (valorConfig.GetType() == typeof(bool))
                        valorConfig = (bool)valorConfig ? "1" : "0";
                    else if (valorConfig.GetType() == typeof(DateTime))
                        valorConfig = ((DateTime)valorConfig).ToString("yyyy-MM-dd HH:mm:ss");

                    GravaDadosPorSecaoChave(nomeConfig, Criptografar(valorConfig.ToString(), chaveCriptografia));
                }

                return true;
            }
            catch (Exception exp)
            {
                Console.Error.WriteLine(exp.Message);
                return false;
            }
        }

        public static string Criptografar(string valor, string chave = _chaveCriptografia)
        {
            // A blank key skips encryption, so a value written and read with a blank key
            // round-trips as plain text.
            if (string.IsNullOrWhiteSpace(chave)) return valor;
            return Criptografia.Criptografar(valor, chave);
        }

        public static string Descriptografar(string valor, string chave = _chaveCriptografia)
        {
            if (string.IsNullOrWhiteSpace(chave)) return valor;
            return Criptografia.Descriptografar(valor, chave);
        }
    }
}
