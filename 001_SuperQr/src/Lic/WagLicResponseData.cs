/*
 * Mirrors the request's hardware lists and adds an app id, a string-to-string dictionary, a start
 * and end time, and a CheckTime flag. Only the dictionary is created by the constructor.
 */
using System;
using System.Collections.Generic;
using SuperQr.Lic.WinDevice;

namespace SuperQr.Lic
{
    /// <summary>
    /// 返回数据
    /// </summary>
    public class WagLicResponseData
    {
        public Guid Id { get; set; }

        public DateTime CreateTime { get; set; }

        public string AppId { get; set; }

        public Dictionary<string, string> Dic { get; set; }

        /// <summary>
        /// Nothing in this class checks that TimeStart comes before TimeEnd or reads CheckTime.
        /// </summary>
        public DateTime TimeStart { get; set; }
        public DateTime TimeEnd { get; set; }
        public bool CheckTime { get; set; }


        /// <summary>
        /// These lists have the same entity types as WagLicRequestData and stay null unless
        /// assigned.
        /// </summary>
        public List<Entity_BaseBoard> DataBaseBoard { get; set; }
        public List<Entity_BIOS> DataBIOS { get; set; }
        public List<Entity_Disk> DataDisk { get; set; }
        public List<Entity_NetworkAdapter> DataNetworkAdapter { get; set; }
        public List<Entity_PhysicalMemory> DataPhysicalMemory { get; set; }
        public List<Entity_Processor> DataProcessor { get; set; }


        /// <summary>
        /// Wag Lic
        /// </summary>
        public WagLicResponseData()
        {
            // Creating Dic here lets callers add entries at once without a null check.
            Dic = new Dictionary<string, string>();
        }


    }
}
