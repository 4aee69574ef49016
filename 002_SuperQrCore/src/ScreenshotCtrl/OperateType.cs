/*
 * Records the kind of a finished drawing in each OperateManager entry.
 */
namespace SuperQr.Core.ScreenshotCtrl
{
    /// <summary>
    /// 已完成的绘图操作类型
    /// </summary>
    public enum OperateType
    {
        DrawRectangle,
        DrawEllipse,
        DrawArrow,
        DrawText,
        DrawLine
    }
}
