/*
 * Lists the border shapes that can surround a QR code logo.
 */
namespace SuperQr.Core
{
    public enum QrCodeLogoBorderType
    {
        None=0,
        Rect=1,
        Circle=2
    }
}
