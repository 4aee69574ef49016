using System.Security.Cryptography;
using System.Text;

namespace SuperQr.Lic.Crypto
{
	public class WagMD5
	{
		/// <summary>
		/// Computes the MD5 digest of the input data.
		/// </summary>
		/// <param name="data">Data to digest.</param>
		/// <returns>The digest.</returns>
		public static byte[] GetMD5Hash(byte[] data)
		{
			byte[] hash;
			MD5 md = null;
			md = new MD5CryptoServiceProvider();
			hash = md.ComputeHash(data);
			md.Clear();
			md.Dispose();
			return hash;
		}

		/// <summary>
		/// Return the MD5 hash of an input string as lowercase hex
		/// </summary>
		/// <param name="str">The string to go through the MD5 function</param>
		/// <param name="encoding">The encoding to use</param>
		/// <returns>MD5 return value</returns>
		public static string CalcMD5(string str, Encoding encoding)
		{
			using (var md5 = MD5.Create())
			{
				// The digest depends on the encoding, so the same text hashed as UTF-8 and as
				// UTF-16 gives different results.
				byte[] buf = encoding.GetBytes(str);
				byte[] hash = md5.ComputeHash(buf);
				
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < hash.Length; i++)
				{
					// Two lowercase hex digits per byte turn the 16-byte digest into 32
					// characters.
					sb.Append(hash[i].ToString("x2"));
				}

				return sb.ToString();
			}
		}
	}
}
