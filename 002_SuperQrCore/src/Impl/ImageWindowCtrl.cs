/*
 * A PictureBox that shows an image under a zoom and pan held in m_Ratio and m_Transform, and maps
 * mouse positions back to image coordinates with the inverse of the same mapping. OnPaint
 * translates by -m_Transform, scales by m_Ratio, draws the image at the origin and then runs the
 * registered paint actions in image coordinates. Wheel events, ScaleImage and AdaptWindow change
 * the zoom, while a drag from OnMouseDown to OnMouseUp pans through MoveImage. Mouse moves store
 * the image coordinate and, when EnableEdit is on, report it with the pixel color through
 * mAction_MousePointImageInfo. One lock guards the paint registry and another guards image access.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SuperQr.Core.Impl
{
    /// <summary>
    /// 专用于显示影像图
    /// </summary>
    public class ImageWindowCtrl : PictureBox
    {
        /// <summary>
        /// Raised from OnEventImageInfo with the image coordinate, the pixel color, the pixel
        /// format and the current zoom.
        /// </summary>
        public event Action<MousePointImageInfoEventArgs> mAction_MousePointImageInfo;
        /// <summary>
        /// Raised on every assignment to m_Ratio, so one call to ScaleImage(double) raises it
        /// twice.
        /// </summary>
        public event Action<double> mAction_RatioChanged;

        public int _reg_try_count = 0;
        public int _reg_try_limit = 50;
        public bool _reg = false;
        /// <summary>
        /// Only non-null images increment _reg_try_count. Unlike SetImg, this assignment takes no
        /// lock.
        /// </summary>
        public void SetImage(System.Drawing.Image image)
        {
            Image = image;
            if (image != null)
            {
                _reg_try_count++;
            }
        }

        #region Ratio

        private double _ratio = 1.0;
        /// <summary>
        /// Zoom from image pixels to screen pixels: at 2.0 each image pixel covers 2×2 screen
        /// pixels.
        /// </summary>
        private double m_Ratio
        {
            get => _ratio;
            set
            {
                _ratio = value;
                mAction_RatioChanged?.Invoke(m_Ratio);
            }
        }

        #endregion Ratio

        #region ROI相关属性

        /// <summary>
        /// Zoom before the latest change. ScaleImage(double, Point) needs this old value together
        /// with the new Ratio to keep its anchor point fixed.
        /// </summary>
        private double m_RatioL = 1.0;

        /// <summary>
        /// Image coordinate shown at the control's top-left corner. A screen point (sx, sy) maps to
        /// image point (X + sx / m_Ratio, Y + sy / m_Ratio).
        /// </summary>
        private System.Drawing.PointF m_Transform = new System.Drawing.PointF();

        /// <summary>
        /// Width shared by the ROI pens. Each pen property below builds a new Pen on every access.
        /// </summary>
        private float _fPenWidth
        {
            get
            {
                return 0.01f;
            }
        }
        /// <summary>
        /// ROI未激活
        /// </summary>
        private System.Drawing.Pen penRoiNormal => new System.Drawing.Pen(new System.Drawing.SolidBrush(System.Drawing.Color.Blue), _fPenWidth);

        /// <summary>
        /// ROI激活
        /// </summary>
        private System.Drawing.Pen penRoiActive => new System.Drawing.Pen(new System.Drawing.SolidBrush(System.Drawing.Color.Red), _fPenWidth);

        /// <summary>
        /// ROI激活手柄
        /// </summary>
        private System.Drawing.Pen penRoiActiveHandle => new System.Drawing.Pen(new System.Drawing.SolidBrush(System.Drawing.Color.Red), _fPenWidth);

        #endregion ROI相关属性

        #region 移动参数
        /// <summary>
        /// Set by OnMouseDown and cleared by OnMouseUp. While it is set, OnMouseMove pans the view.
        /// </summary>
        private bool m_IsMovingImage;
        /// <summary>
        /// Image coordinate under the cursor at mouse down. Panning keeps this point under the
        /// cursor.
        /// </summary>
        private System.Drawing.PointF m_OriginalPoint = new System.Drawing.PointF();
        #endregion

        /// <summary>
        /// Overlay painters keyed by id. OnPaint reads them, and RegisterPaint and UnRegisterPaint
        /// change them, all under _objLock.
        /// </summary>
        private Dictionary<string, Action<Graphics>> DicPaint;
        private Font _reg_font;
        private SolidBrush _reg_brush;

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ImageWindowCtrl()
        {
            mAction_MousePointImageInfo = null;
            mAction_RatioChanged = null;
            _reg = false;
            _reg_try_count = 0;
            _reg_try_limit = 50;
            _ratio = 1.0;
            m_IsMovingImage = false;
            m_RatioL = 1.0;
            _bEnableEdit = true;
            _objLock = new object();
            _reg_brush = new SolidBrush(Color.FromArgb(255, 255, 0, 0));
            DicPaint = new Dictionary<string, Action<Graphics>>();
            m_Transform = new System.Drawing.PointF();
            m_OriginalPoint = new System.Drawing.PointF();
            _reg_font = new Font("Arial", 60, FontStyle.Bold | FontStyle.Italic);
            _lockImg = new object();
            InitializeComponent();
            // Set last so the setter also switches the cursor to Arrow. The field initializer and
            // the assignment above both set true first.
            EnableEdit = false;
        }
        #endregion 构造函数

        #region public,internal 方法

        /// <summary>
        /// A duplicate id is ignored, so the first action registered under an id stays until
        /// UnRegisterPaint removes it.
        /// </summary>
        public void RegisterPaint(string id, Action<Graphics> action)
        {
            // The lock is shared with OnPaint, so the dictionary cannot be changed from another
            // thread while OnPaint enumerates it.
            lock (_objLock)
            {
                if (!DicPaint.ContainsKey(id))
                {
                    DicPaint[id] = action;
                }
            }
        }

        /// <summary>
        /// Removing an id that is not registered does nothing.
        /// </summary>
        public void UnRegisterPaint(string id)
        {
            lock (_objLock)
            {
                if (DicPaint.ContainsKey(id))
                {
                    DicPaint.Remove(id);
                }
            }
        }

        /// <summary>
        /// 重写Onpaint方法
        /// </summary>
        /// <param name="args"></param> 
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs args)
        {
            // Without an image, only the base PictureBox painting runs, with no transform and no
            // overlays.
            if (this.Image == null)
            {
                System.Diagnostics.Debug.WriteLine("base.Image == null");
                base.OnPaint(args);
                return;
            }

            // Nearest-neighbor interpolation with no smoothing shows zoomed pixels as sharp
            // squares.
            args.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            args.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

            using (var transform = args.Graphics.Transform)
            {
                // The scale is appended and the translation prepended, so an image point p is
                // drawn at (p - m_Transform) * m_Ratio. With m_Transform (100, 50) and a ratio of
                // 2, image point (110, 60) lands at screen (20, 20). The mouse handlers invert
                // this mapping.
                transform.Scale((float)m_Ratio, (float)m_Ratio, MatrixOrder.Append);
                transform.Translate(-m_Transform.X, -m_Transform.Y);
                args.Graphics.Transform = transform;
                var graphics = args.Graphics;
                graphics.DrawImage(this.Image, 0, 0);
                // Paint handlers and the registered paint actions draw in image coordinates, over
                // the image.
                base.OnPaint(args);
                lock (_objLock)
                {
                    foreach (var paint in DicPaint.Values)
                    {
                        paint(graphics);
                    }
                }
            }
        }
        private readonly object _lockImg;
        /// <summary>
        /// Assigns under _lockImg, so the image does not change while OnEventImageInfo reads it.
        /// </summary>
        public void SetImg(System.Drawing.Image img)
        {
            lock (_lockImg)
            {
                this.Image = img;
            }
        }
        /// <summary>
        /// Coordinates are truncated to int before the pixel read, so (12.7, 3.2) reads pixel (12,
        /// 3).
        /// </summary>
        public void OnEventImageInfo(System.Drawing.PointF imageCoodinate)
        {
            lock (_lockImg)
            {
                if (this.Image == null) return;
                if (this.mAction_MousePointImageInfo != null)
                {
                    int x = (int)imageCoodinate.X;
                    int y = (int)imageCoodinate.Y;
                    System.Drawing.Color color = System.Drawing.Color.Empty;
                    // Invoke runs the pixel read on the UI thread and waits for it, so color is
                    // final by the time the event args are built.
                    this.Invoke(new Action(() =>
                    {
                        try
                        {
                            // The bounds are 0..Width-1 and 0..Height-1. Outside them, for an
                            // image that is not a Bitmap, or when GetPixel throws, color stays
                            // Color.Empty.
                            if (x >= 0 && y >= 0 && x <= this.Image.Width - 1 & y <= this.Image.Height - 1)
                            {
                                if (this.Image is System.Drawing.Bitmap)
                                {
                                    var img = (this.Image as System.Drawing.Bitmap);
                                    color = img.GetPixel(x, y);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Debug.WriteLine(ex.ToString());
                        }
                    }));
                    MousePointImageInfoEventArgs args = new MousePointImageInfoEventArgs(imageCoodinate, color, this.Image.PixelFormat, m_Ratio);
                    this.mAction_MousePointImageInfo(args);
                }
            }
        }
        /// <summary>
        /// 适应窗口大小
        /// </summary>
        public void AdaptWindow()
        {
            if (Image == null)
            {
                return;
            }

            int width = this.Width;
            int height = this.Height;
            int imageWidth = this.Image.Width;
            int imageHeight = this.Image.Height;

            // The fit uses the smaller of the width and height ratios so the whole image is
            // visible, clamps it to [0.03, 100] and then subtracts 0.02 as a margin, so the zoom
            // stays at or above the wheel's floor of 0.01. Example: an 800×600 control with a
            // 1600×1200 image gives 0.5 − 0.02 = 0.48.
            double ratio = 1.0 * width / imageWidth;
            double ratioH = 1.0 * height / imageHeight;

            double fitRatio = ratio < ratioH ? ratio : ratioH;
            if (fitRatio > 100)
            {
                fitRatio = 100;
            }
            if (fitRatio < 0.03)
            {
                fitRatio = 0.03;
            }
            fitRatio -= 0.02;

            m_Ratio = fitRatio;
            // m_RatioL now equals the new zoom, so a later ScaleImage starts with no pending
            // change.
            m_RatioL = Ratio;

            // Centers the image. The visible area spans width / ratio image pixels, and the
            // difference from the image size is split over both sides. For the 800×600 control at
            // 0.48, the view is about 1666.7 image pixels wide, giving X ≈ (1600 - 1666.7) / 2 ≈
            // -33.3, so the image starts about 16 screen pixels from the left.
            float viewWidth = (float)(1.0 * width / m_Ratio);
            float viewHeight = (float)(1.0 * height / m_Ratio);
            m_Transform = new System.Drawing.PointF((-viewWidth + imageWidth) / 2f, (-viewHeight + imageHeight) / 2f);

            // Refresh must run on the UI thread, so calls from other threads are marshalled with
            // BeginInvoke, which does not wait for a UI thread that may itself be waiting for the
            // calling thread (the camera's WaitForStop).
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => Refresh()));
            }
            else
            {
                Refresh();
            }

        }

        #endregion public,internal 方法
        #region public,internal 属性

        /// <summary>
        /// Last image coordinate computed in OnMouseMove, whether or not a drag is active.
        /// </summary>
        public System.Drawing.PointF ImageCoodinate { get; set; }

        /// <summary>
        /// 获取缩放的比例
        /// </summary>
        public double Ratio
        {
            get { return m_Ratio; }
        }

        /// <summary>
        /// 获取 位移
        /// </summary>
        public System.Drawing.PointF TranslatePoint
        {
            get
            {
                // Negated m_Transform: the offset subtracted from image points before scaling in
                // OnPaint.
                return new System.Drawing.PointF(-m_Transform.X, -m_Transform.Y);
            }
        }

        private bool _bEnableEdit = true;
        /// <summary>
        /// Toggles the cursor between Hand and Arrow and decides whether OnMouseMove reports pixel
        /// info. OnMouseDown and OnMouseUp set the cursor to Hand regardless of this setting.
        /// </summary>
        public bool EnableEdit
        {
            get => _bEnableEdit;
            set
            {
                _bEnableEdit = value;
                this.Cursor = _bEnableEdit ? Cursors.Hand : Cursors.Arrow;
            }
        }

        #endregion public,internal 属性

        #region 鼠标操作相关方法
        private readonly object _objLock;
        #region 对应的鼠标事件
        protected override void OnMouseEnter(EventArgs e)
        {
            if (null == this.Image)
            {
                base.OnMouseEnter(e);
                return;
            }
            // Taking focus on enter lets the control receive wheel events, which Windows Forms
            // sends to the focused control.
            this.Focus();
            base.OnMouseEnter(e);
        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (this.Image == null)
            {
                base.OnMouseWheel(e);
                return;
            }

            double ratio = m_Ratio;
            // The old zoom is saved before the change so that ScaleImage can keep the point under
            // the cursor fixed.
            m_RatioL = m_Ratio;
            bool zoomInOut = e.Delta > 0;

            // Zooming in adds 0.02 at or below 1, 0.5 below 5 and 2 above that, capped at 100.
            // Zooming out subtracts 0.02 at or below 1, 0.1 below 5 and 1 above that, floored at
            // 0.01. Values near 1 snap to exactly 1: 0.95 in gives 1 and 1.05 out gives 1, while 3
            // in gives 3.5 and 3 out gives 2.9.
            if (zoomInOut)
            {
                if (ratio >= 0.9 && ratio < 1)
                {
                    ratio = 1;
                }
                else
                {
                    if (ratio <= 1)
                    {
                        ratio += 0.02;
                    }
                    else if (ratio < 5)
                    {
                        ratio += 0.5;
                    }
                    else
                    {
                        ratio += 2;
                    }
                    if (ratio > 100)
                    {
                        ratio = 100;
                    }
                }
            }
            else
            {
                if (ratio > 1 && ratio <= 1.1)
                {
                    ratio = 1;
                }
                else
                {
                    if (ratio <= 1)
                    {
                        ratio -= 0.02;
                    }
                    else if (ratio < 5)
                    {
                        ratio -= 0.1;
                    }
                    else
                    {
                        ratio -= 1;
                    }
                    if (ratio < 0.01)
                    {
                        ratio = 0.01;
                    }
                }
            }

            // ScaleImage assigns the same value again, so mAction_RatioChanged fires twice per
            // wheel step.
            m_Ratio = ratio;
            ScaleImage(m_Ratio, e.Location);
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// 缩放以自己为中心
        /// </summary>
        /// <param name="ratio"></param>
        public void ScaleImage(double ratio)
        {
            // Anchors on the control's center. The old and new zoom are stored first because the
            // two-argument overload reads m_RatioL as the old zoom and Ratio as the new one.
            m_RatioL = Ratio;
            m_Ratio = ratio;
            //鼠标位置为中心(Image控件的中心)进行视图缩放;
            ScaleImage(ratio, new System.Drawing.Point(this.Width / 2, this.Height / 2));
        }

        /// <summary>
        /// 缩放图像
        /// X',Y'为(x,y)缩放radio倍后的坐标，那么:(x-X')/(x-X)=1/ratio  , (y-Y')/(y-Y)=1/ratio 
        /// </summary>
        /// <param name="ratio">图像缩放倍数</param>
        /// <param name="location">中心坐标</param>
        public void ScaleImage(double ratio, Point location)
        {
            // Callers must already have set Ratio to the new zoom and m_RatioL to the old one. New
            // X = old X + loc / old - loc / new. With X at 0, a location of 100 and a zoom change
            // from 1 to 2, X becomes 50, and 50 + 100 / 2 = 100 is the same image point as 0 + 100
            // / 1.
            float x = (float)(m_Transform.X - location.X / Ratio + location.X / m_RatioL);
            float y = (float)(m_Transform.Y - location.Y / Ratio + location.Y / m_RatioL);

            m_Ratio = ratio;
            m_Transform = new PointF(x, y);
            this.Refresh();
        }

        /// <summary>
        /// 移动图像
        /// </summary>
        /// <param name="deltaX"></param>
        /// <param name="deltaY"></param>
        public void MoveImage(int deltaX, int deltaY)
        {
            // Deltas are in image pixels and are added to the top-left image coordinate. A
            // positive deltaX moves the view right, so the image shifts left on screen.
            float x = m_Transform.X + deltaX;
            float y = m_Transform.Y + deltaY;

            m_Transform = new PointF(x, y);

            this.Refresh();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.Image == null)
            {
                base.OnMouseDown(e);
                return;
            }

            // Any mouse button starts a drag.
            Cursor = Cursors.Hand;
            m_IsMovingImage = true;

            // Stores the image point under the cursor as the drag anchor.
            float x = (float)(m_Transform.X + e.X / m_Ratio);
            float y = (float)(m_Transform.Y + e.Y / m_Ratio);

            System.Drawing.PointF point = new System.Drawing.PointF(x, y);

            m_OriginalPoint = point;
            base.OnMouseDown(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (this.Image == null)
            {
                base.OnMouseMove(e);
                return;
            }

            float x = (float)(m_Transform.X + e.X / m_Ratio);
            float y = (float)(m_Transform.Y + e.Y / m_Ratio);

            System.Drawing.PointF point = new System.Drawing.PointF(x, y);
            ImageCoodinate = point;

            bool isMouseDraw = false;
            bool isMouseMove = false;

            if (EnableEdit)
            {
                OnEventImageInfo(point);
            }

            if (m_IsMovingImage)
            {
                // Shifting by anchor minus current point brings the anchor back under the cursor.
                // If the anchor is 100 and the cursor now maps to 90, X grows by 10 and the cursor
                // maps to 100 again. The int casts drop fractions of an image pixel on each move.
                MoveImage((int)(m_OriginalPoint.X - point.X), (int)(m_OriginalPoint.Y - point.Y));
                isMouseDraw = true;
            }

            bool bMove = isMouseMove || isMouseDraw;

            // MoveImage has already called Refresh, and this queues one more paint.
            if (bMove)
            {
                Invalidate();
            }

            base.OnMouseMove(e);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // The cursor returns to Hand even when there is no image.
            Cursor = Cursors.Hand;
            if (this.Image == null)
            {
                base.OnMouseUp(e);
                return;
            }
            // Ends the drag, so later moves only update the coordinate.
            if (m_IsMovingImage)
            {
                m_IsMovingImage = false;
            }

            base.OnMouseUp(e);
        }

        #endregion 对应鼠标事件

        #endregion 鼠标操作相关方法

        #region Component Designer generated code

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

            this.SuspendLayout();
            //
            // ImageWindowCtrl
            //
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Component Designer generated code
    }
}
