/*
 * Converts between plain strings and SecureString as a pair of operations. StringToSecureString
 * copies the characters one by one into a new SecureString. SecureStringToString copies them back
 * out through a temporary unmanaged BSTR.
 */
#region

using System.Runtime.InteropServices;
using System.Security;

#endregion

namespace SuperQr.Lic
{
    /// <summary>
    ///     字符串加密模块
    /// </summary>
    public static class WagFuncSecureString
    {
        /// <summary>
        /// 将安全字符串转换为普通字符串
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string SecureStringToString(SecureString value)
        {
            // SecureStringToBSTR makes an unmanaged copy of the contents, and the finally block
            // frees it even if building the managed string fails.
            var sBsTr = Marshal.SecureStringToBSTR(value);
            try
            {
                return Marshal.PtrToStringBSTR(sBsTr);
            }
            finally
            {
                Marshal.FreeBSTR(sBsTr);
            }
        }


        /// <summary>
        /// 字符串加密
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SecureString StringToSecureString(string value)
        {
            SecureString secureString;
            secureString = new SecureString();
            // A null value throws here. An empty string yields an empty SecureString, which the
            // caller owns.
            var chars = value.ToCharArray();
            int index = 0;
            while (index < chars.Length)
            {
                secureString.AppendChar(chars[index]);
                ++index;
            }
            return secureString;
        }
    }
}
