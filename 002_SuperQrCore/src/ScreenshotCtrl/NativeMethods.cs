/*
 * Declares the user32 and gdi32 calls used for capture: a device context for the desktop window, a
 * BitBlt block copy from it, and ClipCursor to keep the cursor inside a rectangle.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace SuperQr.Core.ScreenshotCtrl
{
    /// <summary>
    /// 截图用到的 Win32 API
    /// </summary>
    internal static class NativeMethods
    {
        public enum TernaryRasterOperations : uint
        {
            /// <summary>
            /// SRCCOPY copies the source pixels to the destination unchanged.
            /// </summary>
            SRCCOPY = 0x00CC0020
        }

        /// <summary>
        /// Sequential layout matches Win32 RECT, whose Right and Bottom are edges, so a Rectangle
        /// (10, 20, 100, 50) gives Right 110 and Bottom 70.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;

            public RECT(Rectangle rect)
            {
                Left = rect.Left;
                Top = rect.Top;
                Right = rect.Right;
                Bottom = rect.Bottom;
            }
        }

        [DllImport("user32.dll")]
        public static extern IntPtr GetDesktopWindow();

        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        /// <summary>
        /// Each DC obtained from GetDC is released with the same window handle.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool BitBlt(IntPtr hdc, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, TernaryRasterOperations dwRop);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool ClipCursor(ref RECT lpRect);
    }
}
