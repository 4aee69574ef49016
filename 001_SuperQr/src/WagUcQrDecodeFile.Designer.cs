namespace SuperQr
{
    partial class WagUcQrDecodeFile
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WagUcQrDecodeFile));
            this.txt_qr_decode = new System.Windows.Forms.TextBox();
            this.btn_qr_decode = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btn_copy = new System.Windows.Forms.Button();
            this.btn_screenshot = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageWindowCtrl1 = new SuperQr.Core.Impl.ImageWindowCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageWindowCtrl1)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_qr_decode
            // 
            this.txt_qr_decode.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            this.txt_qr_decode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_qr_decode.Location = new System.Drawing.Point(3, 32);
            this.txt_qr_decode.Multiline = true;
            this.txt_qr_decode.Name = "txt_qr_decode";
            this.txt_qr_decode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_qr_decode.Size = new System.Drawing.Size(422, 98);
            this.txt_qr_decode.TabIndex = 18;
            // 
            // btn_qr_decode
            // 
            this.btn_qr_decode.AllowDrop = true;
            this.btn_qr_decode.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btn_qr_decode.Image = ((System.Drawing.Image)(resources.GetObject("btn_qr_decode.Image")));
            this.btn_qr_decode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_qr_decode.Location = new System.Drawing.Point(228, 3);
            this.btn_qr_decode.Name = "btn_qr_decode";
            this.btn_qr_decode.Size = new System.Drawing.Size(204, 55);
            this.btn_qr_decode.TabIndex = 16;
            this.btn_qr_decode.Text = "方式2：选择图片文件（点击选择文件或将文件拖放到此处）";
            this.btn_qr_decode.UseVisualStyleBackColor = true;
            this.btn_qr_decode.Click += new System.EventHandler(this.btn_qr_decode_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(3, 64);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.imageWindowCtrl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btn_copy);
            this.splitContainer1.Panel2.Controls.Add(this.txt_qr_decode);
            this.splitContainer1.Size = new System.Drawing.Size(432, 372);
            this.splitContainer1.SplitterDistance = 231;
            this.splitContainer1.TabIndex = 20;
            // 
            // btn_copy
            // 
            this.btn_copy.Location = new System.Drawing.Point(0, 3);
            this.btn_copy.Name = "btn_copy";
            this.btn_copy.Size = new System.Drawing.Size(75, 23);
            this.btn_copy.TabIndex = 19;
            this.btn_copy.Text = "复制";
            this.btn_copy.UseVisualStyleBackColor = true;
            this.btn_copy.Click += new System.EventHandler(this.btn_copy_Click);
            // 
            // btn_screenshot
            // 
            this.btn_screenshot.AllowDrop = true;
            this.btn_screenshot.Image = ((System.Drawing.Image)(resources.GetObject("btn_screenshot.Image")));
            this.btn_screenshot.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_screenshot.Location = new System.Drawing.Point(3, 3);
            this.btn_screenshot.Name = "btn_screenshot";
            this.btn_screenshot.Size = new System.Drawing.Size(219, 55);
            this.btn_screenshot.TabIndex = 16;
            this.btn_screenshot.Text = "方式1：通过屏幕截图\r\n";
            this.btn_screenshot.UseVisualStyleBackColor = true;
            this.btn_screenshot.Click += new System.EventHandler(this.btn_screenshot_Click);
            // 
            // imageWindowCtrl1
            // 
            this.imageWindowCtrl1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            this.imageWindowCtrl1.BackColor = System.Drawing.Color.Gray;
            this.imageWindowCtrl1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.imageWindowCtrl1.EnableEdit = false;
            this.imageWindowCtrl1.ImageCoodinate = ((System.Drawing.PointF)(resources.GetObject("imageWindowCtrl1.ImageCoodinate")));
            this.imageWindowCtrl1.Location = new System.Drawing.Point(3, 3);
            this.imageWindowCtrl1.Name = "imageWindowCtrl1";
            this.imageWindowCtrl1.Size = new System.Drawing.Size(422, 221);
            this.imageWindowCtrl1.TabIndex = 19;
            this.imageWindowCtrl1.TabStop = false;
            this.toolTip1.SetToolTip(this.imageWindowCtrl1, "缩放：鼠标滚动\r\n拖动：按住鼠标左键或中键，移动鼠标\r\n");
            // 
            // WagUcQrDecodeFile
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.btn_screenshot);
            this.Controls.Add(this.btn_qr_decode);
            this.Name = "WagUcQrDecodeFile";
            this.Size = new System.Drawing.Size(438, 439);
            this.Load += new System.EventHandler(this.WagUcQrDecodeFile_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageWindowCtrl1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txt_qr_decode;
        private System.Windows.Forms.Button btn_qr_decode;
        private SuperQr.Core.Impl.ImageWindowCtrl imageWindowCtrl1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btn_copy;
        private System.Windows.Forms.Button btn_screenshot;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
