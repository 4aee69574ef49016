 

namespace SuperQr.Lic.WinDevice
{
   /// <summary>
   /// One memory module record. Serial and part numbers come from the module and may be empty or
   /// null when the firmware reports none.
   /// </summary>
   public class Entity_PhysicalMemory:Entity_Common
     {
        /// <summary>
        /// Tag identifies the module instance in the management store.
        /// </summary>
        public string Tag { get; set; }
       
         /// <summary>
         /// (继承自 Win32_Physical)在物理元素被组织和组合用于生产时所涉及到的制造商的名字。
         /// </summary> 
         public string Manufacturer { get; set; }
          

         /// <summary>
         /// (继承自 Win32_PhysicalElement)取得制造商分配的与物理元素相关联的部分号。
         /// </summary> 
         public string PartNumber { get; set; }
          

        
         /// <summary>
         /// (继承自 Win32_PhysicalElement)获取制造商分配的与物理元素相关联的序列号。
         /// </summary> 
         public string SerialNumber { get; set; }


     }
}
