namespace SuperQr
{
    partial class FrmTool_ExcelToQr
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
            this.gp_preview = new System.Windows.Forms.GroupBox();
            this.dgv_excel_data = new System.Windows.Forms.DataGridView();
            this.col_preview = new System.Windows.Forms.DataGridViewButtonColumn();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.gb_qr_preview = new System.Windows.Forms.GroupBox();
            this.txt_qr_preview_value = new System.Windows.Forms.TextBox();
            this.pnl_preview_bottom = new System.Windows.Forms.Panel();
            this.chk_show_auto = new System.Windows.Forms.CheckBox();
            this.btn_show_ok = new System.Windows.Forms.Button();
            this.imageWindowCtrl1 = new SuperQr.Core.Impl.ImageWindowCtrl();
            this.pnl_right = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.pnl_top = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_file_excel = new System.Windows.Forms.TextBox();
            this.btn_file_import = new System.Windows.Forms.Button();
            this.pnl_links = new System.Windows.Forms.Panel();
            this.llbl_reg = new System.Windows.Forms.LinkLabel();
            this.llbl_help = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_path_desc = new System.Windows.Forms.TextBox();
            this.btn_path_save = new System.Windows.Forms.Button();
            this.llbl_open_path_dest = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_run = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lbl_progress = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.nud_width = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.nud_height = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.nud_margin = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.cbo_qr_set_error_correction_level = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbo_code_type = new System.Windows.Forms.ComboBox();
            this.gb_logo = new System.Windows.Forms.GroupBox();
            this.chk_logo_enabled = new System.Windows.Forms.CheckBox();
            this.btn_select_file_logo = new System.Windows.Forms.Button();
            this.txt_qr_logo = new System.Windows.Forms.TextBox();
            this.pb_logo = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.pnl_logo_bg = new System.Windows.Forms.Panel();
            this.rbtn_set_logo_bg_color = new System.Windows.Forms.RadioButton();
            this.pnl_logo_bg_color = new System.Windows.Forms.Panel();
            this.btn_set_logo_bg_color = new System.Windows.Forms.Button();
            this.rbtn_set_logo_bg_transparent = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.pnl_logo_border = new System.Windows.Forms.Panel();
            this.rbtn_logo_border_type1 = new System.Windows.Forms.RadioButton();
            this.rbtn_logo_border_type2 = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.nud_logo_border_type2_corner_radius = new System.Windows.Forms.NumericUpDown();
            this.rbtn_logo_border_type3 = new System.Windows.Forms.RadioButton();
            this.dgv_format = new System.Windows.Forms.DataGridView();
            this.col_format_sort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_format_check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_format_key = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.col_format_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnl_format_top = new System.Windows.Forms.Panel();
            this.gb_qr_type = new System.Windows.Forms.GroupBox();
            this.rbtn_qr_type_text = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_qr_type_text_split = new System.Windows.Forms.TextBox();
            this.rbtn_qr_type_json = new System.Windows.Forms.RadioButton();
            this.chk_set_qr_json_format = new System.Windows.Forms.CheckBox();
            this.rbtn_qr_type_url = new System.Windows.Forms.RadioButton();
            this.txt_set_qr_url_root = new System.Windows.Forms.TextBox();
            this.chk_set_qr_url_urlencode = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbo_file_name_col = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.dgv_picture_data = new System.Windows.Forms.DataGridView();
            this.col_picture_data_sort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_picture_data_check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_picture_data_key = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.col_picture_data_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnl_picture_data_top = new System.Windows.Forms.Panel();
            this.chk_qr_picture_data_enabled = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_qr_picture_data_split = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_qr_picture_data_font = new System.Windows.Forms.TextBox();
            this.btn_font = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.nud_spacing_qr_2_text = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.nud_margin_left = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.nud_line_spacing = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.cbo_alignment = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.gp_preview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_excel_data)).BeginInit();
            this.gb_qr_preview.SuspendLayout();
            this.pnl_preview_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageWindowCtrl1)).BeginInit();
            this.pnl_right.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_margin)).BeginInit();
            this.gb_logo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_logo)).BeginInit();
            this.pnl_logo_bg.SuspendLayout();
            this.pnl_logo_border.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_logo_border_type2_corner_radius)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_format)).BeginInit();
            this.pnl_format_top.SuspendLayout();
            this.gb_qr_type.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_picture_data)).BeginInit();
            this.pnl_picture_data_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_spacing_qr_2_text)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_margin_left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_line_spacing)).BeginInit();
            this.pnl_top.SuspendLayout();
            this.pnl_links.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // gp_preview
            // 
            this.gp_preview.Controls.Add(this.dgv_excel_data);
            this.gp_preview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gp_preview.Location = new System.Drawing.Point(6, 42);
            this.gp_preview.Name = "gp_preview";
            this.gp_preview.Size = new System.Drawing.Size(646, 333);
            this.gp_preview.TabIndex = 0;
            this.gp_preview.Text = "数据预览";
            // 
            // dgv_excel_data
            // 
            this.dgv_excel_data.AllowUserToAddRows = false;
            this.dgv_excel_data.AllowUserToDeleteRows = false;
            this.dgv_excel_data.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_excel_data.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_preview});
            this.dgv_excel_data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_excel_data.Location = new System.Drawing.Point(3, 17);
            this.dgv_excel_data.Name = "dgv_excel_data";
            this.dgv_excel_data.ReadOnly = true;
            this.dgv_excel_data.RowHeadersWidth = 50;
            this.dgv_excel_data.RowTemplate.Height = 23;
            this.dgv_excel_data.Size = new System.Drawing.Size(640, 313);
            this.dgv_excel_data.TabIndex = 0;
            this.dgv_excel_data.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_excel_data_CellContentClick);
            // 
            // col_preview
            // 
            this.col_preview.HeaderText = "预览";
            this.col_preview.Name = "col_preview";
            this.col_preview.Text = "预览";
            this.col_preview.UseColumnTextForButtonValue = true;
            this.col_preview.Width = 50;
            // 
            // gb_qr_preview
            // 
            this.gb_qr_preview.Controls.Add(this.txt_qr_preview_value);
            this.gb_qr_preview.Controls.Add(this.pnl_preview_bottom);
            this.gb_qr_preview.Controls.Add(this.imageWindowCtrl1);
            this.gb_qr_preview.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gb_qr_preview.Location = new System.Drawing.Point(6, 375);
            this.gb_qr_preview.Name = "gb_qr_preview";
            this.gb_qr_preview.Size = new System.Drawing.Size(646, 330);
            this.gb_qr_preview.TabIndex = 1;
            this.gb_qr_preview.Text = "二维码预览";
            // 
            // txt_qr_preview_value
            // 
            this.txt_qr_preview_value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_qr_preview_value.Location = new System.Drawing.Point(273, 17);
            this.txt_qr_preview_value.Multiline = true;
            this.txt_qr_preview_value.Name = "txt_qr_preview_value";
            this.txt_qr_preview_value.ReadOnly = true;
            this.txt_qr_preview_value.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_qr_preview_value.Size = new System.Drawing.Size(370, 278);
            this.txt_qr_preview_value.TabIndex = 0;
            // 
            // pnl_preview_bottom
            // 
            this.pnl_preview_bottom.Controls.Add(this.chk_show_auto);
            this.pnl_preview_bottom.Controls.Add(this.btn_show_ok);
            this.pnl_preview_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_preview_bottom.Location = new System.Drawing.Point(273, 295);
            this.pnl_preview_bottom.Name = "pnl_preview_bottom";
            this.pnl_preview_bottom.Size = new System.Drawing.Size(370, 32);
            this.pnl_preview_bottom.TabIndex = 1;
            // 
            // chk_show_auto
            // 
            this.chk_show_auto.AutoSize = true;
            this.chk_show_auto.Checked = true;
            this.chk_show_auto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_show_auto.Location = new System.Drawing.Point(8, 9);
            this.chk_show_auto.Name = "chk_show_auto";
            this.chk_show_auto.Size = new System.Drawing.Size(95, 16);
            this.chk_show_auto.TabIndex = 0;
            this.chk_show_auto.Text = "自动适应窗口";
            this.chk_show_auto.UseVisualStyleBackColor = true;
            // 
            // btn_show_ok
            // 
            this.btn_show_ok.Location = new System.Drawing.Point(124, 4);
            this.btn_show_ok.Name = "btn_show_ok";
            this.btn_show_ok.Size = new System.Drawing.Size(80, 25);
            this.btn_show_ok.TabIndex = 1;
            this.btn_show_ok.Text = "适应窗口";
            this.btn_show_ok.UseVisualStyleBackColor = true;
            this.btn_show_ok.Click += new System.EventHandler(this.btn_show_ok_Click);
            // 
            // imageWindowCtrl1
            // 
            this.imageWindowCtrl1.BackColor = System.Drawing.Color.Gray;
            this.imageWindowCtrl1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.imageWindowCtrl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.imageWindowCtrl1.EnableEdit = false;
            this.imageWindowCtrl1.Location = new System.Drawing.Point(3, 17);
            this.imageWindowCtrl1.Name = "imageWindowCtrl1";
            this.imageWindowCtrl1.Size = new System.Drawing.Size(270, 310);
            this.imageWindowCtrl1.TabIndex = 2;
            this.imageWindowCtrl1.TabStop = false;
            // 
            // pnl_right
            // 
            this.pnl_right.Controls.Add(this.tabControl1);
            this.pnl_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_right.Location = new System.Drawing.Point(652, 42);
            this.pnl_right.Name = "pnl_right";
            this.pnl_right.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.pnl_right.Size = new System.Drawing.Size(426, 663);
            this.pnl_right.TabIndex = 2;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(6, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(420, 663);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.txt_path_desc);
            this.tabPage1.Controls.Add(this.btn_path_save);
            this.tabPage1.Controls.Add(this.llbl_open_path_dest);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.btn_run);
            this.tabPage1.Controls.Add(this.progressBar1);
            this.tabPage1.Controls.Add(this.lbl_progress);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(412, 637);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "生成";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "保存路径";
            // 
            // txt_path_desc
            // 
            this.txt_path_desc.Location = new System.Drawing.Point(10, 34);
            this.txt_path_desc.Name = "txt_path_desc";
            this.txt_path_desc.Size = new System.Drawing.Size(392, 21);
            this.txt_path_desc.TabIndex = 1;
            // 
            // btn_path_save
            // 
            this.btn_path_save.Location = new System.Drawing.Point(10, 62);
            this.btn_path_save.Name = "btn_path_save";
            this.btn_path_save.Size = new System.Drawing.Size(100, 25);
            this.btn_path_save.TabIndex = 2;
            this.btn_path_save.Text = "选择路径...";
            this.btn_path_save.UseVisualStyleBackColor = true;
            this.btn_path_save.Click += new System.EventHandler(this.btn_path_save_Click);
            // 
            // llbl_open_path_dest
            // 
            this.llbl_open_path_dest.AutoSize = true;
            this.llbl_open_path_dest.Location = new System.Drawing.Point(124, 68);
            this.llbl_open_path_dest.Name = "llbl_open_path_dest";
            this.llbl_open_path_dest.Size = new System.Drawing.Size(77, 12);
            this.llbl_open_path_dest.TabIndex = 3;
            this.llbl_open_path_dest.Text = "打开保存目录";
            this.llbl_open_path_dest.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbl_open_path_dest_LinkClicked);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(10, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(257, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "不填写保存路径时，将在桌面新建文件夹保存。";
            // 
            // btn_run
            // 
            this.btn_run.Location = new System.Drawing.Point(10, 126);
            this.btn_run.Name = "btn_run";
            this.btn_run.Size = new System.Drawing.Size(392, 40);
            this.btn_run.TabIndex = 5;
            this.btn_run.Text = "生成";
            this.btn_run.UseVisualStyleBackColor = true;
            this.btn_run.Click += new System.EventHandler(this.btn_run_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(10, 178);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(392, 20);
            this.progressBar1.TabIndex = 6;
            // 
            // lbl_progress
            // 
            this.lbl_progress.AutoSize = true;
            this.lbl_progress.Location = new System.Drawing.Point(10, 206);
            this.lbl_progress.Name = "lbl_progress";
            this.lbl_progress.Size = new System.Drawing.Size(23, 12);
            this.lbl_progress.TabIndex = 7;
            this.lbl_progress.Text = "0/0";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.nud_width);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.nud_height);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.nud_margin);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.cbo_qr_set_error_correction_level);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.cbo_code_type);
            this.tabPage2.Controls.Add(this.gb_logo);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(412, 637);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "二维码";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "宽度";
            // 
            // nud_width
            // 
            this.nud_width.Location = new System.Drawing.Point(60, 10);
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
            this.nud_width.Size = new System.Drawing.Size(70, 21);
            this.nud_width.TabIndex = 1;
            this.nud_width.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(150, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "高度";
            // 
            // nud_height
            // 
            this.nud_height.Location = new System.Drawing.Point(200, 10);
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
            this.nud_height.Size = new System.Drawing.Size(70, 21);
            this.nud_height.TabIndex = 3;
            this.nud_height.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "边距";
            // 
            // nud_margin
            // 
            this.nud_margin.Location = new System.Drawing.Point(60, 40);
            this.nud_margin.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.nud_margin.Name = "nud_margin";
            this.nud_margin.Size = new System.Drawing.Size(70, 21);
            this.nud_margin.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(150, 44);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "容错率";
            // 
            // cbo_qr_set_error_correction_level
            // 
            this.cbo_qr_set_error_correction_level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_qr_set_error_correction_level.FormattingEnabled = true;
            this.cbo_qr_set_error_correction_level.Items.AddRange(new object[] {
            "L - 低容错率 7%",
            "M - 中等容错率 15%",
            "Q - 较高容错率 25%",
            "H - 高容错率 30%"});
            this.cbo_qr_set_error_correction_level.Location = new System.Drawing.Point(200, 40);
            this.cbo_qr_set_error_correction_level.Name = "cbo_qr_set_error_correction_level";
            this.cbo_qr_set_error_correction_level.Size = new System.Drawing.Size(160, 20);
            this.cbo_qr_set_error_correction_level.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 74);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 8;
            this.label8.Text = "码制";
            // 
            // cbo_code_type
            // 
            this.cbo_code_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_code_type.FormattingEnabled = true;
            this.cbo_code_type.Location = new System.Drawing.Point(60, 70);
            this.cbo_code_type.Name = "cbo_code_type";
            this.cbo_code_type.Size = new System.Drawing.Size(300, 20);
            this.cbo_code_type.TabIndex = 9;
            // 
            // gb_logo
            // 
            this.gb_logo.Controls.Add(this.chk_logo_enabled);
            this.gb_logo.Controls.Add(this.btn_select_file_logo);
            this.gb_logo.Controls.Add(this.txt_qr_logo);
            this.gb_logo.Controls.Add(this.pb_logo);
            this.gb_logo.Controls.Add(this.label9);
            this.gb_logo.Controls.Add(this.pnl_logo_bg);
            this.gb_logo.Controls.Add(this.label10);
            this.gb_logo.Controls.Add(this.pnl_logo_border);
            this.gb_logo.Location = new System.Drawing.Point(6, 104);
            this.gb_logo.Name = "gb_logo";
            this.gb_logo.Size = new System.Drawing.Size(400, 300);
            this.gb_logo.TabIndex = 10;
            this.gb_logo.Text = "Logo";
            // 
            // chk_logo_enabled
            // 
            this.chk_logo_enabled.AutoSize = true;
            this.chk_logo_enabled.Location = new System.Drawing.Point(12, 24);
            this.chk_logo_enabled.Name = "chk_logo_enabled";
            this.chk_logo_enabled.Size = new System.Drawing.Size(77, 16);
            this.chk_logo_enabled.TabIndex = 0;
            this.chk_logo_enabled.Text = "使用 Logo";
            this.chk_logo_enabled.UseVisualStyleBackColor = true;
            // 
            // btn_select_file_logo
            // 
            this.btn_select_file_logo.Location = new System.Drawing.Point(124, 20);
            this.btn_select_file_logo.Name = "btn_select_file_logo";
            this.btn_select_file_logo.Size = new System.Drawing.Size(100, 25);
            this.btn_select_file_logo.TabIndex = 1;
            this.btn_select_file_logo.Text = "选择图片...";
            this.btn_select_file_logo.UseVisualStyleBackColor = true;
            this.btn_select_file_logo.Click += new System.EventHandler(this.btn_select_file_logo_Click);
            // 
            // txt_qr_logo
            // 
            this.txt_qr_logo.Location = new System.Drawing.Point(12, 52);
            this.txt_qr_logo.Name = "txt_qr_logo";
            this.txt_qr_logo.ReadOnly = true;
            this.txt_qr_logo.Size = new System.Drawing.Size(376, 21);
            this.txt_qr_logo.TabIndex = 2;
            // 
            // pb_logo
            // 
            this.pb_logo.BackColor = System.Drawing.Color.Silver;
            this.pb_logo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pb_logo.Location = new System.Drawing.Point(12, 82);
            this.pb_logo.Name = "pb_logo";
            this.pb_logo.Size = new System.Drawing.Size(100, 100);
            this.pb_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_logo.TabIndex = 3;
            this.pb_logo.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(124, 84);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 4;
            this.label9.Text = "背景";
            // 
            // pnl_logo_bg
            // 
            this.pnl_logo_bg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl_logo_bg.Controls.Add(this.rbtn_set_logo_bg_color);
            this.pnl_logo_bg.Controls.Add(this.pnl_logo_bg_color);
            this.pnl_logo_bg.Controls.Add(this.btn_set_logo_bg_color);
            this.pnl_logo_bg.Controls.Add(this.rbtn_set_logo_bg_transparent);
            this.pnl_logo_bg.Location = new System.Drawing.Point(124, 102);
            this.pnl_logo_bg.Name = "pnl_logo_bg";
            this.pnl_logo_bg.Size = new System.Drawing.Size(264, 64);
            this.pnl_logo_bg.TabIndex = 5;
            // 
            // rbtn_set_logo_bg_color
            // 
            this.rbtn_set_logo_bg_color.AutoSize = true;
            this.rbtn_set_logo_bg_color.Location = new System.Drawing.Point(3, 8);
            this.rbtn_set_logo_bg_color.Name = "rbtn_set_logo_bg_color";
            this.rbtn_set_logo_bg_color.Size = new System.Drawing.Size(83, 16);
            this.rbtn_set_logo_bg_color.TabIndex = 0;
            this.rbtn_set_logo_bg_color.Text = "使用背景色";
            this.rbtn_set_logo_bg_color.UseVisualStyleBackColor = true;
            // 
            // pnl_logo_bg_color
            // 
            this.pnl_logo_bg_color.BackColor = System.Drawing.Color.White;
            this.pnl_logo_bg_color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_logo_bg_color.Location = new System.Drawing.Point(120, 4);
            this.pnl_logo_bg_color.Name = "pnl_logo_bg_color";
            this.pnl_logo_bg_color.Size = new System.Drawing.Size(24, 24);
            this.pnl_logo_bg_color.TabIndex = 1;
            // 
            // btn_set_logo_bg_color
            // 
            this.btn_set_logo_bg_color.Location = new System.Drawing.Point(152, 4);
            this.btn_set_logo_bg_color.Name = "btn_set_logo_bg_color";
            this.btn_set_logo_bg_color.Size = new System.Drawing.Size(60, 25);
            this.btn_set_logo_bg_color.TabIndex = 2;
            this.btn_set_logo_bg_color.Text = "更改";
            this.btn_set_logo_bg_color.UseVisualStyleBackColor = true;
            this.btn_set_logo_bg_color.Click += new System.EventHandler(this.btn_set_logo_bg_color_Click);
            // 
            // rbtn_set_logo_bg_transparent
            // 
            this.rbtn_set_logo_bg_transparent.AutoSize = true;
            this.rbtn_set_logo_bg_transparent.Checked = true;
            this.rbtn_set_logo_bg_transparent.Location = new System.Drawing.Point(3, 36);
            this.rbtn_set_logo_bg_transparent.Name = "rbtn_set_logo_bg_transparent";
            this.rbtn_set_logo_bg_transparent.Size = new System.Drawing.Size(71, 16);
            this.rbtn_set_logo_bg_transparent.TabIndex = 3;
            this.rbtn_set_logo_bg_transparent.TabStop = true;
            this.rbtn_set_logo_bg_transparent.Text = "背景透明";
            this.rbtn_set_logo_bg_transparent.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 192);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 6;
            this.label10.Text = "裁切";
            // 
            // pnl_logo_border
            // 
            this.pnl_logo_border.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl_logo_border.Controls.Add(this.rbtn_logo_border_type1);
            this.pnl_logo_border.Controls.Add(this.rbtn_logo_border_type2);
            this.pnl_logo_border.Controls.Add(this.label11);
            this.pnl_logo_border.Controls.Add(this.nud_logo_border_type2_corner_radius);
            this.pnl_logo_border.Controls.Add(this.rbtn_logo_border_type3);
            this.pnl_logo_border.Location = new System.Drawing.Point(12, 210);
            this.pnl_logo_border.Name = "pnl_logo_border";
            this.pnl_logo_border.Size = new System.Drawing.Size(376, 80);
            this.pnl_logo_border.TabIndex = 7;
            // 
            // rbtn_logo_border_type1
            // 
            this.rbtn_logo_border_type1.AutoSize = true;
            this.rbtn_logo_border_type1.Checked = true;
            this.rbtn_logo_border_type1.Location = new System.Drawing.Point(3, 5);
            this.rbtn_logo_border_type1.Name = "rbtn_logo_border_type1";
            this.rbtn_logo_border_type1.Size = new System.Drawing.Size(95, 16);
            this.rbtn_logo_border_type1.TabIndex = 0;
            this.rbtn_logo_border_type1.TabStop = true;
            this.rbtn_logo_border_type1.Text = "不裁切(原图)";
            this.rbtn_logo_border_type1.UseVisualStyleBackColor = true;
            // 
            // rbtn_logo_border_type2
            // 
            this.rbtn_logo_border_type2.AutoSize = true;
            this.rbtn_logo_border_type2.Location = new System.Drawing.Point(3, 29);
            this.rbtn_logo_border_type2.Name = "rbtn_logo_border_type2";
            this.rbtn_logo_border_type2.Size = new System.Drawing.Size(71, 16);
            this.rbtn_logo_border_type2.TabIndex = 1;
            this.rbtn_logo_border_type2.Text = "圆角矩形";
            this.rbtn_logo_border_type2.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(120, 31);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "圆角半径";
            // 
            // nud_logo_border_type2_corner_radius
            // 
            this.nud_logo_border_type2_corner_radius.Location = new System.Drawing.Point(190, 27);
            this.nud_logo_border_type2_corner_radius.Name = "nud_logo_border_type2_corner_radius";
            this.nud_logo_border_type2_corner_radius.Size = new System.Drawing.Size(60, 21);
            this.nud_logo_border_type2_corner_radius.TabIndex = 3;
            this.nud_logo_border_type2_corner_radius.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // rbtn_logo_border_type3
            // 
            this.rbtn_logo_border_type3.AutoSize = true;
            this.rbtn_logo_border_type3.Location = new System.Drawing.Point(3, 53);
            this.rbtn_logo_border_type3.Name = "rbtn_logo_border_type3";
            this.rbtn_logo_border_type3.Size = new System.Drawing.Size(47, 16);
            this.rbtn_logo_border_type3.TabIndex = 4;
            this.rbtn_logo_border_type3.Text = "圆形";
            this.rbtn_logo_border_type3.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dgv_format);
            this.tabPage3.Controls.Add(this.pnl_format_top);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(412, 637);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "内容格式";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // dgv_format
            // 
            this.dgv_format.AllowUserToAddRows = false;
            this.dgv_format.AllowUserToDeleteRows = false;
            this.dgv_format.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_format.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_format_sort,
            this.col_format_check,
            this.col_format_key,
            this.col_format_name});
            this.dgv_format.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_format.Location = new System.Drawing.Point(3, 175);
            this.dgv_format.Name = "dgv_format";
            this.dgv_format.RowHeadersWidth = 40;
            this.dgv_format.RowTemplate.Height = 23;
            this.dgv_format.Size = new System.Drawing.Size(400, 459);
            this.dgv_format.TabIndex = 0;
            this.dgv_format.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_format_DataError);
            // 
            // col_format_sort
            // 
            this.col_format_sort.DataPropertyName = "sort";
            this.col_format_sort.HeaderText = "序号";
            this.col_format_sort.Name = "col_format_sort";
            this.col_format_sort.Width = 50;
            // 
            // col_format_check
            // 
            this.col_format_check.DataPropertyName = "check";
            this.col_format_check.FalseValue = 0;
            this.col_format_check.HeaderText = "选择";
            this.col_format_check.Name = "col_format_check";
            this.col_format_check.TrueValue = 1;
            this.col_format_check.Width = 40;
            // 
            // col_format_key
            // 
            this.col_format_key.DataPropertyName = "col";
            this.col_format_key.HeaderText = "列";
            this.col_format_key.Name = "col_format_key";
            this.col_format_key.Width = 60;
            // 
            // col_format_name
            // 
            this.col_format_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_format_name.DataPropertyName = "name";
            this.col_format_name.HeaderText = "名称";
            this.col_format_name.Name = "col_format_name";
            // 
            // pnl_format_top
            // 
            this.pnl_format_top.Controls.Add(this.gb_qr_type);
            this.pnl_format_top.Controls.Add(this.label13);
            this.pnl_format_top.Controls.Add(this.cbo_file_name_col);
            this.pnl_format_top.Controls.Add(this.label14);
            this.pnl_format_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_format_top.Location = new System.Drawing.Point(3, 3);
            this.pnl_format_top.Name = "pnl_format_top";
            this.pnl_format_top.Size = new System.Drawing.Size(406, 172);
            this.pnl_format_top.TabIndex = 1;
            // 
            // gb_qr_type
            // 
            this.gb_qr_type.Controls.Add(this.rbtn_qr_type_text);
            this.gb_qr_type.Controls.Add(this.label12);
            this.gb_qr_type.Controls.Add(this.txt_qr_type_text_split);
            this.gb_qr_type.Controls.Add(this.rbtn_qr_type_json);
            this.gb_qr_type.Controls.Add(this.chk_set_qr_json_format);
            this.gb_qr_type.Controls.Add(this.rbtn_qr_type_url);
            this.gb_qr_type.Controls.Add(this.txt_set_qr_url_root);
            this.gb_qr_type.Controls.Add(this.chk_set_qr_url_urlencode);
            this.gb_qr_type.Location = new System.Drawing.Point(3, 3);
            this.gb_qr_type.Name = "gb_qr_type";
            this.gb_qr_type.Size = new System.Drawing.Size(400, 112);
            this.gb_qr_type.TabIndex = 0;
            this.gb_qr_type.Text = "内容类型";
            // 
            // rbtn_qr_type_text
            // 
            this.rbtn_qr_type_text.AutoSize = true;
            this.rbtn_qr_type_text.Checked = true;
            this.rbtn_qr_type_text.Location = new System.Drawing.Point(12, 24);
            this.rbtn_qr_type_text.Name = "rbtn_qr_type_text";
            this.rbtn_qr_type_text.Size = new System.Drawing.Size(47, 16);
            this.rbtn_qr_type_text.TabIndex = 0;
            this.rbtn_qr_type_text.TabStop = true;
            this.rbtn_qr_type_text.Text = "文本";
            this.rbtn_qr_type_text.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(90, 26);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 1;
            this.label12.Text = "分隔符";
            // 
            // txt_qr_type_text_split
            // 
            this.txt_qr_type_text_split.Location = new System.Drawing.Point(150, 22);
            this.txt_qr_type_text_split.Name = "txt_qr_type_text_split";
            this.txt_qr_type_text_split.Size = new System.Drawing.Size(60, 21);
            this.txt_qr_type_text_split.TabIndex = 2;
            this.txt_qr_type_text_split.Text = "：";
            // 
            // rbtn_qr_type_json
            // 
            this.rbtn_qr_type_json.AutoSize = true;
            this.rbtn_qr_type_json.Location = new System.Drawing.Point(12, 52);
            this.rbtn_qr_type_json.Name = "rbtn_qr_type_json";
            this.rbtn_qr_type_json.Size = new System.Drawing.Size(47, 16);
            this.rbtn_qr_type_json.TabIndex = 3;
            this.rbtn_qr_type_json.Text = "JSON";
            this.rbtn_qr_type_json.UseVisualStyleBackColor = true;
            // 
            // chk_set_qr_json_format
            // 
            this.chk_set_qr_json_format.AutoSize = true;
            this.chk_set_qr_json_format.Location = new System.Drawing.Point(90, 52);
            this.chk_set_qr_json_format.Name = "chk_set_qr_json_format";
            this.chk_set_qr_json_format.Size = new System.Drawing.Size(71, 16);
            this.chk_set_qr_json_format.TabIndex = 4;
            this.chk_set_qr_json_format.Text = "缩进格式";
            this.chk_set_qr_json_format.UseVisualStyleBackColor = true;
            // 
            // rbtn_qr_type_url
            // 
            this.rbtn_qr_type_url.AutoSize = true;
            this.rbtn_qr_type_url.Location = new System.Drawing.Point(12, 80);
            this.rbtn_qr_type_url.Name = "rbtn_qr_type_url";
            this.rbtn_qr_type_url.Size = new System.Drawing.Size(47, 16);
            this.rbtn_qr_type_url.TabIndex = 5;
            this.rbtn_qr_type_url.Text = "网址";
            this.rbtn_qr_type_url.UseVisualStyleBackColor = true;
            // 
            // txt_set_qr_url_root
            // 
            this.txt_set_qr_url_root.Location = new System.Drawing.Point(90, 78);
            this.txt_set_qr_url_root.Name = "txt_set_qr_url_root";
            this.txt_set_qr_url_root.Size = new System.Drawing.Size(210, 21);
            this.txt_set_qr_url_root.TabIndex = 6;
            this.txt_set_qr_url_root.Text = "http://www.qrdemo.example/a/b/c";
            // 
            // chk_set_qr_url_urlencode
            // 
            this.chk_set_qr_url_urlencode.AutoSize = true;
            this.chk_set_qr_url_urlencode.Location = new System.Drawing.Point(308, 80);
            this.chk_set_qr_url_urlencode.Name = "chk_set_qr_url_urlencode";
            this.chk_set_qr_url_urlencode.Size = new System.Drawing.Size(65, 16);
            this.chk_set_qr_url_urlencode.TabIndex = 7;
            this.chk_set_qr_url_urlencode.Text = "URL编码";
            this.chk_set_qr_url_urlencode.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 127);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 1;
            this.label13.Text = "文件名列";
            // 
            // cbo_file_name_col
            // 
            this.cbo_file_name_col.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_file_name_col.FormattingEnabled = true;
            this.cbo_file_name_col.Location = new System.Drawing.Point(77, 123);
            this.cbo_file_name_col.Name = "cbo_file_name_col";
            this.cbo_file_name_col.Size = new System.Drawing.Size(150, 20);
            this.cbo_file_name_col.TabIndex = 2;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(7, 155);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(209, 12);
            this.label14.TabIndex = 3;
            this.label14.Text = "二维码内容（勾选的列，按序号排列）";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dgv_picture_data);
            this.tabPage4.Controls.Add(this.pnl_picture_data_top);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(412, 637);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "图片文字";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // dgv_picture_data
            // 
            this.dgv_picture_data.AllowUserToAddRows = false;
            this.dgv_picture_data.AllowUserToDeleteRows = false;
            this.dgv_picture_data.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_picture_data.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_picture_data_sort,
            this.col_picture_data_check,
            this.col_picture_data_key,
            this.col_picture_data_name});
            this.dgv_picture_data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_picture_data.Location = new System.Drawing.Point(3, 177);
            this.dgv_picture_data.Name = "dgv_picture_data";
            this.dgv_picture_data.RowHeadersWidth = 40;
            this.dgv_picture_data.RowTemplate.Height = 23;
            this.dgv_picture_data.Size = new System.Drawing.Size(400, 457);
            this.dgv_picture_data.TabIndex = 0;
            this.dgv_picture_data.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_picture_data_DataError);
            // 
            // col_picture_data_sort
            // 
            this.col_picture_data_sort.DataPropertyName = "sort";
            this.col_picture_data_sort.HeaderText = "序号";
            this.col_picture_data_sort.Name = "col_picture_data_sort";
            this.col_picture_data_sort.Width = 50;
            // 
            // col_picture_data_check
            // 
            this.col_picture_data_check.DataPropertyName = "check";
            this.col_picture_data_check.FalseValue = 0;
            this.col_picture_data_check.HeaderText = "选择";
            this.col_picture_data_check.Name = "col_picture_data_check";
            this.col_picture_data_check.TrueValue = 1;
            this.col_picture_data_check.Width = 40;
            // 
            // col_picture_data_key
            // 
            this.col_picture_data_key.DataPropertyName = "col";
            this.col_picture_data_key.HeaderText = "列";
            this.col_picture_data_key.Name = "col_picture_data_key";
            this.col_picture_data_key.Width = 60;
            // 
            // col_picture_data_name
            // 
            this.col_picture_data_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_picture_data_name.DataPropertyName = "name";
            this.col_picture_data_name.HeaderText = "名称";
            this.col_picture_data_name.Name = "col_picture_data_name";
            // 
            // pnl_picture_data_top
            // 
            this.pnl_picture_data_top.Controls.Add(this.chk_qr_picture_data_enabled);
            this.pnl_picture_data_top.Controls.Add(this.label15);
            this.pnl_picture_data_top.Controls.Add(this.txt_qr_picture_data_split);
            this.pnl_picture_data_top.Controls.Add(this.label16);
            this.pnl_picture_data_top.Controls.Add(this.txt_qr_picture_data_font);
            this.pnl_picture_data_top.Controls.Add(this.btn_font);
            this.pnl_picture_data_top.Controls.Add(this.label17);
            this.pnl_picture_data_top.Controls.Add(this.nud_spacing_qr_2_text);
            this.pnl_picture_data_top.Controls.Add(this.label18);
            this.pnl_picture_data_top.Controls.Add(this.nud_margin_left);
            this.pnl_picture_data_top.Controls.Add(this.label19);
            this.pnl_picture_data_top.Controls.Add(this.nud_line_spacing);
            this.pnl_picture_data_top.Controls.Add(this.label20);
            this.pnl_picture_data_top.Controls.Add(this.cbo_alignment);
            this.pnl_picture_data_top.Controls.Add(this.label21);
            this.pnl_picture_data_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_picture_data_top.Location = new System.Drawing.Point(3, 3);
            this.pnl_picture_data_top.Name = "pnl_picture_data_top";
            this.pnl_picture_data_top.Size = new System.Drawing.Size(406, 174);
            this.pnl_picture_data_top.TabIndex = 1;
            // 
            // chk_qr_picture_data_enabled
            // 
            this.chk_qr_picture_data_enabled.AutoSize = true;
            this.chk_qr_picture_data_enabled.Location = new System.Drawing.Point(7, 9);
            this.chk_qr_picture_data_enabled.Name = "chk_qr_picture_data_enabled";
            this.chk_qr_picture_data_enabled.Size = new System.Drawing.Size(143, 16);
            this.chk_qr_picture_data_enabled.TabIndex = 0;
            this.chk_qr_picture_data_enabled.Text = "在二维码下方显示文字";
            this.chk_qr_picture_data_enabled.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(7, 39);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 12);
            this.label15.TabIndex = 1;
            this.label15.Text = "分隔符";
            // 
            // txt_qr_picture_data_split
            // 
            this.txt_qr_picture_data_split.Location = new System.Drawing.Point(87, 35);
            this.txt_qr_picture_data_split.Name = "txt_qr_picture_data_split";
            this.txt_qr_picture_data_split.Size = new System.Drawing.Size(60, 21);
            this.txt_qr_picture_data_split.TabIndex = 2;
            this.txt_qr_picture_data_split.Text = "：";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(7, 69);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 3;
            this.label16.Text = "字体";
            // 
            // txt_qr_picture_data_font
            // 
            this.txt_qr_picture_data_font.Location = new System.Drawing.Point(87, 65);
            this.txt_qr_picture_data_font.Name = "txt_qr_picture_data_font";
            this.txt_qr_picture_data_font.ReadOnly = true;
            this.txt_qr_picture_data_font.Size = new System.Drawing.Size(220, 21);
            this.txt_qr_picture_data_font.TabIndex = 4;
            // 
            // btn_font
            // 
            this.btn_font.Location = new System.Drawing.Point(313, 63);
            this.btn_font.Name = "btn_font";
            this.btn_font.Size = new System.Drawing.Size(80, 25);
            this.btn_font.TabIndex = 5;
            this.btn_font.Text = "字体...";
            this.btn_font.UseVisualStyleBackColor = true;
            this.btn_font.Click += new System.EventHandler(this.btn_font_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(7, 99);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 6;
            this.label17.Text = "与码间距";
            // 
            // nud_spacing_qr_2_text
            // 
            this.nud_spacing_qr_2_text.Location = new System.Drawing.Point(87, 95);
            this.nud_spacing_qr_2_text.Name = "nud_spacing_qr_2_text";
            this.nud_spacing_qr_2_text.Size = new System.Drawing.Size(60, 21);
            this.nud_spacing_qr_2_text.TabIndex = 7;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(177, 99);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 8;
            this.label18.Text = "左右边距";
            // 
            // nud_margin_left
            // 
            this.nud_margin_left.Location = new System.Drawing.Point(247, 95);
            this.nud_margin_left.Name = "nud_margin_left";
            this.nud_margin_left.Size = new System.Drawing.Size(60, 21);
            this.nud_margin_left.TabIndex = 9;
            this.nud_margin_left.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(7, 129);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(29, 12);
            this.label19.TabIndex = 10;
            this.label19.Text = "行距";
            // 
            // nud_line_spacing
            // 
            this.nud_line_spacing.Location = new System.Drawing.Point(87, 125);
            this.nud_line_spacing.Name = "nud_line_spacing";
            this.nud_line_spacing.Size = new System.Drawing.Size(60, 21);
            this.nud_line_spacing.TabIndex = 11;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(177, 129);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(29, 12);
            this.label20.TabIndex = 12;
            this.label20.Text = "对齐";
            // 
            // cbo_alignment
            // 
            this.cbo_alignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_alignment.FormattingEnabled = true;
            this.cbo_alignment.Items.AddRange(new object[] {
            "左对齐",
            "居中",
            "右对齐"});
            this.cbo_alignment.Location = new System.Drawing.Point(247, 125);
            this.cbo_alignment.Name = "cbo_alignment";
            this.cbo_alignment.Size = new System.Drawing.Size(100, 20);
            this.cbo_alignment.TabIndex = 13;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(7, 157);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(197, 12);
            this.label21.TabIndex = 14;
            this.label21.Text = "显示的列（勾选的列，按序号排列）";
            // 
            // pnl_top
            // 
            this.pnl_top.Controls.Add(this.label1);
            this.pnl_top.Controls.Add(this.txt_file_excel);
            this.pnl_top.Controls.Add(this.btn_file_import);
            this.pnl_top.Controls.Add(this.pnl_links);
            this.pnl_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_top.Location = new System.Drawing.Point(6, 6);
            this.pnl_top.Name = "pnl_top";
            this.pnl_top.Size = new System.Drawing.Size(1072, 36);
            this.pnl_top.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Excel文件";
            // 
            // txt_file_excel
            // 
            this.txt_file_excel.Location = new System.Drawing.Point(70, 6);
            this.txt_file_excel.Name = "txt_file_excel";
            this.txt_file_excel.ReadOnly = true;
            this.txt_file_excel.Size = new System.Drawing.Size(478, 21);
            this.txt_file_excel.TabIndex = 1;
            // 
            // btn_file_import
            // 
            this.btn_file_import.Location = new System.Drawing.Point(554, 4);
            this.btn_file_import.Name = "btn_file_import";
            this.btn_file_import.Size = new System.Drawing.Size(86, 25);
            this.btn_file_import.TabIndex = 2;
            this.btn_file_import.Text = "导入...";
            this.btn_file_import.UseVisualStyleBackColor = true;
            this.btn_file_import.Click += new System.EventHandler(this.btn_file_import_Click);
            // 
            // pnl_links
            // 
            this.pnl_links.Controls.Add(this.llbl_reg);
            this.pnl_links.Controls.Add(this.llbl_help);
            this.pnl_links.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_links.Location = new System.Drawing.Point(982, 0);
            this.pnl_links.Name = "pnl_links";
            this.pnl_links.Size = new System.Drawing.Size(90, 36);
            this.pnl_links.TabIndex = 3;
            // 
            // llbl_reg
            // 
            this.llbl_reg.AutoSize = true;
            this.llbl_reg.Location = new System.Drawing.Point(8, 10);
            this.llbl_reg.Name = "llbl_reg";
            this.llbl_reg.Size = new System.Drawing.Size(29, 12);
            this.llbl_reg.TabIndex = 0;
            this.llbl_reg.Text = "注册";
            this.llbl_reg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbl_reg_LinkClicked);
            // 
            // llbl_help
            // 
            this.llbl_help.AutoSize = true;
            this.llbl_help.Location = new System.Drawing.Point(50, 10);
            this.llbl_help.Name = "llbl_help";
            this.llbl_help.Size = new System.Drawing.Size(29, 12);
            this.llbl_help.TabIndex = 1;
            this.llbl_help.Text = "帮助";
            this.llbl_help.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbl_help_LinkClicked);
            // 
            // bindingSource1
            // 
            this.bindingSource1.CurrentChanged += new System.EventHandler(this.bindingSource1_CurrentChanged);
            // 
            // fontDialog1
            // 
            this.fontDialog1.ShowColor = true;
            // 
            // colorDialog1
            // 
            this.colorDialog1.Color = System.Drawing.Color.White;
            // 
            // FrmTool_ExcelToQr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 711);
            this.Controls.Add(this.gp_preview);
            this.Controls.Add(this.gb_qr_preview);
            this.Controls.Add(this.pnl_right);
            this.Controls.Add(this.pnl_top);
            this.Name = "FrmTool_ExcelToQr";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.Text = "Excel生成二维码";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.pnl_links.ResumeLayout(false);
            this.pnl_links.PerformLayout();
            this.pnl_top.ResumeLayout(false);
            this.pnl_top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_line_spacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_margin_left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_spacing_qr_2_text)).EndInit();
            this.pnl_picture_data_top.ResumeLayout(false);
            this.pnl_picture_data_top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_picture_data)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.gb_qr_type.ResumeLayout(false);
            this.gb_qr_type.PerformLayout();
            this.pnl_format_top.ResumeLayout(false);
            this.pnl_format_top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_format)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_logo_border_type2_corner_radius)).EndInit();
            this.pnl_logo_border.ResumeLayout(false);
            this.pnl_logo_border.PerformLayout();
            this.pnl_logo_bg.ResumeLayout(false);
            this.pnl_logo_bg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_logo)).EndInit();
            this.gb_logo.ResumeLayout(false);
            this.gb_logo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_margin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_width)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.pnl_right.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageWindowCtrl1)).EndInit();
            this.pnl_preview_bottom.ResumeLayout(false);
            this.pnl_preview_bottom.PerformLayout();
            this.gb_qr_preview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_excel_data)).EndInit();
            this.gp_preview.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gp_preview;
        private System.Windows.Forms.DataGridView dgv_excel_data;
        private System.Windows.Forms.DataGridViewButtonColumn col_preview;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Panel pnl_preview_bottom;
        private System.Windows.Forms.Button btn_show_ok;
        private System.Windows.Forms.Panel pnl_right;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel pnl_top;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_file_excel;
        private System.Windows.Forms.Button btn_file_import;
        private System.Windows.Forms.Panel pnl_links;
        private System.Windows.Forms.LinkLabel llbl_reg;
        private System.Windows.Forms.LinkLabel llbl_help;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_path_desc;
        private System.Windows.Forms.Button btn_path_save;
        private System.Windows.Forms.LinkLabel llbl_open_path_dest;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_run;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lbl_progress;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nud_width;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nud_height;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nud_margin;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbo_qr_set_error_correction_level;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbo_code_type;
        private System.Windows.Forms.GroupBox gb_logo;
        private System.Windows.Forms.CheckBox chk_logo_enabled;
        private System.Windows.Forms.Button btn_select_file_logo;
        private System.Windows.Forms.TextBox txt_qr_logo;
        private System.Windows.Forms.PictureBox pb_logo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel pnl_logo_bg;
        private System.Windows.Forms.RadioButton rbtn_set_logo_bg_color;
        private System.Windows.Forms.Panel pnl_logo_bg_color;
        private System.Windows.Forms.Button btn_set_logo_bg_color;
        private System.Windows.Forms.RadioButton rbtn_set_logo_bg_transparent;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel pnl_logo_border;
        private System.Windows.Forms.RadioButton rbtn_logo_border_type1;
        private System.Windows.Forms.RadioButton rbtn_logo_border_type2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown nud_logo_border_type2_corner_radius;
        private System.Windows.Forms.RadioButton rbtn_logo_border_type3;
        private System.Windows.Forms.DataGridView dgv_format;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_format_sort;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_format_check;
        private System.Windows.Forms.DataGridViewComboBoxColumn col_format_key;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_format_name;
        private System.Windows.Forms.Panel pnl_format_top;
        private System.Windows.Forms.GroupBox gb_qr_type;
        private System.Windows.Forms.RadioButton rbtn_qr_type_text;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txt_qr_type_text_split;
        private System.Windows.Forms.RadioButton rbtn_qr_type_json;
        private System.Windows.Forms.CheckBox chk_set_qr_json_format;
        private System.Windows.Forms.RadioButton rbtn_qr_type_url;
        private System.Windows.Forms.TextBox txt_set_qr_url_root;
        private System.Windows.Forms.CheckBox chk_set_qr_url_urlencode;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbo_file_name_col;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DataGridView dgv_picture_data;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_picture_data_sort;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_picture_data_check;
        private System.Windows.Forms.DataGridViewComboBoxColumn col_picture_data_key;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_picture_data_name;
        private System.Windows.Forms.Panel pnl_picture_data_top;
        private System.Windows.Forms.CheckBox chk_qr_picture_data_enabled;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txt_qr_picture_data_split;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txt_qr_picture_data_font;
        private System.Windows.Forms.Button btn_font;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown nud_spacing_qr_2_text;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown nud_margin_left;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.NumericUpDown nud_line_spacing;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cbo_alignment;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
