/*
 * An empty internal class with just a parameterless constructor.
 */
namespace SuperQr.Lic.WinDevice
{
    internal class Class1
    {
        public Class1()
        {
        }
    }
}
