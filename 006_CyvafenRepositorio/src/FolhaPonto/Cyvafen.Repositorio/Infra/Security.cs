using System;
using System.Text;
using System.Security.Cryptography;

namespace Cyvafen.Repositorio.Infra
{
    public class Security
    {
        public static string ComputeHash(string plainText)
        {
            string SaltKey = "SALT_PLACEHOLDER";
            return ComputeHash(plainText, SaltKey);
        }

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

            //Create SHA256 generator using bytes.
            SHA256Managed myGen = new SHA256Managed();
            //compute the byte array reference here.
            byte[] HashPwdBytes = myGen.ComputeHash(PlainTextWithSaltBytes);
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
