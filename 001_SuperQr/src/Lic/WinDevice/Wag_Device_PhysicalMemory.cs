/*
 * Reads every Win32_PhysicalMemory instance, one per memory module, and copies its tag,
 * manufacturer, part number and serial number into a list of Entity_PhysicalMemory.
 */
using System.Collections.Generic;
using System.Management;
using System.Runtime.CompilerServices;

namespace SuperQr.Lic.WinDevice
{
    // PhysicalMemory设备信息.
    public class Wag_Device_PhysicalMemory
    {
        // 获取集合.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Entity_PhysicalMemory> GetList()
        {
            #region 返回结果.

            // 返回结果.
            var result = new List<Entity_PhysicalMemory>();

            #endregion

            // 块.
            using (var disk = new ManagementClass("Win32_PhysicalMemory"))
            {
                // 实例集合.
                using (var instances = disk.GetInstances())
                {
                    // 枚举每一个结果.
                    foreach (ManagementObject i in instances)
                    {
                        #region 

                        var item = new Entity_PhysicalMemory();
                        // All four properties are cast to string, so a missing value becomes null
                        // instead of throwing, and every instance reaches the list.
                        item.Tag = (string) i.Properties["Tag"].Value;
                        item.Manufacturer = (string) i.Properties["Manufacturer"].Value;
                        item.PartNumber = (string) i.Properties["PartNumber"].Value;
                        item.SerialNumber = (string) i.Properties["SerialNumber"].Value;
                        result.Add(item);

                        #endregion
                    }
                }
            }

            return result;
        }
    }
}
