using System;
using System.Text;
using System.Security.Cryptography;

namespace Cyvafen.Repositorio.Infra
{
    public class Security
    {
        /// <summary>
        /// Hashes with a fresh 16-byte random salt. Its base64 text (24 characters) becomes
        /// saltText.
        /// </summary>
        public static string ComputeHash(string plainText)
        {
            byte[] SaltKey = new byte[16];
            using (var gerador = RandomNumberGenerator.Create())
                gerador.GetBytes(SaltKey);
            return ComputeHash(plainText, Convert.ToBase64String(SaltKey));
        }

        /// <summary>
        /// Returns base64(32-byte PBKDF2 result followed by the UTF-8 salt bytes). With a
        /// 24-character salt that is 56 bytes, or 76 base64 characters. The same plainText and
        /// saltText always give the same string, so a stored value can be checked by recomputing
        /// with its salt.
        /// </summary>
        public static string ComputeHash(string plainText, string saltText)
        {
            //converts text to bytes.
            byte[] SaltyBytes = Encoding.UTF8.GetBytes(saltText);
            byte[] PlainTextBytes = Encoding.UTF8.GetBytes(plainText);
            byte[] PlainTextWithSaltBytes = new byte[PlainTextBytes.Length + SaltyBytes.Length];
            //grab salt and password characters then store into array.
            for (int i = 0; i < PlainTextBytes.Length; i++)
            {
                PlainTextWithSaltBytes[i] = PlainTextBytes[i];
            }
            //fill the degit slot after the password character using a salt character.
            for (int i = 0; i < SaltyBytes.Length; i++)
            {
                PlainTextWithSaltBytes[PlainTextBytes.Length + i] = SaltyBytes[i];
            }

            //Create a PBKDF2 (SHA256, 10000 iterations) generator using bytes; the salt must have at least 8 bytes.
            Rfc2898DeriveBytes myGen = new Rfc2898DeriveBytes(PlainTextWithSaltBytes, SaltyBytes, 10000, HashAlgorithmName.SHA256);
            //compute the byte array reference here.
            byte[] HashPwdBytes = myGen.GetBytes(32);
            //appended salt to the hash or enscrypted passwords bytes
            byte[] HashPwdWithSaltBytes = new byte[HashPwdBytes.Length + SaltyBytes.Length];
            //fill the empty byte array of HashPwdWithSaltBytes length.
            for (int i = 0; i < HashPwdBytes.Length; i++)
            {
                HashPwdWithSaltBytes[i] = HashPwdBytes[i];
            }
            //fill remainng empty byte array with salt characters.
            for (int i = 0; i < SaltyBytes.Length; i++)
            {
                HashPwdWithSaltBytes[HashPwdBytes.Length + i] = SaltyBytes[i];
            }
            //convert the bytes to string.
            string completedHashsaltedPassword = Convert.ToBase64String(HashPwdWithSaltBytes);
            return completedHashsaltedPassword;
        }
    }
}
