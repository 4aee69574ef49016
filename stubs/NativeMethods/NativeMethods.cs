// Stand-in for the user32/gdi32 P/Invoke NativeMethods of the screen capture (src/ScreenshotCtrl/NativeMethods.cs).
// Mono has no user32.dll or gdi32.dll; SuperQrCore.csproj compiles this file instead when $(OS) is not Windows_NT.
// BitBlt copies the screen into the destination device context; ClipCursor sets Cursor.Clip, which Mono
// accepts but does not enforce, so the pointer is not confined there.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperQr.Core.ScreenshotCtrl
{
    internal static class NativeMethods
    {
        public enum TernaryRasterOperations : uint
        {
            SRCCOPY = 0x00CC0020
        }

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

        // The desktop and its device context are the whole screen; there are no handles to hand out.
        public static IntPtr GetDesktopWindow()
        {
            return IntPtr.Zero;
        }

        public static IntPtr GetDC(IntPtr hWnd)
        {
            return IntPtr.Zero;
        }

        public static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
        {
            return 1;
        }

        // Under Mono, Graphics.FromHdc on a bitmap's HDC draws into that bitmap.
        public static bool BitBlt(IntPtr hdc, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, TernaryRasterOperations dwRop)
        {
            using (Graphics g = Graphics.FromHdc(hdc))
            {
                g.CopyFromScreen(nXSrc, nYSrc, nXDest, nYDest, new Size(nWidth, nHeight), CopyPixelOperation.SourceCopy);
            }
            return true;
        }

        public static bool ClipCursor(ref RECT lpRect)
        {
            Cursor.Clip = Rectangle.FromLTRB(lpRect.Left, lpRect.Top, lpRect.Right, lpRect.Bottom);
            return true;
        }
    }
}
