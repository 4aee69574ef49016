/*
 * Event handlers for a docking form that gathers the settings for turning spreadsheet data into QR
 * images: a logo file, a logo background colour, an output folder and a caption font and colour.
 * They also handle data errors in a format grid. The chosen values stay in the form's controls and
 * in the fields _imageLogo, font and color. The form owns _imageLogo: it is replaced whenever a
 * new logo is picked and released in Dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperQr
{
    using SuperQr.Core;
    using SuperQr.Core.Impl;
    using System.ComponentModel;
    using System.IO;
    using WeifenLuo.WinFormsUI.Docking;

    public partial class FrmTool_ExcelToQr : DockContent
    {
        private void dgv_format_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Only errors in the first column show a message. Because a handler is attached,
            // errors in other columns pass without any prompt.
            if (e.ColumnIndex == 0)
            {
                MessageBox.Show("请填写数字 --> " + e.Exception.Message);
            }
        }

        private void btn_select_file_logo_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = false;  //该值确定是否可以选择多个图片
                dialog.Filter = "jpg png gif bmp|*.jpg;*.png;*.gif;*.bmp";  //文件格式
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string file = dialog.FileName;
                    // Picking a file only loads it; cancelling leaves the current logo as it is.
                    FileClick(file);
                }
            }
        }

        private void FileClick(string file)
        {
            try
            {
                txt_qr_logo.Text = file;

                // _imageLogo holds the logo for later use. The preview box loads the same file on
                // its own. The logo it replaces is released first.
                _imageLogo?.Dispose();
                _imageLogo = Image.FromFile(file);
                pb_logo.ImageLocation = file;
            }
            catch (Exception ex)
            {
                // The old logo may already be disposed when Image.FromFile throws, so the field is
                // cleared rather than left pointing at a released image.
                this._imageLogo = null;
                pb_logo.ImageLocation = "";
                MessageBox.Show(string.Format("{0}", ex), "error");
            }
        }

        private void btn_set_logo_bg_color_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.pnl_logo_bg_color.BackColor = colorDialog1.Color;
            }
        }

        private void btn_path_save_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "请选择保存路径...";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txt_path_desc.Text = dialog.SelectedPath;
                }
            }
        }


        private void llbl_open_path_dest_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string path = this.txt_path_desc.Text;
            // An empty box or a folder that no longer exists does nothing, so no process is
            // started for a bad path.
            if (Directory.Exists(path))
            {
                StartProcess(path);
            }
        }

        private void btn_font_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current font, so cancelling keeps the earlier choice.
            this.fontDialog1.Font = font;
            if (this.fontDialog1.ShowDialog() == DialogResult.OK)
            {
                font = this.fontDialog1.Font;
                this.color = this.fontDialog1.Color;
                // For example, a 12 point Arial font shows as "Arial, 12".
                txt_qr_picture_data_font.Text = string.Format("{0}, {1}", font.Name, font.Size);
                txt_qr_picture_data_font.BackColor = color;
            }
        }

        private void bindingSource1_CurrentChanged(object sender, EventArgs e)
        {
        }

        private void btn_show_ok_Click(object sender, EventArgs e)
        {
            this.imageWindowCtrl1.AdaptWindow();
        }

        private void llbl_reg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (FrmReg frmReg = new FrmReg())
            {
                frmReg.ShowDialog();
            }
            // Registration is checked again after the dialog closes, whether or not the user
            // registered.
            AppData.CheckReg();
        }

        private void llbl_help_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://help.example/p/16949206.html");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The logo is released only on explicit disposal; the finalizer path leaves managed
            // objects alone.
            if (disposing)
            {
                _imageLogo?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
