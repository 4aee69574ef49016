using System.Security.Cryptography;

namespace SuperQr.Lic.Crypto
{
    /// <summary>
    /// Stateless RSA helpers. Every method builds its own provider from key XML, and Clear then
    /// Dispose end each call.
    /// </summary>
    public class WagRSA
    {
        /// <summary>
        /// Generates the keys.
        /// </summary>
        /// <returns> the public and private keys</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string[] GetKeys()
        {
            string key, publicKey;
            // Constructing the provider without importing a key makes a fresh random key pair, so
            // each call returns an unrelated pair.
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            try
            {
                // Both exports must come before Clear, which releases the key and leaves the
                // provider unusable.
                publicKey = rsa.ToXmlString(false);
                key = rsa.ToXmlString(true);
                rsa.Clear();
            }
            finally
            {
                rsa.Dispose();
            }
            // Index 0 holds only the public parameters; index 1 holds the full private key XML.
            string[] keys = { publicKey, key };
            return keys;
        }

        /// <summary>
        /// Encrypts the specified data.
        /// </summary>
        /// <param name="data">data that will be encrypted</param>
        /// <param name="publicKey">public key</param>
        /// <returns> the data encrypted</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] Encrypt(byte[] data, string publicKey)
        {
            byte[] encrypt;
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(publicKey);
            // The false flag selects PKCS#1 v1.5 padding, which Decrypt must match; input is
            // capped at modulus bytes minus 11, e.g. 128 - 11 = 117 bytes for a 1024-bit key.
            encrypt = rsa.Encrypt(data, false);
            rsa.Clear();
            rsa.Dispose();
            return encrypt;
        }

        /// <summary>
        /// Decrypts the specified data.
        /// </summary>
        /// <param name="data">data that will be decrypted</param>
        /// <param name="privateKey">private key</param>
        /// <returns> the data decrypted</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] Decrypt(byte[] data, string privateKey)
        {
            byte[] decrypt;
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            // The XML must include the private parameters; a public-only key cannot decrypt.
            rsa.FromXmlString(privateKey);
            decrypt = rsa.Decrypt(data, false);
            rsa.Clear();
            rsa.Dispose();
            return decrypt;
        }

        /// <summary>
        /// Signs the data.
        /// </summary>
        /// <param name="keyPrivate">the key private.</param>
        /// <param name="data">The data.</param>
        /// <returns>the data signed</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] SignData(string keyPrivate, byte[] data)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            byte[] signature;
            rsa.FromXmlString(keyPrivate);
            // The SHA-1 hash chosen here must match the one VerifyData uses.
            signature = rsa.SignData(data, new SHA1CryptoServiceProvider());
            rsa.Clear();
            rsa.Dispose();
            return signature;
        }

        /// <summary>
        /// Verifies the signed data.
        /// </summary>
        /// <param name="keyPublic">the key public.</param>
        /// <param name="data">The data signed.</param>
        /// <param name="sign">The signature.</param>
        /// <returns> true if the signature is the same of the data</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool VerifyData(string keyPublic, byte[] data, byte[] sign)
        {
            bool result;
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(keyPublic);
            result = rsa.VerifyData(data, new SHA1CryptoServiceProvider(), sign);
            rsa.Clear();
            rsa.Dispose();
            return result;
        }
    }
}
