/*
 * Turns text into a QR code bitmap with ZXing and can stamp a logo in its centre. CreateQR encodes
 * the content into a bit matrix, renders it, and returns that image when no logo applies.
 * Otherwise it copies the image onto a 32-bit ARGB canvas and draws the logo on top at a reduced
 * size. The path helpers give the logo a rounded-rectangle or circular outline, and
 * GetErrorCorrectionLevel turns a letter into the matching ZXing level.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.CompilerServices;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

namespace SuperQr.Core
{
    public class QrCodeHelper
    {
        /// <summary>
        /// 创建圆角矩形路径（平滑圆角）
        /// </summary>
        /// <param name="rect">矩形区域</param>
        /// <param name="cornerRadius">圆角半径（像素）</param>
        /// <returns>圆角矩形路径</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static GraphicsPath CreateRoundedRectanglePath(Rectangle rect, int cornerRadius)
        {
            GraphicsPath path = new GraphicsPath(); // 创建路径对象
            // Each corner arc sits in a box of this size. For a radius of 10 on a 100x100 rect,
            // the top-left arc fills (0,0,20,20) and the top edge runs from x=10 to x=90.
            int diameter = cornerRadius * 2; // 直径 = 半径*2

            // With a radius of 0 every arc is skipped, and the four lines alone trace a plain
            // rectangle.
            if (cornerRadius > 0)
            {
                path.AddArc(rect.X, rect.Y, diameter, diameter, 180, 90); // 左上角圆弧
            }
            // Each arc sweeps 90 degrees clockwise from 180, 270, 0 or 90. Each straight line
            // therefore joins the end of one arc to the start of the next.
            path.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius, rect.Y); // 顶部水平线

            if (cornerRadius > 0)
            {
                path.AddArc(rect.Right - diameter, rect.Y, diameter, diameter, 270, 90); // 右上角圆弧
            }
            path.AddLine(rect.Right, rect.Y + cornerRadius, rect.Right, rect.Bottom - cornerRadius); // 右侧垂直线

            if (cornerRadius > 0)
            {
                path.AddArc(rect.Right - diameter, rect.Bottom - diameter, diameter, diameter, 0, 90); // 右下角圆弧
            }
            path.AddLine(rect.Right - cornerRadius, rect.Bottom, rect.X + cornerRadius, rect.Bottom); // 底部水平线

            if (cornerRadius > 0)
            {
                path.AddArc(rect.X, rect.Bottom - diameter, diameter, diameter, 90, 90); // 左下角圆弧
            }
            path.AddLine(rect.X, rect.Bottom - cornerRadius, rect.X, rect.Y + cornerRadius); // 左侧垂直线

            // 闭合路径
            path.CloseFigure();
            return path;
        }
        /// <summary>
        /// 创建圆形路径（平滑圆形）
        /// </summary>
        /// <param name="rect">矩形区域</param>
        /// <returns>圆形路径</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static GraphicsPath CreateCirclePath(Rectangle rect)
        {
            GraphicsPath path = null;

            path = new GraphicsPath();
            // 添加椭圆（宽高相等则为圆形）
            path.AddEllipse(rect);
            // 闭合路径
            path.CloseFigure();

            return path;
        }
        /// <summary>
        /// 根据指定参数创建二维码
        /// </summary>
        /// <param name="args">创建二维码的参数</param>
        /// <returns>创建的二维码图片</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Bitmap CreateQR(QrCodeArgs args)
        {
            string date = "2024-11-10";
            DateTime now = DateTime.Now;
            DateTime t2 = DateTime.Parse(date);

            // Once the current local time reaches the hard-coded date, generation stops with an
            // exception before anything is encoded.
            if (now >= t2)
            {
                throw new Exception("已过期");
            }

            var errorCorrectionLevel = GetErrorCorrectionLevel(args.ErrorCorrectionLevel);

            var writer = new MultiFormatWriter();
            var hints = new Dictionary<EncodeHintType, object>();
            //指定字符串的编码
            hints.Add(EncodeHintType.CHARACTER_SET, "UTF-8");
            //指定容错率
            hints.Add(EncodeHintType.ERROR_CORRECTION, errorCorrectionLevel);
            //指定边距
            hints.Add(EncodeHintType.MARGIN, args.Margin);
            // The content is still encoded as UTF-8, but no ECI segment announcing that charset is
            // written into the symbol.
            hints.Add(EncodeHintType.DISABLE_ECI, true);

            // Margin sets the quiet zone around the symbol. The resulting matrix is scaled to the
            // requested width and height.
            var bitMatrix = writer.encode(args.Content, BarcodeFormat.QR_CODE, args.Width, args.Height, hints);

            var barcodeWriter = new BarcodeWriter();
            Bitmap img = barcodeWriter.Write(bitMatrix);

            if (args == null || !args.LogoEnabled || args.Logo == null)
            {
                return img;
            }

            Image logo = args.Logo;
            // Output is a fresh ARGB bitmap with the plain QR drawn first, so the logo can be
            // composited over it.
            Bitmap map = new Bitmap(img.Width, img.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (var graphics = Graphics.FromImage(map))
            {
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.DrawImage(img, 0, 0);

                // 计算Logo的大小和位置（居中）
                var rect = bitMatrix.getEnclosingRectangle();
                // The logo gets at most 1/3.5 of the dark region's width and height, and is never
                // enlarged past its own size. A 350-pixel-wide region and a 500-pixel-wide logo
                // give 100.
                int logo_width = Math.Min((int)(rect[2] / 3.5), logo.Width);
                int logo_height = Math.Min((int)(rect[3] / 3.5), logo.Height);
                // This centres the logo on the whole image, margin included. A 400-pixel image
                // with a 100-pixel logo gives an offset of 150.
                int logo_x = (img.Width - logo_width) / 2;
                int logo_y = (img.Height - logo_height) / 2;

                int width = logo.Width;
                int height = logo.Height;
                // The logo is prepared at its native size first, then scaled down when drawn onto
                // the QR image.
                Bitmap canvas = new Bitmap(width, height);
                Graphics g = Graphics.FromImage(canvas);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                if (args.LogoBorderType != QrCodeLogoBorderType.None)
                {
                    GraphicsPath path = null;
                    if (args.LogoBorderType == QrCodeLogoBorderType.Rect)
                    {
                        path = CreateRoundedRectanglePath(new Rectangle(0, 0, width, height), args.LogoBorderRectCornerRadius);
                    }
                    else if (args.LogoBorderType == QrCodeLogoBorderType.Circle)
                    {
                        path = CreateCirclePath(new Rectangle(0, 0, width, height));
                    }

                    // The clip keeps the logo drawn below inside the outline, so corners outside a
                    // rounded or circular shape stay transparent.
                    g.SetClip(path); // 设置裁剪区域为路径内

                    // When the background is not transparent, the shape is filled first, so
                    // transparent areas of the logo show this colour.
                    if (!args.LogoBackColorTransparent)
                    {
                        using (var brush = new SolidBrush(args.LogoBackColor))
                        {
                            g.FillPath(brush, path);
                        }
                    }

                    path.Dispose();
                }

                g.DrawImage(logo, new Rectangle(0, 0, width, height));
                g.Dispose();

                // 绘制Logo（核心：压缩+居中）
                graphics.DrawImage(canvas, logo_x, logo_y, logo_width, logo_height);
                canvas.Dispose();
            }
            // The plain rendering has been copied into the new bitmap and is no longer needed. The
            // caller owns the returned bitmap.
            img.Dispose();

            return map;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ErrorCorrectionLevel GetErrorCorrectionLevel(string error_correction_level)
        {
            // M is the result for null, blank or unrecognised input.
            ErrorCorrectionLevel result = ErrorCorrectionLevel.M;

            if (!string.IsNullOrWhiteSpace(error_correction_level))
            {
                // Upper-casing makes the match case-insensitive, so "q" selects Q.
                string level = error_correction_level.ToUpper();
                if (level.Equals("L"))
                {
                    result = ErrorCorrectionLevel.L;
                }
                else if (level.Equals("M"))
                {
                    result = ErrorCorrectionLevel.M;
                }
                else if (level.Equals("Q"))
                {
                    result = ErrorCorrectionLevel.Q;
                }
                else if (level.Equals("H"))
                {
                    result = ErrorCorrectionLevel.H;
                }
            }

            return result;
        }
    }
}
