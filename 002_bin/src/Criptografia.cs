using System;
using System.Security.Cryptography;
using System.Text;

namespace CyneNia
{
	public class Criptografia
	{
		/// <summary>
		/// Criptografa um texto com a chave informada (mesmo valor e chave geram sempre o mesmo resultado)
		/// </summary>
		/// <param name="valor">Texto a ser criptografado</param>
		/// <param name="chave">Chave de criptografia</param>
		/// <returns>Texto criptografado em Base64</returns>
		public static string Criptografar(string valor, string chave)
		{
			if (string.IsNullOrEmpty(valor))
				return "";
			using (var aes = CriarAlgoritmo(chave))
			using (var cripto = aes.CreateEncryptor())
			{
				byte[] bytes = Encoding.UTF8.GetBytes(valor);
				return Convert.ToBase64String(cripto.TransformFinalBlock(bytes, 0, bytes.Length));
			}
		}

		/// <summary>
		/// Descriptografa um texto gerado por Criptografar com a mesma chave
		/// </summary>
		/// <param name="valor">Texto criptografado em Base64</param>
		/// <param name="chave">Chave de criptografia</param>
		/// <returns>Texto original</returns>
		public static string Descriptografar(string valor, string chave)
		{
			if (string.IsNullOrEmpty(valor))
				return "";
			using (var aes = CriarAlgoritmo(chave))
			using (var cripto = aes.CreateDecryptor())
			{
				byte[] bytes = Convert.FromBase64String(valor);
				return Encoding.UTF8.GetString(cripto.TransformFinalBlock(bytes, 0, bytes.Length));
			}
		}

		private static Aes CriarAlgoritmo(string chave)
		{
			var aes = Aes.Create();
			byte[] bytesChave = Encoding.UTF8.GetBytes(chave ?? "");
			using (var sha = SHA256.Create())
				aes.Key = sha.ComputeHash(bytesChave);
			using (var md5 = MD5.Create())
				aes.IV = md5.ComputeHash(bytesChave);
			return aes;
		}
	}
}
