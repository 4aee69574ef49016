/*
 * Converts between byte arrays and lowercase hex strings at two characters per byte.
 * ByteArrayToHexString is an extension method on byte[]. HexStringToByteArray drops spaces before
 * parsing, so a non-empty array turned to hex and back gives the same bytes.
 */
using System;
using System.Text;

namespace SuperQr.Lic
{
    public static class WagMath
    {
        /// <summary>
        /// byte数组转换为16进制字符串
        /// </summary>
        /// <returns>The hex string.</returns>
        /// <param name="data">Data.</param>
        public static string ByteArrayToHexString(this byte[] data)
        {
            StringBuilder sb;
            string result;

            if (data != null && data.Length > 0)
            {
                sb = new StringBuilder();

                for (int i = 0; i < data.Length; i++)
                {
                    // A byte is already 0 to 255, so the mask leaves the value unchanged as an
                    // int.
                    int j = data[i] & 0xFF;
                    string s = Convert.ToString(j, 16);

                    // Values below 16 give one digit: 0x0A becomes "a", and the leading 0 makes it
                    // "0a".
                    if (s.Length < 2)
                    {
                        sb.Append(0);
                    }

                    sb.Append(s);
                }
                result = sb.ToString();
            }
            else
            {
                // Null and empty arrays both return null, not an empty string.
                result = null;
            }

            return result;
        }

        /// <summary>
        /// 16进制转换为byte
        /// </summary>
        /// <returns>The hex byte array.</returns>
        /// <param name="str">String.</param>
        public static byte[] HexStringToByteArray(string str)
        {
            byte[] bytes;
            int i;
            string s;

            // Removing spaces lets "0a ff" parse the same as "0aff".
            str = str.Replace(" ", "");

            bytes = new byte[str.Length / 2];

            i = 0;

            while (i < str.Length)
            {
                s = str.Substring(i, 2);
                // Each pair is read in base 16, and either case works: "ff" and "FF" both give
                // 255.
                bytes[i / 2] = Convert.ToByte(s, 16);
                i += 2;
            }

            return bytes;
        }
    }
}
