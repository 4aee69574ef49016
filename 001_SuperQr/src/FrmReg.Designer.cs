namespace SuperQr
{
    partial class FrmReg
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
        /// Windows 窗体设计器生成的代码
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txt_device_id = new System.Windows.Forms.TextBox();
            this.btn_copy = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_lic = new System.Windows.Forms.TextBox();
            this.btn_install = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "设备 ID：";
            // 
            // txt_device_id
            // 
            this.txt_device_id.Location = new System.Drawing.Point(12, 30);
            this.txt_device_id.Multiline = true;
            this.txt_device_id.Name = "txt_device_id";
            this.txt_device_id.ReadOnly = true;
            this.txt_device_id.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_device_id.Size = new System.Drawing.Size(360, 70);
            this.txt_device_id.TabIndex = 1;
            // 
            // btn_copy
            // 
            this.btn_copy.Location = new System.Drawing.Point(380, 30);
            this.btn_copy.Name = "btn_copy";
            this.btn_copy.Size = new System.Drawing.Size(75, 23);
            this.btn_copy.TabIndex = 2;
            this.btn_copy.Text = "复制";
            this.btn_copy.UseVisualStyleBackColor = true;
            this.btn_copy.Click += new System.EventHandler(this.btn_copy_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "授权码：";
            // 
            // txt_lic
            // 
            this.txt_lic.Location = new System.Drawing.Point(12, 130);
            this.txt_lic.Multiline = true;
            this.txt_lic.Name = "txt_lic";
            this.txt_lic.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_lic.Size = new System.Drawing.Size(360, 140);
            this.txt_lic.TabIndex = 4;
            // 
            // btn_install
            // 
            this.btn_install.Location = new System.Drawing.Point(380, 130);
            this.btn_install.Name = "btn_install";
            this.btn_install.Size = new System.Drawing.Size(75, 23);
            this.btn_install.TabIndex = 5;
            this.btn_install.Text = "安装";
            this.btn_install.UseVisualStyleBackColor = true;
            this.btn_install.Click += new System.EventHandler(this.btn_install_Click);
            // 
            // FrmReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 282);
            this.Controls.Add(this.btn_install);
            this.Controls.Add(this.txt_lic);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_copy);
            this.Controls.Add(this.txt_device_id);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmReg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "注册";
            this.Load += new System.EventHandler(this.FrmReg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_device_id;
        private System.Windows.Forms.Button btn_copy;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_lic;
        private System.Windows.Forms.Button btn_install;
    }
}
