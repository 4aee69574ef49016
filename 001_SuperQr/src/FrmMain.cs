/*
 * Builds the main window's tab pages, then embeds two newly created forms into the Excel and test
 * pages as borderless child forms.
 */
using System.Windows.Forms;

namespace SuperQr
{
    public partial class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();
            ShowInPage(new FrmTool_ExcelToQr(), tabPage_excel);
            ShowInPage(new FrmTest(), tabPage_test);
        }

        /// <summary>
        /// 将窗体作为子窗体嵌入到选项卡页中
        /// </summary>
        private static void ShowInPage(Form form, TabPage page)
        {
            // A form must stop being top-level before it can be placed inside another control.
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            page.Controls.Add(form);
            form.Show();
        }
    }
}
