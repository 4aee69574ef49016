/*
 * Runs any WMI query and writes each returned object's path, then every one of its properties as
 * name=value followed by the property's CIM type, to the debug output.
 */
using System;
 
using System.Management;
 
using System.Diagnostics;

namespace SuperQr.Lic.WinDevice
{
    public class WagDeviceTool
    {
        /// <summary>
        /// 将WMI查询结果输出到调试窗口
        /// </summary>
        /// <param name="search">WMI查询语句</param>
        public static void ShowDebug(string search)
        {
            var searcher = new ManagementObjectSearcher(search);

            foreach (ManagementObject obj in searcher.Get())
            {
                Debug.WriteLine("");
                Debug.WriteLine("******");
                Debug.WriteLine(obj.Path);

                foreach (var property in obj.Properties)
                {
                    // A null property value prints as an empty string, so the property's line
                    // still appears.
                    string value = "";

                    if (property.Value != null)
                    {
                        value = property.Value.ToString();
                    }

                    Debug.WriteLine(property.Name + "=" + value + "  " + property.Type.ToString());
                }
            }
        }
    }
}
