namespace SuperQr
{
    partial class FrmMain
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_excel = new System.Windows.Forms.TabPage();
            this.tabPage_decode_file = new System.Windows.Forms.TabPage();
            this.wagUcQrDecodeFile1 = new SuperQr.WagUcQrDecodeFile();
            this.tabPage_decode_camera = new System.Windows.Forms.TabPage();
            this.wagUcQrDecodeCamera1 = new SuperQr.Core.WagUcQrDecodeCamera();
            this.tabPage_test = new System.Windows.Forms.TabPage();
            this.tabControl1.SuspendLayout();
            this.tabPage_decode_file.SuspendLayout();
            this.tabPage_decode_camera.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_excel);
            this.tabControl1.Controls.Add(this.tabPage_decode_file);
            this.tabControl1.Controls.Add(this.tabPage_decode_camera);
            this.tabControl1.Controls.Add(this.tabPage_test);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1080, 740);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage_excel
            // 
            this.tabPage_excel.Location = new System.Drawing.Point(4, 22);
            this.tabPage_excel.Name = "tabPage_excel";
            this.tabPage_excel.Size = new System.Drawing.Size(1072, 714);
            this.tabPage_excel.TabIndex = 0;
            this.tabPage_excel.Text = "Excel 转二维码";
            this.tabPage_excel.UseVisualStyleBackColor = true;
            // 
            // tabPage_decode_file
            // 
            this.tabPage_decode_file.Controls.Add(this.wagUcQrDecodeFile1);
            this.tabPage_decode_file.Location = new System.Drawing.Point(4, 22);
            this.tabPage_decode_file.Name = "tabPage_decode_file";
            this.tabPage_decode_file.Size = new System.Drawing.Size(1072, 714);
            this.tabPage_decode_file.TabIndex = 1;
            this.tabPage_decode_file.Text = "二维码识别";
            this.tabPage_decode_file.UseVisualStyleBackColor = true;
            // 
            // wagUcQrDecodeFile1
            // 
            this.wagUcQrDecodeFile1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wagUcQrDecodeFile1.Location = new System.Drawing.Point(0, 0);
            this.wagUcQrDecodeFile1.Name = "wagUcQrDecodeFile1";
            this.wagUcQrDecodeFile1.Size = new System.Drawing.Size(1072, 714);
            this.wagUcQrDecodeFile1.TabIndex = 0;
            // 
            // tabPage_decode_camera
            // 
            this.tabPage_decode_camera.Controls.Add(this.wagUcQrDecodeCamera1);
            this.tabPage_decode_camera.Location = new System.Drawing.Point(4, 22);
            this.tabPage_decode_camera.Name = "tabPage_decode_camera";
            this.tabPage_decode_camera.Size = new System.Drawing.Size(1072, 714);
            this.tabPage_decode_camera.TabIndex = 2;
            this.tabPage_decode_camera.Text = "摄像头识别";
            this.tabPage_decode_camera.UseVisualStyleBackColor = true;
            // 
            // wagUcQrDecodeCamera1
            // 
            this.wagUcQrDecodeCamera1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wagUcQrDecodeCamera1.Location = new System.Drawing.Point(0, 0);
            this.wagUcQrDecodeCamera1.Name = "wagUcQrDecodeCamera1";
            this.wagUcQrDecodeCamera1.Size = new System.Drawing.Size(1072, 714);
            this.wagUcQrDecodeCamera1.TabIndex = 0;
            // 
            // tabPage_test
            // 
            this.tabPage_test.Location = new System.Drawing.Point(4, 22);
            this.tabPage_test.Name = "tabPage_test";
            this.tabPage_test.Size = new System.Drawing.Size(1072, 714);
            this.tabPage_test.TabIndex = 3;
            this.tabPage_test.Text = "测试";
            this.tabPage_test.UseVisualStyleBackColor = true;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1080, 740);
            this.Controls.Add(this.tabControl1);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SuperQr";
            this.tabControl1.ResumeLayout(false);
            this.tabPage_decode_file.ResumeLayout(false);
            this.tabPage_decode_camera.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_excel;
        private System.Windows.Forms.TabPage tabPage_decode_file;
        private SuperQr.WagUcQrDecodeFile wagUcQrDecodeFile1;
        private System.Windows.Forms.TabPage tabPage_decode_camera;
        private SuperQr.Core.WagUcQrDecodeCamera wagUcQrDecodeCamera1;
        private System.Windows.Forms.TabPage tabPage_test;
    }
}
