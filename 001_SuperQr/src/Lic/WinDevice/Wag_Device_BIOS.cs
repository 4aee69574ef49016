using System.Collections.Generic;
using System.Management;
using System.Runtime.CompilerServices;

namespace SuperQr.Lic.WinDevice
{
    // BIOS设备信息.
    public class Wag_Device_BIOS
    {
        // 获取集合.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Entity_BIOS> GetList()
        {
            #region 返回结果.

            // 返回结果.
            var result = new List<Entity_BIOS>();

            #endregion

            // 块.
            using (var disk = new ManagementClass("Win32_BIOS"))
            {
                // 实例集合.
                using (var instances = disk.GetInstances())
                {
                    // 枚举每一个结果.
                    foreach (ManagementObject i in instances)
                    {
                        // 准备实例.
                        var item = new Entity_BIOS {Manufacturer = (string) i.Properties["Manufacturer"].Value, SerialNumber = (string) i.Properties["SerialNumber"].Value, Name = (string) i.Properties["Name"].Value};
                        // 添加.
                        result.Add(item);
                    }
                }
            }

            // 返回结果.
            return result;
        }
    }
}
