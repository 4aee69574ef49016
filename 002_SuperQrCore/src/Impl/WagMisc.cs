/*
 * Provides two UI helpers. One formats a byte count using the largest 1024-based unit it reaches.
 * The other copies text to the clipboard and reports the outcome in message boxes.
 */
using System;
using System.Windows.Forms;

namespace SuperQr.Core.Impl
{
    public class WagMisc
    {
        /// <summary>
        /// 将byte数转换为易懂的字节数（1MB=1024KB）
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        public static string GetFileSize(long size)
        {
            long kb = 1024;
            long mb = kb * 1024;
            long gb = mb * 1024;
            string strResult;
            // The tests run from the largest unit down, so the first match wins. For example, 1536
            // fails the G and M tests, passes the K test, and gives 1536 / 1024 = 1.5, which the N
            // format shows as "1.50K".
            if (size >= gb)
            {
                strResult = string.Format("{0:N}G", (float)size / gb);
            }
            else if (size >= mb)
            {
                strResult = string.Format("{0:N}M", (float)size / mb);
            }
            else if (size >= kb)
            {
                strResult = string.Format("{0:N}K", (float)size / kb);
            }
            else
            {
                // Bytes are not divided, but N still adds two decimals, so 500 gives "500.00B".
                strResult = string.Format("{0:N}B", size);
            }

            return strResult;
        }

        /// <summary>
        /// 拷贝文本到剪切板
        /// </summary>
        /// <param name="text"></param>
        /// <param name="show">是否显示提示信息</param>
        public static void ClipboardSetText(string text, bool show)
        {
            try
            {
                Clipboard.SetText(text);

                if (show)
                {
                    MessageBox.Show("复制成功");
                }
            }
            catch (Exception ex)
            {
                // Any clipboard exception is caught and shown to the user rather than rethrown.
                MessageBox.Show("拷贝失败，请重试！\r\n\r\n" + ex.Message, "失败");
            }
        }
    }
}
