/*
 * Makes DSA key pairs as XML strings and signs or checks byte data with them. A key made by
 * GetKeys is passed as XML to SignData (the private form) or VerifyData (the public form), and
 * each call loads it into a new provider. Both sides hash with SHA-1.
 */
using System.Security.Cryptography;

namespace SuperQr.Lic.Crypto
{
	/// <summary>
	/// Provides DSA signing functions using the .NET framework.
	/// </summary>
	public static class WagDSA
	{
		public static string[] GetKeys()
		{
			string privateKey = "";
			DSACryptoServiceProvider dsa = null;
			string publicKey = "";
			using(dsa = new DSACryptoServiceProvider())
			{
				publicKey = dsa.ToXmlString(false); //PUBLIC ONLY KEY
				privateKey = dsa.ToXmlString(true); //PRIVATE AND PUBLIC KEY
				dsa.Clear();
			}
			// Index 0 holds the public-only XML and index 1 holds the private XML, which also
			// carries the public part.
			return new [] { publicKey, privateKey };
		}

		public static byte[] SignData(byte[] bytes, string privateXmlString)
		{
			byte[] performed;
			DSACryptoServiceProvider dsa;
			DSASignatureDeformatter dsaDeformatter;
			dsa = new DSACryptoServiceProvider();
			dsa.FromXmlString(privateXmlString);
			dsaDeformatter = new DSASignatureDeformatter(dsa);
			dsaDeformatter.SetHashAlgorithm("SHA1");
			// The provider hashes the bytes itself with SHA-1 before signing, matching the hash
			// that VerifyData computes.
			performed = dsa.SignData(bytes);
			return performed;
		}

		public static bool VerifyData(byte[] bytes, byte[] sign, string publicXmlString)
		{
			bool performed;
			DSACryptoServiceProvider dsa;
			DSASignatureDeformatter dsaDeformatter;
			dsa = new DSACryptoServiceProvider();
			dsa.FromXmlString(publicXmlString);
			dsaDeformatter = new DSASignatureDeformatter(dsa);
			dsaDeformatter.SetHashAlgorithm("SHA1");
			var sha = SHA1.Create();
			// The deformatter checks a hash that has already been computed, so the raw bytes are
			// hashed here first.
			var hash = sha.ComputeHash(bytes);
			performed = dsaDeformatter.VerifySignature(hash, sign);
			return performed;
		}
	}
}
