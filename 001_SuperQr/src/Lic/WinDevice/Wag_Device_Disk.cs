/*
 * Reads disk identifiers through WMI and the Win32 volume API, and its public methods stand alone
 * with no shared state. GetList queries Win32_DiskDrive and copies each drive's properties into an
 * Entity_Disk, skipping any drive whose read throws. GetSystemDiskSN maps Win32_PhysicalMedia tags
 * to serial numbers, then picks the one whose drive number matches the harddisk number in the
 * operating system's Name. The two volume-serial methods fall back to the SystemDrive environment
 * variable. One asks Win32_LogicalDisk for its VolumeSerialNumber string, and the other calls
 * GetVolumeInformation and formats the numeric serial as hex.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace SuperQr.Lic.WinDevice
{
    // Disk设备信息.
    public class Wag_Device_Disk
    {
        // Windows.Net-20.Kernel.GetVolumeInformation()
        [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation", CharSet = CharSet.Auto)]
        private static extern int GetVolumeInformation2(string lprootpathname, string lpvolumenamebuffer, int nvolumenamesize, ref long lpvolumeserialnumber, int lpmaximumcomponentlength, int lpfilesystemflags, string lpfilesystemnamebuffer, int nfilesystemnamesize);

        // Windows.Net-40.Kernel.GetVolumeInformation()
        [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation", CharSet = CharSet.Auto)]
        private static extern bool GetVolumeInformation(string lpRootPathName, string lpVolumeNameBuffer, int nVolumeNameSize, ref long lpVolumeSerialNumber, int lpMaximumComponentLength, int lpFileSystemFlags, string lpFileSystemNameBuffer, int nFileSystemNameSize);

        // 获取集合.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete("XP 系统不支持 SerialNumber")]
        public static List<Entity_Disk> GetList()
        {
            #region 返回结果.

            // 返回结果.
            var result = new List<Entity_Disk>();

            #endregion

            // 块.
            using (var disk = new ManagementObjectSearcher("select * from Win32_DiskDrive"))
            {
                // 实例集合.
                using (var instances = disk.Get())
                {
                    // 枚举每一个结果.
                    foreach (ManagementObject i in instances)
                    {
                        #region 尝试各种成员名称.

                        // Each drive is read inside its own try, so a throwing cast drops only
                        // that drive: the catch logs the error and the loop goes on, and the
                        // returned list can then be shorter than the number of drives.
                        try
                        {
                            // 准备实例.
                            var item = new Entity_Disk();

                            #region 标识码.

                            // Casting a null boxed value to a value type such as uint throws,
                            // while a null string property simply stays null, so the unchecked
                            // value-type reads decide whether a drive is kept.
                            item.Index = (uint) i.Properties["Index"].Value;

                            #endregion

                            #region 指认名.

                            item.Caption = (string) i.Properties["Caption"].Value;

                            #endregion

                            #region 描述.

                            item.Description = (string) i.Properties["Description"].Value;

                            #endregion

                            #region 设备标识码.

                            item.DeviceID = (string) i.Properties["DeviceID"].Value;

                            #endregion

                            #region 标识码.

                            item.Index = (uint) i.Properties["Index"].Value;

                            #endregion

                            #region 型号.

                            item.Model = (string) i.Properties["Model"].Value;

                            #endregion

                            #region 名称.

                            item.Name = (string) i.Properties["Name"].Value;

                            #endregion

                            #region 分区数量.

                            // Partitions has no null check, so a drive that reports no value here
                            // is dropped by the catch below.
                            item.Partitions = (uint) i.Properties["Partitions"].Value;

                            #endregion

                            #region 即插即用设备标识.

                            item.PNPDeviceID = (string) i.Properties["PNPDeviceID"].Value;

                            #endregion

                            #region 序列号.

                            // 系统版本号.
                            var os = Environment.OSVersion;

                            // 高版本，大于等于 6.
                            if (os.Version.Major >= 6)
                            {
                                // The serial number is read only when the OS major version is 6 or
                                // higher; on older systems, which the Obsolete attribute names,
                                // SerialNumber keeps its default, and a null value is likewise
                                // never assigned.
                                var tmp_2 = i.Properties["SerialNumber"].Value;
                                if (tmp_2 != null)
                                {
                                    item.SerialNumber = (string) tmp_2;
                                }
                            }

                            #endregion

                            #region 签名.

                            // 获取属性.
                            var signature = i.Properties["Signature"];

                            // 初始化值.
                            item.Signature = 0;

                            // 检查.
                            if (signature != null)
                            {
                                // Both the property and its value are checked, so a drive without
                                // a signature reports 0 instead of being skipped by the catch.
                                if (signature.Value != null)
                                {
                                    item.Signature = (uint) signature.Value;
                                }
                            }

                            #endregion

                            #region 大小.

                            // 获取值.
                            var value9 = i.Properties["Size"].Value;

                            // 检查.
                            if (value9 != null)
                            {
                                // Size is an unsigned 64-bit WMI value and unboxes directly to
                                // ulong; when it is absent, Size keeps its default instead of
                                // throwing.
                                item.Size = (ulong) value9;
                            }

                            #endregion

                            #region 接口类型.

                            // 获取属性.
                            item.InterfaceType = (string) i.Properties["InterfaceType"].Value;

                            #endregion

                            // 添加.
                            result.Add(item);
                        }
                        catch (Exception err)
                        {
                            // Debug.WriteLine is compiled only when DEBUG is defined, so in other
                            // builds the exception is discarded without output.
                            Debug.WriteLine(err.ToString());
                        }

                        #endregion
                    }
                }
            }


            // 返回结果.
            return result;
        }

        // 获取系统磁盘的序列号
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSystemDiskSN()
        {
            // 硬盘属性握.
            using (var diskClass = new ManagementClass("Win32_PhysicalMedia"))
            {
                using (var diskCollection = diskClass.GetInstances())
                {
                    // 磁盘标签对应的序列号.
                    var archive = new Dictionary<string, string>();

                    // Builds a lookup from each physical medium's Tag, lowercased and trimmed (for
                    // example one ending in "physicaldrive0"), to its trimmed serial number, with
                    // a missing serial stored as an empty string.
                    foreach (var disk in diskCollection)
                    {
                        // 磁盘标签.
                        var diskTag = disk.Properties["Tag"].Value.ToString().ToLower().Trim();

                        // 序列号.
                        var serialNumber = (string) disk.Properties["SerialNumber"].Value ?? string.Empty;

                        archive.Add(diskTag, serialNumber.Trim());
                    }

                    // 从属性里面获取系统的盘符
                    using (var systemClass = new ManagementClass("Win32_OperatingSystem"))
                    {
                        using (var systemCollection = systemClass.GetInstances())
                        {
                            // 准备结果.
                            var currentSysRunDisk = "";

                            // The OS Name holds '|'-separated parts, the last a device path such
                            // as \Device\Harddisk0\Partition2; after lowercasing, the regex takes
                            // "harddisk0". If several instances have a non-null Name, the last one
                            // wins.
                            foreach (var system in systemCollection)
                            {
                                var tag = system.Properties["Name"].Value?.ToString().ToLower();
                                if (tag != null)
                                {
                                    currentSysRunDisk = Regex.Match(tag, @"harddisk\d+").ToString();
                                }
                            }

                            // 序列号.
                            var matches = archive.Where(x => Regex.IsMatch(x.Key, @"physicaldrive" + Regex.Match(currentSysRunDisk, @"\d+$").Value));

                            // The drive number is the trailing digits of that match, so
                            // "harddisk0" gives the pattern "physicaldrive0"; if no harddisk text
                            // was found, the digits are empty and the bare pattern "physicaldrive"
                            // matches every such tag.
                            if (matches.Any())
                            {
                                // The first match in the dictionary's enumeration order is
                                // returned.
                                return matches.ElementAt(0).Value;
                            }

                            // An empty string, not null, signals that no medium matched.
                            return "";
                        }
                    }
                }
            }
        }

        // 根据硬盘的ID获取硬盘卷标号
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Get_Win32_LogicalDisk_DeviceId_VolumeSerialNumber(string deviceId = "")
        {
            #region 返回结果.

            // 返回结果.
            string result = null;

            #endregion

            // 特定驱动器的逻辑磁盘的卷序列号.
            var volumeSerialNumber = "";
            // Win32_LogicalDisk类（deviceID = “c:”）
            var deviceId2 = deviceId;

            // 为空.
            if (string.IsNullOrWhiteSpace(deviceId2))
            {
                // With no device ID, the SystemDrive environment variable supplies one, typically
                // already in the "C:" form.
                deviceId2 = Environment.GetEnvironmentVariable("SystemDrive");
            }
            // 增加 ":".
            else if (!deviceId2.EndsWith(":"))
            {
                // A bare letter gets a colon, so "d" becomes "d:"; a value already ending in ':'
                // is used as given.
                deviceId2 += ":";
            }

            // The object path keys Win32_LogicalDisk by DeviceID, for example
            // win32_logicaldisk.deviceid="C:", and Get() then loads that single instance.
            var path = "win32_logicaldisk.deviceid=\"" + deviceId2 + "\"";

            // 块.
            using (var disk = new ManagementObject(path))
            {
                // path在/ ROOT / cimv2名称空间中.
                disk.Get();

                // 卷标序列号
                volumeSerialNumber = disk.GetPropertyValue("VolumeSerialNumber").ToString().Trim();
            }

            // 设置结果.
            result = volumeSerialNumber;

            #region 返回结果.

            // 返回结果.
            return result;

            #endregion
        }

        // 获取硬盘卷标号
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Get_Kernel32_RootPathName_VolumeSerialNumber(string rootPathName = "")
        {
            #region 返回结果.

            // 返回结果.
            string result = null;

            #endregion

            // GetVolumeInformation takes a root path with a trailing backslash, so the default
            // becomes for example "C:\"; a caller-supplied path is passed on unchanged.
            if (string.IsNullOrWhiteSpace(rootPathName))
            {
                rootPathName = Environment.GetEnvironmentVariable("SystemDrive");
                rootPathName += "\\";
            }

            // 变量.
            long VolumeSerialNumber = 0;

            int markL = 0;

            int flag = 0;
            string systemFilesName = null;

            // Only the serial number is requested: the name and file-system buffers are null and
            // the other values go by value, so VolumeSerialNumber, filled through ref, is the sole
            // output used.
            var v = GetVolumeInformation(rootPathName, null, 256, ref VolumeSerialNumber, markL, flag, systemFilesName, 256);

            // The serial is formatted as uppercase hex without padding, so 0x0A1B2C3D yields
            // "A1B2C3D"; if the call fills nothing, it stays 0 and the result is "0".
            result = VolumeSerialNumber.ToString("X");

            #region 返回结果.

            // 返回结果.
            return result;

            #endregion
        }
    }
}
