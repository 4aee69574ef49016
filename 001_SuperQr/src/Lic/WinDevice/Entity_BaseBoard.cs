namespace SuperQr.Lic.WinDevice
{
    /// <summary>
    /// win32_baseboard
    /// </summary>
    public class Entity_BaseBoard : Entity_Common
    {
        /// <summary>
        /// label as referenced.
        /// </summary>
        public string Tag { get; set; }
        /// <summary>
        /// Manufacturer of the baseboard
        /// </summary>
        public string Manufacturer { get; set; }
        /// <summary>
        /// Product Name of the baseboard
        /// </summary>
        public string Product { get; set; }
        /// <summary>
        /// serial number
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        public string Name { get; set; }

    }
}
