using SuperQr.Core;
using System;
using System.Data;
using System.Windows.Forms;

namespace SuperQr
{
    public partial class FrmExcelToQr : Form
    {
        #region 二维码-格式化
        /// <summary>
        /// 获取 Qr格式化 参数
        /// </summary>
        /// <returns></returns>
        public qr_format_args GetQrFormatArgs()
        {
            // The last checked radio button wins; if none is checked, type keeps whatever default
            // qr_format_args gives it.
            qr_format_args args = new qr_format_args();

            //Qr网址
            if (this.rbtn_qr_type_url.Checked)
            {
                args.type = "url";
            }
            //Qr-JSON
            if (this.rbtn_qr_type_json.Checked)
            {
                args.type = "json";
            }
            //Qr-文本
            if (this.rbtn_qr_type_text.Checked)
            {
                args.type = "text";
            }
            //根URL地址
            args.url_root = this.txt_set_qr_url_root.Text.Trim();
            //使用 URLEncoder.encode urlencode
            args.url_urlencode = this.chk_set_qr_url_urlencode.Checked ? "1" : "";
            //使用 Json 格式
            args.json_format = this.chk_set_qr_json_format.Checked ? "1" : "";
            //文本表格中的-多值分隔符
            args.text_split = this.txt_qr_type_text_split.Text.Trim();

            // Only rows whose check column equals 1 take part, and DataTable.Select keeps the
            // table's current row order rather than sorting by the sort column.
            var dtFormats = this._dtFormat.Select("check=1");

            // Throws NullReferenceException when no file-name column is selected.
            args.front_name = this.cbo_file_name_col.SelectedItem.ToString();

            args.items = new System.Collections.Generic.List<qr_format_args._format_item>();
            foreach (var dr in dtFormats)
            {
                // A direct unboxing cast: the sort column must hold Int32 values, so a null or any
                // other numeric type throws InvalidCastException.
                int sort = (int)dr["sort"];
                string col = dr["col"].ToString();
                string name = dr["name"].ToString();
                args.items.Add(new qr_format_args._format_item
                {
                    sort = sort,
                    col = col,
                    name = name
                });
            }

            return args;
        }
        #endregion

        #region Qr图片附近显示特定数据
        /// <summary>
        /// 获取 Qr底部，图片数据 参数
        /// </summary>
        /// <returns></returns>
        public qr_picture_data_args GetQrPictureDataArgs()
        {
            var args = new qr_picture_data_args();

            // Unlike the format flags, which use "1" or "", this flag is stored as "1" or "0".
            args.enabled = this.chk_qr_picture_data_enabled.Checked ? "1" : "0";
            args.split = this.txt_qr_picture_data_split.Text.Trim();
            args.font = this.font;
            args.color = this.color;
            args.alignment = this.cbo_alignment.SelectedItem.ToString();
            // NumericUpDown values are truncated to whole numbers and passed on as strings, so 4.7
            // becomes "4".
            args.spacing_qr_2_text = ((int)this.nud_spacing_qr_2_text.Value).ToString();
            args.margin_left = ((int)this.nud_margin_left.Value).ToString();
            args.line_spacing = ((int)this.nud_line_spacing.Value).ToString();

            var dtPictureDatas = this._dtPictureData.Select("check=1");

            args.items = new System.Collections.Generic.List<qr_picture_data_args._format_item>();
            foreach (var dr in dtPictureDatas)
            {
                int sort = (int)dr["sort"];
                string col = dr["col"].ToString();
                string name = dr["name"].ToString();
                args.items.Add(new qr_picture_data_args._format_item
                {
                    sort = sort,
                    col = col,
                    name = name
                });
            }

            return args;
        }
        #endregion


        private void Preview(System.Data.DataRow dr)
        {
            var qrArgs = GetQrArgs();

            var qr_format_args = GetQrFormatArgs();

            var qr_picture_data_args = GetQrPictureDataArgs();

            // The true flag, empty string and 0 mark a single-row preview rather than a batch run.
            CreateOneQr(qrArgs, qr_format_args, qr_picture_data_args, dr, true,"",0);
        }
    }
}
