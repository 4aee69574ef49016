/*
 * Runs a full-screen screenshot overlay. The desktop is captured into the form's background while
 * the form is being built. The user drags out a selection, can move or resize it with eight grips
 * or a whole-area drag, and can then annotate it with rectangles, ellipses, arrows, freehand lines
 * and text. The mouse handlers share the drag anchor, the pressed flag, the selected flag and the
 * active grip to switch between selecting, resizing and drawing. Finished shapes go into the
 * OperateManager and are repainted on every OnPaint. Accept, save or a double-click composes the
 * background with those shapes and crops the result to the selection in Image, then sets
 * DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SuperQr.Core.ScreenshotCtrl
{
    /// <summary>
    /// 截图控件
    /// </summary>
    public partial class WagScreenshot : Form
    {
        #region fields
        /// <summary>
        /// The constructor replaces this default with Cursors.Arrow. It is shown while selecting
        /// and whenever a drawing tool is active but the pointer is outside the selection.
        /// </summary>
        private Cursor _Cursor_Custom = Cursors.Default;//选择区域时使用的指针
        /// <summary>
        /// Shown over the selection while a drawing tool is active.
        /// </summary>
        private Cursor _Cursor_Cross = Cursors.Cross;
        /// <summary>
        /// Anchor of the current drag. During a move or resize, ChangeSelectImageRect advances it
        /// on every mouse move, so each offset is measured from the previous move only. It is reset
        /// to Point.Empty on left release.
        /// </summary>
        private Point _Point_MouseDown;
        /// <summary>
        /// Latest pointer position in a drawing drag. The live preview in OnPaint and the text box
        /// bounds in ShowTextBox are built from it.
        /// </summary>
        private Point _Point_End;
        /// <summary>
        /// True only from a left press that starts a selection, resize or drawing drag until the
        /// left release.
        /// </summary>
        private bool _bMouseDown;
        /// <summary>
        /// Normalized selection rectangle, with its left and top as minimums and at least 1x1. It
        /// is used for painting, hit tests, clipping and cropping.
        /// </summary>
        private Rectangle _Rectangle_SelectImage;
        /// <summary>
        /// Raw selection bounds, which may have negative width or height while an edge is dragged
        /// past the opposite one. GetSelectImageRect and ChangeSelectImageRect work on it, and
        /// OnMouseUp re-syncs it to the normalized rectangle.
        /// </summary>
        private Rectangle _Rectangle_SelectImageBounds;
        /// <summary>
        /// Becomes true on left release once a selection exists. While false, mouse input draws a
        /// new selection; while true, it resizes or annotates.
        /// </summary>
        private bool _bSelectedImage;
        /// <summary>
        /// Set by SetSizeGrip on hover. All means the whole area is being moved.
        /// </summary>
        private SizeGrip _SizeGrip;//鼠标点中了哪条边框
        /// <summary>
        /// Rebuilt by CalculateSizeGripRect each time a non-empty selection is assigned.
        /// </summary>
        private Dictionary<SizeGrip, Rectangle> _dicSizeGripRect;//边框及点的矩形参数
        private OperateManager _OperateManager;
        /// <summary>
        /// Points of the freehand line in progress, cleared once it is committed as an operation.
        /// </summary>
        private List<Point> _listPoint;
        /// <summary>
        /// Small tip window that follows the pointer until a selection exists; it is hidden on the
        /// first mouse release.
        /// </summary>
        private FrmTip _frmTip;
        /// <summary>
        /// The tip window sits this many pixels right of and below the pointer.
        /// </summary>
        private int _nDiff = 32; //鼠标指针移动时，格式化边框考虑的文字宽高
        private Point _PointMouse = new Point(0, 0);
        #endregion
        private ToolStripMenuItem tsmi_undo;
        private ToolStripMenuItem tsmi_reselect;
        private ToolStripMenuItem tsmi_accept;
        private ToolStripMenuItem tsmi_save;
        private ToolStripMenuItem tsmi_exit;
        private ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private WagDrawCtrl wagDrawCtrl1;
        private SaveFileDialog saveFileDialog1;
        private TextBox txt_input;
        /// <summary>
        /// Null until DrawLastImage runs; after that it holds the cropped, annotated selection.
        /// </summary>
        private Image _image;
        private WagDrawStyle wagDrawStyle1;

        #region 构造函数
        /// <summary>
        /// InitializeComponent must run before Init, because Init wires events on the controls it
        /// creates. The screen is captured here, before the form is shown, so the overlay itself is
        /// not in the image.
        /// </summary>
        public WagScreenshot()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            _frmTip = new FrmTip();
            _Cursor_Custom = Cursors.Arrow;
            Init();
        }
        #endregion
        private void WagScreenshot_Load(object sender, EventArgs e)
        {

        }
        #region 控件图片性能位置初始化函数
        /// <summary>
        /// Bounds must be set before GetScreenshot, because the capture copies this.Width by
        /// this.Height pixels.
        /// </summary>
        private void Init()
        {
            //窗口初始化设置
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.TopMost = true;
            this.ShowInTaskbar = false;
            // KeyPreview lets Esc reach OnKeyUp even while the text box has focus.
            this.KeyPreview = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            // Covers the screen that contains the form, not the whole virtual desktop.
            this.Bounds = Screen.GetBounds(this);
            this.BackgroundImage = GetScreenshot();
            this.Cursor = CursorSelect_Custom;
            //截图编辑工具栏初始化
            this.wagDrawStyle1.Visible = false;
            // A colour change is pushed only into an open text box; the other tools read
            // SelectedColor when they draw or commit.
            this.wagDrawStyle1.ColorChanged += new EventHandler(ColorSelectorColorChanged);
            //文字编辑控件初始化
            this.txt_input.Visible = false;
            // Losing focus commits or discards the typed text, the same way a click on the overlay
            // does.
            this.txt_input.LostFocus += new EventHandler(TextBox_Input_LostFocus);
            //截图工具初始化
            this.wagDrawCtrl1.Visible = false;
            this.wagDrawCtrl1.ButtonSaveClick += new EventHandler(Click_DrawCtrl_ButtonSave);
            this.wagDrawCtrl1.ButtonExitClick += new EventHandler(Click_DrawCtrl_ButtonExit);
            // The context menu items share handlers with the matching toolbar buttons, so both
            // paths behave the same.
            this.tsmi_save.Click += new EventHandler(Click_DrawCtrl_ButtonSave);
            this.tsmi_exit.Click += new EventHandler(Click_DrawCtrl_ButtonExit);
            this.wagDrawCtrl1.ButtonAcceptClick += new EventHandler(Click_DrawCtrl_ButtonAccept);
            this.wagDrawCtrl1.ButtonUndoClick += new EventHandler(Click_DrawCtrl_ButtonUndo);
            this.wagDrawCtrl1.ButtonDrawTypeClick += new EventHandler(Click_DrawCtrl_ButtonDrawType);
            this.tsmi_undo.Click += new EventHandler(Click_DrawCtrl_ButtonUndo);
            this.tsmi_reselect.Click += new EventHandler(tsmi_click_reselect);
            this.tsmi_accept.Click += new EventHandler(Click_DrawCtrl_ButtonAccept);
        }

        #endregion
        #region 属性

        /// <summary>
        /// Null until accept, save or a double-click inside the selection calls DrawLastImage.
        /// </summary>
        public Image Image => _image;

        /// <summary>
        /// 选择时使用的指针
        /// </summary>
        public Cursor CursorSelect_Custom
        {
            get { return _Cursor_Custom; }
            set { _Cursor_Custom = value; }
        }

        /// <summary>
        /// 绘图时使用的指针
        /// </summary>
        public Cursor CursorDraw_Cross
        {
            get { return _Cursor_Cross; }
            set { _Cursor_Cross = value; }
        }


        internal bool SelectedImage { get => _bSelectedImage; set => _bSelectedImage = value; }

        /// <summary>
        /// Only a non-empty assignment recomputes the grip squares and repaints. Assigning
        /// Rectangle.Empty just stores it, so callers such as ResetSelectImage invalidate on their
        /// own; OnPaint then draws nothing, because width or height is 0.
        /// </summary>
        internal Rectangle RectangleSelectImage
        {
            get => _Rectangle_SelectImage;
            set
            {
                _Rectangle_SelectImage = value;
                bool selectImage = !_Rectangle_SelectImage.IsEmpty;
                if (selectImage)
                {
                    CalculateSizeGripRect();
                    this.Invalidate();
                }
            }
        }

        internal SizeGrip SizeGrip { get => _SizeGrip; set => _SizeGrip = value; }

        /// <summary>
        /// Created on first read. OnClosing clears and nulls it, so any later read starts a new
        /// empty dictionary.
        /// </summary>
        internal Dictionary<SizeGrip, Rectangle> SizeGripRectList
        {
            get
            {
                if (_dicSizeGripRect == null)
                    _dicSizeGripRect = new Dictionary<SizeGrip, Rectangle>();
                return _dicSizeGripRect;
            }
        }

        /// <summary>
        /// Created on first read; disposed and nulled in OnClosing, so any later read creates a new
        /// one.
        /// </summary>
        internal OperateManager OperateManager
        {
            get
            {
                if (_OperateManager == null)
                {
                    _OperateManager = new OperateManager();
                }
                return _OperateManager;
            }
        }

        /// <summary>
        /// Read live from the toolbar each time. None means no drawing tool is active.
        /// </summary>
        DrawType DrawStyle => this.wagDrawCtrl1.DrawStyle;

        /// <summary>
        /// Colour, font size and pen width are read live from the style bar when a shape is
        /// previewed or committed.
        /// </summary>
        Color SelectedColor => this.wagDrawStyle1.SelectedColor;

        int FontSize => this.wagDrawStyle1.FontSize;

        int PenWidth => this.wagDrawStyle1.PenWidth;

        /// <summary>
        /// Created on first read with room for 100 points; it grows past that as needed.
        /// </summary>
        List<Point> LinePointList
        {
            get
            {
                if (_listPoint == null)
                {
                    _listPoint = new List<Point>(100);
                }
                return _listPoint;
            }
        }
        #endregion

        #region 重写paint事件

        /// <summary>
        /// The tip is shown owned by the overlay so it stays above it, 32 px right of and below the
        /// pointer.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _frmTip.Location = new Point(MousePosition.X + _nDiff, MousePosition.Y + _nDiff);
            _frmTip.Show(this);
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.Cursor = CursorSelect_Custom;
        }

        /// <summary>
        /// When the text box is open, any left click, or a click inside the selection, closes it.
        /// Pending text is committed, or its placeholder is removed if empty, and the click goes no
        /// further. A right click outside the selection only repaints. Otherwise a left press
        /// starts one of three things: a new selection, a move or resize (grip chosen on hover), or
        /// a drawing drag inside the selection.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (txt_input.Visible)
            {
                Rectangle selectBounds = RectangleSelectImage;
                if (selectBounds.Contains(e.Location) || e.Button == MouseButtons.Left)
                {
                    //鼠标点击,结束当前输入框
                    string editText = txt_input.Text;
                    Font font = txt_input.Font;
                    Color color = txt_input.ForeColor;
                    HideTextBox();
                    if (this.OperateManager.OperateCount > 0)
                    {
                        // The last operation is the placeholder that AddOperate added when the
                        // text tool opened this box.
                        DrawObject drawData = this.OperateManager.OperateList[this.OperateManager.OperateCount - 1];
                        if (drawData.OperateType == OperateType.DrawText)
                        {
                            DrawTextData textData = drawData.Data as DrawTextData;
                            if (!textData.Completed)
                            {
                                //若textbox没内容，移除最后一个文本
                                if (string.IsNullOrEmpty(editText))
                                {
                                    // Empty text: Undo removes the placeholder so no blank text
                                    // operation stays in the list.
                                    this.OperateManager.Undo();
                                }
                                else
                                {
                                    // The text takes the box's current colour and font, which may
                                    // have changed while typing through the colour picker.
                                    drawData.Color = color;
                                    textData.Font = font;
                                    textData.Text = editText;
                                    textData.Completed = true;
                                }
                            }
                        }
                    }
                }
                this.Invalidate();
                return;
            }

            //记录鼠标按下时的位置
            bool isLeftBtnDown = e.Button == MouseButtons.Left;
            if (!isLeftBtnDown)
            {
                return;
            }
            // No selection yet, so this press anchors a new selection drag.
            if (!SelectedImage)
            {
                _bMouseDown = true;
                _Point_MouseDown = e.Location;
                return;
            }
            // A grip or inside-area press starts a move or resize and hides the toolbar until
            // release. There is no return here, so the drawing checks below still run.
            if (this.SizeGrip != SizeGrip.None)
            {
                _bMouseDown = true;
                _Point_MouseDown = e.Location;
                HideDrawCtrl();
                this.Invalidate();
            }
            if (DrawStyle == DrawType.None)
            {
                return;
            }
            if (!RectangleSelectImage.Contains(e.Location))
            {
                return;
            }
            _bMouseDown = true;
            _Point_MouseDown = e.Location;
            // The first freehand point; the rest are added on each move.
            if (DrawStyle == DrawType.Line)
            {
                LinePointList.Add(_Point_MouseDown);
            }
            // Confines the pointer to the selection for the rest of the drawing drag. OnMouseUp
            // and Esc release it by clipping to the whole screen.
            ClipCursor(false);
        }
        /// <summary>
        /// With the button held, a move does one of three things: it rebuilds the new selection
        /// from the anchor, moves or resizes the selection, or extends the drawing preview. With
        /// the button up, it only updates the cursor. Grips are hit-tested only while no annotation
        /// exists, so once a shape has been drawn the selection cannot be moved or resized by hover
        /// and drag.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            this._PointMouse = e.Location;
            Debug.WriteLine("protected override void OnMouseMove(MouseEventArgs e)");
            base.OnMouseMove(e);
            if (!SelectedImage)
            {
                Debug.WriteLine("this.toolTip.SetToolTip(this, WagScreenshot._sTip);");
                // The tip keeps following the pointer until a selection has been made.
                this._frmTip.Location = new Point(e.Location.X + _nDiff, e.Location.Y + _nDiff);
            }
            //鼠标移动
            if (_bMouseDown)
            {
                if (!SelectedImage)
                {
                    //在拖拽选择区域时使用
                    RectangleSelectImage = GetSelectImageRect(e.Location);
                }
                else if (DrawStyle == DrawType.None)
                {
                    if (this.SizeGrip != SizeGrip.None)
                    {
                        ChangeSelectImageRect(e.Location);
                    }
                }
                else
                {
                    // Drawing drag: stores the pointer for the preview, which is repainted at
                    // once.
                    _Point_End = e.Location;
                    if (DrawStyle == DrawType.Line)
                    {
                        LinePointList.Add(_Point_End);
                    }
                    this.Invalidate();
                }
            }
            else
            {
                bool bInSelected = this.SelectedImage;
                if (!bInSelected)
                {
                    return;
                }
                if (DrawStyle == DrawType.None)
                {
                    if (this.OperateManager.OperateCount == 0)
                    {
                        SetSizeGrip(e.Location);
                    }
                }
                else
                {
                    // With a tool active, the cross cursor marks where a drawing drag may start.
                    Rectangle rectOuterBounds = RectangleSelectImage;
                    if (rectOuterBounds.Contains(e.Location))
                    {
                        this.Cursor = CursorDraw_Cross;
                    }
                    else
                    {
                        this.Cursor = CursorSelect_Custom;
                    }
                }
            }
        }

        /// <summary>
        /// The tip window is hidden on the first release of any button. A left release finishes
        /// whatever the press started. A right release cancels when there is no selection, opens
        /// the context menu inside the selection, and clears the selection outside it.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_frmTip.Visible)
            {
                _frmTip.Hide();
            }
            bool isLeftButton = e.Button == MouseButtons.Left;
            if (isLeftButton)
            {
                if (!SelectedImage)
                {
                    //结束选择区域
                    RectangleSelectImage = GetSelectImageRect(e.Location);
                    Rectangle rectCircle = RectangleSelectImage;
                    if (!rectCircle.IsEmpty)
                    {
                        _Rectangle_SelectImageBounds = rectCircle;
                        SelectedImage = true;
                        ShowDrawCtrl();
                    }
                }
                else
                {
                    _Point_End = e.Location;
                    this.Invalidate();
                    if (DrawStyle != DrawType.None)
                    {
                        // Releases the pointer clip before the shape is committed, so the pointer
                        // can reach the toolbar again.
                        ClipCursor(true);
                        //绘制图形
                        AddOperate(e.Location);
                    }
                    else if (SizeGrip != SizeGrip.None)
                    {
                        //处理鼠标拖动，绘制边框
                        _Rectangle_SelectImageBounds = RectangleSelectImage;
                        ShowDrawCtrl();
                        SizeGrip = SizeGrip.None;
                    }
                }
                // Clearing the anchor and the pressed flag stops OnPaint from drawing the drag
                // fill and preview.
                _bMouseDown = false;
                _Point_MouseDown = Point.Empty;
                return;
            }
            bool isMouseRightButton = e.Button == MouseButtons.Right;
            if (!isMouseRightButton)
            {
                return;
            }
            bool bInSelected = SelectedImage;
            if (!bInSelected)
            {
                // Setting DialogResult on a form shown with ShowDialog closes it; here it closes
                // with no selection made.
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            Rectangle selectBounds = RectangleSelectImage;
            //选择区是否包含鼠标位置
            bool bIsMouseInSelecteArea = selectBounds.Contains(e.Location);
            if (bIsMouseInSelecteArea)
            {
                contextMenuStrip1.Show(this, e.Location);
            }
            else
            {
                // A right click outside the selection throws away the selection and its
                // annotations and returns to selection mode.
                ResetSelectImage();
            }
        }

        /// <summary>
        /// A left double-click inside the selection accepts it, like the accept button. A right
        /// double-click outside it cancels.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Rectangle selectBounds = RectangleSelectImage;
            bool inSelected = selectBounds.Contains(e.Location);
            bool mouseLeft = e.Button == MouseButtons.Left;
            if (mouseLeft)
            {
                if (inSelected)
                {
                    DrawLastImage();
                    this.DialogResult = DialogResult.OK;
                }
                return;
            }
            bool isMouseRightButton = e.Button == MouseButtons.Right;
            if (isMouseRightButton && !inSelected)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// The base call paints BackgroundImage, the captured screen. Nothing is drawn over it
        /// until the selection has size. The translucent red fill and the size label appear only
        /// while a selection is dragged out or resized; the border, grips and saved shapes are
        /// always drawn; the live preview is drawn only with a tool active.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle rect = RectangleSelectImage;
            if (rect.Width == 0 || rect.Height == 0)
            {
                return;
            }
            if (_bMouseDown && (!SelectedImage || this.SizeGrip != SizeGrip.None))
            {
                // Alpha 60 of 255 tints the area lightly so the screen stays visible underneath.
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(60, Color.Red)))
                {
                    g.FillRectangle(brush, rect);
                }
                DrawImageSizeInfo(g, rect);
            }
            using (Pen pen = new Pen(Color.Red))
            {
                g.DrawRectangle(pen, rect);
                using (SolidBrush bs = new SolidBrush(Color.Red))
                {
                    foreach (Rectangle r in SizeGripRectList.Values)
                    {
                        g.FillRectangle(bs, r);
                    }
                }
            }
            this.DrawOperateList(g);
            if (DrawStyle != DrawType.None)
            {
                this.DrawObject(g, _Point_End);
            }
        }
        /// <summary>
        /// Releases shared state as the form closes. Any property read after this creates new,
        /// empty instances.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (_dicSizeGripRect != null)
                this._dicSizeGripRect.Clear();
            this._dicSizeGripRect = null;
            if (_OperateManager != null)
                this._OperateManager.Dispose();
            this._OperateManager = null;
            if (_listPoint != null)
                this._listPoint.Clear();
            this._listPoint = null;
            _Cursor_Custom = null;
            _Cursor_Cross = null;
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // Only Esc is handled; it cancels the whole capture.
            bool escPressed = e.KeyCode == Keys.Escape;
            if (!escPressed)
            {
                return;
            }
            // Esc may come in the middle of a drawing drag, which has confined the cursor.
            ClipCursor(true);
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
        #region 页面各控件事件
        private void ColorSelectorColorChanged(object sender, EventArgs e)
        {
            //颜色变化
            if (DrawStyle == DrawType.Text && txt_input.Visible)
            {
                txt_input.ForeColor = SelectedColor;
            }
        }

        /// <summary>
        /// Choosing a tool shows the style bar next to the toolbar; choosing none hides it. The
        /// grip is cleared so a pending resize mode cannot take over the next drag inside the
        /// selection.
        /// </summary>
        private void Click_DrawCtrl_ButtonDrawType(object sender, EventArgs e)
        {
            DrawType drawType = this.DrawStyle;
            switch (drawType)
            {
                case DrawType.None:
                    HideDrawStyle();
                    break;
                case DrawType.Rectangle:
                case DrawType.Ellipse:
                case DrawType.Arrow:
                case DrawType.Line:
                case DrawType.Text:
                    ShowDrawStyle();
                    if (this.SizeGrip != SizeGrip.None)
                    {
                        this.SizeGrip = SizeGrip.None;
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Removes the last annotation first. Only when none are left does undo clear the selection
        /// itself.
        /// </summary>
        private void Click_DrawCtrl_ButtonUndo(object sender, EventArgs e)
        {
            int undoCount = this.OperateManager.OperateCount;
            if (undoCount > 0)
            {
                this.OperateManager.Undo();
                this.Invalidate();
            }
            else if (SelectedImage)
            {
                this.ResetSelectImage();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Does nothing without a selection. The default name carries a timestamp down to
        /// ten-thousandths of a second. FilterIndex is 1-based and follows the order of the filter
        /// string, so index 3 saves as PNG. DrawLastImage runs only after the user confirms the
        /// dialog, and the form then closes with OK.
        /// </summary>
        private void Click_DrawCtrl_ButtonSave(object sender, EventArgs e)
        {
            string strFilePath;
            ImageFormat imageFormat;
            if (!SelectedImage)
            {
                return;
            }
            saveFileDialog1.FileName = "截图_" + DateTime.Now.ToString("yyyyMMddHHmmssffff") + ".bmp";
            saveFileDialog1.Filter = "BMP (*.bmp)|*.bmp|JPEG (*.jpg;*.jpeg)|*.jpg;*.jpeg|PNG (*.png)|*.png|GIF (*.gif)|*.gif";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                DrawLastImage();
                strFilePath = saveFileDialog1.FileName;
                imageFormat = ImageFormat.Bmp;
                int n = saveFileDialog1.FilterIndex;
                switch (n)
                {
                    case 1:
                        imageFormat = ImageFormat.Bmp;
                        break;
                    case 2:
                        imageFormat = ImageFormat.Jpeg;
                        break;
                    case 3:
                        imageFormat = ImageFormat.Png;
                        break;
                    case 4:
                        imageFormat = ImageFormat.Gif;
                        break;
                    default:
                        break;
                }
                this.Image.Save(strFilePath, imageFormat);
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Without a selection this cancels instead of returning an empty image.
        /// </summary>
        private void Click_DrawCtrl_ButtonAccept(object sender, EventArgs e)
        {
            if (!SelectedImage)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            DrawLastImage();
            this.DialogResult = DialogResult.OK;
        }

        private void Click_DrawCtrl_ButtonExit(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Only acts when a selection exists; it clears the selection and all annotations.
        /// </summary>
        private void tsmi_click_reselect(object sender, EventArgs e)
        {
            //如果为选中区域，重新选择
            bool inSelected = SelectedImage;
            if (!inSelected)
            {
                return;
            }
            ResetSelectImage();
        }

        #region 文本控件
        /// <summary>
        /// The same commit logic as in OnMouseDown, for when focus moves away without a click on
        /// the overlay. HideTextBox makes the box invisible first, so any LostFocus raised during
        /// or after that returns at the Visible check and the text is not handled twice.
        /// </summary>
        private void TextBox_Input_LostFocus(object sender, EventArgs e)
        {
            if (!txt_input.Visible)
            {
                return;
            }
            string editText = txt_input.Text;
            Font font = txt_input.Font;
            Color color = txt_input.ForeColor;
            HideTextBox();
            if (this.OperateManager.OperateCount > 0)
            {
                DrawObject drawData = this.OperateManager.OperateList[this.OperateManager.OperateCount - 1];
                if (drawData.OperateType == OperateType.DrawText)
                {
                    DrawTextData textData = drawData.Data as DrawTextData;
                    //未完成输入的文本
                    if (!textData.Completed)
                    {
                        if (string.IsNullOrEmpty(editText))
                        {
                            this.OperateManager.Undo();
                        }
                        else
                        {
                            //赋值展示
                            drawData.Color = color;
                            textData.Font = font;
                            textData.Text = editText;
                            textData.Completed = true;
                        }
                    }
                }
            }
            this.Invalidate();
        }

        #endregion

        #endregion

        #region 功能函数



        /// <summary>
        /// 屏幕截图
        /// </summary>
        /// <returns></returns>
        private Image GetScreenshot()
        {
            // The bitmap matches the form's screen; Init has already sized the form to the same
            // bounds, so the BitBlt width and height match the bitmap.
            Rectangle ScreenArea = Screen.GetBounds(this);
            Bitmap image = new Bitmap(ScreenArea.Width, ScreenArea.Height, PixelFormat.Format32bppArgb);
            Graphics scGraphics = Graphics.FromImage(image);
            // The GDI device context from GetHdc must be released before the Graphics is disposed,
            // and the desktop DC from GetDC must be handed back with ReleaseDC.
            IntPtr hDc = scGraphics.GetHdc();
            IntPtr hDesk = NativeMethods.GetDesktopWindow();
            IntPtr hSrc = NativeMethods.GetDC(hDesk);
            // SRCCOPY copies desktop pixels unchanged, starting at the desktop DC's origin.
            NativeMethods.BitBlt(hDc, 0, 0, this.Width, this.Height, hSrc, 0, 0, NativeMethods.TernaryRasterOperations.SRCCOPY);
            NativeMethods.ReleaseDC(hDesk, hSrc);
            scGraphics.ReleaseHdc(hDc);
            scGraphics.Dispose();
            return image;
        }
        #region 截图工具
        /// <summary>
        /// 显示编辑工具
        /// </summary>
        private void ShowDrawCtrl()
        {
            // The toolbar is right-aligned 2 px inside the selection's right edge. Vertically it
            // tries below, then above, then inside the bottom of the selection. For example, with
            // a 1080 px high screen, a 30 px toolbar and a selection whose bottom is 1060,
            // 1060+30+2 = 1092 does not fit below. If the selection top is 500, then 500-30-2 =
            // 468 fits above, so the dock style is Top. The dock style is stored so ShowDrawStyle
            // can place the style bar on the matching side.
            Rectangle rectCircle = RectangleSelectImage;
            Rectangle bounds = Screen.GetBounds(this);
            int posX, posY;
            DrawCtrlDockStyle dockStyle;
            //显示绘画工具定位
            posX = rectCircle.Right - wagDrawCtrl1.Width - 2;
            //优先顺序为：下->上->选区内底部
            if (rectCircle.Bottom + wagDrawCtrl1.Height + 2 <= bounds.Bottom)
            {
                posY = rectCircle.Bottom + 2;
                dockStyle = DrawCtrlDockStyle.Bottom;
            }
            else if (rectCircle.Y - wagDrawCtrl1.Height - 2 >= bounds.Top)
            {
                posY = rectCircle.Y - wagDrawCtrl1.Height - 2;
                dockStyle = DrawCtrlDockStyle.Top;
            }
            else
            {
                posY = rectCircle.Bottom - wagDrawCtrl1.Height - 2;
                dockStyle = DrawCtrlDockStyle.BottomUp;
            }
            wagDrawCtrl1.DrawToolsDockStyle = dockStyle;
            //设置位置
            wagDrawCtrl1.Location = new Point(posX, posY);
            wagDrawCtrl1.Visible = true;
        }
        /// <summary>
        /// 初始化控件到原始状态
        /// </summary>
        private void HideDrawCtrl()
        {
            // Resetting the toolbar's draw style returns it to its default and hides the style bar
            // with it.
            wagDrawCtrl1.Visible = false;
            wagDrawCtrl1.ResetDrawStyle();
            HideDrawStyle();
        }
        #endregion 
        #region 样式编辑

        /// <summary>
        /// 显示绘画样式编辑工具
        /// </summary>
        private void ShowDrawStyle()
        {
            // If the dock style is none of the three handled here, the style bar stays at 0,0.
            int posX = 0;
            int posY = 0;
            Rectangle toolbarBounds = wagDrawCtrl1.Bounds;
            //根据工具栏的停靠位置确定样式栏位置
            DrawCtrlDockStyle style = wagDrawCtrl1.DrawToolsDockStyle;
            // When the toolbar is above the selection or inside it, the style bar goes above the
            // toolbar, 2 px apart; when the toolbar is below, it goes underneath.
            if (style == DrawCtrlDockStyle.Top || style == DrawCtrlDockStyle.BottomUp)
            {
                posX = toolbarBounds.X;
                posY = toolbarBounds.Y - wagDrawStyle1.Height - 2;
            }
            else if (style == DrawCtrlDockStyle.Bottom)
            {
                posX = toolbarBounds.X;
                posY = toolbarBounds.Bottom + 2;
            }
            this.wagDrawStyle1.Location = new Point(posX, posY);
            this.wagDrawStyle1.Visible = true;
        }
        /// <summary>
        /// 隐藏绘画样式编辑控件
        /// </summary>
        private void HideDrawStyle()
        {
            bool isShowing = wagDrawStyle1.Visible;
            if (isShowing)
            {
                this.wagDrawStyle1.Visible = false;
            }
        }
        #endregion
        #region 文字选择
        /// <summary>
        /// 显示输入文本控件
        /// </summary>
        private void ShowTextBox()
        {
            // Opens the text box over the dragged rectangle, shrunk 1 px per side, but only if the
            // drag began inside the selection. It uses the current colour and the style bar's font
            // size in the existing font family. AddOperate calls this before adding the
            // placeholder text operation. Focus is needed so typing lands in the box and a later
            // LostFocus commits it.
            Rectangle rect = RectangleSelectImage;
            if (!rect.Contains(_Point_MouseDown))
                return;
            //初始化赋值为鼠标点击位置
            Rectangle textBounds = ImageBoundsToRect(Rectangle.FromLTRB(_Point_MouseDown.X, _Point_MouseDown.Y, _Point_End.X, _Point_End.Y));
            textBounds.Inflate(-1, -1);
            this.txt_input.Bounds = textBounds;
            this.txt_input.Text = string.Empty;
            this.txt_input.ForeColor = SelectedColor;
            this.txt_input.Font = new Font(txt_input.Font.FontFamily, FontSize);
            this.txt_input.Visible = true;
            this.txt_input.Focus();
        }
        /// <summary>
        /// 隐藏文本输入控件
        /// </summary>
        private void HideTextBox()
        {
            // Visible is cleared before the text so the LostFocus handler sees the box as already
            // closed.
            this.txt_input.Visible = false;
            this.txt_input.Text = string.Empty;
        }
        #endregion
        #region 文字边框设置
        /// <summary>
        /// 显示长宽info
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect">选择区域的大小</param>
        private void DrawImageSizeInfo(Graphics g, Rectangle rect)
        {
            // Shows the selection size, for example "60x120", on a black label. It normally sits
            // just above the top-left corner. If the label would cross the screen's top (less than
            // 3 px of room), it moves inside the selection. If the label would pass the right
            // edge, it is pulled left to end 3 px from that edge. With a label 18 px high and a
            // selection top of 5, 5-18 is under 3, so y becomes 7.
            string sizeInfo = string.Format("{0}x{1}", rect.Width, rect.Height);
            Size textSize = TextRenderer.MeasureText(sizeInfo, TextFont);
            Rectangle screenBounds = Screen.GetBounds(this);
            Rectangle rectangle;
            int x;
            int y;
            if (rect.X + textSize.Width > screenBounds.Right - 3)
            {
                x = screenBounds.Right - textSize.Width - 3;
            }
            else
            {
                x = rect.X + 2;
            }
            if (rect.Y - textSize.Height < screenBounds.Y + 3)
            {
                y = rect.Y + 2;
            }
            else
            {
                y = rect.Y - textSize.Height - 2;
            }
            rectangle = new Rectangle(x, y, textSize.Width, textSize.Height);
            g.FillRectangle(Brushes.Black, rectangle);
            TextRenderer.DrawText(g, sizeInfo, TextFont, rectangle, Color.White);
        }
        #endregion
        #region 绘制图形
        /// <summary>
        /// 绘制所有已保存的操作
        /// </summary>
        /// <param name="g"></param>
        private void DrawOperateList(Graphics g)
        {
            // The type of Data depends on OperateType: a Rectangle for rectangles and ellipses, a
            // two-point array for arrows, DrawTextData for text and a point array for lines. Text
            // is drawn only once Completed, so the placeholder stays invisible while the text box
            // is open. The same method paints the screen and builds the final image in
            // DrawLastImage.
            foreach (DrawObject data in this.OperateManager.OperateList)
            {
                using (Pen pen = new Pen(data.Color, data.PenWidth))
                {
                    switch (data.OperateType)
                    {
                        case OperateType.DrawRectangle:
                            g.DrawRectangle(pen, (Rectangle)data.Data);
                            break;
                        case OperateType.DrawEllipse:
                            g.DrawEllipse(pen, (Rectangle)data.Data);
                            break;
                        case OperateType.DrawArrow:
                            Point[] points = (Point[])data.Data;
                            DrawArrow(g, pen, points[0], points[1]);
                            break;
                        case OperateType.DrawText:
                            DrawTextData textData = (DrawTextData)data.Data;
                            if (textData.Completed)
                            {
                                using (SolidBrush brush = new SolidBrush(data.Color))
                                {
                                    g.DrawString(textData.Text, textData.Font, brush, textData.TextRect);
                                }
                            }
                            break;
                        case OperateType.DrawLine:
                            g.DrawLines(pen, (Point[])data.Data);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 绘制正在拖动中的图形
        /// </summary>
        /// <param name="g"></param>
        /// <param name="end">鼠标当前位置</param>
        private void DrawObject(Graphics g, Point end)
        {
            // Shows the shape being dragged with the current style, only while the button is down
            // and the drag began inside the selection. Text shows a dashed box of the future text
            // area; a freehand line needs at least two points.
            if (!_bMouseDown || !RectangleSelectImage.Contains(_Point_MouseDown))
            {
                return;
            }
            Rectangle rect = ImageBoundsToRect(Rectangle.FromLTRB(_Point_MouseDown.X, _Point_MouseDown.Y, end.X, end.Y));
            using (Pen pen = new Pen(SelectedColor, PenWidth))
            {
                switch (DrawStyle)
                {
                    case DrawType.Rectangle:
                        g.DrawRectangle(pen, rect);
                        break;
                    case DrawType.Ellipse:
                        g.DrawEllipse(pen, rect);
                        break;
                    case DrawType.Arrow:
                        DrawArrow(g, pen, _Point_MouseDown, end);
                        break;
                    case DrawType.Text:
                        using (Pen dash = new Pen(SelectedColor) { DashStyle = DashStyle.Dash })
                        {
                            g.DrawRectangle(dash, rect);
                        }
                        break;
                    case DrawType.Line:
                        if (LinePointList.Count >= 2)
                        {
                            g.DrawLines(pen, LinePointList.ToArray());
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Draws a straight line ending in a 4x4 arrow head at end. The cap is set on the caller's
        /// pen and disposed once the line is drawn.
        /// </summary>
        private static void DrawArrow(Graphics g, Pen pen, Point start, Point end)
        {
            using (AdjustableArrowCap cap = new AdjustableArrowCap(4, 4))
            {
                pen.CustomEndCap = cap;
                g.DrawLine(pen, start, end);
            }
        }
        #endregion
        #region 保存绘画区域
        /// <summary>
        /// 保存绘画区域
        /// </summary>
        private void DrawLastImage()
        {
            // First renders the whole overlay area as background plus saved shapes, without
            // border, grips or preview. Then it copies just the selection rectangle into a bitmap
            // of the selection's size, so the result has the annotations but none of the editing
            // chrome.
            Bitmap imageNew = new Bitmap(this.Width, this.Height, PixelFormat.Format32bppArgb);
            Graphics h = Graphics.FromImage(imageNew);
            h.InterpolationMode = InterpolationMode.HighQualityBicubic;
            h.SmoothingMode = SmoothingMode.AntiAlias;
            h.DrawImage(BackgroundImage, Point.Empty);
            this.DrawOperateList(h);
            h.Flush();
            Rectangle rect = RectangleSelectImage;
            Bitmap image = new Bitmap(rect.Width, rect.Height, PixelFormat.Format32bppArgb);
            Graphics g = Graphics.FromImage(image);
            // Copies the source rectangle of the full bitmap to 0,0 of the new bitmap at pixel
            // scale.
            g.DrawImage(imageNew, 0, 0, rect, GraphicsUnit.Pixel);
            g.Flush();
            g.Dispose();
            h.Dispose();
            imageNew.Dispose();
            this._image = image;
        }
        #endregion
        #region 位置相关

        /// <summary>
        /// 确定新选择的区域
        /// </summary>
        /// <param name="endPoint"></param>
        /// <returns></returns>
        private Rectangle GetSelectImageRect(Point endPoint)
        {
            //开始位置
            _Rectangle_SelectImageBounds = Rectangle.FromLTRB(_Point_MouseDown.X, _Point_MouseDown.Y, endPoint.X, endPoint.Y);
            Rectangle rect = ImageBoundsToRect(_Rectangle_SelectImageBounds);
            return rect;
        }
        /// <summary>
        /// 确定八个方位的区域
        /// </summary>
        private void CalculateSizeGripRect()
        {
            // Places a 5x5 square centred on each corner and each edge midpoint. For X=40, Y=80,
            // W=60, H=120, TopLeft is (38,78,5,5) and Right, at Right=100 and yCenter=140, is
            // (98,138,5,5). The dictionary is cleared first because Add throws on a key that
            // already exists.
            Rectangle rect = RectangleSelectImage;
            int x = rect.X;
            int y = rect.Y;
            int xCenter, yCenter;
            xCenter = x + rect.Width / 2;
            yCenter = y + rect.Height / 2;

            Dictionary<SizeGrip, Rectangle> dic = SizeGripRectList;
            //清除里面所有的内容
            dic.Clear();
            dic.Add(SizeGrip.TopLeft, new Rectangle(x - 2, y - 2, 5, 5));
            dic.Add(SizeGrip.TopRight, new Rectangle(rect.Right - 2, y - 2, 5, 5));
            dic.Add(SizeGrip.BottomLeft, new Rectangle(x - 2, rect.Bottom - 2, 5, 5));
            dic.Add(SizeGrip.BottomRight, new Rectangle(rect.Right - 2, rect.Bottom - 2, 5, 5));
            dic.Add(SizeGrip.Top, new Rectangle(xCenter - 2, y - 2, 5, 5));
            dic.Add(SizeGrip.Bottom, new Rectangle(xCenter - 2, rect.Bottom - 2, 5, 5));
            dic.Add(SizeGrip.Left, new Rectangle(x - 2, yCenter - 2, 5, 5));
            dic.Add(SizeGrip.Right, new Rectangle(rect.Right - 2, yCenter - 2, 5, 5));
        }


        /// <summary>
        /// 确定八个方位中的一个，具体取决于鼠标点到了哪条边上
        /// </summary>
        /// <param name="point"></param>
        private void SetSizeGrip(Point point)
        {
            //设置为none表示鼠标不是在8个方位的点上落下
            this.SizeGrip = SizeGrip.None;
            Rectangle r;
            foreach (SizeGrip val in SizeGripRectList.Keys)
            {
                r = SizeGripRectList[val];
                if (r.Contains(point))
                {
                    this.SizeGrip = val;
                    break;
                }
            }
            //不在方位点上但在选择区域内时，可整体移动
            if (this.SizeGrip == SizeGrip.None)
            {
                Rectangle rectOuterBounds = RectangleSelectImage;
                if (rectOuterBounds.Contains(point))
                {
                    this.SizeGrip = SizeGrip.All;
                }
            }
            //按边框点形状设置鼠标指针
            switch (SizeGrip)
            {
                case SizeGrip.Top:
                case SizeGrip.Bottom:
                    this.Cursor = Cursors.SizeNS;
                    break;
                case SizeGrip.Left:
                case SizeGrip.Right:
                    this.Cursor = Cursors.SizeWE;
                    break;
                case SizeGrip.TopLeft:
                case SizeGrip.BottomRight:
                    this.Cursor = Cursors.SizeNWSE;
                    break;
                case SizeGrip.TopRight:
                case SizeGrip.BottomLeft:
                    this.Cursor = Cursors.SizeNESW;
                    break;
                case SizeGrip.All:
                    this.Cursor = Cursors.SizeAll;
                    break;
                default:
                    this.Cursor = this.CursorSelect_Custom;
                    break;
            }
        }
        /// <summary>
        /// 移动选择边框，或调整边框大小
        /// </summary>
        /// <param name="point"></param>
        private void ChangeSelectImageRect(Point point)
        {
            // Edge and corner grips replace the matching edges of the raw bounds with the pointer
            // coordinate. All shifts the whole rectangle by the movement since the last event.
            // Because the anchor moves to the pointer each time, offsets stay incremental.
            // Dragging the Left edge of 40..100 to x=130 gives left 130 and right 100, a width of
            // -30, which ImageBoundsToRect turns into X=100, W=30.
            Rectangle r = _Rectangle_SelectImageBounds;
            int left = r.Left, top = r.Top, right = r.Right, bottom = r.Bottom;
            bool resetPosition = false;
            switch (this.SizeGrip)
            {
                case SizeGrip.Top:
                    top = point.Y;
                    break;
                case SizeGrip.Bottom:
                    bottom = point.Y;
                    break;
                case SizeGrip.Left:
                    left = point.X;
                    break;
                case SizeGrip.Right:
                    right = point.X;
                    break;
                case SizeGrip.TopLeft:
                    top = point.Y;
                    left = point.X;
                    break;
                case SizeGrip.BottomRight:
                    right = point.X;
                    bottom = point.Y;
                    break;
                case SizeGrip.TopRight:
                    right = point.X;
                    top = point.Y;
                    break;
                case SizeGrip.BottomLeft:
                    left = point.X;
                    bottom = point.Y;
                    break;
                case SizeGrip.All:
                    r.Offset(point.X - _Point_MouseDown.X, point.Y - _Point_MouseDown.Y);
                    resetPosition = true;
                    break;
                default:
                    break;
            }
            if (!resetPosition)
            {
                r.X = left;
                r.Y = top;
                r.Width = right - left;
                r.Height = bottom - top;
            }
            _Point_MouseDown = point;
            _Rectangle_SelectImageBounds = r;
            RectangleSelectImage = ImageBoundsToRect(r);
        }

        /// <summary>
        /// 点转矩形
        /// 将矩形的left和right设置为从小到大
        /// </summary>
        /// <param name="bounds"></param>
        /// <returns></returns>
        private Rectangle ImageBoundsToRect(Rectangle bounds)
        {
            // Turns a rectangle that may have negative width or height into one with its left and
            // top at the minimums, at least 1x1. For example, FromLTRB(100,80,40,200) has X=100,
            // W=-60, H=120; this gives X=40, Y=80, W=60, H=120. A zero-size drag still yields 1x1.
            Rectangle rect;
            rect = bounds;
            int left = Math.Min(rect.X, rect.Right);
            int top = Math.Min(rect.Y, rect.Bottom);
            rect.X = left;
            rect.Y = top;
            rect.Width = Math.Max(1, Math.Abs(rect.Width));
            rect.Height = Math.Max(1, Math.Abs(rect.Height));
            return rect;
        }
        /// <summary>
        /// 恢复截图默认样式
        /// </summary>
        private void ResetSelectImage()
        {
            // Returns the overlay to selection mode. It clears the flag, both rectangles and the
            // grip, hides the toolbars and any open text box, and drops all annotations.
            this.SelectedImage = false;
            this._Rectangle_SelectImageBounds = Rectangle.Empty;
            this.RectangleSelectImage = Rectangle.Empty;
            this.SizeGrip = SizeGrip.None;
            HideDrawCtrl();
            bool txtBoxVisible = txt_input.Visible;
            if (txtBoxVisible)
            {
                HideTextBox();
            }
            this.OperateManager.Clear();
            this.Invalidate();
        }
        #endregion
        /// <summary>
        /// 增加操作
        /// </summary>
        /// <param name="point"></param>
        private void AddOperate(Point point)
        {
            // A drawing is committed only when its drag began inside the selection. Rectangles and
            // ellipses are normalized; arrows keep their start and end so the head points where
            // the drag ended. Text opens the input box and adds a placeholder operation with empty
            // text that is filled in or removed when the box is committed. A freehand line is
            // stored only with at least two points.
            bool isMouseDownInSelectArea = RectangleSelectImage.Contains(_Point_MouseDown);
            if (isMouseDownInSelectArea)
            {
                Color outColor = SelectedColor;
                DrawType drawType = DrawStyle;
                switch (drawType)
                {
                    case DrawType.Rectangle:
                        this.OperateManager.AddOperate(OperateType.DrawRectangle, outColor, PenWidth, ImageBoundsToRect(Rectangle.FromLTRB(_Point_MouseDown.X, _Point_MouseDown.Y, point.X, point.Y)));
                        break;
                    case DrawType.Ellipse:
                        this.OperateManager.AddOperate(OperateType.DrawEllipse, outColor, PenWidth, ImageBoundsToRect(Rectangle.FromLTRB(_Point_MouseDown.X, _Point_MouseDown.Y, point.X, point.Y)));
                        break;
                    case DrawType.Arrow:
                        Point[] pt = new Point[] { _Point_MouseDown, point };
                        this.OperateManager.AddOperate(OperateType.DrawArrow, outColor, PenWidth, pt);
                        break;
                    case DrawType.Text:
                        ShowTextBox();
                        Rectangle rect = ImageBoundsToRect(Rectangle.FromLTRB(_Point_MouseDown.X, _Point_MouseDown.Y, point.X, point.Y));
                        this.OperateManager.AddOperate(OperateType.DrawText, outColor, PenWidth,
                            new DrawTextData(string.Empty,
                            this.Font, rect));
                        break;
                    case DrawType.Line:
                        //画笔画线的坐标集合
                        bool drawLine = LinePointList.Count >= 2;
                        if (drawLine)
                        {
                            this.OperateManager.AddOperate(OperateType.DrawLine, outColor, PenWidth, LinePointList.ToArray());
                            //清空上次的记录
                            LinePointList.Clear();
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 裁剪鼠标指针移动限制区域
        /// </summary>
        /// <param name="reset"></param>
        private void ClipCursor(bool reset)
        {
            // With reset true the pointer is limited to the whole screen, which in effect releases
            // it. With reset false it is held inside the selection for a drawing drag.
            Rectangle rect;
            NativeMethods.RECT rectClip;
            if (reset)
            {
                //编辑时解除鼠标限定
                rect = Screen.GetBounds(this);
            }
            else
            {
                //绘图时限定在选定区域
                rect = RectangleSelectImage;
            }
            rectClip = new NativeMethods.RECT(rect);
            NativeMethods.ClipCursor(ref rectClip);
        }
        #endregion

        /// <summary>
        /// Font for the size label in DrawImageSizeInfo; it is static, so all overlays share one
        /// instance.
        /// </summary>
        private static readonly Font TextFont = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point, 0);




        /// <summary>
        /// Disposes the designer container, which owns the context menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.saveFileDialog1 = new SaveFileDialog();
            this.txt_input = new TextBox();
            this.tsmi_undo = new ToolStripMenuItem();
            this.tsmi_reselect = new ToolStripMenuItem();
            this.tsmi_accept = new ToolStripMenuItem();
            this.tsmi_save = new ToolStripMenuItem();
            this.tsmi_exit = new ToolStripMenuItem();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.wagDrawStyle1 = new WagDrawStyle();
            this.wagDrawCtrl1 = new WagDrawCtrl();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "bmp";
            // 
            // txt_input
            // 
            this.txt_input.BorderStyle = BorderStyle.None;
            this.txt_input.Location = new Point(55, 76);
            this.txt_input.Multiline = true;
            this.txt_input.Name = "txt_input";
            this.txt_input.Size = new Size(100, 21);
            this.txt_input.TabIndex = 4;
            // 
            // tsmi_undo
            // 
            this.tsmi_undo.Name = "tsmi_undo";
            this.tsmi_undo.Size = new Size(124, 22);
            this.tsmi_undo.Text = "撤销";
            // 
            // tsmi_reselect
            // 
            this.tsmi_reselect.Name = "tsmi_reselect";
            this.tsmi_reselect.Size = new Size(124, 22);
            this.tsmi_reselect.Text = "重选区域";
            // 
            // tsmi_accept
            // 
            this.tsmi_accept.Name = "tsmi_accept";
            this.tsmi_accept.Size = new Size(124, 22);
            this.tsmi_accept.Text = "完成";
            // 
            // tsmi_save
            // 
            this.tsmi_save.Name = "tsmi_save";
            this.tsmi_save.Size = new Size(124, 22);
            this.tsmi_save.Text = "保存";
            // 
            // tsmi_exit
            // 
            this.tsmi_exit.Name = "tsmi_exit";
            this.tsmi_exit.Size = new Size(124, 22);
            this.tsmi_exit.Text = "退出";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsmi_undo,
            this.tsmi_reselect,
            this.tsmi_accept,
            this.tsmi_save,
            this.tsmi_exit});
            this.contextMenuStrip1.Name = "contextMenuStrip";
            this.contextMenuStrip1.Size = new Size(125, 114);
            // 
            // wagDrawStyle1
            // 
            this.wagDrawStyle1.BorderStyle = BorderStyle.FixedSingle;
            this.wagDrawStyle1.Location = new Point(55, 139);
            this.wagDrawStyle1.Name = "wagDrawStyle1";
            this.wagDrawStyle1.Padding = new Padding(2);
            this.wagDrawStyle1.Size = new Size(351, 42);
            this.wagDrawStyle1.TabIndex = 5;
            // 
            // wagDrawCtrl1
            // 
            this.wagDrawCtrl1.BorderStyle = BorderStyle.FixedSingle;
            this.wagDrawCtrl1.Location = new Point(55, 103);
            this.wagDrawCtrl1.Name = "wagDrawCtrl1";
            this.wagDrawCtrl1.Padding = new Padding(2);
            this.wagDrawCtrl1.Size = new Size(230, 30);
            this.wagDrawCtrl1.TabIndex = 0;
            // 
            // WagScreenshot
            // 
            this.ClientSize = new Size(499, 267);
            this.Controls.Add(this.wagDrawStyle1);
            this.Controls.Add(this.txt_input);
            this.Controls.Add(this.wagDrawCtrl1);
            this.Name = "WagScreenshot";
            this.Text = "WagScreenshot";
            this.Load += new EventHandler(this.WagScreenshot_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
