/*
 * Maps removable drives and drive letters to the identifying segment of a USB disk's PNP device
 * ID, using DriveInfo and WMI queries. GetPNPDeviceID joins a logical drive letter to a physical
 * disk number through Win32_LogicalDiskToPartition. GetUsbDiskPNPDeviceID then finds the USB
 * Win32_DiskDrive with that number, and Parse_PNPDeviceID_Part trims its ID. GetValueInQuotes
 * extracts the quoted keys from WMI association paths. The class holds no state, and every method
 * is static.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Management;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace SuperQr.Lic.WinDevice {
    public class Wag_Device_USB   
    {

       /// <summary>
       /// Keeps drives in GetDrives order, but only removable ones. A non-blank licFileName drops
       /// drives lacking that file at their root, and a non-blank prefix drops drives whose
       /// trimmed, lowercased label starts with it.
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       public static List<DriveInfo> GetRemovableDrive(string licFileName = "", string volumeLableStartWith = "")
       {
           var result = new List<DriveInfo>();
           var allDrives = DriveInfo.GetDrives();
           foreach (DriveInfo d in allDrives)
           {
               if (d.DriveType == DriveType.Removable)
               {
                   // Probing a drive can throw, for example reading the label of one that isn't
                   // ready; the exception is logged and that drive is left out.
                   try
                   {
                       //如果指定了授权文件名, 则检查是否存在该文件
                       if (!string.IsNullOrWhiteSpace(licFileName))
                       {
                           var fileName=Path.Combine(d.Name, licFileName);
                           if (!File.Exists(fileName))
                           {
                               var msg = string.Format("发现 {0} Disk: {1}({2})", licFileName, d.Name, d.VolumeLabel);
                               System.Diagnostics.Debug.WriteLine(msg);
                               continue;
                           }
                       }
                       //如果指定了盘符开头名, 则过滤盘符
                       if (!string.IsNullOrWhiteSpace(volumeLableStartWith))
                       {
                           if (d.VolumeLabel.Trim().ToLower().StartsWith(volumeLableStartWith))
                           {
                               continue;
                           }
                       }

                       result.Add(d);

                   }
                   catch (Exception ex)
                   {
                       Debug.WriteLine(ex.ToString());
                   }
               }
           }


           return result;
       }

        /// <summary>
        /// Returns the first match's parsed ID, or "" when no partition maps to the letter or its
        /// disk isn't a USB drive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetPNPDeviceID(string driver)
       {
            // Brings input to WMI's DeviceID form, so "e" becomes "E:".
            driver = driver.ToUpper();
            if (!driver.EndsWith(":")) driver = driver + ":";

            using (ManagementObjectSearcher partitionSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_LogicalDiskToPartition"))
            using (ManagementObjectCollection partitions = partitionSearcher.Get())
            {
                foreach (ManagementObject partition in partitions)
                {
                    string antecedent = (string)partition.Properties["Antecedent"].Value;
                    string dependent = (string)partition.Properties["Dependent"].Value;
                    // An antecedent such as Win32_DiskPartition.DeviceID="Disk #1, Partition #0"
                    // gives "Disk #1", and dropping its first six characters leaves "1".
                    string diskNumber = GetValueInQuotes(antecedent).Split(',')[0].Remove(0, 6).Trim();
                    // A dependent such as Win32_LogicalDisk.DeviceID="E:" yields "E:".
                    string logDriver = GetValueInQuotes(dependent);
                    if (logDriver == driver)
                    {
                        var PNPDeviceID = "";
                        var ok = GetUsbDiskPNPDeviceID(diskNumber, ref PNPDeviceID);
                        if (ok)
                        {
                            return PNPDeviceID;
                        }
                    }
                }
            }

            return "";

        }


        /// <summary>
        /// Returns false, leaving PNPDeviceID unchanged, when no USB disk has the given number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool GetUsbDiskPNPDeviceID(object diskNumber, ref string PNPDeviceID)
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive"))
            using (ManagementObjectCollection drives = searcher.Get())
            {
                foreach (ManagementObject wmi_HD in drives)
                {
                    var interfaceType = (string)wmi_HD.Properties["InterfaceType"].Value;
                    bool isUsb = interfaceType == "USB";
                    if (!isUsb) continue;
                    string name = (string)wmi_HD.Properties["Name"].Value;
                    // Disk number "1" must match the name \\.\PHYSICALDRIVE1.
                    bool isMatch = name == "\\\\.\\PHYSICALDRIVE" + diskNumber;
                    if (!isMatch) continue;
                    string _PNPDeviceID = (string)wmi_HD.Properties["PNPDeviceID"].Value;
                    PNPDeviceID = Parse_PNPDeviceID_Part(_PNPDeviceID);
                    return true;

                }
            }
            return false;


        }
        /// <summary>
        /// Takes the last backslash segment and cuts it at the first '&amp;', so
        /// USBSTOR\DISK&amp;VEN_X\ABC123&amp;0 gives ABC123.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string Parse_PNPDeviceID_Part(object p_PNPDeviceID)
       {
            var ss = ((string)p_PNPDeviceID).Split('\\');
            var _PNPDeviceID = ss[ss.Length - 1];
            var ss2 = _PNPDeviceID.Split('&');
            return ss2[0];

        }

        /// <summary>
        /// Returns the text between the first two double quotes, so the input is expected to
        /// contain at least two of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private  static string GetValueInQuotes(object str)
       {
            var s = (string)str;
            int indexOf = s.IndexOf("\"");
            var indexOf2 = s.IndexOf("\"", indexOf + 1);
            var r = s.Substring(indexOf + 1, indexOf2 - indexOf - 1);
            return r;
        }

    }
}
