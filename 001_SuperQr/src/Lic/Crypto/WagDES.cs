/*
 * Encrypts and decrypts bytes with DES, using one 8-character string as both key and IV, so both
 * methods must be given the same key string. Each call builds its own provider and runs the data
 * through a write-mode CryptoStream into a MemoryStream. A key that is null or not exactly 8
 * characters throws before any data is touched.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Runtime.CompilerServices;

namespace SuperQr.Lic.Crypto
{
    /// <summary>
    /// DES 加密 对称加密算法，密钥必须在加密的计算机和解密的计算机上有效共享。
    /// </summary>
    public class WagDES
    {
        /// <summary>
        /// 普通 DES 加密数据（密钥必须在加密的计算机和解密的计算机上有效共享。）
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] Encrypt(byte[] bytes, string key)
        {
            byte[] buffer;
            // Length counts characters, and ASCII encoding turns each one into one byte, giving
            // the 8 bytes DES needs; non-ASCII characters are encoded as '?'.
            if (key != null && key.Length == 8)
            {
                var des = new DESCryptoServiceProvider();
                des.Key = Encoding.ASCII.GetBytes(key);
                // The key bytes double as the IV, so equal key and input always produce equal
                // ciphertext.
                des.IV = Encoding.ASCII.GetBytes(key);
                using (var input = new MemoryStream())
                {
                    using (var outStream = new CryptoStream(input, des.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        outStream.Write(bytes, 0, bytes.Length);
                        // DES works in 8-byte blocks, so with PKCS7 padding 10 input bytes give 16
                        // bytes out, and 8 give 16.
                        outStream.FlushFinalBlock();
                        buffer = input.ToArray();
                    }
                }
            }
            else
            {
                throw new Exception("DES 的密钥当且仅当为 8 位。");
            }
            return buffer;
        }
        /// <summary>
        /// 普通 DES 解密数据（密钥必须在加密的计算机和解密的计算机上有效共享。）
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] Decrypt(byte[] bytes, string key)
        {
            byte[] buffer;

            if (key != null && key.Length == 8)
            {
                var des = new DESCryptoServiceProvider();
                des.Key = Encoding.ASCII.GetBytes(key);
                des.IV = Encoding.ASCII.GetBytes(key);
                using (var input = new MemoryStream())
                {
                    using (var outStream = new CryptoStream(input, des.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        outStream.Write(bytes, 0, bytes.Length);
                        // Padding is removed here, so input whose length is not a multiple of 8
                        // throws at this call.
                        outStream.FlushFinalBlock();
                        buffer = input.ToArray();
                    }
                }
            }
            else
            {
                throw new Exception("DES 的密钥当且仅当为 8 位。");
            }
            return buffer;
        }
    }
}
