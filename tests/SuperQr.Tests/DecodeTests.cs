/*
 * Drives the two decode pages of FrmMain with generated PNG files. Each test writes QR codes into
 * a temporary folder, calls the page's private FileDecode through reflection and reads the result
 * from the page's private text box and counter. The constructor builds one main window and the
 * Dispose method removes it and the folder; xUnit makes a new instance for each test, so no window
 * or file is shared between tests.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZXing;
using ZXing.QrCode;

namespace SuperQr.Tests
{
    /// <summary>
    /// The decode jobs of the main window: 二维码识别 (WagUcQrDecodeFile) and 测试 (FrmTest).
    /// </summary>
    public class DecodeTests : IDisposable
    {
        /// <summary>
        /// A GUID-named folder under the temp path, so separate runs do not see each other's files.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "SuperQrDecode_" + Guid.NewGuid().ToString("N"));
        private readonly FrmMain _main;

        public DecodeTests()
        {
            Directory.CreateDirectory(_dir);
            _main = new FrmMain();
            // CreateControl forces the window's handle to be created without showing the form.
            _main.CreateControl();
        }

        public void Dispose()
        {
            _main.Dispose();
            // A folder that cannot be removed is left behind instead of failing the test.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        private static void Call(object target, string name, params object[] args)
        {
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        /// <summary>
        /// Writes a white PNG holding one QR code per text (GBK, as the decoder reads), side by side.
        /// </summary>
        private string MakeImage(params string[] texts)
        {
            // 200-pixel codes with a margin of 2, encoded in GBK so that non-ASCII text reads back
            // intact.
            var writer = new BarcodeWriter { Format = BarcodeFormat.QR_CODE, Options = new QrCodeEncodingOptions { Width = 200, Height = 200, Margin = 2, CharacterSet = "GBK" } };
            string file = Path.Combine(_dir, Guid.NewGuid().ToString("N") + ".png");
            // Each code gets a 260-pixel slot after a 40-pixel edge: two texts give 2 * 260 + 40 =
            // 560 by 280, and no texts still give a 300 by 280 blank image, never a zero width.
            using (var image = new Bitmap(Math.Max(1, texts.Length) * 260 + 40, 280))
            using (var g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                for (int i = 0; i < texts.Length; i++)
                {
                    using (Bitmap code = writer.Write(texts[i]))
                    {
                        g.DrawImage(code, 40 + i * 260, 40);
                    }
                }
                image.Save(file, ImageFormat.Png);
            }
            return file;
        }

        [Fact]
        public void DecodeFile_NumbersEveryCodeAndCountsEachUse()
        {
            var decode = Field<WagUcQrDecodeFile>(_main, "wagUcQrDecodeFile1");
            var text = Field<TextBox>(decode, "txt_qr_decode");

            Call(decode, "FileDecode", MakeImage("第一个 code", "second code"));
            // Lines are split on CRLF with empties dropped; line order is not checked, but each
            // text must carry its own number.
            string[] lines = text.Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(2, lines.Length);
            Assert.Contains("【1】 第一个 code", lines);
            Assert.Contains("【2】 second code", lines);
            // _useCount rises once per FileDecode call, not once per code found.
            Assert.Equal(1, Field<int>(decode, "_useCount"));

            Call(decode, "FileDecode", MakeImage());
            // An image with no code clears the text box and still counts as a use.
            Assert.Equal("", text.Text);
            Assert.Equal(2, Field<int>(decode, "_useCount"));
        }

        [Fact]
        public void TestPage_DecodeShowsResultAsJsonOrNull()
        {
            // The test page is the first control of its tab page.
            var test = (FrmTest)Field<TabPage>(_main, "tabPage_test").Controls[0];
            var text = Field<TextBox>(test, "txt_qr_decode");
            var picture = Field<PictureBox>(test, "pb_qr_decode");
            int loaded = 0;
            // Counts the asynchronous loads of the picture box, one per FileDecode call.
            picture.LoadCompleted += (s, e) => loaded++;

            Call(test, "FileDecode", MakeImage("hello test"));
            // The result appears as JSON with a space after the colon and a Text property holding
            // the decoded string.
            Assert.Contains("\"Text\": \"hello test\"", text.Text);

            Call(test, "FileDecode", MakeImage());
            // No result is shown as the literal text null.
            Assert.Equal("null", text.Text);

            // The picture box loads each file asynchronously; its completion needs the message loop.
            for (int i = 0; i < 500 && loaded < 2; i++)
            {
                // Up to 500 rounds of 10 ms, about five seconds, waiting for both loads; the loop
                // ends without an assertion if they never arrive.
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
