namespace SuperQr
{
    partial class FrmTest
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Windows 窗体设计器生成的代码
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btn_qr_create = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_content = new System.Windows.Forms.TextBox();
            this.pb_qr = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnl_logo_bg_color = new System.Windows.Forms.Panel();
            this.rbtn_set_logo_bg_transparent = new System.Windows.Forms.RadioButton();
            this.rtn_set_logo_bg_color = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.btn_set_logo_bg_color = new System.Windows.Forms.Button();
            this.pb_logo = new System.Windows.Forms.PictureBox();
            this.chk_logo_enabled = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.nud_logo_border_type2_corner_radius = new System.Windows.Forms.NumericUpDown();
            this.rbtn_logo_border_type3 = new System.Windows.Forms.RadioButton();
            this.rbtn_logo_border_type2 = new System.Windows.Forms.RadioButton();
            this.rbtn_logo_border_type1 = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbtn_ErrorCorrectionLevel_H = new System.Windows.Forms.RadioButton();
            this.rbtn_ErrorCorrectionLevel_Q = new System.Windows.Forms.RadioButton();
            this.rbtn_ErrorCorrectionLevel_M = new System.Windows.Forms.RadioButton();
            this.rbtn_ErrorCorrectionLevel_L = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.nud_width = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nud_height = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.nud_margin = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_select_file_logo = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.btn_qr_create_test = new System.Windows.Forms.Button();
            this.btn_qr_decode = new System.Windows.Forms.Button();
            this.pb_qr_decode = new System.Windows.Forms.PictureBox();
            this.txt_qr_decode = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pb_qr)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_logo)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_logo_border_type2_corner_radius)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_margin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_qr_decode)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_qr_create
            // 
            this.btn_qr_create.Location = new System.Drawing.Point(314, 81);
            this.btn_qr_create.Name = "btn_qr_create";
            this.btn_qr_create.Size = new System.Drawing.Size(75, 23);
            this.btn_qr_create.TabIndex = 0;
            this.btn_qr_create.Text = "生成二维码";
            this.btn_qr_create.UseVisualStyleBackColor = true;
            this.btn_qr_create.Click += new System.EventHandler(this.btn_qr_create_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "二维码数据";
            // 
            // txt_content
            // 
            this.txt_content.Location = new System.Drawing.Point(88, 12);
            this.txt_content.Multiline = true;
            this.txt_content.Name = "txt_content";
            this.txt_content.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_content.Size = new System.Drawing.Size(220, 92);
            this.txt_content.TabIndex = 2;
            this.txt_content.Text = "http://www.qrdemo.example/a/b/c?k1=v1&k2=v2";
            // 
            // pb_qr
            // 
            this.pb_qr.BackColor = System.Drawing.Color.Silver;
            this.pb_qr.Location = new System.Drawing.Point(19, 270);
            this.pb_qr.Name = "pb_qr";
            this.pb_qr.Size = new System.Drawing.Size(363, 323);
            this.pb_qr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_qr.TabIndex = 3;
            this.pb_qr.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.btn_select_file_logo);
            this.panel2.Controls.Add(this.pb_logo);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.chk_logo_enabled);
            this.panel2.Location = new System.Drawing.Point(476, 32);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(296, 370);
            this.panel2.TabIndex = 11;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.pnl_logo_bg_color);
            this.panel4.Controls.Add(this.rbtn_set_logo_bg_transparent);
            this.panel4.Controls.Add(this.rtn_set_logo_bg_color);
            this.panel4.Controls.Add(this.btn_set_logo_bg_color);
            this.panel4.Location = new System.Drawing.Point(64, 299);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(216, 65);
            this.panel4.TabIndex = 12;
            // 
            // pnl_logo_bg_color
            // 
            this.pnl_logo_bg_color.BackColor = System.Drawing.Color.White;
            this.pnl_logo_bg_color.Location = new System.Drawing.Point(92, 6);
            this.pnl_logo_bg_color.Name = "pnl_logo_bg_color";
            this.pnl_logo_bg_color.Size = new System.Drawing.Size(28, 28);
            this.pnl_logo_bg_color.TabIndex = 15;
            // 
            // rbtn_set_logo_bg_transparent
            // 
            this.rbtn_set_logo_bg_transparent.AutoSize = true;
            this.rbtn_set_logo_bg_transparent.Checked = true;
            this.rbtn_set_logo_bg_transparent.Location = new System.Drawing.Point(3, 42);
            this.rbtn_set_logo_bg_transparent.Name = "rbtn_set_logo_bg_transparent";
            this.rbtn_set_logo_bg_transparent.Size = new System.Drawing.Size(71, 16);
            this.rbtn_set_logo_bg_transparent.TabIndex = 0;
            this.rbtn_set_logo_bg_transparent.TabStop = true;
            this.rbtn_set_logo_bg_transparent.Text = "背景透明";
            this.rbtn_set_logo_bg_transparent.UseVisualStyleBackColor = true;
            // 
            // rtn_set_logo_bg_color
            // 
            this.rtn_set_logo_bg_color.AutoSize = true;
            this.rtn_set_logo_bg_color.Location = new System.Drawing.Point(3, 12);
            this.rtn_set_logo_bg_color.Name = "rtn_set_logo_bg_color";
            this.rtn_set_logo_bg_color.Size = new System.Drawing.Size(83, 16);
            this.rtn_set_logo_bg_color.TabIndex = 0;
            this.rtn_set_logo_bg_color.Text = "使用背景色";
            this.rtn_set_logo_bg_color.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(17, 306);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "背景色";
            // 
            // btn_set_logo_bg_color
            // 
            this.btn_set_logo_bg_color.FlatAppearance.BorderSize = 0;
            this.btn_set_logo_bg_color.Location = new System.Drawing.Point(126, 9);
            this.btn_set_logo_bg_color.Name = "btn_set_logo_bg_color";
            this.btn_set_logo_bg_color.Size = new System.Drawing.Size(60, 23);
            this.btn_set_logo_bg_color.TabIndex = 14;
            this.btn_set_logo_bg_color.Text = "更改";
            this.btn_set_logo_bg_color.UseVisualStyleBackColor = true;
            this.btn_set_logo_bg_color.Click += new System.EventHandler(this.btn_set_logo_bg_color_Click);
            // 
            // pb_logo
            // 
            this.pb_logo.BackColor = System.Drawing.Color.Silver;
            this.pb_logo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pb_logo.Location = new System.Drawing.Point(64, 90);
            this.pb_logo.Name = "pb_logo";
            this.pb_logo.Size = new System.Drawing.Size(128, 128);
            this.pb_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_logo.TabIndex = 8;
            this.pb_logo.TabStop = false;
            // 
            // chk_logo_enabled
            // 
            this.chk_logo_enabled.AutoSize = true;
            this.chk_logo_enabled.Checked = true;
            this.chk_logo_enabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_logo_enabled.Location = new System.Drawing.Point(19, 56);
            this.chk_logo_enabled.Name = "chk_logo_enabled";
            this.chk_logo_enabled.Size = new System.Drawing.Size(78, 16);
            this.chk_logo_enabled.TabIndex = 10;
            this.chk_logo_enabled.Text = "使用 Logo";
            this.chk_logo_enabled.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.nud_logo_border_type2_corner_radius);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.rbtn_logo_border_type3);
            this.panel3.Controls.Add(this.rbtn_logo_border_type2);
            this.panel3.Controls.Add(this.rbtn_logo_border_type1);
            this.panel3.Location = new System.Drawing.Point(64, 224);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(216, 62);
            this.panel3.TabIndex = 12;
            // 
            // nud_logo_border_type2_corner_radius
            // 
            this.nud_logo_border_type2_corner_radius.Location = new System.Drawing.Point(139, 22);
            this.nud_logo_border_type2_corner_radius.Name = "nud_logo_border_type2_corner_radius";
            this.nud_logo_border_type2_corner_radius.Size = new System.Drawing.Size(60, 21);
            this.nud_logo_border_type2_corner_radius.TabIndex = 2;
            this.nud_logo_border_type2_corner_radius.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // rbtn_logo_border_type3
            // 
            this.rbtn_logo_border_type3.AutoSize = true;
            this.rbtn_logo_border_type3.Location = new System.Drawing.Point(3, 44);
            this.rbtn_logo_border_type3.Name = "rbtn_logo_border_type3";
            this.rbtn_logo_border_type3.Size = new System.Drawing.Size(47, 16);
            this.rbtn_logo_border_type3.TabIndex = 0;
            this.rbtn_logo_border_type3.Text = "圆形";
            this.rbtn_logo_border_type3.UseVisualStyleBackColor = true;
            // 
            // rbtn_logo_border_type2
            // 
            this.rbtn_logo_border_type2.AutoSize = true;
            this.rbtn_logo_border_type2.Location = new System.Drawing.Point(3, 24);
            this.rbtn_logo_border_type2.Name = "rbtn_logo_border_type2";
            this.rbtn_logo_border_type2.Size = new System.Drawing.Size(71, 16);
            this.rbtn_logo_border_type2.TabIndex = 0;
            this.rbtn_logo_border_type2.Text = "圆角矩形";
            this.rbtn_logo_border_type2.UseVisualStyleBackColor = true;
            // 
            // rbtn_logo_border_type1
            // 
            this.rbtn_logo_border_type1.AutoSize = true;
            this.rbtn_logo_border_type1.Checked = true;
            this.rbtn_logo_border_type1.Location = new System.Drawing.Point(3, 3);
            this.rbtn_logo_border_type1.Name = "rbtn_logo_border_type1";
            this.rbtn_logo_border_type1.Size = new System.Drawing.Size(95, 16);
            this.rbtn_logo_border_type1.TabIndex = 0;
            this.rbtn_logo_border_type1.TabStop = true;
            this.rbtn_logo_border_type1.Text = "不裁切(原图)";
            this.rbtn_logo_border_type1.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(80, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "圆角半径";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbtn_ErrorCorrectionLevel_H);
            this.panel1.Controls.Add(this.rbtn_ErrorCorrectionLevel_Q);
            this.panel1.Controls.Add(this.rbtn_ErrorCorrectionLevel_M);
            this.panel1.Controls.Add(this.rbtn_ErrorCorrectionLevel_L);
            this.panel1.Location = new System.Drawing.Point(71, 162);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(288, 86);
            this.panel1.TabIndex = 6;
            // 
            // rbtn_ErrorCorrectionLevel_H
            // 
            this.rbtn_ErrorCorrectionLevel_H.AutoSize = true;
            this.rbtn_ErrorCorrectionLevel_H.Location = new System.Drawing.Point(3, 67);
            this.rbtn_ErrorCorrectionLevel_H.Name = "rbtn_ErrorCorrectionLevel_H";
            this.rbtn_ErrorCorrectionLevel_H.Size = new System.Drawing.Size(119, 16);
            this.rbtn_ErrorCorrectionLevel_H.TabIndex = 0;
            this.rbtn_ErrorCorrectionLevel_H.Text = "H - 高容错率 30%";
            this.rbtn_ErrorCorrectionLevel_H.UseVisualStyleBackColor = true;
            // 
            // rbtn_ErrorCorrectionLevel_Q
            // 
            this.rbtn_ErrorCorrectionLevel_Q.AutoSize = true;
            this.rbtn_ErrorCorrectionLevel_Q.Location = new System.Drawing.Point(3, 47);
            this.rbtn_ErrorCorrectionLevel_Q.Name = "rbtn_ErrorCorrectionLevel_Q";
            this.rbtn_ErrorCorrectionLevel_Q.Size = new System.Drawing.Size(131, 16);
            this.rbtn_ErrorCorrectionLevel_Q.TabIndex = 0;
            this.rbtn_ErrorCorrectionLevel_Q.Text = "Q - 较高容错率 25%";
            this.rbtn_ErrorCorrectionLevel_Q.UseVisualStyleBackColor = true;
            // 
            // rbtn_ErrorCorrectionLevel_M
            // 
            this.rbtn_ErrorCorrectionLevel_M.AutoSize = true;
            this.rbtn_ErrorCorrectionLevel_M.Checked = true;
            this.rbtn_ErrorCorrectionLevel_M.Location = new System.Drawing.Point(3, 25);
            this.rbtn_ErrorCorrectionLevel_M.Name = "rbtn_ErrorCorrectionLevel_M";
            this.rbtn_ErrorCorrectionLevel_M.Size = new System.Drawing.Size(131, 16);
            this.rbtn_ErrorCorrectionLevel_M.TabIndex = 0;
            this.rbtn_ErrorCorrectionLevel_M.TabStop = true;
            this.rbtn_ErrorCorrectionLevel_M.Text = "M - 中等容错率 15%";
            this.rbtn_ErrorCorrectionLevel_M.UseVisualStyleBackColor = true;
            // 
            // rbtn_ErrorCorrectionLevel_L
            // 
            this.rbtn_ErrorCorrectionLevel_L.AutoSize = true;
            this.rbtn_ErrorCorrectionLevel_L.Location = new System.Drawing.Point(3, 3);
            this.rbtn_ErrorCorrectionLevel_L.Name = "rbtn_ErrorCorrectionLevel_L";
            this.rbtn_ErrorCorrectionLevel_L.Size = new System.Drawing.Size(113, 16);
            this.rbtn_ErrorCorrectionLevel_L.TabIndex = 0;
            this.rbtn_ErrorCorrectionLevel_L.Text = "L - 低容错率 7%";
            this.rbtn_ErrorCorrectionLevel_L.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 123);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "宽度";
            // 
            // nud_width
            // 
            this.nud_width.Location = new System.Drawing.Point(53, 119);
            this.nud_width.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.nud_width.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nud_width.Name = "nud_width";
            this.nud_width.Size = new System.Drawing.Size(65, 21);
            this.nud_width.TabIndex = 5;
            this.nud_width.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(118, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "高度";
            // 
            // nud_height
            // 
            this.nud_height.Location = new System.Drawing.Point(147, 119);
            this.nud_height.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.nud_height.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nud_height.Name = "nud_height";
            this.nud_height.Size = new System.Drawing.Size(65, 21);
            this.nud_height.TabIndex = 5;
            this.nud_height.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(218, 123);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "边距";
            // 
            // nud_margin
            // 
            this.nud_margin.Location = new System.Drawing.Point(247, 119);
            this.nud_margin.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.nud_margin.Name = "nud_margin";
            this.nud_margin.Size = new System.Drawing.Size(65, 21);
            this.nud_margin.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 162);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "容错率";
            // 
            // btn_select_file_logo
            // 
            this.btn_select_file_logo.Location = new System.Drawing.Point(19, 3);
            this.btn_select_file_logo.Name = "btn_select_file_logo";
            this.btn_select_file_logo.Size = new System.Drawing.Size(214, 30);
            this.btn_select_file_logo.TabIndex = 11;
            this.btn_select_file_logo.Text = "选择图片或将文件拖到此处";
            this.btn_select_file_logo.UseVisualStyleBackColor = true;
            this.btn_select_file_logo.Click += new System.EventHandler(this.btn_select_file_logo_Click);
            // 
            // colorDialog1
            // 
            this.colorDialog1.Color = System.Drawing.Color.White;
            // 
            // btn_qr_create_test
            // 
            this.btn_qr_create_test.Location = new System.Drawing.Point(314, 52);
            this.btn_qr_create_test.Name = "btn_qr_create_test";
            this.btn_qr_create_test.Size = new System.Drawing.Size(75, 23);
            this.btn_qr_create_test.TabIndex = 12;
            this.btn_qr_create_test.Text = "批量测试";
            this.btn_qr_create_test.UseVisualStyleBackColor = true;
            this.btn_qr_create_test.Click += new System.EventHandler(this.btn_qr_create_test_Click);
            // 
            // btn_qr_decode
            // 
            this.btn_qr_decode.Location = new System.Drawing.Point(476, 428);
            this.btn_qr_decode.Name = "btn_qr_decode";
            this.btn_qr_decode.Size = new System.Drawing.Size(310, 39);
            this.btn_qr_decode.TabIndex = 13;
            this.btn_qr_decode.Text = "识别二维码(点击选择文件或将文件拖放到此处)";
            this.btn_qr_decode.UseVisualStyleBackColor = true;
            this.btn_qr_decode.Click += new System.EventHandler(this.btn_qr_decode_Click);
            // 
            // pb_qr_decode
            // 
            this.pb_qr_decode.BackColor = System.Drawing.Color.Gray;
            this.pb_qr_decode.Location = new System.Drawing.Point(468, 473);
            this.pb_qr_decode.Name = "pb_qr_decode";
            this.pb_qr_decode.Size = new System.Drawing.Size(200, 195);
            this.pb_qr_decode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_qr_decode.TabIndex = 14;
            this.pb_qr_decode.TabStop = false;
            // 
            // txt_qr_decode
            // 
            this.txt_qr_decode.Location = new System.Drawing.Point(682, 473);
            this.txt_qr_decode.Multiline = true;
            this.txt_qr_decode.Name = "txt_qr_decode";
            this.txt_qr_decode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_qr_decode.Size = new System.Drawing.Size(187, 195);
            this.txt_qr_decode.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(17, 90);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 1;
            this.label9.Text = "Logo";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 229);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 1;
            this.label7.Text = "裁切";
            // 
            // FrmTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(881, 749);
            this.Controls.Add(this.txt_qr_decode);
            this.Controls.Add(this.pb_qr_decode);
            this.Controls.Add(this.btn_qr_decode);
            this.Controls.Add(this.btn_qr_create_test);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.nud_height);
            this.Controls.Add(this.nud_margin);
            this.Controls.Add(this.nud_width);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pb_qr);
            this.Controls.Add(this.txt_content);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_qr_create);
            this.Name = "FrmTest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TEST";
            this.Load += new System.EventHandler(this.FrmTest_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pb_qr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_margin)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_logo)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_logo_border_type2_corner_radius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_qr_decode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_qr_create;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_content;
        private System.Windows.Forms.PictureBox pb_qr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nud_width;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nud_height;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nud_margin;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbtn_ErrorCorrectionLevel_H;
        private System.Windows.Forms.RadioButton rbtn_ErrorCorrectionLevel_Q;
        private System.Windows.Forms.RadioButton rbtn_ErrorCorrectionLevel_M;
        private System.Windows.Forms.RadioButton rbtn_ErrorCorrectionLevel_L;
        private System.Windows.Forms.PictureBox pb_logo;
        private System.Windows.Forms.CheckBox chk_logo_enabled;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rbtn_logo_border_type3;
        private System.Windows.Forms.RadioButton rbtn_logo_border_type2;
        private System.Windows.Forms.RadioButton rbtn_logo_border_type1;
        private System.Windows.Forms.Button btn_select_file_logo;
        private System.Windows.Forms.Button btn_set_logo_bg_color;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton rbtn_set_logo_bg_transparent;
        private System.Windows.Forms.RadioButton rtn_set_logo_bg_color;
        private System.Windows.Forms.Panel pnl_logo_bg_color;
        private System.Windows.Forms.Button btn_qr_create_test;
        private System.Windows.Forms.Button btn_qr_decode;
        private System.Windows.Forms.PictureBox pb_qr_decode;
        private System.Windows.Forms.TextBox txt_qr_decode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nud_logo_border_type2_corner_radius;
        private System.Windows.Forms.Label label6;
    }
}
