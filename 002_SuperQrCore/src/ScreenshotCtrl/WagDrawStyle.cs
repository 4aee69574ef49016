/*
 * Presents a drawing-style bar: a two-row palette of sixteen color swatches beside a larger swatch
 * that shows the current color, plus drop-down lists for font size and pen width. Clicking a
 * palette swatch copies its back color into the large swatch and raises ColorChanged, and picking
 * a font size raises FontSizeChanged. Pen width has no change event and is only read on demand.
 * The large swatch and the two combo boxes' texts hold all of the selection state, and
 * SelectedColor, FontSize and PenWidth read it back on each call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperQr.Core.ScreenshotCtrl
{
    /// <summary>
    /// 画图样式选择用户控件
    /// </summary>
    public class WagDrawStyle : System.Windows.Forms.UserControl
    {
        public WagDrawStyle()
        {
            InitializeComponent();
            // Init reads and wires the child controls, so it must follow InitializeComponent;
            // calling it first would dereference fields that are still null.
            Init();

            // Double buffering together with redraw on resize lets the bordered control repaint
            // fully when its size changes without flicker.
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        #region 变量
        /// <summary>
        /// Static key objects identify each event inside the per-instance Events list; every
        /// instance shares the same keys, while handlers are stored per control.
        /// </summary>
        private static readonly object EventColorChanged = new object();
        private static readonly object EventFontSizeChanged = new object();
        #endregion

        #region 事件
        /// <summary>
        /// Handlers live in the inherited Events list under EventColorChanged instead of in a
        /// delegate field; OnColorChanged looks them up by the same key.
        /// </summary>
        public event EventHandler ColorChanged {
            add {
                this.Events.AddHandler(EventColorChanged, value);
            }
            remove {
                this.Events.RemoveHandler(EventColorChanged, value);
            }
        }

        public event EventHandler FontSizeChanged {
            add {
                this.Events.AddHandler(EventFontSizeChanged, value);
            }
            remove {
                this.Events.RemoveHandler(EventFontSizeChanged, value);
            }
        }
        #endregion

        #region 属性
        /// <summary>
        /// 获取选中的颜色
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Color SelectedColor {
            get {
                // The large swatch's back color is the selection itself; it starts red from Init
                // and changes only through ColorLabelClick.
                return this.colorLabelSelected.BackColor;
            }
        }
        
        /// <summary>
        /// 获取选中的字体大小
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int FontSize {
            get {
                // Text comes from the list's numeric items ("8" to "32"), so it parses to one of
                // those sizes; the initial "12" gives 12.
                return int.Parse(this.cbo_font_size.Text);
            }
        }

        /// <summary>
        /// 图片笔画宽度
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int PenWidth {
            get {
                // Pen width items run from "1" to "9" and start at "1"; the value is read only
                // when asked for, because no event reports its changes.
                return int.Parse(this.cbo_pen_width.Text);
            }
        }
        #endregion

        #region 保护方法
        /// <summary>
        /// 引发事件 ColorChanged
        /// </summary>
        protected virtual void OnColorChanged(EventArgs e)
        {        
            // Copying the delegate to a local before the null check means the call uses the
            // handler list as it was at lookup, and nothing runs when no handler is subscribed.
            EventHandler handler = (EventHandler)this.Events[EventColorChanged];
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// 引发事件 FontSizeChanged
        /// </summary>
        protected virtual void OnFontSizeChanged(EventArgs e)
        {        
            EventHandler handler = (EventHandler)this.Events[EventFontSizeChanged];
            if (handler != null)
                handler(this, e);
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void Init()
        {
            // 已选小框颜色块
            this.colorLabelSelected.BackColor = Color.Red;
            {       
                // 调色板颜色块
                this.colorLabel1.BackColor = Color.Black;
                // The top row (labels 1 to 8, y = 2) holds black and half-intensity tones, and the
                // bottom row (9 to 16, y = 20) holds white and the full-intensity counterpart in
                // the same column; for example, label 3 at (128,0,0) sits above label 11 at
                // (255,0,0).
                this.colorLabel2.BackColor = System.Drawing.Color.FromArgb(153, 153, 153);
                this.colorLabel3.BackColor = System.Drawing.Color.FromArgb(128, 0, 0);
                this.colorLabel4.BackColor = System.Drawing.Color.FromArgb(128, 128, 0);
                this.colorLabel5.BackColor = System.Drawing.Color.FromArgb(0, 128, 0);
                this.colorLabel6.BackColor = System.Drawing.Color.FromArgb(0, 0, 128);
                this.colorLabel7.BackColor = System.Drawing.Color.FromArgb(128, 0, 128);
                this.colorLabel8.BackColor = System.Drawing.Color.FromArgb(0, 128, 128);
                this.colorLabel9.BackColor = Color.White;

                this.colorLabel10.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
                this.colorLabel11.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
                this.colorLabel12.BackColor = System.Drawing.Color.FromArgb(255, 255, 0);
                this.colorLabel13.BackColor = System.Drawing.Color.FromArgb(0, 255, 0);
                this.colorLabel14.BackColor = System.Drawing.Color.FromArgb(0, 0, 255);
                this.colorLabel15.BackColor = System.Drawing.Color.FromArgb(255, 0, 255);
                this.colorLabel16.BackColor = System.Drawing.Color.FromArgb(0, 255, 255);

                // All sixteen swatches share one click handler, which tells them apart only by
                // sender, so a new swatch needs both a color above and its own subscription here.
                this.colorLabel1.Click += new System.EventHandler(ColorLabelClick);
                this.colorLabel2.Click += new System.EventHandler(ColorLabelClick);
                this.colorLabel3.Click += new System.EventHandler(ColorLabelClick);
                this.colorLabel4.Click += new System.EventHandler(ColorLabelClick);
                this.colorLabel5.Click += new System.EventHandler(ColorLabelClick);
                this.colorLabel6.Click += new System.EventHandler(ColorLabelClick);
                this.colorLabel7.Click += new System.EventHandler(ColorLabelClick);
                this.colorLabel8.Click += new System.EventHandler(ColorLabelClick);
                this.colorLabel9.Click += new System.EventHandler(ColorLabelClick);
                this.colorLabel10.Click += new System.EventHandler(ColorLabelClick);
                this.colorLabel11.Click += new System.EventHandler(ColorLabelClick);
                this.colorLabel12.Click += new System.EventHandler(ColorLabelClick);
                this.colorLabel13.Click += new System.EventHandler(ColorLabelClick);
                this.colorLabel14.Click += new System.EventHandler(ColorLabelClick);
                this.colorLabel15.Click += new System.EventHandler(ColorLabelClick);
                this.colorLabel16.Click += new System.EventHandler(ColorLabelClick);
            }

            // Setting Text on a drop-down list selects the matching item; doing it before the
            // subscription below keeps the initial "12" from raising FontSizeChanged.
            this.cbo_font_size.Text = "12";
            this.cbo_font_size.SelectedIndexChanged += new System.EventHandler(this.ComboBoxFontSizeSelectedIndexChanged);

            this.cbo_pen_width.Text = "1";
        }

        /// <summary>
        /// 字体大小选项选中改变事件
        /// </summary>
        private void ComboBoxFontSizeSelectedIndexChanged(object sender, EventArgs e)
        {
            // Forwards the combo box's EventArgs unchanged; listeners read the new size through
            // FontSize.
            this.OnFontSizeChanged(e);
        }

        /// <summary>
        /// 颜色块点击事件
        /// </summary>
        private void ColorLabelClick(object sender, EventArgs e)
        {
            // sender is one of the palette labels subscribed in Init, and its back color becomes
            // SelectedColor; clicking the current color again still raises ColorChanged.
            Control lbl = sender as Control;
            this.colorLabelSelected.BackColor = lbl.BackColor;
            this.OnColorChanged(e);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; child controls in Controls are
            // disposed by base.Dispose, which runs last whether or not disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WagDrawStyle));
            this.colorLabel2 = new System.Windows.Forms.Label();
            this.colorLabel3 = new System.Windows.Forms.Label();
            this.colorLabel4 = new System.Windows.Forms.Label();
            this.colorLabel5 = new System.Windows.Forms.Label();
            this.colorLabel6 = new System.Windows.Forms.Label();
            this.colorLabel7 = new System.Windows.Forms.Label();
            this.colorLabel8 = new System.Windows.Forms.Label();
            this.colorLabel9 = new System.Windows.Forms.Label();
            this.colorLabel10 = new System.Windows.Forms.Label();
            this.colorLabel11 = new System.Windows.Forms.Label();
            this.colorLabel12 = new System.Windows.Forms.Label();
            this.colorLabel13 = new System.Windows.Forms.Label();
            this.colorLabel14 = new System.Windows.Forms.Label();
            this.colorLabel15 = new System.Windows.Forms.Label();
            this.colorLabel16 = new System.Windows.Forms.Label();
            this.panelFill = new System.Windows.Forms.Panel();
            this.cbo_font_size = new System.Windows.Forms.ComboBox();
            this.pnl_font = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.colorLabelSelected = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.colorLabel1 = new System.Windows.Forms.Label();
            this.pnl_pen_width = new System.Windows.Forms.Panel();
            this.cbo_pen_width = new System.Windows.Forms.ComboBox();
            this.panelFill.SuspendLayout();
            this.pnl_font.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnl_pen_width.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // colorLabel2
            // 
            this.colorLabel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorLabel2.Location = new System.Drawing.Point(54, 2);
            this.colorLabel2.Name = "colorLabel2";
            this.colorLabel2.Size = new System.Drawing.Size(16, 16);
            this.colorLabel2.TabIndex = 21;
            // 
            // colorLabel3
            // 
            this.colorLabel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorLabel3.Location = new System.Drawing.Point(72, 2);
            this.colorLabel3.Name = "colorLabel3";
            this.colorLabel3.Size = new System.Drawing.Size(16, 16);
            this.colorLabel3.TabIndex = 23;
            // 
            // colorLabel4
            // 
            this.colorLabel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorLabel4.Location = new System.Drawing.Point(90, 2);
            this.colorLabel4.Name = "colorLabel4";
            this.colorLabel4.Size = new System.Drawing.Size(16, 16);
            this.colorLabel4.TabIndex = 25;
            // 
            // colorLabel5
            // 
            this.colorLabel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorLabel5.Location = new System.Drawing.Point(108, 2);
            this.colorLabel5.Name = "colorLabel5";
            this.colorLabel5.Size = new System.Drawing.Size(16, 16);
            this.colorLabel5.TabIndex = 27;
            // 
            // colorLabel6
            // 
            this.colorLabel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorLabel6.Location = new System.Drawing.Point(126, 2);
            this.colorLabel6.Name = "colorLabel6";
            this.colorLabel6.Size = new System.Drawing.Size(16, 16);
            this.colorLabel6.TabIndex = 29;
            // 
            // colorLabel7
            // 
            this.colorLabel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorLabel7.Location = new System.Drawing.Point(144, 2);
            this.colorLabel7.Name = "colorLabel7";
            this.colorLabel7.Size = new System.Drawing.Size(16, 16);
            this.colorLabel7.TabIndex = 31;
            // 
            // colorLabel8
            // 
            this.colorLabel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorLabel8.Location = new System.Drawing.Point(162, 2);
            this.colorLabel8.Name = "colorLabel8";
            this.colorLabel8.Size = new System.Drawing.Size(16, 16);
            this.colorLabel8.TabIndex = 33;
            // 
            // colorLabel9
            // 
            this.colorLabel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorLabel9.Location = new System.Drawing.Point(36, 20);
            this.colorLabel9.Name = "colorLabel9";
            this.colorLabel9.Size = new System.Drawing.Size(16, 16);
            this.colorLabel9.TabIndex = 20;
            // 
            // colorLabel10
            // 
            this.colorLabel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorLabel10.Location = new System.Drawing.Point(54, 20);
            this.colorLabel10.Name = "colorLabel10";
            this.colorLabel10.Size = new System.Drawing.Size(16, 16);
            this.colorLabel10.TabIndex = 22;
            // 
            // colorLabel11
            // 
            this.colorLabel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorLabel11.Location = new System.Drawing.Point(72, 20);
            this.colorLabel11.Name = "colorLabel11";
            this.colorLabel11.Size = new System.Drawing.Size(16, 16);
            this.colorLabel11.TabIndex = 24;
            // 
            // colorLabel12
            // 
            this.colorLabel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorLabel12.Location = new System.Drawing.Point(90, 20);
            this.colorLabel12.Name = "colorLabel12";
            this.colorLabel12.Size = new System.Drawing.Size(16, 16);
            this.colorLabel12.TabIndex = 26;
            // 
            // colorLabel13
            // 
            this.colorLabel13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorLabel13.Location = new System.Drawing.Point(108, 20);
            this.colorLabel13.Name = "colorLabel13";
            this.colorLabel13.Size = new System.Drawing.Size(16, 16);
            this.colorLabel13.TabIndex = 28;
            // 
            // colorLabel14
            // 
            this.colorLabel14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorLabel14.Location = new System.Drawing.Point(126, 20);
            this.colorLabel14.Name = "colorLabel14";
            this.colorLabel14.Size = new System.Drawing.Size(16, 16);
            this.colorLabel14.TabIndex = 30;
            // 
            // colorLabel15
            // 
            this.colorLabel15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorLabel15.Location = new System.Drawing.Point(144, 20);
            this.colorLabel15.Name = "colorLabel15";
            this.colorLabel15.Size = new System.Drawing.Size(16, 16);
            this.colorLabel15.TabIndex = 32;
            // 
            // colorLabel16
            // 
            this.colorLabel16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorLabel16.Location = new System.Drawing.Point(162, 20);
            this.colorLabel16.Name = "colorLabel16";
            this.colorLabel16.Size = new System.Drawing.Size(16, 16);
            this.colorLabel16.TabIndex = 34;
            // 
            // panelFill
            // 
            this.panelFill.BackColor = System.Drawing.Color.Transparent;
            this.panelFill.Controls.Add(this.colorLabel16);
            this.panelFill.Controls.Add(this.colorLabel8);
            this.panelFill.Controls.Add(this.colorLabel15);
            this.panelFill.Controls.Add(this.colorLabel7);
            this.panelFill.Controls.Add(this.colorLabel14);
            this.panelFill.Controls.Add(this.colorLabel6);
            this.panelFill.Controls.Add(this.colorLabel13);
            this.panelFill.Controls.Add(this.colorLabel5);
            this.panelFill.Controls.Add(this.colorLabel12);
            this.panelFill.Controls.Add(this.colorLabel4);
            this.panelFill.Controls.Add(this.colorLabel11);
            this.panelFill.Controls.Add(this.colorLabel3);
            this.panelFill.Controls.Add(this.colorLabel10);
            this.panelFill.Controls.Add(this.colorLabel2);
            this.panelFill.Controls.Add(this.colorLabel9);
            this.panelFill.Controls.Add(this.colorLabelSelected);
            this.panelFill.Controls.Add(this.colorLabel1);
            this.panelFill.Location = new System.Drawing.Point(156, 0);
            this.panelFill.Name = "panelFill";
            this.panelFill.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelFill.Size = new System.Drawing.Size(181, 40);
            this.panelFill.TabIndex = 1;
            // 
            // cbo_font_size
            // 
            this.cbo_font_size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_font_size.FormattingEnabled = true;
            this.cbo_font_size.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "11",
            "12",
            "14",
            "16",
            "18",
            "20",
            "23",
            "24",
            "25",
            "32"});
            this.cbo_font_size.Location = new System.Drawing.Point(21, 2);
            this.cbo_font_size.Name = "cbo_font_size";
            this.cbo_font_size.Size = new System.Drawing.Size(48, 20);
            this.cbo_font_size.TabIndex = 2;
            // 
            // pnl_font
            // 
            this.pnl_font.Controls.Add(this.pictureBox1);
            this.pnl_font.Controls.Add(this.cbo_font_size);
            this.pnl_font.Location = new System.Drawing.Point(3, 5);
            this.pnl_font.Name = "pnl_font";
            this.pnl_font.Size = new System.Drawing.Size(73, 25);
            this.pnl_font.TabIndex = 3;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(3, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(18, 18);
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // colorLabelSelected
            // 
            this.colorLabelSelected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorLabelSelected.Location = new System.Drawing.Point(3, 2);
            this.colorLabelSelected.Name = "colorLabelSelected";
            this.colorLabelSelected.Size = new System.Drawing.Size(31, 34);
            this.colorLabelSelected.TabIndex = 19;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(18, 18);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // colorLabel1
            // 
            this.colorLabel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorLabel1.Location = new System.Drawing.Point(36, 2);
            this.colorLabel1.Name = "colorLabel1";
            this.colorLabel1.Size = new System.Drawing.Size(16, 16);
            this.colorLabel1.TabIndex = 18;
            // 
            // pnl_pen_width
            // 
            this.pnl_pen_width.Controls.Add(this.pictureBox2);
            this.pnl_pen_width.Controls.Add(this.cbo_pen_width);
            this.pnl_pen_width.Location = new System.Drawing.Point(79, 5);
            this.pnl_pen_width.Name = "pnl_pen_width";
            this.pnl_pen_width.Size = new System.Drawing.Size(73, 25);
            this.pnl_pen_width.TabIndex = 3;
            // 
            // cbo_pen_width
            // 
            this.cbo_pen_width.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_pen_width.FormattingEnabled = true;
            this.cbo_pen_width.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cbo_pen_width.Location = new System.Drawing.Point(21, 2);
            this.cbo_pen_width.Name = "cbo_pen_width";
            this.cbo_pen_width.Size = new System.Drawing.Size(48, 20);
            this.cbo_pen_width.TabIndex = 2;
            // 
            // WagDrawStyle
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnl_pen_width);
            this.Controls.Add(this.pnl_font);
            this.Controls.Add(this.panelFill);
            this.Name = "WagDrawStyle";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(339, 43);
            this.panelFill.ResumeLayout(false);
            this.pnl_font.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnl_pen_width.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }
        
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cbo_font_size;
        /// <summary>
        /// Holds the large swatch at x = 3 (31 by 34, spanning both rows) and the sixteen 16-pixel
        /// swatches on an 18-pixel pitch from x = 36; for example, label 5 sits at 36 + 4 * 18 =
        /// 108.
        /// </summary>
        private System.Windows.Forms.Panel panelFill;
        private System.Windows.Forms.Panel pnl_font;
        private System.Windows.Forms.Label colorLabel16;
        private System.Windows.Forms.Label colorLabel8;
        private System.Windows.Forms.Label colorLabel15;
        private System.Windows.Forms.Label colorLabel7;
        private System.Windows.Forms.Label colorLabel14;
        private System.Windows.Forms.Label colorLabel6;
        private System.Windows.Forms.Label colorLabel13;
        private System.Windows.Forms.Label colorLabel5;
        private System.Windows.Forms.Label colorLabel12;
        private System.Windows.Forms.Label colorLabel4;
        private System.Windows.Forms.Label colorLabel11;
        private System.Windows.Forms.Label colorLabel3;
        private System.Windows.Forms.Label colorLabel10;
        private System.Windows.Forms.Label colorLabel2;
        private System.Windows.Forms.Label colorLabel9;
        private System.Windows.Forms.Label colorLabelSelected;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label colorLabel1;
        private System.Windows.Forms.Panel pnl_pen_width;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ComboBox cbo_pen_width;
        #endregion
    }
    #endregion
}
