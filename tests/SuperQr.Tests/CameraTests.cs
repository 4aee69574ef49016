using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AForge.Video.DirectShow;
using SuperQr.Core;
using SuperQr.Core.Impl;
using Xunit;

namespace SuperQr.Tests
{
    /// <summary>
    /// 摄像头识别 through WagUcQrDecodeCamera hosted in a tab page, as the main window hosts it.
    /// </summary>
    public class CameraTests
    {
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        // Frames and the frame rate come from other threads through Invoke, so the loop is pumped.
        static bool PumpUntil(Func<bool> done, int milliseconds)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                if (sw.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        // Decode marks each code it finds with pure red boxes; the stand-in camera draws its code
        // inside the guide box, which spans 30% to 70% of each side.
        static bool HasRedInGuideBox(Image image)
        {
            Bitmap frame = (Bitmap)image;
            for (int y = frame.Height * 3 / 10; y < frame.Height * 7 / 10; y++)
            {
                for (int x = frame.Width * 3 / 10; x < frame.Width * 7 / 10; x++)
                {
                    if (frame.GetPixel(x, y).ToArgb() == Color.Red.ToArgb())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        [Fact]
        public void OpenShowsDecodedFramesAndTheFrameRateAndCloseOrClosingTheWindowStopsThem()
        {
            WagUcQrDecodeCamera camera = new WagUcQrDecodeCamera { Dock = DockStyle.Fill };
            TabPage page = new TabPage("摄像头识别");
            page.Controls.Add(camera);
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add(page);
            using (Form form = new Form { Size = new Size(800, 560) })
            {
                form.Controls.Add(tabs);
                form.Show();
                Application.DoEvents();
                Button open = Get<Button>(camera, "btn_camera_open");
                Button close = Get<Button>(camera, "btn_camera_close");
                ImageWindowCtrl window = Get<ImageWindowCtrl>(camera, "imageWindowCtrl1");
                Label frameRate = Get<Label>(camera, "lbl_frame_rate");

                open.PerformClick();
                try
                {
                    Assert.True(PumpUntil(() => window.Image != null && frameRate.Text != "/", 5000));
                    Assert.True(PumpUntil(() => HasRedInGuideBox(window.Image), 5000));
                    Assert.False(open.Enabled);
                    Assert.False(Get<ComboBox>(camera, "cbo_camera").Enabled);
                }
                finally
                {
                    close.PerformClick();
                }

                Assert.True(open.Enabled);
                Image last = window.Image;
                PumpUntil(() => false, 300);
                Assert.Same(last, window.Image);

                // Closing the hosting window disconnects the camera and stops the frame-rate
                // counter; the close is cancelled here so that the control can still be read.
                open.PerformClick();
                string rate = frameRate.Text;
                form.FormClosing += (sender, e) => e.Cancel = true;
                form.Close();
                Assert.Null(Get<object>(camera, "videoDevice"));
                PumpUntil(() => false, 700);
                Assert.Equal(rate, frameRate.Text);
                close.PerformClick();
            }
        }

        [Fact]
        public void PickingACameraWithNoVideoCapabilitiesLeavesTheResolutionListEmpty()
        {
            WagUcQrDecodeCamera camera = new WagUcQrDecodeCamera { Dock = DockStyle.Fill };
            using (Form form = new Form { Size = new Size(800, 560) })
            {
                form.Controls.Add(camera);
                form.Show();
                Application.DoEvents();
                // The stand-in gives a device of any other moniker no capabilities.
                Get<FilterInfoCollection>(camera, "videoDevices").Add(new FilterInfo("Camera without formats", "@device:none"));
                ComboBox cameras = Get<ComboBox>(camera, "cbo_camera");
                cameras.Items.Add("Camera without formats");

                cameras.SelectedIndex = 1;
                ComboBox resolutions = Get<ComboBox>(camera, "cbo_camera_capability");
                Assert.Empty(resolutions.Items);
                Assert.Equal(-1, resolutions.SelectedIndex);
            }
        }
    }
}
