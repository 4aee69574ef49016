/*
 * Enumerates every win32_Processor instance and collects each one's processor ID and name into a
 * list of Entity_Processor.
 */
using System.Collections.Generic;
using System.Management;
using System.Runtime.CompilerServices;


namespace SuperQr.Lic.WinDevice
{
    // Processor设备信息.
    public class Wag_Device_Processor
    {
        // 获取集合.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Entity_Processor> GetList()
        {
            #region 返回结果.

            // 返回结果.
            var result = new List<Entity_Processor>();

            #endregion

            // 块.
            using (var disk = new ManagementClass("win32_Processor"))
            {
                // 实例集合.
                using (var instances = disk.GetInstances())
                {
                    // 枚举每一个结果.
                    foreach (ManagementObject i in instances)
                    {
                        // 实例.
                        var item = new Entity_Processor();

                        // 序列号
                        item.ProcessorId = (string) i.Properties["Processorid"].Value;

                        // 名称.
                        item.Name = (string) i.Properties["Name"].Value;

                        // WMI property names are case-insensitive, so "Processorid" reads
                        // ProcessorId; both values are strings, so missing ones stay null and no
                        // instance is skipped.
                        result.Add(item);
                    }
                }
            }

            return result;
        }
    }
}
