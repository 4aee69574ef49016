/*
 * Lets the user supply an image by file dialog, by dropping a file on the select button, or by a
 * screen capture; every path ends in FileDecode. FileDecode loads the image, reads all codes in it
 * with ZXing, draws a numbered red label at each code's centre, shows the marked image and lists
 * each decoded text under the same number. _file holds the last chosen or saved path. _useCount
 * counts decodes that got as far as showing the image, and FileDecode refuses once it reaches
 * _tryMax.
 */
using System;
using System.Windows.Forms;

namespace SuperQr
{
    public partial class WagUcQrDecodeFile : UserControl
    {
        /// <summary>
        /// _useCount is never reset here, so with _tryMax of 5 the sixth call to FileDecode shows a
        /// message and returns without reading the file.
        /// </summary>
        private int _tryMax; private int _useCount; private string _file = "";

        public WagUcQrDecodeFile()
        { _tryMax = 5; _useCount = 0; InitializeComponent(); }

        private void btn_qr_decode_Click(object sender, EventArgs e)
        {
            // Cancelling returns before _file is changed or any decode runs.
            using (OpenFileDialog dlg = new OpenFileDialog()) { dlg.Multiselect = false; dlg.Filter = "jpg png gif bmp|*.jpg;*.png;*.gif;*.bmp"; if (dlg.ShowDialog() != DialogResult.OK) { return; } _file = dlg.FileName; }
            FileDecode(_file);
        }

        /// <summary>
        /// Averages the result points to get the label anchor, e.g. points (10,10), (30,10) and
        /// (10,30) give (16.67, 16.67).
        /// </summary>
        private System.Drawing.PointF GetCenter(ZXing.ResultPoint[] points)
        {
            float x = 0, y = 0;
            int n = points.Length;
            foreach (var resultPoint in points)
            {
                x += resultPoint.X;
                y += resultPoint.Y;
            }
            return new System.Drawing.PointF(x / n, y / n);
        }
        private void FileDecode(string file)
        {
            // The limit is checked before any file is opened, so a refused call leaves the shown
            // image and text as they were.
            bool isOut = _useCount >= _tryMax;
            if (isOut) { MessageBox.Show($"超过单次最大使用次数 {_useCount}", "未注册"); return; }
            string text = ""; System.Drawing.Font fontText = null; System.Drawing.SolidBrush brushFont = null, brushRect = null;
            try
            {
                System.Drawing.Image img = System.Drawing.Image.FromFile(file);
                // GDI+ cannot create a Graphics on an indexed-pixel image, so such images are
                // copied into a new Bitmap before the labels are drawn on them, and the original is
                // released.
                if ((img.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) != 0) { System.Drawing.Image indexed = img; img = new System.Drawing.Bitmap(indexed); indexed.Dispose(); }
                // AutoRotate lets the reader also try rotated images, and the GBK character set is
                // used to turn code bytes into text.
                var barcodeReader = new ZXing.BarcodeReader(); barcodeReader.AutoRotate = true; barcodeReader.Options.CharacterSet = "GBK";
                ZXing.Result[] resArr = barcodeReader.DecodeMultiple((System.Drawing.Bitmap)img);

                // found is false both for a null result and an empty array; the image is then
                // still shown with an empty result list.
                bool found = resArr != null && resArr.Length > 0;
                if (found)
                {
                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(img))
                    {
                        // Numbering starts at 1, and the same number is used for the label and the
                        // text line so the user can match them.
                        int index = 0;
                        foreach (var result in resArr)
                        {
                            index++;
                            var resultPoints = result.ResultPoints;

                            var cen = GetCenter(resultPoints);
                            string strIndex = $"【{index}】";
                            // Font and brushes are created once on first use and shared by every
                            // label in this image; they are released once the decode ends.
                            if (fontText == null) { fontText = new System.Drawing.Font("Arial", 36); }
                            if (brushFont == null) { brushFont = new System.Drawing.SolidBrush(System.Drawing.Color.White); }
                            if (brushRect == null) { brushRect = new System.Drawing.SolidBrush(System.Drawing.Color.Red); }
                            System.Drawing.SizeF size = g.MeasureString(strIndex, fontText);
                            // The rectangle's top-left corner sits on the centre point, so the
                            // label extends right and down from it.
                            g.FillRectangle(brushRect, cen.X, cen.Y, size.Width, size.Height);
                            g.DrawString(strIndex, fontText, brushFont, cen);


                            text += $"【{index}】 {result.Text}\r\n";
                        }
                    }
                }
                // Setting the text replaces any earlier result, including with an empty string
                // when no code was found.
                imageWindowCtrl1.SetImage(img); imageWindowCtrl1.AdaptWindow();
                txt_qr_decode.Text = text;
                _useCount++;
            }
            catch (Exception ex)
            {
                // A failed decode does not raise _useCount, since the increment is skipped.
                text = $"错误，请重试！{System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}";
                txt_qr_decode.Text = text;
                MessageBox.Show($"{ex}", "error");
            }
            finally { fontText?.Dispose(); brushFont?.Dispose(); brushRect?.Dispose(); }
        }

        private void btn_copy_Click(object sender, EventArgs e)
        {
            string text;
            // Whitespace-only text is treated as empty and nothing is copied.
            text = txt_qr_decode.Text.Trim(); if (System.String.IsNullOrWhiteSpace(text)) { return; }
            SuperQr.Core.Impl.WagMisc.ClipboardSetText(text, true);
        }

        private void WagUcQrDecodeFile_Load(object sender, EventArgs e)
        {
            // The drop handlers are attached at load time on the select button only.
            btn_qr_decode.AllowDrop = true; btn_qr_decode.DragDrop += new DragEventHandler(_DragDropDecode); btn_qr_decode.DragEnter += new DragEventHandler(_DragEnterDecode);
        }

        private void _DragDropDecode(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                var data = e.Data.GetData(DataFormats.FileDrop) as string[];
                // Only the first file of a multi-file drop is decoded.
                string file = data[0];
                FileDecode(file);
            }
        }

        private void _DragEnterDecode(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            // Without the Copy effect the DragDrop event would not fire for this button.
            e.Effect = DragDropEffects.Copy;
        }


        /// <summary>
        /// 截图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_screenshot_Click(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Image img = null;
                using (SuperQr.Core.ScreenshotCtrl.WagScreenshot frm = new SuperQr.Core.ScreenshotCtrl.WagScreenshot())
                {
                    // Cancelling the capture returns before anything is placed on the clipboard or
                    // saved.
                    if (frm.ShowDialog() != DialogResult.OK) { return; } img = frm.Image;
                }
                System.Windows.Forms.Clipboard.SetImage(img);

                string exeDir = AppDomain.CurrentDomain.BaseDirectory;
                string dir = System.IO.Path.Combine(exeDir, "cache", "screenshot"); if (!System.IO.Directory.Exists(dir)) { System.IO.Directory.CreateDirectory(dir); }
                // A millisecond timestamp in the file name keeps successive captures from
                // overwriting one another.
                _file = System.IO.Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".png");
                img.Save(_file);
                // The capture is decoded from the saved file, so it goes through the same limit
                // and counter as a chosen file.
                FileDecode(_file);
            }
            catch (Exception ex) { MessageBox.Show($"请重试，错误信息：\r\n{ex}", "失败"); }
        }
    }
}
