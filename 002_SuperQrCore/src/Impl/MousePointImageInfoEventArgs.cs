/*
 * Carries, as event data, a snapshot of the image pixel under the mouse. It holds the point, the
 * pixel's color and the image's pixel format. The constructor sets these once, and they are
 * exposed only through getters, so a handler can read them but not change them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperQr.Core.Impl
{
    /// <summary>
    /// 鼠标当前位置处的图像像素消息机制
    /// </summary>
    public class MousePointImageInfoEventArgs : EventArgs
    {
        private PointF _location;
        public PointF Location { get { return _location; } }

        private System.Drawing.Color _color;
        public System.Drawing.Color Color { get { return _color; } }

        private System.Drawing.Imaging.PixelFormat _pixelFormat;
        public System.Drawing.Imaging.PixelFormat PixelFormat { get { return _pixelFormat; } }

        /// <summary>
        /// Starts at 1, but the only constructor always overwrites it with the caller's ratio.
        /// </summary>
        private double _ratio = 1;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="location">屏幕坐标（没有经过变形处理）</param>
        /// <param name="color">鼠标当前坐标所在点的颜色</param>
        /// <param name="pixelFormat">图像数据区的像素格式</param>
        /// <param name="ratio">横向缩放比的倍数</param>
        public MousePointImageInfoEventArgs(PointF location, System.Drawing.Color color, System.Drawing.Imaging.PixelFormat pixelFormat, double ratio)
        {
            _location = location;
            _color = color;
            _pixelFormat = pixelFormat;
            _ratio = ratio;
        }
    }
}
