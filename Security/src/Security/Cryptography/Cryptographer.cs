using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Security.Cryptography
{
	/// <summary>
	/// Encrypts the values of the user file. The key and vector are fixed, so the same text
	/// always gives the same cipher text: the storage filters its rows on it.
	/// </summary>
	public class Cryptographer
	{
		private static readonly byte[] Key = Encoding.ASCII.GetBytes("TTLT55-User-Store-Key-2026-Admin");
		private static readonly byte[] IV = Encoding.ASCII.GetBytes("TTLT55-User-IV01");

		public string Encrypt(string text)
		{
			byte[] data = Encoding.UTF8.GetBytes(text);
			using (Rijndael rijndael = Rijndael.Create())
			using (ICryptoTransform transform = rijndael.CreateEncryptor(Key, IV))
				return Convert.ToBase64String(transform.TransformFinalBlock(data, 0, data.Length));
		}

		public string Decrypt(string text)
		{
			byte[] data = Convert.FromBase64String(text);
			using (Rijndael rijndael = Rijndael.Create())
			using (ICryptoTransform transform = rijndael.CreateDecryptor(Key, IV))
				return Encoding.UTF8.GetString(transform.TransformFinalBlock(data, 0, data.Length));
		}
	}
}
