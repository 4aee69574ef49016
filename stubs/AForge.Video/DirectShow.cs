// Stand-in for AForge.Video.DirectShow: a camera is a device, so this offers one stand-in camera
// whose frames are drawn on a background thread (a moving bar, a frame counter and, as if held up to
// the camera, a QR code of the frame counter's text inside the centre area WagUcQrDecodeCamera's
// guide box marks), with only the members WagUcQrDecodeCamera uses. No pure red is drawn.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using ZXing;
using ZXing.Common;

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
    }

    public class FilterInfo
    {
        public FilterInfo(string name, string monikerString)
        {
            Name = name;
            MonikerString = monikerString;
        }

        public string Name { get; }

        public string MonikerString { get; }
    }

    public class FilterInfoCollection : List<FilterInfo>
    {
        public FilterInfoCollection(Guid category)
        {
            if (category == FilterCategory.VideoInputDevice)
            {
                // Lists one fixed device whatever is attached, unlike AForge, which enumerates the
                // DirectShow devices of the category.
                Add(new FilterInfo("Stand-in Camera", VideoCaptureDevice.StandInMoniker));
            }
        }
    }

    public class VideoCapabilities
    {
        public VideoCapabilities(Size frameSize)
        {
            FrameSize = frameSize;
        }

        public Size FrameSize { get; }
    }

    public class VideoCaptureDevice
    {
        internal const string StandInMoniker = "@device:stand-in:camera";
        private const int FrameInterval = 40;

        private Thread _thread;
        private ManualResetEvent _stopEvent;

        public VideoCaptureDevice(string deviceMoniker)
        {
            // The sizes are fixed here, unlike AForge, which reads them from the device; any other
            // moniker gets none.
            VideoCapabilities = deviceMoniker == StandInMoniker
                ? new[] { new VideoCapabilities(new Size(640, 480)), new VideoCapabilities(new Size(800, 600)), new VideoCapabilities(new Size(1280, 720)) }
                : new VideoCapabilities[0];
        }

        public event NewFrameEventHandler NewFrame;

        public VideoCapabilities[] VideoCapabilities { get; }

        public VideoCapabilities VideoResolution { get; set; }

        public void Start()
        {
            if (_thread != null)
            {
                return;
            }
            _stopEvent = new ManualResetEvent(false);
            _thread = new Thread(Run) { IsBackground = true, Name = "stand-in camera" };
            _thread.Start();
        }

        public void SignalToStop()
        {
            _stopEvent?.Set();
        }

        public void WaitForStop()
        {
            if (_thread == null)
            {
                return;
            }
            _thread.Join();
            _thread = null;
            _stopEvent.Close();
            _stopEvent = null;
        }

        private void Run()
        {
            Size size = (VideoResolution ?? VideoCapabilities[0]).FrameSize;
            // The code takes 80% of the shorter side of the centre area (40% of each side).
            int side = (int)(Math.Min(size.Width, size.Height) * 0.4 * 0.8);
            BarcodeWriter writer = new BarcodeWriter { Format = BarcodeFormat.QR_CODE, Options = new EncodingOptions { Width = side, Height = side } };
            using (Font font = new Font(FontFamily.GenericSansSerif, 24))
            {
                // The pace is a fixed 40 ms wait between frames, not the device's own frame rate.
                for (int frameNo = 0; !_stopEvent.WaitOne(FrameInterval); frameNo++)
                {
                    using (Bitmap frame = new Bitmap(size.Width, size.Height))
                    {
                        using (Graphics g = Graphics.FromImage(frame))
                        {
                            g.Clear(Color.DimGray);
                            int x = frameNo * 8 % size.Width;
                            g.FillRectangle(Brushes.Orange, x, 0, 24, size.Height);
                            g.DrawString("Frame " + frameNo, font, Brushes.White, 10, 10);
                            using (Bitmap code = writer.Write("Frame " + frameNo))
                            {
                                g.DrawImage(code, (size.Width - side) / 2, (size.Height - side) / 2, side, side);
                            }
                        }
                        NewFrame?.Invoke(this, new NewFrameEventArgs(frame));
                    }
                }
            }
        }
    }
}
