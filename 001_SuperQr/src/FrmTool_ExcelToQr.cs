/*
 * Imports the first sheet of an .xlsx file and turns each data row into a barcode image saved to a
 * folder. LoadExcel stores the sheet in _dt and treats row 0 as the title row. From it, LoadExcel
 * builds _dtFormat and _dtPictureData, each holding one row per sheet column with a check flag,
 * the column key, the title text and a sort order. A file must be imported before generation or
 * preview does anything, since both read _dt. btn_run_Click reads the form controls once through
 * GetQrArgs and the other Get*Args methods, then calls CreateOneQr for every row except the title
 * row.
 */
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using SuperQr.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZXing;
using ZXing.QrCode;

namespace SuperQr
{
    public partial class FrmTool_ExcelToQr : DockContent
    {
        /// <summary>
        /// Whole imported sheet, title row included at index 0; null until the first successful
        /// LoadExcel, which btn_run_Click checks.
        /// </summary>
        private DataTable _dt;
        /// <summary>
        /// Per-column settings bound to dgv_format: check (1 or 0), col (DataTable column name),
        /// name (title text from row 0) and sort (starting column position).
        /// </summary>
        private DataTable _dtFormat;
        /// <summary>
        /// Same four columns as _dtFormat, built separately so the picture-data grid can be checked
        /// and sorted on its own.
        /// </summary>
        private DataTable _dtPictureData;
        /// <summary>
        /// Handed to SetQrLogo every time GetQrArgs builds a new argument set.
        /// </summary>
        private Image _imageLogo;

        // 二维码下方文字的字体和颜色
        private Font font;
        /// <summary>
        /// Defaults to black in the constructor, paired with a 12-point font in the form's font
        /// family.
        /// </summary>
        private Color color;

        public FrmTool_ExcelToQr()
        {
            InitializeComponent();

            // A 20-point bold font, a red brush and a white background brush, all built from the
            // form's own font family.
            _regFont = new Font(Font.FontFamily, 20f, FontStyle.Bold);
            _regBrush = new SolidBrush(GetRedColor());
            _regBrushBG = new SolidBrush(GetWhiteColor());

            font = new Font(Font.FontFamily, 12f);
            color = GetBlackColor();
            // Shows the default font as "name, size", for example "name, 12".
            txt_qr_picture_data_font.Text = string.Format("{0}, {1}", font.Name, font.Size);

            // Index 1 is the entry GetQrArgs maps to "M", so the default matches GetQrArgs'
            // fallback level.
            cbo_qr_set_error_correction_level.SelectedIndex = 1;
            // The enum value is used directly as the list index, so the combo items must follow
            // the enum's order.
            cbo_alignment.SelectedIndex = (int)FrmTool_ExcelToQr_preview_header_pos.left;

            // 码制：SelectedValue 为 BarcodeFormat 的 int 值
            cbo_code_type.DisplayMember = "Key";
            cbo_code_type.ValueMember = "Value";
            // One Key/Value pair per BarcodeFormat value, so SelectedValue is an int that
            // GetQrArgs casts back with (int).
            cbo_code_type.DataSource = Enum.GetValues(typeof(BarcodeFormat)).Cast<BarcodeFormat>().Select(f => new KeyValuePair<string, int>(f.ToString(), (int)f)).ToList();
            cbo_code_type.SelectedValue = (int)BarcodeFormat.QR_CODE;

            SetAutoGenerateColumns(dgv_format, false);
            SetAutoGenerateColumns(dgv_picture_data, false);

            SetRowHeaderNumbers(dgv_excel_data);
            SetRowHeaderNumbers(dgv_format);
            SetRowHeaderNumbers(dgv_picture_data);
        }

        /// <summary>
        /// 读取Excel单元格
        /// </summary>
        /// <param name="file"></param>
        private void LoadExcel(string file)
        {
            // Set before reading, so the path stays visible even when the read fails.
            txt_file_excel.Text = file;

            DataSet ds = null;
            string errorMsg = "";

            // Results come back through the ref parameters; on false only errorMsg is shown and
            // the earlier _dt and grids are left as they were.
            if (WagExcelHelper.ReadExcel2Dataset(file, null, true, ref ds, ref errorMsg))
            {
                // Only the first table of the DataSet is used; any further sheets are ignored.
                var dtExcelData = ds.Tables[0];

                #region Excel数据导入
                _dt = dtExcelData;

                // The row count includes the title row, so 101 rows yield 100 codes.
                gp_preview.Text = string.Format("数据预览（{0}行{1}列）", _dt.Rows.Count, _dt.Columns.Count);

                bindingSource1.DataSource = _dt;
                dgv_excel_data.DataSource = bindingSource1;

                // Setting DisplayIndex to the column count moves the preview button column after
                // every data column.
                col_preview.DisplayIndex = _dt.Columns.Count;
                #endregion

                #region 格式设置

                // Row 0 is treated as the title row: its cell text becomes the display name of
                // each column in the format and picture-data tables. An empty sheet never gets
                // here: ReadExcel2Dataset refuses it with a message.
                var dr = dtExcelData.Rows[0];

                _dtFormat = new DataTable();
                _dtFormat.Columns.Add("check", typeof(int));
                _dtFormat.Columns.Add("col", typeof(string));
                _dtFormat.Columns.Add("name", typeof(string));
                _dtFormat.Columns.Add("sort", typeof(int));

                _dtPictureData = new DataTable();
                _dtPictureData.Columns.Add("check", typeof(int));
                _dtPictureData.Columns.Add("col", typeof(string));
                _dtPictureData.Columns.Add("name", typeof(string));
                _dtPictureData.Columns.Add("sort", typeof(int));

                var titles = new List<string>();
                int i = 0;

                foreach (DataColumn item in dtExcelData.Columns)
                {
                    titles.Add(item.ColumnName);

                    #region 添加单元格格式配置数据

                    var nr = _dtFormat.NewRow();

                    // Only positions 0, 1 and 2 start checked, so a five-column sheet gets check
                    // values 1, 1, 1, 0, 0.
                    if (i <= 2)
                    {
                        nr["check"] = 1;
                    }
                    else
                    {
                        nr["check"] = 0;
                    }

                    // col keeps the DataTable column name used for lookups, while name holds the
                    // title text read from row 0.
                    nr["col"] = item.ColumnName;
                    nr["name"] = dr[i].ToString();
                    // The sort value starts as the original column position; the grid is sorted
                    // ascending on it.
                    nr["sort"] = i;

                    _dtFormat.Rows.Add(nr);
                    #endregion

                    #region 添加嵌入图片数据
                    var pr = _dtPictureData.NewRow();

                    if (i <= 2)
                    {
                        pr["check"] = 1;
                    }
                    else
                    {
                        pr["check"] = 0;
                    }

                    pr["col"] = item.ColumnName;
                    pr["name"] = dr[i].ToString();
                    pr["sort"] = i;
                    _dtPictureData.Rows.Add(pr);
                    #endregion

                    i++;
                }

                // Each combo gets its own List copy. WinForms shares one CurrencyManager per list
                // instance, so a shared list would make the selections move together.
                cbo_file_name_col.DataSource = new List<string>(titles);
                cbo_file_name_col.SelectedIndex = 0;

                col_format_key.DataSource = new List<string>(titles);
                dgv_format.Sort(col_format_sort, ListSortDirection.Ascending);
                dgv_format.DataSource = _dtFormat;

                col_picture_data_key.DataSource = new List<string>(titles);
                dgv_picture_data.Sort(col_picture_data_sort, ListSortDirection.Ascending);
                dgv_picture_data.DataSource = _dtPictureData;
                #endregion
            }
            else
            {
                MessageBox.Show(errorMsg);
            }
        }

        /// <summary>
        /// 导入Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_file_import_Click(object sender, EventArgs e)
        {
            string file = "";

            using (OpenFileDialog od = new OpenFileDialog() { Title = "选择导入.xlsx格式的Excel文件" })
            {
                od.Filter = "Excel文件(.xlsx)|*.xlsx;";
                // Cancelling returns early and leaves the loaded data untouched.
                if (!(od.ShowDialog() == DialogResult.OK))
                {
                    return;
                }
                file = od.FileName;
            }

            LoadExcel(file);
        }

        /// <summary>
        /// 生成Qr码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_run_Click(object sender, EventArgs e)
        {
            try
            {
                // The close box is hidden during the run; the finally block restores it after an
                // early return or an exception too.
                ControlBox = false;

                // A sheet holding only the title row passes this check, sets totalCount to 0 and
                // writes no files.
                if (_dt == null || _dt.Rows.Count == 0)
                {
                    ShowMessage("请先导入excel数据文件");
                    return;
                }

                string savePath = txt_path_desc.Text.Trim();
                if (IsBlank(savePath))
                {
                    // A blank path becomes a new desktop folder whose name is stamped in
                    // yyyyMMdd_HHmmss_fff form.
                    txt_path_desc.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "导出ExcelQr_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff"));
                    savePath = txt_path_desc.Text.Trim();

                    if (!Directory.Exists(savePath))
                    {
                        Directory.CreateDirectory(savePath);
                    }
                }
                else
                {
                    if (!Directory.Exists(savePath))
                    {
                        // A typed path that does not exist triggers the save-path button; its
                        // result is read back from txt_path_desc below.
                        btn_path_save.PerformClick();
                    }
                }

                savePath = txt_path_desc.Text.Trim();
                // If the folder still does not exist, the user is sent to tabPage1 and nothing is
                // generated.
                if (!Directory.Exists(savePath))
                {
                    ShowMessage("请选择保存路径后再试！");
                    tabControl1.SelectedTab = tabPage1;
                    return;
                }

                SuperQr.Core.QrCodeArgs qrArgs = GetQrArgs();
                qr_format_args qrFormatArgs = GetQrFormatArgs();
                qr_picture_data_args qrPictureDataArgs = GetQrPictureDataArgs();

                // The title row is excluded, so this count matches the number of codes produced.
                int totalCount = _dt.Rows.Count - 1;
                int currCount = 0;

                progressBar1.Maximum = totalCount;

                int DefaultQrFileNameSort = 0;

                foreach (DataRow dataRow in _dt.Rows)
                {
                    // 1-based position in _dt counting the title row. The title row (position 1)
                    // is skipped, so the third sheet row passes 3 to CreateOneQr.
                    DefaultQrFileNameSort += 1;

                    if (DefaultQrFileNameSort == 1)
                    {
                        continue;
                    }

                    currCount += 1;

                    CreateOneQr(qrArgs, qrFormatArgs, qrPictureDataArgs, dataRow, false, savePath, DefaultQrFileNameSort);

                    // currCount runs from 1 to totalCount, so it never exceeds
                    // progressBar1.Maximum.
                    progressBar1.Value = currCount;

                    lbl_progress.Text = string.Format("{0}/{1}", currCount, totalCount);
                }

                ShowMessage("执行完毕！");

                // Opens the output folder in the system shell once every row is written.
                Process.Start(savePath);
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is shown; rows written before the
                // failure remain on disk.
                ShowMessage(string.Format("{0}", ex), "error");
            }
            finally
            {
                ControlBox = true;
            }
        }

        /// <summary>
        /// 预览Qr并存储相关数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_excel_data_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == col_preview.Index)
            {
                // Row 0 holds the titles, so previewing it would treat headings as data.
                if (e.RowIndex == 0)
                {
                    ShowMessage("第一行为标题列，不支持预览！", "预览");
                    return;
                }

                // The row is taken from bindingSource1.Current rather than from e.RowIndex.
                DataRow dataRow = (bindingSource1.Current as DataRowView).Row;
                Preview(dataRow);
            }
        }

        /// <summary>
        /// 获取生成Qr码的配置参数
        /// </summary>
        /// <returns></returns>
        private SuperQr.Core.QrCodeArgs GetQrArgs()
        {
            var qrArgs = new SuperQr.Core.QrCodeArgs();

            int w = Convert.ToInt32(nud_width.Value);
            int h = Convert.ToInt32(nud_height.Value);
            int m = Convert.ToInt32(nud_margin.Value);
            // Stays "M" when the selected index falls outside 0 to 3.
            string e = "M";

            // Indices 0 to 3 map in order to L, M, Q and H.
            if (cbo_qr_set_error_correction_level.SelectedIndex == 0)
            {
                e = "L";
            }

            if (cbo_qr_set_error_correction_level.SelectedIndex == 1)
            {
                e = "M";
            }

            if (cbo_qr_set_error_correction_level.SelectedIndex == 2)
            {
                e = "Q";
            }

            if (cbo_qr_set_error_correction_level.SelectedIndex == 3)
            {
                e = "H";
            }

            SetQrWidth(qrArgs, w);
            SetQrHeight(qrArgs, h);
            SetQrMargin(qrArgs, m);
            SetQrErrorCorrectionLevel(qrArgs, e);

            SetQrLogoBackColor(qrArgs, pnl_logo_bg_color.BackColor);
            SetQrLogoBackColorTransparent(qrArgs, rbtn_set_logo_bg_transparent.Checked);
            SetQrLogoEnabled(qrArgs, chk_logo_enabled.Checked);

            SetQrLogoBorderCornerRadius(qrArgs, Convert.ToInt32(nud_logo_border_type2_corner_radius.Value));

            // The logo is passed even when chk_logo_enabled is unchecked; the enabled flag is set
            // separately above.
            SetQrLogo(qrArgs, _imageLogo);

            // When none of the three radio buttons is checked, no border type is set and
            // QrCodeArgs keeps its own default.
            if (rbtn_logo_border_type1.Checked)
            {
                SetQrLogoBorderType(qrArgs, QrCodeLogoBorderType.None);
            }
            else if (rbtn_logo_border_type2.Checked)
            {
                SetQrLogoBorderType(qrArgs, QrCodeLogoBorderType.Rect);
            }
            else if (rbtn_logo_border_type3.Checked)
            {
                SetQrLogoBorderType(qrArgs, QrCodeLogoBorderType.Circle);
            }

            // The cast undoes the int stored as Value in the constructor's Key/Value list.
            SetQrCodeType(qrArgs, (int)cbo_code_type.SelectedValue);

            return qrArgs;
        }
    }
}
