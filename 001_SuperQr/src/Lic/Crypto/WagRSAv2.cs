/*
 * Generates, stores and uses RSA keys in the XML form read and written by .NET's
 * RSACryptoServiceProvider, for encryption, decryption, SHA-1 hashing, signing and verification.
 * Each method builds a new provider, loads the key from its XML string, does one operation and
 * clears it, so calls share no state and can come in any order. Text is turned into bytes as
 * UTF-8, and binary results come back as Base64 or hex strings. The string overloads of Signature
 * and SignatureCheck convert their input and then call the byte overloads. BouncyCastle converts
 * between the XML keys and the Base64 DER keys used on the Java side.
 */
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace SuperQr.Lic.Crypto
{
    ///这里的RSA加解密是采用.NET自带的加解密方法 key是采用的XML形式
    public class WagRSAv2
    {
        /// <summary>
        /// The class has no fields and every member is static, so an instance carries nothing.
        /// </summary>
        public WagRSAv2()
        { }

        #region RSA的密钥产生

        /// RSA的密钥产生 产生私钥和公钥
        /// <returns>string[] =new string[] { privateKey, publicKey } </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] GetKeys()
        {
            RSACryptoServiceProvider rsaProvider;
            CspParameters param;
            param = new CspParameters();
            param.Flags = CspProviderFlags.UseMachineKeyStore;
            // Creating the provider with a size and no key makes it generate a new 1024-bit key
            // pair, so each call returns a different pair.
            rsaProvider = new RSACryptoServiceProvider(1024, param);
            string publicKey = rsaProvider.ToXmlString(false);
            // Passing true adds P, Q, DP, DQ, InverseQ and D to the Modulus and Exponent that the
            // public string holds. Callers must read index 0 as the private key and index 1 as the
            // public key.
            string privateKey = rsaProvider.ToXmlString(true);
            rsaProvider.Clear();
            rsaProvider.Dispose();
            return new string[] { privateKey, publicKey };
        }

        #endregion RSA的密钥产生

        #region 加密

        /// RSA的加密函数
        /// <param name="source"></param>
        /// <param name="publicKey">公钥的XML字符串</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncryptString(string source, string publicKey)
        {
            CspParameters param;
            RSACryptoServiceProvider rsaProvider;
            param = new CspParameters();
            param.Flags = CspProviderFlags.UseMachineKeyStore;
            rsaProvider = new RSACryptoServiceProvider(1024, param);
            byte[] cipherbytes;
            // FromXmlString replaces the generated key, so the key size comes from the XML and not
            // from the 1024 above.
            rsaProvider.FromXmlString(publicKey);
            // Passing false selects PKCS#1 v1.5 padding, which allows at most modulus bytes minus
            // 11 of input. With a 1024-bit key that is 128 - 11 = 117 UTF-8 bytes, and longer
            // input throws CryptographicException. The padding is random, so the same text
            // encrypts differently on each call.
            cipherbytes = rsaProvider.Encrypt(Encoding.UTF8.GetBytes(source), false);
            rsaProvider.Clear();
            rsaProvider.Dispose();
            // A 1024-bit key gives 128 cipher bytes, which become 172 Base64 characters.
            return Convert.ToBase64String(cipherbytes);
        }

        #endregion 加密

        #region 解密

        /// RSA的解密函数
        /// <param name="source">密文</param>
        /// <param name="privateKey">私钥的XML字符串</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DecryptString(string source, string privateKey)
        {
            CspParameters param;
            RSACryptoServiceProvider rsaProvider;
            param = new CspParameters();
            param.Flags = CspProviderFlags.UseMachineKeyStore;
            rsaProvider = new RSACryptoServiceProvider(1024, param);
            byte[] cipherbytes;
            // The XML must hold the private parameters. With a public-only key, Decrypt throws.
            rsaProvider.FromXmlString(privateKey);
            // Text that is not Base64 throws FormatException. A wrong key or bad padding throws
            // CryptographicException, not a garbled result.
            cipherbytes = rsaProvider.Decrypt(Convert.FromBase64String(source), false);
            rsaProvider.Clear();
            rsaProvider.Dispose();
            return Encoding.UTF8.GetString(cipherbytes);
        }

        #endregion 解密

        /// 计算字符串的    SHA1哈希值，并返回BASE64编码的字符串密文
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSHA1_Base64(string src)
        {
            var b = Encoding.UTF8.GetBytes(src);
            using (var sha = new SHA1CryptoServiceProvider())
            {
                // A SHA-1 digest is always 20 bytes, so the Base64 result is 28 characters ending
                // in one '='.
                var ss = sha.ComputeHash(b);
                sha.Clear();
                return Convert.ToBase64String(ss);
            }
        }

        /// 计算字符串的    SHA1哈希值，并返回16进制的字符串密文
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSHA1_Hex(string src)
        {
            var b = Encoding.UTF8.GetBytes(src);
            using (var sha = new SHA1CryptoServiceProvider())
            {
                var ss = sha.ComputeHash(b);
                sha.Clear();
                // The same 20-byte digest becomes a 40-character hex string.
                return WagMath.ByteArrayToHexString(ss);
            }
        }

        /// 计算字符串的    SHA1哈希值，并返回BASE64编码的字符串密文
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete("未测试")]
        public static string GetSHA1Hash(string src)
        {
            var b = Encoding.UTF8.GetBytes(src);
            // This method looks up the algorithm by name instead of creating the provider class
            // directly. Otherwise it computes the same value as GetSHA1_Base64.
            using (HashAlgorithm hash = HashAlgorithm.Create("SHA1"))
            {
                var ss = hash.ComputeHash(b);
                hash.Clear();
                return Convert.ToBase64String(ss);
            }
        }

        #region 签名

        /// 签名/用私钥加密，公钥解密
        /// string src 签名内容
        /// byte[] privateKey 私钥
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] Signature(string keyPrivate, string src)
        {
            var data = Encoding.UTF8.GetBytes(src);
            return Signature(keyPrivate, (data));
        }

        /// 签名/用私钥加密，公钥解密
        /// byte[]  src 签名内容
        /// byte[] privateKey 私钥
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] Signature(string keyPrivate, byte[] data)
        {
            byte[] ss;
            RSACryptoServiceProvider rsaProvider;
            // This method creates the provider without the machine key store flag, unlike the
            // encrypt and decrypt methods.
            rsaProvider = new RSACryptoServiceProvider();
            rsaProvider.FromXmlString(keyPrivate);
            using (SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider())//长度 20
            {
                // SignData hashes the data with SHA-1 and signs the digest with PKCS#1 v1.5. The
                // result is as long as the modulus, 128 bytes for a 1024-bit key, and is the same
                // for the same key and data. A public-only key throws here.
                byte[] ss0 = rsaProvider.SignData(data, sha1);
                rsaProvider.Clear();
                rsaProvider.Dispose();
                ss = ss0;
            }
            return ss;
        }

        /// 签名/用私钥加密，公钥解密
        /// string src 签名内容
        /// string keyPrivate 私钥  ，结果是16进制的字符串密文
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SignatureGetHex(string keyPrivate, string src)
        {
            var ss = Signature(keyPrivate, src);
            // A 128-byte signature gives 256 hex characters. SignatureCheck decodes Base64, so it
            // reads only the output of SignatureGetBase64Str.
            return WagMath.ByteArrayToHexString(ss);
        }
        /// 签名/用私钥加密，公钥解密
        /// string src 签名内容
        /// string keyPrivate 私钥  ，结果是BASE64编码的字符串密文
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SignatureGetBase64Str(string keyPrivate, string src)
        {
            var ss = Signature(keyPrivate, src);
            return Convert.ToBase64String(ss);
        }

        /// 验签,用公钥验证
        /// 验证签名，src源数据，signature签名数据
        /// string src  签名内容
        /// byte[] signature 签名 Base64
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SignatureCheck(string keyPublic, string src, string signature)
        {
            var data = Encoding.UTF8.GetBytes(src);
            // The signature must be Base64, as SignatureGetBase64Str makes it. Hex text would not
            // decode back to the signature bytes.
            var ss = Convert.FromBase64String(signature);
            return SignatureCheck(keyPublic, data, ss);
        }
        #endregion

        #region 验签

        /// 验签,用公钥验证
        /// 验证签名，src源数据，signature签名数据
        /// byte[] src  签名内容
        /// byte[] signature 签名
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SignatureCheck(string keyPublic, byte[] data, byte[] rgbSignature)
        {
            RSACryptoServiceProvider rsaProvider;
            rsaProvider = new RSACryptoServiceProvider();
            rsaProvider.FromXmlString(keyPublic);
            // The hash must be SHA-1 to match Signature. A mismatch returns false and does not
            // throw.
            var bk = rsaProvider.VerifyData(data, new SHA1CryptoServiceProvider(), rgbSignature);
            rsaProvider.Clear();
            rsaProvider.Dispose();
            return bk;
        }

        #endregion

        /// 将JAVA密钥格式转换为.NET密钥格式
        ///private,Base64格式密钥转XML
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string RSAPrivateKeyJava2DotNet(string privateKey)
        {
            // The input is Base64 of a DER PKCS#8 private key. The cast throws
            // InvalidCastException when the key is not an RSA key with CRT parameters.
            RsaPrivateCrtKeyParameters privateKeyParam = (RsaPrivateCrtKeyParameters)PrivateKeyFactory.CreateKey(Convert.FromBase64String(privateKey));
            // ToByteArrayUnsigned drops the sign byte, leaving the unsigned big-endian form the
            // XML expects. BouncyCastle's Exponent is the private exponent and goes into D, while
            // PublicExponent goes into Exponent and QInv goes into InverseQ.
            return string.Format("<RSAKeyValue><Modulus>{0}</Modulus><Exponent>{1}</Exponent><P>{2}</P><Q>{3}</Q><DP>{4}</DP><DQ>{5}</DQ><InverseQ>{6}</InverseQ><D>{7}</D></RSAKeyValue>",
                Convert.ToBase64String(privateKeyParam.Modulus.ToByteArrayUnsigned()),
                Convert.ToBase64String(privateKeyParam.PublicExponent.ToByteArrayUnsigned()),
                Convert.ToBase64String(privateKeyParam.P.ToByteArrayUnsigned()),
                Convert.ToBase64String(privateKeyParam.Q.ToByteArrayUnsigned()),
                Convert.ToBase64String(privateKeyParam.DP.ToByteArrayUnsigned()),
                Convert.ToBase64String(privateKeyParam.DQ.ToByteArrayUnsigned()),
                Convert.ToBase64String(privateKeyParam.QInv.ToByteArrayUnsigned()),
                Convert.ToBase64String(privateKeyParam.Exponent.ToByteArrayUnsigned()));
        }

        /// 将JAVA密钥格式转换为.NET密钥格式
        ///public,Base64格式密钥转XML

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string RSAPublicKeyJava2DotNet(string publicKey)
        {
            // The input is Base64 of a DER SubjectPublicKeyInfo, as Java encodes public keys. The
            // cast fails for a key that is not RSA.
            RsaKeyParameters publicKeyParam = (RsaKeyParameters)PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKey));
            return string.Format("<RSAKeyValue><Modulus>{0}</Modulus><Exponent>{1}</Exponent></RSAKeyValue>",
                Convert.ToBase64String(publicKeyParam.Modulus.ToByteArrayUnsigned()),
                Convert.ToBase64String(publicKeyParam.Exponent.ToByteArrayUnsigned()));
        }

        /// 将.NET密钥格式转换为JAVA密钥格式 
        /// public,xml转Base64格式密钥，Java 调用的公钥字符串是 Base64格式密钥，非XML格式，两个格式转换方法不一样，转换时务必注意
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string RSAPublicKeyDotNet2Java(string publicKey)
        {
            // 创建一个XmlDocument对象
            XmlDocument doc = new XmlDocument();
            // 从字符串中加载XML
            doc.LoadXml(publicKey);
            // 创建一个XmlNode对象，载入RSAKeyValue这个节点
            XmlElement rsaKeyValue = doc.DocumentElement;
            //获取Modulus的值，C#的RSA的密钥格式是XML，Modulus节点下的文件是该RSA的K（后面简称RSA的K），
            //Java的RSA的密钥格式从网上查询，切换回JAVA环境窥探密钥组成，是通过一个BASE64算法生成的一组byte[] 
            //C#验证是需要传入一个RSA的K字符串，JAVA验证时需要传入byte[]，所以这里需要将C#的 
            //String  k 转变为byte[] publicModulusBytes = Convert.FromBase64String()
            byte[] publicModulusBytes = Convert.FromBase64String(rsaKeyValue.GetElementsByTagName("Modulus")[0].InnerText);
            // Sign 1 keeps the value positive even when the top byte is 0x80 or higher, which is
            // usual for a modulus. Without it the bytes could be read as a negative
            // two's-complement number.
            BigInteger modulus = new BigInteger(1, publicModulusBytes);

            //以下是进行Exponent的转换，与公钥类似，这里的Exponent是RSA的一个参数，Java验签的时候也需要传入，所以进行转换
            byte[] publicExponentBytes = Convert.FromBase64String(rsaKeyValue.GetElementsByTagName("Exponent")[0].InnerText);
            BigInteger exponent = new BigInteger(1, publicExponentBytes);
            // The false argument marks the parameters as a public key.
            RsaKeyParameters rsaKeyParameters = new RsaKeyParameters(false, modulus, exponent); //关键代码,C#转换RSA格式

            // The key is wrapped in a SubjectPublicKeyInfo with the RSA algorithm identifier and
            // then DER-encoded. RSAPublicKeyJava2DotNet can read this form back.
            SubjectPublicKeyInfo publicKeyInfo = SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(rsaKeyParameters);
            Asn1Object asn1ObjectPublic = publicKeyInfo.ToAsn1Object();
            byte[] publicInfoByte = asn1ObjectPublic.GetDerEncoded();

            // Despite its name, this variable holds the whole encoded key structure, not only the
            // modulus.
            String Modulus = Convert.ToBase64String(publicInfoByte);

            return Modulus;
        }
    }
}
