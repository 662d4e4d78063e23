using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DorbeZo.Tools.AlbeZa.App.Licence {
	/// <summary>
	/// Decrypts licence tokens. A token is base64 of a 16-byte salt, a 16-byte IV and the AES
	/// cipher text, under a key derived from the pass phrase with Rfc2898DeriveBytes.
	/// </summary>
	public static class Encrypter
	{
		const int SaltSize = 16;

		const int Iterations = 1000;

		public static string DecryptString(string passPhrase, string cipherText)
		{
			byte[] data = Convert.FromBase64String(cipherText);
			byte[] salt = new byte[SaltSize];
			byte[] iv = new byte[16];
			Buffer.BlockCopy(data, 0, salt, 0, SaltSize);
			Buffer.BlockCopy(data, SaltSize, iv, 0, iv.Length);
			using (Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(passPhrase, salt, Iterations))
			using (Aes aes = Aes.Create()) {
				aes.Key = key.GetBytes(32);
				aes.IV = iv;
				using (ICryptoTransform decryptor = aes.CreateDecryptor())
				using (MemoryStream cipher = new MemoryStream(data, SaltSize + iv.Length, data.Length - SaltSize - iv.Length))
				using (CryptoStream plain = new CryptoStream(cipher, decryptor, CryptoStreamMode.Read))
				using (StreamReader reader = new StreamReader(plain, Encoding.UTF8)) {
					return reader.ReadToEnd();
				}
			}
		}
	}
}
