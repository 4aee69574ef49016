using System;

namespace SuperQr.Lic.WinDevice
{
    /// <summary>
    /// 网络适配器
    /// </summary>
    public class Entity_NetworkAdapter: Entity_Common
    {
         /// <summary>
         /// 适配器的索引号。
         /// </summary> 
         public uint Index { get; set; }

        /// <summary>
        /// Availability and status of the device.
        /// </summary> 
        public ushort Availability { get; set; }


        /// <summary>
        /// Name of the network connection as it appears in the Network Connections Control Panel program.
        /// </summary> 
        public string NetConnectionID { get; set; }
          

         /// <summary>
         /// Network adapter type. Examples: "Ethernet 802.3", "Token Ring 802.5", "Fiber Distributed Data Interface (FDDI)", "Wide Area Network (WAN)", "LocalTalk", "Ethernet using DIX header format", "ARCNET", "ARCNET(878.2)", "ATM", "Wireless", "Infrared Wireless", "Bpc", "CoWan", "1394"
         /// </summary> 
         public string AdapterType { get; set; }
          

         /// <summary>
         /// More information on the adapter type. 0 (Ethernet 802.3), 1 (Token Ring 802.5), 2 (Fiber Distributed Data Interface (FDDI)), 3 (Wide Area Network (WAN)), 4 (LocalTalk), 5 (Ethernet using DIX header format), 6 (ARCNET), 7 (ARCNET(878.2)), 8 (ATM), 9 (Wireless), 10 (Infrared Wireless), 11 (Bpc), 12 (CoWan), 13(1394)
         /// </summary> 
         public ushort AdapterTypeID { get; set; }


         /// <summary>
         /// Indicates whether the adapter is a physical or a logical adapter.
         /// </summary> 
         public bool PhysicalAdapter { get; set; }
         

         /// <summary>
         /// Indicates whether the adapter is installed.
         /// </summary> 
         public bool Installed { get; set; }
          

         /// <summary>
         /// Windows Plug and Play device identifier of the logical device.
         /// </summary> 
         public string PNPDeviceID { get; set; }
          

         /// <summary>
         /// Media Access Control address of the adapter. A Media Access Control address is a unique value assigned to a network adapter by the manufacturer.
         /// </summary> 
         public string MACAddress { get; set; }
     }
}
