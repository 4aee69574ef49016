/*
 * Reads and writes string values in a named subkey under HKEY_LOCAL_MACHINE\SOFTWARE. Both the
 * SOFTWARE key and the subkey are opened writable, and any missing key is created. SetValue
 * reports success as a bool and turns any exception into false. GetValue returns an empty string
 * when a key or value cannot be obtained, and it does not catch exceptions.
 */
#region

using System;
using System.Diagnostics;
using Microsoft.Win32;

#endregion

namespace SuperQr.Lic
{
    /// <summary>
    /// 编辑软件子项中的键值对
    /// </summary>
    public class WagFuncRegEditSoftware
    {
        /// <summary>
        /// 创建或更改软件子项中的值
        /// </summary>
        /// <param name="name"></param>
        /// <param name="valueKind"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool SetValue(string name, RegistryValueKind valueKind, string key, string value)
        {
            try
            {
                // Opening HKLM with write access usually needs administrator rights. Without them
                // the open throws, which SetValue catches and reports as false.
                var reg = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                if (reg == null)
                {
                    reg = Registry.LocalMachine.CreateSubKey("SOFTWARE");
                    if (reg == null) return false;
                }

                // name is a path relative to SOFTWARE, and CreateSubKey builds any missing
                // intermediate levels.
                var subKey = reg.OpenSubKey(name, true);
                if (subKey == null)
                {
                    subKey = reg.CreateSubKey(name);
                    if (subKey == null)
                    {
                        return false;
                    }
                }
				
				// If the string cannot be converted to valueKind (for example, text stored as a
				// DWord), SetValue throws and the catch returns false.
				subKey.SetValue(key, value, valueKind);
                subKey.Close();
                reg.Close();
                return true;
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
            }

            return false;
        }

        /// <summary>
        /// 获得子项下的值
        /// </summary>
        /// <param name="name"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GetValue(string name, string key)
        {
            var result = string.Empty;

            var reg = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
            if (reg == null)
            {
                reg = Registry.LocalMachine.CreateSubKey("SOFTWARE");
                if (reg == null) return result;
            }

            // As in SetValue, a read creates the subkey when it is absent, so merely querying
            // leaves an empty key behind.
            var subKey = reg.OpenSubKey(name, true);
            if (subKey == null)
            {
                subKey = reg.CreateSubKey(name);
                if (subKey == null)
                {
                    return result;
                }
            }

            // A missing value and a value stored as an empty string both give an empty result.
            // Values of other kinds come back through ToString, so a DWORD 5 becomes "5".
            if (subKey.GetValue(key) != null)
            {
                result = subKey.GetValue(key).ToString();
            }

            subKey.Close();
            reg.Close();
            return result;
        }
    }
}
