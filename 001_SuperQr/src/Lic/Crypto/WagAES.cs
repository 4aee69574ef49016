/*
 * Encrypts and decrypts with AES using the provider's default mode and padding. The key is taken
 * from the first 32 characters of a string, and the IV is a 16-character literal that is the same
 * on every call. Encrypt and Decrypt push raw bytes through a write-mode CryptoStream into a
 * MemoryStream and undo each other. StringEncrypt writes a string as UTF-8 text the same way, and
 * StringDecrypt reads it back through a read-mode CryptoStream. No state is kept between calls, so
 * output from any encrypting method decrypts with the matching method given the same first 32 key
 * characters.
 */
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Runtime.CompilerServices;

namespace SuperQr.Lic.Crypto
{
    /// <summary>
    /// AES 加密  对称加密算法，密钥必须在加密的计算机和解密的计算机上有效共享。
    /// </summary>
    public class WagAES
    {
        /// <summary>
        /// 普通 AES 加密数据（密钥必须在加密的计算机和解密的计算机上有效共享。）
        /// </summary>
        /// <param name="input"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] Encrypt(byte[] input, string key)
        {
            byte[] encrypted;
            // AesCryptoServiceProvider
            using (AesCryptoServiceProvider aesProvider = new AesCryptoServiceProvider())
            {

                // Substring throws ArgumentOutOfRangeException when key has fewer than 32
                // characters, and characters beyond 32 are ignored. The 32 characters must encode
                // to exactly 32 UTF-8 bytes (a 256-bit key), so any non-ASCII character among them
                // raises the byte count and the Key setter rejects it.
                aesProvider.Key = Encoding.UTF8.GetBytes(key.Substring(0, 32));
                // The IV is this constant on every call, so equal key and input always give equal
                // output, and decryption needs only the key.
                aesProvider.IV = Encoding.UTF8.GetBytes("1234567890123456".Substring(0, 16));
                using (ICryptoTransform cryptoTransform = aesProvider.CreateEncryptor(aesProvider.Key, aesProvider.IV))
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        // Create CryptoStream
                        using (CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write))
                        {
                            cryptoStream.Write(input, 0, input.Length);
                            // FlushFinalBlock writes the padded last block before ToArray reads
                            // the buffer; reading earlier would drop that block. With PKCS7
                            // padding the output is the input length rounded up to the next
                            // multiple of 16: 20 bytes give 32, 16 give 32, and an empty array
                            // gives 16.
                            cryptoStream.FlushFinalBlock();
                            encrypted = memoryStream.ToArray();
                        }
                    }
                }
            }

            // 返回加密数据
            return encrypted;
        }
        /// <summary>
        /// 普通 AES 解密数据（密钥必须在加密的计算机和解密的计算机上有效共享。）
        /// </summary>
        /// <param name="input"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] Decrypt(byte[] input, string key)
        {
            byte[] encrypted;
            // AesCryptoServiceProvider
            using (AesCryptoServiceProvider aesProvider = new AesCryptoServiceProvider())
            {

                aesProvider.Key = Encoding.UTF8.GetBytes(key.Substring(0, 32));
                aesProvider.IV = Encoding.UTF8.GetBytes("1234567890123456".Substring(0, 16));
                using (ICryptoTransform cryptoTransform = aesProvider.CreateDecryptor(aesProvider.Key, aesProvider.IV))
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        // Create CryptoStream
                        using (CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write))
                        {
                            cryptoStream.Write(input, 0, input.Length);
                            // Padding is checked and stripped here, so a ciphertext whose length
                            // is not a multiple of 16 throws at this call, and a wrong key most
                            // often fails the padding check here too.
                            cryptoStream.FlushFinalBlock();
                            encrypted = memoryStream.ToArray();
                        }
                    }
                }
            }

            // 返回解密数据
            return encrypted;
        }

        /// <summary>
        /// 普通 AES 字符串加密数据（密钥必须在加密的计算机和解密的计算机上有效共享。）
        /// </summary>
        /// <param name="input"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] StringEncrypt(string input, string key)
        {
            // AesCryptoServiceProvider
            using (AesCryptoServiceProvider aesProvider = new AesCryptoServiceProvider())
            {

                aesProvider.Key = Encoding.UTF8.GetBytes(key.Substring(0, 32));
                aesProvider.IV = Encoding.UTF8.GetBytes("1234567890123456".Substring(0, 16));
                using (ICryptoTransform cryptoTransform = aesProvider.CreateEncryptor(aesProvider.Key, aesProvider.IV))
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        // Create CryptoStream
                        using (CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write))
                        {
                            // StreamWriter writes UTF-8 without a byte order mark, and disposing
                            // it closes the CryptoStream, which writes the final padded block and
                            // closes memoryStream.
                            using (StreamWriter streamWriter = new StreamWriter(cryptoStream))
                            {
                                streamWriter.Write(input);
                            }
                            // ToArray still works on the closed MemoryStream and must come after
                            // the writer's block, or the last block would be missing.
                            var encrypted = memoryStream.ToArray();

                            return encrypted;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 普通 AES 字符串解密数据（密钥必须在加密的计算机和解密的计算机上有效共享。）
        /// </summary>
        /// <param name="input"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string StringDecrypt(byte[] input, string key)
        {
            // AesCryptoServiceProvider
            using (AesCryptoServiceProvider aesProvider = new AesCryptoServiceProvider())
            {

                aesProvider.Key = Encoding.UTF8.GetBytes(key.Substring(0, 32));
                aesProvider.IV = Encoding.UTF8.GetBytes("1234567890123456".Substring(0, 16));
                using (ICryptoTransform cryptoTransform = aesProvider.CreateDecryptor(aesProvider.Key, aesProvider.IV))
                {
                    using (MemoryStream memoryStream = new MemoryStream(input))
                    {
                        // Create CryptoStream
                        using (CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Read))
                        {
                            // StreamReader decodes UTF-8 unless a byte order mark says otherwise,
                            // matching StringEncrypt. ReadToEnd pulls through the final block, so
                            // bad padding throws from that call.
                            using (StreamReader streamReader = new StreamReader(cryptoStream))
                            {
                                var result = streamReader.ReadToEnd();
                                return result;
                            }
                        }
                    }
                }
            }
        }




    }
}
