using System;


namespace SuperQr.Lic.WinDevice
{
    /// <summary>
    /// One physical disk record; values here are filled by whoever queries the system, and Size is
    /// in bytes so it fits an unsigned 64-bit value, e.g. a 1 TB disk is about 1,000,000,000,000.
    /// </summary>
    public class Entity_Disk: Entity_Common
     {
         /// <summary>
         /// 取得磁盘的简短描述。
         /// </summary> 
         public string Caption { get; set; }

         /// <summary>
         /// 取得磁盘的描述。
         /// </summary> 
         public string Description { get; set; }

         /// <summary>
         /// 取得磁盘的设备 ID。
         /// </summary> 
         public string DeviceID { get; set; }

         /// <summary>
         /// 取得磁盘索引。
         /// </summary> 
         public uint Index { get; set; }

         /// <summary>
         /// 取得磁盘型号。
         /// </summary> 
         public string Model { get; set; }

         /// <summary>
         /// 取得磁盘名称。
         /// </summary> 
         public string Name { get; set; }

         /// <summary>
         /// 取得磁盘上的分区数目
         /// </summary> 
         public uint Partitions{get;set;}

         /// <summary>
         /// Plug and play device identifier of the logical device
         /// </summary> 
         public string PNPDeviceID { get; set; }

         /// <summary>
         /// 取得磁盘的序列号。
         /// </summary> 
         public string SerialNumber { get; set; }

         /// <summary>
         /// 取得磁盘的签名。
         /// </summary> 
         public uint Signature { get; set; }
         /// <summary>
         /// 取得磁盘用字节表示的总大小
         /// </summary> 
         public ulong Size { get; set; }
         /// <summary>
         /// Interface type of the physical disk. Possible value are IDE, SCSI, USB, etc.
         /// </summary>
         public string InterfaceType { get; set; }
          
        
    }
}
