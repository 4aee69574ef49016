namespace SuperQr.Lic.WinDevice
{
    /// <summary>
    /// win32_bios
    /// </summary>
    public class Entity_BIOS : Entity_Common
    {
        /// <summary>
        /// Gets or Sets Manufacturer
        /// </summary>
        public string Manufacturer { get; set; }
        /// <summary>
        /// Gets or Sets SerialNumber
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        public string Name { get; set; }
    }
}
