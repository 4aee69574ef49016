/*
 * None comes first, so it is zero and is the type's default value.
 */
namespace SuperQr.Core.ScreenshotCtrl
{
    /// <summary>
    /// 当前选中的绘图工具
    /// </summary>
    public enum DrawType
    {
        None,
        Rectangle,
        Ellipse,
        Text,
        Arrow,
        Line
    }
}
