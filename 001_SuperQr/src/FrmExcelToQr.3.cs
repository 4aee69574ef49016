using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SuperQr
{
    public partial class FrmExcelToQr : Form
    {
        #region Event Handling Click

        private void btn_select_file_logo_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog fileDlg = new OpenFileDialog())
            {
                fileDlg.Multiselect = false;
                fileDlg.Filter = "jpg png gif bmp|*.jpg;*.png;*.gif;*.bmp";
                if (fileDlg.ShowDialog() == DialogResult.OK)
                {
                    string file = fileDlg.FileName;
                    FileClick(file);
                }
            }
        }

        /// <summary>
        /// Sets the path text before loading, so a failed load still leaves the chosen path in the
        /// box while the logo image and preview are cleared.
        /// </summary>
        private void FileClick(string file)
        {
            try
            {
                txt_qr_logo.Text = file;
                // Image.FromFile keeps the file open until the image is disposed; the previous
                // _imageLogo is replaced without being disposed here.
                _imageLogo = Image.FromFile(file);
                pb_logo.ImageLocation = file;
            }
            catch (Exception ex)
            {
                // Clearing _imageLogo means a bad file leaves no logo rather than the previously
                // chosen one.
                _imageLogo = null;
                pb_logo.ImageLocation = "";
                MessageBox.Show($"{ex}", "error");
            }
        }

        private void btn_set_logo_bg_color_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog()==DialogResult.OK)
            {
                pnl_logo_bg_color.BackColor = colorDialog1.Color;
            }
        }

        private void btn_path_save_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog path = new FolderBrowserDialog())
            {
                path.Description = "请选择保存路径...";
                if (path.ShowDialog() != DialogResult.OK)
                    return;
                txt_path_desc.Text = path.SelectedPath;
            }
        }

        private void llbl_open_path_dest_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string path = txt_path_desc.Text.Trim();
            // Process.Start on a folder path opens it in the shell; a missing or empty path would
            // throw, so it is skipped silently.
            if (!Directory.Exists(path))
                return;
            System.Diagnostics.Process.Start(path);
        }

        private void btn_font_Click(object sender, EventArgs e)
        {
            // Seeds the dialog with the current caption font so cancelling leaves font and color
            // unchanged.
            fontDialog1.Font = font;
            if (!(fontDialog1.ShowDialog() == DialogResult.OK))
            {
                return;
            }
            font = fontDialog1.Font;
            color = fontDialog1.Color;
            // Shows only family and style; the size is kept in font but not displayed.
            txt_qr_picture_data_font.Text = $"{font.FontFamily.Name}, {font.Style}";
            txt_qr_picture_data_font.ForeColor = color;
        }

        private void bindingSource1_CurrentChanged(object sender, EventArgs e)
        {
            int rownumber = bindingSource1.Count;
            bool rvbisEnbele = rownumber >= 0;
            bool btndisable = rownumber == 0;
        }

        #endregion
        private void btn_show_ok_Click(object sender, EventArgs e)
        {
            imageWindowCtrl1.ShowImage();
        }

        private void llbl_reg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (FrmReg frmReg = new FrmReg())
            {
                frmReg.ShowDialog();
            }
            // Runs after the modal dialog closes, so registration state is re-read whether or not
            // the user registered.
            CheckReg();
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
            base.Dispose(disposing);
        }
    }
}
