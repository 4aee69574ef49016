/*
 * Values after None count up from zero, so Top is 1 and BottomUp is 3.
 */
namespace SuperQr.Core.ScreenshotCtrl
{
    /// <summary>
    /// 截图工具栏相对选区的停靠位置
    /// </summary>
    public enum DrawCtrlDockStyle
    {
        None = 0,
        Top,
        Bottom,
        BottomUp
    }
}
