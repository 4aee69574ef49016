/*
 * Shows the device ID on load and can copy it to the clipboard; pasted license text is written to
 * app.lic beside the executable, then checked with WagLic and the result message shown.
 */
using SuperQr.Lic;
using System;
using System.Windows.Forms;

namespace SuperQr
{
    /// <summary>
    /// 注册：显示设备 ID，安装厂商返回的授权文本（app.lic）
    /// </summary>
    public partial class FrmReg : Form
    {
        public FrmReg()
        {
            InitializeComponent();
        }

        private void FrmReg_Load(object sender, EventArgs e)
        {
            try
            {
                txt_device_id.Text = WagLic.GetDeviceId();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"{ex}", "error");
            }
        }

        private void btn_copy_Click(object sender, EventArgs e)
        {
            string text;
            // A blank ID, as left when loading the device ID failed, is not copied.
            text = txt_device_id.Text.Trim(); if (String.IsNullOrWhiteSpace(text)) { return; }
            SuperQr.Core.Impl.WagMisc.ClipboardSetText(text, true);
        }

        private void btn_install_Click(object sender, EventArgs e)
        {
            string message = "";
            try
            {
                // 写到 WagLic.GetLic 读取的位置，再校验一次并显示结果
                var curDir = System.IO.Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);
                // WriteAllText replaces any existing app.lic.
                System.IO.File.WriteAllText(System.IO.Path.Combine(curDir, "app.lic"), txt_lic.Text, System.Text.Encoding.Default);
                // Check reports through the ref message, which is then shown as the result.
                WagLic.Check(ref message, AppData._product);
                MessageBox.Show(message, "注册");
            }
            catch (Exception ex)
            {
                MessageBox.Show($"{ex}", "error");
            }
        }
    }
}
