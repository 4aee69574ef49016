/*
 * Lists the physical network adapters whose AdapterTypeId is 0, using a WQL query on
 * Win32_NetworkAdapter, and copies nine properties of each result into an Entity_NetworkAdapter.
 * The list is returned from inside the using blocks, which still dispose the searcher and the
 * collection.
 */
using System.Collections.Generic;
using System.Management;
using System.Runtime.CompilerServices;


namespace SuperQr.Lic.WinDevice
{
    // NetworkAdapter设备信息.
    public class Wag_Device_NetworkAdapter
    {
        // 获取集合.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Entity_NetworkAdapter> GetList()
        {
            #region 返回结果.

            // 返回结果.
            var result = new List<Entity_NetworkAdapter>();

            #endregion

            // 块.
            using (var disk = new ManagementObjectSearcher("select * from Win32_NetworkAdapter where (AdapterTypeId=0) and (PhysicalAdapter=True)"))
            {
                // 实例集合.
                using (var instances = disk.Get())
                {
                    // 枚举每一个结果.
                    foreach (ManagementObject i in instances)
                    {
                        #region 

                        var item = new Entity_NetworkAdapter();
                        item.NetConnectionID = (string) i.Properties["NetConnectionID"].Value;
                        item.PNPDeviceID = (string) i.Properties["PNPDeviceID"].Value;
                        item.MACAddress = (string) i.Properties["MACAddress"].Value;
                        // The value-type casts from here on have no null checks and no try, so a
                        // single adapter with a null Index, flag or Availability makes the whole
                        // call throw instead of skipping that adapter.
                        item.Index = (uint) i.Properties["Index"].Value;
                        item.AdapterType = (string) i.Properties["AdapterType"].Value;
                        item.AdapterTypeID = (ushort) i.Properties["AdapterTypeID"].Value;
                        item.PhysicalAdapter = (bool) i.Properties["PhysicalAdapter"].Value;
                        item.Installed = (bool) i.Properties["Installed"].Value;
                        item.Availability = (ushort) i.Properties["Availability"].Value;
                        result.Add(item);

                        #endregion
                    }

                    return result;
                }
            }
        }
    }
}
