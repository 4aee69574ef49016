/*
 * Builds a borderless, topmost, pale-yellow tip window that stays out of the taskbar, with a label
 * that tells how to drag a selection or cancel it; the caller sets its position.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SuperQr.Core.ScreenshotCtrl
{
    /// <summary>
    /// 截图时跟随鼠标的提示窗口
    /// </summary>
    class FrmTip : Form
    {
        public FrmTip()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = Color.FromArgb(255, 255, 225);
            this.Controls.Add(new Label
            {
                Text = "按住鼠标左键拖动选择截图区域\r\n右键或 Esc 取消",
                AutoSize = true,
                Location = new Point(4, 4)
            });
            this.Size = new Size(200, 40);
        }

        /// <summary>
        /// True lets the tip appear without being activated, so focus stays where it was.
        /// </summary>
        protected override bool ShowWithoutActivation => true;
    }
}
