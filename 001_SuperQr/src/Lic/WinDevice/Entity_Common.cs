/*
 * Shared base class: the disk, network adapter, memory and processor entities inherit its Selected
 * flag.
 */
using System.Management; 

namespace SuperQr.Lic.WinDevice
{
    public class Entity_Common
    {
        /// <summary>
        /// 是否选中，用于绑定Grid
        /// </summary>
        public bool Selected { get; set; }
    }
}
