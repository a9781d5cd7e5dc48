/*
 * Reads and writes string values in the current user's registry hive. IniciarPrograma adds or
 * removes a value under the Run key, which makes Windows start that program at user logon. The
 * other methods keep name/value pairs either under a fixed SOFTWARE subkey extended with
 * application and program names, or under a SOFTWARE subkey named after the key itself. Every
 * method catches its own exceptions and returns a string instead of throwing.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CyneNia
{
    public class RegistroWindows
    {
        public static string IniciarPrograma(string aplicacao, string programa, Boolean gravarExcluir)
        {
            string result = "";

            const string keyName = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";

            RegistryKey key = null;

            // When true, it writes aplicacao as the value name with programa as the data; when
            // false, it deletes that value. Only a failed write returns the exception message; a
            // failed delete, such as for a missing value, returns an empty string.
            if (gravarExcluir)
            {
                try
                {
                    key = Registry.CurrentUser.OpenSubKey(keyName, true);
                    key.SetValue(aplicacao, programa);
                    key.Close();
                }
                catch (Exception err)
                {
                    result = err.Message.ToString();
                }
            }
            else
            {
                try
                {
                    key = Registry.CurrentUser.OpenSubKey(keyName, true);
                    key.DeleteValue(aplicacao);
                    key.Close();
                }
                catch (Exception)
                {
                    result = "";
                }
            }
            return result;
        }
        public static string RegistrarParametro(string aplicacao, string programa, string chave, string valor)
        {
            string result = "";
            try
            {
                const string keyName = "SOFTWARE\\DALRIRIO\\";

                // With aplicacao "X" and programa "Y", the path becomes the fixed subkey followed
                // by X\Y. CreateSubKey creates any missing levels and opens existing ones, and the
                // method returns an empty string whether or not the write succeeds.
                string subeKeyName = aplicacao + "\\" + programa;
                RegistryKey keyDadosBanco = Registry.CurrentUser.CreateSubKey(keyName + subeKeyName);
                keyDadosBanco.SetValue(chave.Trim(), valor);
                keyDadosBanco.Close();
            }
            catch (Exception)
            {
                result = "";
            }

            return result;

        }
        public static string RetornarParametro(string aplicacao, string programa, string chave)
        {
            string result = "";
            try
            {
                const string keyName = "SOFTWARE\\DALRIRIO\\";

                string subeKeyName = aplicacao + "\\" + programa;
                // A missing key or value makes OpenSubKey or GetValue return null, and the
                // exception that follows is caught, so absence reads as an empty string.
                RegistryKey keyDadosBanco = Registry.CurrentUser.OpenSubKey(keyName + subeKeyName);
                result = keyDadosBanco.GetValue(chave).ToString();
                keyDadosBanco.Close();

            }
            catch (Exception)
            {
                result = "";
            }

            return result;
        }
        public static string ExcluirParametro(string aplicacao, string programa)
        {
            string result = "";
            try
            {
                const string keyName = "SOFTWARE\\DALRIRIO\\";

                string subeKeyName = aplicacao + "\\" + programa;
                // DeleteSubKey throws when the subkey has child subkeys or does not exist; either
                // exception is caught and the result stays empty.
                Registry.CurrentUser.DeleteSubKey(keyName + subeKeyName);

            }
            catch (Exception)
            {
                result = "";
            }

            return result;

        }
        public static string RegistrarDataValidade(string chave, string valor)
        {
            string result = "";
            try
            {
                const string keyName = "SOFTWARE\\";

                string subeKeyName = chave;
                // The key name is used twice: as the subkey directly under SOFTWARE and as the
                // value name inside it. Surrounding spaces are trimmed only for the value name.
                RegistryKey keyDadosBanco = Registry.CurrentUser.CreateSubKey(keyName + subeKeyName);
                keyDadosBanco.SetValue(chave.Trim(), valor);
                keyDadosBanco.Close();
            }
            catch (Exception)
            {
                result = "";
            }

            return result;

        }
        public static string RetornarDataValidade(string chave)
        {
            string result = "";
            try
            {
                const string keyName = "SOFTWARE\\";

                string subeKeyName = chave;
                RegistryKey keyDadosBanco = Registry.CurrentUser.OpenSubKey(keyName + subeKeyName);
                // Reads the value named after the untrimmed key from SOFTWARE\chave; a missing key
                // or value yields an empty string.
                result = keyDadosBanco.GetValue(chave).ToString();
                keyDadosBanco.Close();

            }
            catch (Exception)
            {
                result = "";
            }

            return result;
        }

    }
}
