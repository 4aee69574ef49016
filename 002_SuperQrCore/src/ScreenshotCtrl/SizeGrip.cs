/*
 * None means no hit, All the whole selection, and the rest its edges and corners.
 */
namespace SuperQr.Core.ScreenshotCtrl
{
    /// <summary>
    /// 鼠标点中的选区边框或控制点
    /// </summary>
    public enum SizeGrip
    {
        None,
        All,
        Top,
        Bottom,
        Left,
        Right,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
