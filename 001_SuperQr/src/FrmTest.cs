/*
 * Windows Forms test window that builds QR code images from the form's settings and decodes QR
 * codes from image files. To build a code, UpdateArgs copies the current control values into the
 * shared args object, QrCodeHelper.CreateQR turns it into a bitmap, and the bitmap replaces the
 * one shown in pb_qr. A logo image, picked by dialog or dropped on its button, goes through
 * FileClick into _imageLogo, which UpdateArgs then passes on as args.Logo. To decode, a file
 * picked by dialog or dropped on the decode button goes through FileDecode to the ZXing
 * BarcodeReader, and the result is written into txt_qr_decode as indented JSON.
 */
using Newtonsoft.Json;
using SuperQr.Core;
using System;
using System.Drawing;
using System.Windows.Forms;
using ZXing;

namespace SuperQr
{
    public partial class FrmTest : Form
    {
        /// <summary>
        /// Current logo, or null when no file has loaded or the last load failed; UpdateArgs hands
        /// this same object to args.Logo.
        /// </summary>
        private Image _imageLogo;
        public FrmTest()
        {
            InitializeComponent();
            this.AllowDrop = true;
            // Each button has its own DragEnter/DragDrop pair: drops on the logo button go to
            // FileClick, and drops on the decode button go to FileDecode.
            this.btn_select_file_logo.AllowDrop = true; // 允许拖放
            this.btn_select_file_logo.DragEnter += _DragEnter;
            this.btn_select_file_logo.DragDrop += _DragDrop;


            this.btn_qr_decode.AllowDrop = true; // 允许拖放
            this.btn_qr_decode.DragEnter += _DragEnterDecode;
            this.btn_qr_decode.DragDrop += _DragDropDecode;
        }

        /// <summary>
        /// One instance is reused for every generation, so UpdateArgs must run before each CreateQR
        /// call to pick up the current control values.
        /// </summary>
        private QrCodeArgs args = new QrCodeArgs();

        private void _DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))  // 处理文件
            {
                var paths = (string[])e.Data.GetData(DataFormats.FileDrop);
                // Only the first dropped file is used, and any others are ignored; the
                // GetDataPresent check ensures the data is a file-name array.
                var file = paths[0];
                FileClick(file);
            }
        }


        private void _DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))  // 如果拖拽内容是文件，允许之
            {
                // Without Copy the effect stays None, and DragDrop never fires for this button.
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }


        private void _DragDropDecode(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))  // 处理文件
            {
                var paths = (string[])e.Data.GetData(DataFormats.FileDrop);
                var file = paths[0];
                FileDecode(file);
            }
        }


        private void _DragEnterDecode(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))  // 如果拖拽内容是文件，允许之
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void FrmTest_Load(object sender, EventArgs e)
        {

        }


        private void FileClick(string file)
        {
            try
            {
                // Image.FromFile keeps the file open for the life of _imageLogo, so the logo it
                // replaces is released first. A file that fails to load clears both the field and
                // the preview, so no stale logo is left behind.
                _imageLogo?.Dispose();
                _imageLogo = Image.FromFile(file);
                pb_logo.ImageLocation = file;
            }
            catch (Exception ex)
            {
                _imageLogo = null;
                pb_logo.ImageLocation = "";
                MessageBox.Show(string.Format("{0}", ex), "error");
            }
        }



        private void btn_select_file_logo_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = false;//该值确定是否可以选择多个文件
                dialog.Filter = "jpg png gif bmp|*.jpg;*.png;*.gif;*.bmp";
                var result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    var file = dialog.FileName;
                    FileClick(file);
                }
            }
        }

        private void btn_set_logo_bg_color_Click(object sender, EventArgs e)
        {
            var result = colorDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                pnl_logo_bg_color.BackColor = colorDialog1.Color;
            }
        }



        /// <summary>
        /// The optional suffix is appended after the text box content is trimmed, and the suffix
        /// itself is not trimmed: " abc " with "?x=1" gives "abc?x=1". A null or whitespace-only
        /// suffix is ignored.
        /// </summary>
        private void UpdateArgs(string request_parameter = null)
        {
            string content = this.txt_content.Text.Trim();
            if (!string.IsNullOrWhiteSpace(request_parameter))
            {
                content += request_parameter;
            }
            // The designer limits width and height to 50–2048 and margin to 0–2048, so these int
            // casts cannot overflow.
            var width = (int)nud_width.Value;
            var height = (int)nud_height.Value;
            var margin = (int)nud_margin.Value;

            args.Content = content;
            args.Width = width;
            args.Height = height;
            args.Margin = margin;
            args.LogoEnabled = this.chk_logo_enabled.Checked;
            args.Logo = _imageLogo;
            args.LogoBackColor = this.pnl_logo_bg_color.BackColor;
            args.LogoBackColorTransparent = this.rbtn_set_logo_bg_transparent.Checked;
            // The four radios share panel1, so at most one is checked; M is used as the fallback
            // when none is.
            if (this.rbtn_ErrorCorrectionLevel_H.Checked)
            {
                args.ErrorCorrectionLevel = "H";
            }
            else if (this.rbtn_ErrorCorrectionLevel_Q.Checked)
            {
                args.ErrorCorrectionLevel = "Q";
            }
            else if (this.rbtn_ErrorCorrectionLevel_M.Checked)
            {
                args.ErrorCorrectionLevel = "M";
            }
            else if (this.rbtn_ErrorCorrectionLevel_L.Checked)
            {
                args.ErrorCorrectionLevel = "L";
            }
            else
            {
                args.ErrorCorrectionLevel = "M";
            }
            // The corner radius is copied even when the border type is not Rect.
            args.LogoBorderRectCornerRadius = (int)this.nud_logo_border_type2_corner_radius.Value;
            if (this.rbtn_logo_border_type1.Checked)
            {
                args.LogoBorderType = QrCodeLogoBorderType.None;
            }
            else if (this.rbtn_logo_border_type2.Checked)
            {
                args.LogoBorderType = QrCodeLogoBorderType.Rect;
            }
            else if (this.rbtn_logo_border_type3.Checked)
            {
                args.LogoBorderType = QrCodeLogoBorderType.Circle;
            }
        }

        private void btn_qr_create_Click(object sender, EventArgs e)
        {
            UpdateArgs();
            Bitmap bmp = QrCodeHelper.CreateQR(args);
            // The previous bitmap is disposed only after the new one exists, so pb_qr never holds
            // a disposed image and repeated clicks release each old bitmap.
            pb_qr.Image?.Dispose();
            pb_qr.Image = bmp;
        }


        private void btn_qr_create_test_Click(object sender, EventArgs e)
        {
            UpdateArgs();
            // num-- > 0 tests 99, 98, … 1 before decrementing, so the loop body runs 99 times.
            int num = 99;
            string content = args.Content;
            while (num-- > 0)
            {
                Guid guid = Guid.NewGuid();
                // Each GUID is appended to the base content saved before the loop, so the suffixes
                // do not pile up; args.Content keeps the last GUID until the next UpdateArgs call.
                args.Content = content + guid.ToString();
                Bitmap bmp = QrCodeHelper.CreateQR(args);
                pb_qr.Image?.Dispose();
                pb_qr.Image = bmp;
                // Lets the UI thread repaint pb_qr and handle input while the loop is running.
                Application.DoEvents();
            }
        }

        private void btn_qr_decode_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = false;//该值确定是否可以选择多个文件
                dialog.Filter = "jpg png gif bmp|*.jpg;*.png;*.gif;*.bmp";
                var result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    var file = dialog.FileName;
                    FileDecode(file);
                }
            }
        }



        /// <summary>
        /// 解码二维码
        /// </summary>
        /// <param name="file"></param>
        private void FileDecode(string file)
        {
            try
            {
                // The preview is set before decoding, so the picture still shows when the decode
                // throws.
                pb_qr_decode.ImageLocation = file;
                // The image read here is disposed once decoded, which closes the file;
                // pb_qr_decode shows the same file through ImageLocation and loads it separately.
                using (var bitmap = Image.FromFile(file))//从要解码的二维码图片创建一个Image对象
                {
                    var reader = new BarcodeReader();//内置了多种解码方式
                    reader.AutoRotate = true;//自动旋转
                    // The cast throws for an image that is not a Bitmap, and the catch below
                    // reports it. Decode returns null when no code is found, which Json.NET writes
                    // out as "null".
                    var result = reader.Decode((Bitmap)bitmap);
                    this.txt_qr_decode.Text = JsonConvert.SerializeObject(result, Formatting.Indented);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0}", ex), "error");
            }
        }

        /// <summary>
        /// 清理资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1, which was created with this.components; child controls are
            // disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
