using System;
using System.Security.Cryptography;
using System.Text;

namespace DorbeZo.Tools.AlbeZa.App.Licence {
	/// <summary>
	/// A stable id of this machine for a source string.
	/// </summary>
	public static class UIDGenerator
	{
		public static string GenerateUID(string source)
		{
			string facts = string.Join("|", source, Environment.MachineName, Environment.ProcessorCount, Environment.OSVersion.Platform);
			using (SHA256 sha = SHA256.Create()) {
				byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(facts));
				return BitConverter.ToString(hash).Replace("-", "");
			}
		}
	}
}
