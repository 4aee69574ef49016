/*
 * Reads every Win32_BaseBoard instance through WMI and copies five of its properties into a new
 * list, with one entry per instance and no filtering.
 */
using System.Collections.Generic;
using System.Management;

namespace SuperQr.Lic.WinDevice
{
    public class Wag_Device_BaseBoard
    {

        public static List<Entity_BaseBoard> GetList()
        {
            var cq = new List<Entity_BaseBoard>();

            // The class and its instance collection are both disposed after the loop, so only the
            // extracted values outlive the WMI objects.
            using (ManagementClass mc = new ManagementClass("Win32_BaseBoard"))
            {
                using (var x = mc.GetInstances())
                {
                    foreach (ManagementObject by in x)
                    {
                        // Casting a null property value to string gives null, so missing data
                        // leaves that field null; a non-string value would throw
                        // InvalidCastException.
                        var cv = new Entity_BaseBoard
                        {
                            Tag = (string)by.Properties["Tag"].Value,

                            Manufacturer = (string)by.Properties["Manufacturer"].Value,

                            Product = (string)by.Properties["Product"].Value,

                            SerialNumber = (string)by.Properties["SerialNumber"].Value,

                            Name = (string)by.Properties["Name"].Value
                        };

                        cq.Add(cv);

                    }
                }
            }
               
            // The list is empty when WMI reports no instances.
            return cq;
        }


    }
}
