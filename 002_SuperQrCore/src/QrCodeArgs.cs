using System.Drawing;

namespace SuperQr.Core
{
    /// <summary>
    /// Plain settings holder with no validation: any value set here is passed on as is, so range
    /// checks on size, margin or level belong to whoever reads it.
    /// </summary>
    public class QrCodeArgs
    {
        /// <summary>
        /// Defaults give a usable code with no further setup; the logo stays off until LogoEnabled
        /// is set, even though its colours and border are preset.
        /// </summary>
        public QrCodeArgs()
        {
            Content = "TEST";
            Width = 400;
            Height = 400;
            // Zero leaves no quiet zone around the code.
            Margin = 0;
            // Held as a string, so a value outside the standard L, M, Q and H levels is not
            // rejected here.
            ErrorCorrectionLevel = "M";

            #region Logo

            // Logo背景色
            LogoBackColor = System.Drawing.Color.White;

            // 是否透明Logo背景
            LogoBackColorTransparent = true;

            // 是否启用Logo
            LogoEnabled = false;

            #endregion

            // Logo图片
            Logo = null;

            #region Logo边框

            // Logo边框颜色
            LogoBorderColor = System.Drawing.Color.White;

            // Logo边框类型
            LogoBorderType = QrCodeLogoBorderType.None;

            // 矩形边框角半径
            LogoBorderRectCornerRadius = 10;

            #endregion

        }

        /// <summary>
        /// 二维码内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 二维码宽
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 二维码高
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 二维码边距
        /// </summary>
        public int Margin { get; set; }

        /// <summary>
        /// 二维码纠错登记
        /// </summary>
        public string ErrorCorrectionLevel { get; set; }

        /// <summary>
        /// Logo背景色
        /// </summary>
        public Color LogoBackColor { get; set; }

        /// <summary>
        /// 是否透明Logo背景
        /// </summary>
        public bool LogoBackColorTransparent { get; set; }

        /// <summary>
        /// 是否启用Logo
        /// </summary>
        public bool LogoEnabled { get; set; }

        /// <summary>
        /// Logo文件
        /// </summary>
        public Image Logo { get; set; }

        /// <summary>
        /// Logo边框颜色
        /// </summary>
        public Color LogoBorderColor { get; set; }

        /// <summary>
        /// Logo边框类型
        /// </summary>
        public QrCodeLogoBorderType LogoBorderType { get; set; }

        /// <summary>
        /// Logo矩形边框圆角
        /// </summary>
        public int LogoBorderRectCornerRadius { get; set; }

        /// <summary>
        /// 码制（ZXing BarcodeFormat 的值）
        /// </summary>
        public int CodeType { get; set; }

    }
}
