using System.Security.Cryptography;

namespace SuperQr.Lic.Crypto
{
	public class WagSHA1
	{
		/// <summary>
		/// Computes the SHA1 digest of the input data.
		/// </summary>
		/// <param name="data">Data to digest.</param>
		/// <returns>The digest.</returns>
		public static byte[] GetSHA1Hash(byte[] data)
		{
			byte[] hash;
			SHA1 sha = null;
			byte[] performed;
			sha = new SHA1CryptoServiceProvider();
			hash = sha.ComputeHash(data);
			sha.Clear();
			sha.Dispose();
			performed = hash;
			return performed;
		}
	}
}
