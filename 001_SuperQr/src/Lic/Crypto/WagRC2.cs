using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SuperQr.Lic.Crypto
{
	public class WagRC2
	{
		/// <summary>
		/// Encrypts a string into a byte array.
		/// </summary>
		/// <param name="str">The string to encode</param>
		/// <param name="key">The key, 8 characters long</param>
		/// <returns>The encrypted bytes, or null</returns>
		internal static byte[] Encrypt(object str, string key = "CHANGEME")
		{
			byte[] encrypted;
			ICryptoTransform encryptor;
			byte[] toEncrypt;
			MemoryStream ms;
			CryptoStream cs;
			try
			{
				RC2 rc2 = new RC2CryptoServiceProvider();
				rc2.KeySize = 40;
				rc2.Key = Encoding.ASCII.GetBytes(key);
				// The key bytes are also the IV, which must match the 8-byte block size, so a key
				// other than 8 ASCII characters throws and yields null.
				rc2.IV = Encoding.ASCII.GetBytes(key);
				encryptor = rc2.CreateEncryptor(rc2.Key, rc2.IV);
				toEncrypt = Encoding.UTF8.GetBytes((string)str);
				ms = new MemoryStream();
				cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write);
				cs.Write(toEncrypt, 0, toEncrypt.Length);
				// Closing writes the final padded block, so ms is read only after it; 5 input
				// bytes give 8, 8 give 16.
				cs.Close();
				encrypted = ms.ToArray();
				ms.Close();
				encryptor.Dispose();
				rc2.Dispose();
			}
			catch
			{
				encrypted = null;
			}

			return encrypted;
		}

		/// <summary>
		/// Decrypts a byte array into a string.
		/// </summary>
		/// <param name="encryptedData">The encrypted byte array</param>
		/// <param name="key">The secret key, 8 characters long</param>
		/// <returns>The decrypted string, or null</returns>
		internal static string Decrypt(object encryptedData, string key = "CHANGEME")
		{
			string decrypted;
			ICryptoTransform decryptor;
			MemoryStream ms;
			CryptoStream cs;
			try
			{
				RC2 rc2 = new RC2CryptoServiceProvider();
				rc2.KeySize = 40;
				rc2.Key = Encoding.ASCII.GetBytes(key);
				rc2.IV = Encoding.ASCII.GetBytes(key);
				decryptor = rc2.CreateDecryptor(rc2.Key, rc2.IV);
				ms = new MemoryStream();
				cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Write);
				cs.Write((byte[])encryptedData, 0, ((byte[])encryptedData).Length);
				// Closing strips the final padding; a wrong key or damaged data usually fails here
				// and returns null.
				cs.Close();
				decrypted = Encoding.UTF8.GetString(ms.ToArray());
				ms.Close();
				decryptor.Dispose();
				rc2.Dispose();
			}
			catch
			{
				decrypted = null;
			}

			return decrypted;
		}
	}
}
