/*
 * Hashes a string with MD5 over its Encoding.Default bytes and returns the 16-byte digest as hex
 * pairs joined by hyphens.
 */
using System;
using System.Media;
using System.Windows;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace CyneNia
{
	public class EncodeString
  	{
    	/// <summary>
    	/// Encode MD5
    	/// </summary>
    	/// <param name="str">Texto a ser criptografado</param>
    	/// <returns>Texto criptografado</returns>
      	public static string Encode(string str)
    	{

      		MD5CryptoServiceProvider x = new MD5CryptoServiceProvider();
      		byte[] bs = System.Text.Encoding.Default.GetBytes(str);
      		bs = x.ComputeHash(bs);

      		// 16 bytes give 32 hex digits plus 15 hyphens, so the result is always 47 characters
      		// long.
      		return BitConverter.ToString(bs);
    	}
  	}
}
