using System;
using System.Windows.Forms;

namespace SuperQr
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An exception a handler leaves is shown, and the program goes on, as on Windows (Mono would quit).
            Application.ThreadException += (sender, e) => MessageBox.Show($"{e.Exception}", "error");
            AppData.CheckReg();
            Application.Run(new FrmMain());
        }
    }
}
