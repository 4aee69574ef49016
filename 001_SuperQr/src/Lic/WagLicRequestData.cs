/*
 * Holds one request: a Guid and a creation time, plus lists of baseboard, BIOS, disk, network
 * adapter, physical memory and processor entities. No constructor sets the lists, so each stays
 * null until assigned.
 */
using System;
using System.Collections.Generic;
using SuperQr.Lic.WinDevice;

namespace SuperQr.Lic
{
    /// <summary>
    /// 请求数据
    /// </summary>
    public class WagLicRequestData
    {
        public Guid Id { get; set; }

        public DateTime CreateTime { get; set; }

        public List<Entity_BaseBoard> DataBaseBoard { get; set; }
        public List<Entity_BIOS> DataBIOS { get; set; }
        public List<Entity_Disk> DataDisk { get; set; }
        public List<Entity_NetworkAdapter> DataNetworkAdapter { get; set; }
        public List<Entity_PhysicalMemory> DataPhysicalMemory { get; set; }
        public List<Entity_Processor> DataProcessor { get; set; }
    }
}
