/*
 * Lists the DirectShow video input devices, lets the user pick a device and one of its
 * resolutions, and streams that device's frames into the image window. Each frame is cloned, every
 * barcode ZXing finds in it is marked at its result points, and a blue box covering the central
 * 40% of the frame is drawn before display. The Load handler must run before Open, because it
 * creates the frame-rate helper and fills the device list that Open indexes into. Close, or
 * closing the parent form, stops the helper and the device. CheckQr is a separate OpenCV contour
 * test for small, square-like shapes.
 */
using AForge.Video;
using AForge.Video.DirectShow;
using OpenCvSharp;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using ZXing;
using System.Windows.Forms;
using SuperQr.Core.Impl;
using Point = OpenCvSharp.Point;

namespace SuperQr.Core
{
    public partial class WagUcQrDecodeCamera : UserControl
    {
        /// <summary>
        /// Filled once at load, in the same order as the camera combo box items, so the combo's
        /// SelectedIndex indexes straight into it.
        /// </summary>
        FilterInfoCollection videoDevices;
        /// <summary>
        /// Created when the camera selection changes, or on Open if absent; DisConnect sets it back
        /// to null, so a later Open rebuilds it from the current selection.
        /// </summary>
        VideoCaptureDevice videoDevice;
        /// <summary>
        /// videoCapabilities matches cbo_camera_capability item for item, so the resolution combo's
        /// index selects the capability.
        /// </summary>
        VideoCapabilities[] videoCapabilities, snapshotCapabilities;
        FrameRateHelper frameRateHelper;

        /// <summary>
        /// True until a frame has been shown after construction or Close, so the window is fitted
        /// to the image once per capture session.
        /// </summary>
        private bool _bShowFirst;
        private Pen penRoi;
        public WagUcQrDecodeCamera()
        {
            frameRateHelper = null;
            _bShowFirst = true;

            penRoi = new Pen(new SolidBrush(Color.Blue), 8);

            InitializeComponent();
        }

        private void WagUcQrDecodeCamera_Load(object sender, EventArgs e)
        {
            videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);

            if (videoDevices.Count != 0)
            {
                foreach (FilterInfo device in videoDevices)
                {
                    cbo_camera.Items.Add(device.Name);
                }
                // Setting the index raises SelectedIndexChanged, which builds the device and fills
                // the resolution list. With no devices the combo stays at -1 and Open shows a
                // message instead.
                cbo_camera.SelectedIndex = 0;
            }

            frameRateHelper = new FrameRateHelper();
            frameRateHelper.mAction = (float fps) =>
            {
                // Invoke runs the label update on the UI thread and waits for it to finish.
                this.Invoke(new Action(() => { lbl_frame_rate.Text = fps.ToString("F2"); }));
            };

            frameRateHelper.Init();
            // ParentForm is dereferenced here, so the control must already sit inside a form when
            // it loads.
            ParentForm.FormClosing += ParentForm_FormClosing;
        }

        private void cbo_camera_SelectedIndexChanged(object sender, EventArgs e)
        {
            var index = cbo_camera.SelectedIndex;

            if (index < 0)
            {
                return;
            }

            videoDevice = new VideoCaptureDevice(videoDevices[index].MonikerString);

            GetDeviceResolution(videoDevice);
        }



        /// <summary>
        /// 打开相机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_camera_open_Click(object sender, EventArgs e)
        {
            frameRateHelper.Start();

            var cameraIndex = cbo_camera.SelectedIndex;

            var hasCamera = cameraIndex >= 0;
            if (!hasCamera)
            {
                MessageBox.Show("未识别到本地连接的摄像头");
                return;
            }

            var resolutionIndex = cbo_camera_capability.SelectedIndex;
            var canConnect = resolutionIndex >= 0;
            if (!canConnect)
            {
                MessageBox.Show("请选择分辨率");
                return;
            }

            //连接摄像头

            if (videoDevice == null)
            {
                videoDevice = new VideoCaptureDevice(videoDevices[cameraIndex].MonikerString);
            }

            // Valid because GetDeviceResolution filled videoCapabilities and the combo together
            // from the same device.
            videoDevice.VideoResolution = videoCapabilities[resolutionIndex];

            // DisConnect removes this handler again; -= matches it by target and method, so a new
            // delegate instance works.
            videoDevice.NewFrame += new NewFrameEventHandler(VideoDevice_NewFrame);
            videoDevice.Start();

            // While capturing, only Close is enabled, and neither the camera nor the resolution can
            // be changed.
            EnableControlStatus(false);
        }

        /// <summary>
        /// 关闭相机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_camera_close_Click(object sender, EventArgs e)
        {
            // The next session's first frame will refit the window.
            _bShowFirst = true;

            frameRateHelper.Stop();
            DisConnect();
            EnableControlStatus(true);
        }

        /// <summary>
        /// 事件检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        void VideoDevice_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            // Counts this frame toward the rate that frameRateHelper reports.
            frameRateHelper.Plus();

            // 捕获摄像头的视频流
            Bitmap bitmap = (Bitmap)eventArgs.Frame.Clone();
            // Decode draws onto the clone, so the barcode markers appear in the displayed image.
            Decode(bitmap);
            var width = bitmap.Width;
            var height = bitmap.Height;


            var ratio = 0.4;

            // For a 640x480 frame: rectW 256 and rectH 192, rectX 320-128 = 192, rectY 240-96 =
            // 144. width / 2 is integer division before the double subtraction.
            var rectW = width  * ratio  ;
            var rectH = height * ratio ;

            var rectX = width  / 2 - rectW / 2;
            var rectY = height  / 2 - rectH / 2;

            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.DrawRectangle(penRoi, (float)rectX, (float)rectY, (float)rectW, (float)rectH);
            }
            imageWindowCtrl1.SetImage(bitmap);



            // After the first frame, later frames are shown without refitting the window.
            if (!_bShowFirst)
            {
                return;
            }

            _bShowFirst = false;
            imageWindowCtrl1.AdaptWindow();
        }

        private void GetDeviceResolution(VideoCaptureDevice videoCaptureDevice)
        {
            cbo_camera_capability.Items.Clear();
            videoCapabilities = videoCaptureDevice.VideoCapabilities;

            for (int i = 0; i < videoCapabilities.Length; i++)
            {
                var item = videoCapabilities[i];

                cbo_camera_capability.Items.Add(string.Format("{0} * {1}", item.FrameSize.Width, item.FrameSize.Height));
            }

            // With no capabilities the index is -1, and Open then refuses to connect.
            cbo_camera_capability.SelectedIndex = videoCapabilities.Length > 0 ? 0 : -1;

        }

        /// <summary>
        /// true is the idle state (choose and open); false is the capturing state, where only Close
        /// is enabled.
        /// </summary>
        private void EnableControlStatus(bool status)
        {
            btn_camera_open.Enabled = status;
            cbo_camera.Enabled = status;
            cbo_camera_capability.Enabled = status;

            btn_camera_close.Enabled = !status;
        }

        private void DisConnect()
        {
            if (videoDevice == null)
            {
                return;
            }


            // The handler is removed first so no further frames are processed. WaitForStop blocks
            // until capture ends, and nulling the field makes Open build a fresh device.
            videoDevice.NewFrame -= new NewFrameEventHandler(VideoDevice_NewFrame);
            videoDevice.SignalToStop();
            videoDevice.WaitForStop();
            videoDevice = null;



        }


        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The frame-rate thread would otherwise keep invoking on the closed control.
            frameRateHelper.Stop();
            DisConnect();
        }







        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="bitmap"></param>
        private void Decode(Bitmap bitmap)
        {
            // A new reader per frame; DecodeMultiple returns null or an empty array when no
            // barcode is found.
            var reader = new BarcodeReader { AutoRotate = true };
            Result[] results = reader.DecodeMultiple(bitmap);
            if ((results == null) || (results.Length < 1))
            {
                return;
            }

            using (var graphics = Graphics.FromImage(bitmap))
            {
                foreach (var item in results)
                {
                    ResultPoint[] points = item.ResultPoints;
                    for (int i = 0; i < points.Length; i++)
                    {
                        // An 8x8 square centred on each result point: a point at (100, 50) gives a
                        // rectangle from (96, 46).
                        graphics.DrawRectangle(
                        new Pen(new SolidBrush(Color.Red)),
                        new Rectangle(
                        new System.Drawing.Point((int)(points[i].X) - 4, (int)(points[i].Y) - 4),
                        new System.Drawing.Size(8, 8)));
                    }
                }
            }
        }


        /// <summary>
        /// 查找图像中的二维码
        /// </summary>
        /// <param name="bitmap"></param>
        /// <returns></returns>
        bool CheckQr(Bitmap bitmap)
        {

            bool findedQr = false;

            Mat srcImage = null;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                bitmap.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Bmp);
                // Round-trips the bitmap through an in-memory BMP so OpenCV can load it as a
                // single-channel grayscale Mat.
                srcImage = Mat.FromImageData(memoryStream.ToArray(), ImreadModes.Grayscale);
            }

            Mat grayImage = srcImage;
            // With Otsu, the threshold is computed from the histogram and the 0 passed in is not
            // used.
            Mat binImage = grayImage.Threshold(0, 255, ThresholdTypes.Otsu);

            //轮廓查找
            binImage.FindContours(out Point[][] contours, out HierarchyIndex[] hierarchIndexes, RetrievalModes.Tree, ContourApproximationModes.ApproxNone);


            var canBeQrCodes = new List<Point[]>();
            foreach (var item in contours)
            {

                // Tolerance is 2% of the closed perimeter: a contour 400 px around gives epsilon
                // 8, so small jags collapse into straight edges.
                var arcLength = Cv2.ArcLength(item, true);
                var epsilon = arcLength * 0.02;


                var approx = Cv2.ApproxPolyDP(item, epsilon, true);


                var appxIsQuad = approx.Length == 4;


                if (!appxIsQuad)
                {
                    continue;
                }


                ////凸边形检测
                var isConvex = Cv2.IsContourConvex(approx);
                if (!isConvex)
                {
                    continue;
                }


                // Quadrilaterals of 50 square pixels or less are skipped as noise.
                var area = Math.Abs(Cv2.ContourArea(approx));

                var isLargeEnough = area > 50.0;

                if (!isLargeEnough)
                {
                    continue;
                }


                double maxCos = 0.0;

                // i = 2 to 5 wrap around the quadrilateral, so the corners at approx[1], approx[2],
                // approx[3] and approx[0] are all tested. maxCos keeps the largest cosine seen.
                // Negative cosines (obtuse corners) never raise it above its starting 0.
                for (int i = 0; i < 6; i++)
                {
                    if (i < 2)
                    {
                        continue;
                    }

                    double cos = angle(approx[i % 4], approx[i - 2], approx[(i - 1) % 4]);


                    if (cos>maxCos)
                    {
                        maxCos = cos;
                    }
                }

                // cos 0.1 is about 84.3 degrees, so every corner must be wider than that to pass.
                var passedLimitCos= maxCos < 0.1;

                if (!passedLimitCos)
                {

                    continue;
                }


                {
                    // The rotated box is fitted to the raw contour, not to approx. A side ratio
                    // above 0.85 means nearly square, and each side must be under a quarter of the
                    // image: for 640x480, w < 160 and h < 120. The loop stops at the first match.
                    var rotatedRect = Cv2.MinAreaRect(item);


                    var size1 = rotatedRect.Size;



                    var w = size1.Width;
                    var h = size1.Height;


                    var min = Math.Min(w, h);
                    var max = Math.Max(w, h);

                    var ratio = min / max;

                    if ((ratio > 0.85) && (w < grayImage.Cols / 4) && (h < grayImage.Rows / 4))
                    {
                        Debug.WriteLine($"area={area} arcLength={arcLength.ToString("0.00")} epsilon={epsilon.ToString("0.00")}");

                        canBeQrCodes.Add(item);

                        findedQr = true;
                        break;
                    }
                }


            }

            return findedQr;
        }

        double angle(Point pt1, Point pt2, Point pt0)
        {
            double dx1 = pt1.X - pt0.X;
            double dy1 = pt1.Y - pt0.Y;
            double dx2 = pt2.X - pt0.X;
            double dy2 = pt2.Y - pt0.Y;
            // Gives the cosine of the angle at pt0 between pt1 and pt2; pt0 (0,0), pt1 (1,0), pt2
            // (0,1) gives 0. The 1e-10 keeps the denominator above zero when points coincide.
            return (dx1 * dx2 + dy1 * dy2) / Math.Sqrt((dx1 * dx1 + dy1 * dy1) * (dx2 * dx2 + dy2 * dy2) + 1e-10);
        }

        private void fps(float fps)
        {
            // Does the same label update as the mAction lambda set in the Load handler.
            this.Invoke(new Action(() => { lbl_frame_rate.Text = fps.ToString("F2"); }));
        }
    }
}
