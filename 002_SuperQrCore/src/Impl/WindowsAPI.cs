/*
 * An extension method on a path string starts Windows Explorer with /select, which opens the
 * containing folder with that item highlighted.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace SuperQr.Core.Impl
{
    public static class WindowsAPI
    {
        /// <summary>
        /// 打开path所示的文件夹，并将path标示的文件或文件夹高亮选中 
        /// </summary>
        /// <param name="filePath"></param>
        public static void ShowFilePath(this string filePath)
        {
            // Disposing only releases the Process handle; Explorer keeps running.
            using (Process pc = new Process())
            {
                pc.StartInfo.FileName = "Explorer.exe";
                //打开并高亮选中文件
                pc.StartInfo.Arguments = "/select,\"" + filePath + "\"";
                pc.Start();
            }
        }
    }
}
