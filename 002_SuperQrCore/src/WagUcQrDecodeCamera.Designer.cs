namespace SuperQr.Core
{
    partial class WagUcQrDecodeCamera
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WagUcQrDecodeCamera));
            this.cbo_camera = new System.Windows.Forms.ComboBox();
            this.btn_camera_open = new System.Windows.Forms.Button();
            this.cbo_camera_capability = new System.Windows.Forms.ComboBox();
            this.btn_camera_close = new System.Windows.Forms.Button();
            this.imageWindowCtrl1 = new SuperQr.Core.Impl.ImageWindowCtrl();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_frame_rate = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.imageWindowCtrl1)).BeginInit();
            this.SuspendLayout();
            // 
            // cbo_camera
            // 
            this.cbo_camera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_camera.FormattingEnabled = true;
            this.cbo_camera.Location = new System.Drawing.Point(3, 3);
            this.cbo_camera.Name = "cbo_camera";
            this.cbo_camera.Size = new System.Drawing.Size(277, 20);
            this.cbo_camera.TabIndex = 0;
            this.cbo_camera.SelectedIndexChanged += new System.EventHandler(this.cbo_camera_SelectedIndexChanged);
            // 
            // btn_camera_open
            // 
            this.btn_camera_open.Location = new System.Drawing.Point(413, 1);
            this.btn_camera_open.Name = "btn_camera_open";
            this.btn_camera_open.Size = new System.Drawing.Size(75, 23);
            this.btn_camera_open.TabIndex = 1;
            this.btn_camera_open.Text = "开启";
            this.btn_camera_open.UseVisualStyleBackColor = true;
            this.btn_camera_open.Click += new System.EventHandler(this.btn_camera_open_Click);
            // 
            // cbo_camera_capability
            // 
            this.cbo_camera_capability.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_camera_capability.FormattingEnabled = true;
            this.cbo_camera_capability.Location = new System.Drawing.Point(286, 3);
            this.cbo_camera_capability.Name = "cbo_camera_capability";
            this.cbo_camera_capability.Size = new System.Drawing.Size(121, 20);
            this.cbo_camera_capability.TabIndex = 2;
            // 
            // btn_camera_close
            // 
            this.btn_camera_close.Location = new System.Drawing.Point(494, 1);
            this.btn_camera_close.Name = "btn_camera_close";
            this.btn_camera_close.Size = new System.Drawing.Size(75, 23);
            this.btn_camera_close.TabIndex = 3;
            this.btn_camera_close.Text = "关闭";
            this.btn_camera_close.UseVisualStyleBackColor = true;
            this.btn_camera_close.Click += new System.EventHandler(this.btn_camera_close_Click);
            // 
            // imageWindowCtrl1
            // 
            this.imageWindowCtrl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imageWindowCtrl1.BackColor = System.Drawing.Color.Silver;
            this.imageWindowCtrl1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.imageWindowCtrl1.EnableEdit = false;
            this.imageWindowCtrl1.ImageCoodinate = ((System.Drawing.PointF)(resources.GetObject("imageWindowCtrl1.ImageCoodinate")));
            this.imageWindowCtrl1.Location = new System.Drawing.Point(5, 50);
            this.imageWindowCtrl1.Name = "imageWindowCtrl1";
            this.imageWindowCtrl1.Size = new System.Drawing.Size(411, 383);
            this.imageWindowCtrl1.TabIndex = 4;
            this.imageWindowCtrl1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "实时帧率:";
            // 
            // lbl_frame_rate
            // 
            this.lbl_frame_rate.AutoSize = true;
            this.lbl_frame_rate.Location = new System.Drawing.Point(68, 35);
            this.lbl_frame_rate.Name = "lbl_frame_rate";
            this.lbl_frame_rate.Size = new System.Drawing.Size(11, 12);
            this.lbl_frame_rate.TabIndex = 5;
            this.lbl_frame_rate.Text = "/";
            // 
            // WagUcQrDecodeCamera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_frame_rate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.imageWindowCtrl1);
            this.Controls.Add(this.btn_camera_close);
            this.Controls.Add(this.cbo_camera_capability);
            this.Controls.Add(this.btn_camera_open);
            this.Controls.Add(this.cbo_camera);
            this.Name = "WagUcQrDecodeCamera";
            this.Size = new System.Drawing.Size(653, 436);
            this.Load += new System.EventHandler(this.WagUcQrDecodeCamera_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imageWindowCtrl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cbo_camera;
        private System.Windows.Forms.Button btn_camera_open;
        private System.Windows.Forms.ComboBox cbo_camera_capability;
        private System.Windows.Forms.Button btn_camera_close;
        private SuperQr.Core.Impl.ImageWindowCtrl imageWindowCtrl1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_frame_rate;
    }
}
