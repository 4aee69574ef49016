/*
 * Checks the helpers the licence code uses by what they must do: AES and DES round trips that
 * change the bytes, the DES eight-character key rule, RSA and DSA signatures that verify only the
 * signed data, GZip decompression past the capacity it is given, and hex conversion both ways.
 * Each test stands alone and shares only the fixed Data bytes.
 */
using System;
using System.Linq;
using System.Text;
using SuperQr.Lic;
using SuperQr.Lic.Crypto;
using Xunit;

namespace SuperQr.Tests
{
    /// <summary>
    /// The rules of the helpers the licence code rests on.
    /// </summary>
    public class CryptoTests
    {
        private static readonly byte[] Data = Encoding.UTF8.GetBytes("SuperQr 授权数据 2024-01-01 00:00:00");

        [Fact]
        public void Aes_RoundTrip()
        {
            // A 32-character key; the test shows only that the same string decrypts what it
            // encrypted.
            string key = "0123456789abcdef0123456789abcdef";
            byte[] enc = WagAES.Encrypt(Data, key);
            Assert.NotEqual(Data, enc);
            Assert.Equal(Data, WagAES.Decrypt(enc, key));
        }

        [Fact]
        public void Des_RoundTripWithEightCharacterKey()
        {
            byte[] enc = WagDES.Encrypt(Data, "________");
            Assert.NotEqual(Data, enc);
            Assert.Equal(Data, WagDES.Decrypt(enc, "________"));
        }

        [Fact]
        public void Des_KeyOtherThanEightCharacters_Throws()
        {
            // Both a 7-character key on Encrypt and a 9-character key on Decrypt throw a plain
            // Exception with the same message.
            Assert.Equal("DES 的密钥当且仅当为 8 位。", Assert.Throws<Exception>(() => WagDES.Encrypt(Data, "1234567")).Message);
            Assert.Equal("DES 的密钥当且仅当为 8 位。", Assert.Throws<Exception>(() => WagDES.Decrypt(Data, "123456789")).Message);
        }

        [Fact]
        public void RsaV2_SignAndVerify()
        {
            // Here keys[0] signs and keys[1] verifies, while the DSA test below signs with keys[1]
            // and verifies with keys[0], so the index order differs between the two classes.
            string[] keys = WagRSAv2.GetKeys();
            byte[] sign = WagMath.HexStringToByteArray(WagRSAv2.SignatureGetHex(keys[0], "lic"));
            Assert.True(WagRSAv2.SignatureCheck(keys[1], Encoding.UTF8.GetBytes("lic"), sign));
            // Changing one letter of the message makes the same signature fail.
            Assert.False(WagRSAv2.SignatureCheck(keys[1], Encoding.UTF8.GetBytes("lid"), sign));
        }

        [Fact]
        public void Dsa_SignAndVerify()
        {
            string[] keys = WagDSA.GetKeys();
            byte[] sign = WagDSA.SignData(Data, keys[1]);
            byte[] other = (byte[])Data.Clone();
            // Flipping the lowest bit of the first byte is enough to make verification fail.
            other[0] ^= 1;
            Assert.True(WagDSA.VerifyData(Data, sign, keys[0]));
            Assert.False(WagDSA.VerifyData(other, sign, keys[0]));
        }

        [Fact]
        public void GZip_RoundTripLongerThanCapacity()
        {
            byte[] raw = Enumerable.Range(0, 5000).Select(i => (byte)(i % 251)).ToArray();
            // The capacity argument is 64, far below the 5000 bytes, so UnGZip must return more
            // than that capacity.
            Assert.Equal(raw, WagGZip.UnGZip(WagGZip.CompressGZip(raw), 64));
        }

        [Fact]
        public void Hex_BothWays()
        {
            Assert.Equal("0aff00", WagMath.ByteArrayToHexString(new byte[] { 0x0A, 0xFF, 0x00 }));
            // Empty input gives null, not an empty string.
            Assert.Null(WagMath.ByteArrayToHexString(new byte[0]));
            // Parsing accepts upper-case digits and skips the space, giving the same bytes that
            // the lower-case output above came from.
            Assert.Equal(new byte[] { 0x0A, 0xFF, 0x00 }, WagMath.HexStringToByteArray("0A FF00"));
        }
    }
}
