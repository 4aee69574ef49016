/*
 * Reads the form's current control settings into argument objects for QR generation and draws a
 * single preview. Preview collects three argument sets (QrCodeArgs, the content format args and
 * the caption-text args) and passes them, with the given row, to CreateOneQr, using true, an empty
 * string and 0 as its last three arguments. GetQrFormatArgs sets the content mode and the column
 * list from _dtFormat. GetQrPictureDataArgs sets the caption layout and its column list from
 * _dtPictureData. Both column lists take only rows whose check column equals 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using WeifenLuo.WinFormsUI.Docking;

using ZXing;
using ZXing.Common;
using ZXing.Rendering;

using SuperQr.Core;

namespace SuperQr
{
    public partial class FrmTool_ExcelToQr : DockContent
    {
        #region 

        /// <summary>
        /// The arguments are read fresh from the controls on every call, so any setting change
        /// shows up in the next preview without extra steps.
        /// </summary>
        private void Preview(DataRow dr)
        {
            QrCodeArgs args = GetQrArgs();
            qr_format_args args_format = GetQrFormatArgs();
            qr_picture_data_args args_picture_data = GetQrPictureDataArgs();

            CreateOneQr(args, args_format, args_picture_data, dr, true, "", 0);
        }

        #endregion

        #region 辅助

        [MethodImpl(MethodImplOptions.NoInlining)]
        public qr_format_args GetQrFormatArgs()
        {
            qr_format_args args = new qr_format_args();

            // If none of the three type buttons is checked, mode stays at its default from the
            // qr_format_args constructor.
            if (rbtn_qr_type_text.Checked == true) { args.mode = "text"; }
            else if (rbtn_qr_type_json.Checked == true) { args.mode = "json"; }
            else if (rbtn_qr_type_url.Checked == true) { args.mode = "url"; }

            args.mode_text_split = txt_qr_type_text_split.Text.Trim();
            // These flags hold "1" when on and an empty string when off, rather than a bool.
            args.mode_json_format = (chk_set_qr_json_format.Checked == true ? "1" : "");
            args.mode_url_root = txt_set_qr_url_root.Text.Trim();
            args.mode_url_encode = (chk_set_qr_url_urlencode.Checked == true ? "1" : "");

            args.items = new List<qr_format_args._format_item>();

            // Select returns only the checked rows. Their sort value is copied into sort_index,
            // but the list is not reordered here. If no rows are checked, items is an empty list,
            // not null.
            DataRow[] drs = _dtFormat.Select("check=1");
            foreach (DataRow dr in drs)
            {
                qr_format_args._format_item item;

                // Convert.ToInt32 throws if the sort cell is DBNull or not numeric.
                int sort = Convert.ToInt32(dr["sort"]);

                string col_name = dr["col"].ToString();
                string show_name = dr["name"].ToString();

                item = new qr_format_args._format_item(); { item.sort_index = sort; item.col = col_name; item.name = show_name; };

                args.items.Add(item);
            }

            // This is the combo's text, so it can be empty when no column is chosen.
            args.filename_col = cbo_file_name_col.Text;
            // SelectedValue is the chosen BarcodeFormat's int value, the one CreateOneQr compares.
            args.code_type = (int)cbo_code_type.SelectedValue;

            return args;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public qr_picture_data_args GetQrPictureDataArgs()
        {
            qr_picture_data_args args = new qr_picture_data_args();

            // Off is stored here as "0", unlike the empty-string flags in GetQrFormatArgs.
            args.enabled = (chk_qr_picture_data_enabled.Checked == true ? "1" : "0");
            args.split = txt_qr_picture_data_split.Text.Trim();
            // Font and color come from form fields holding the last choice, not from a control.
            args.font = font;
            args.color = color;
            // NumericUpDown values are decimals, so Convert.ToInt32 rounds them, with halves going
            // to even (2.5 becomes 2).
            args.spacing_qr_2_text = Convert.ToInt32(nud_spacing_qr_2_text.Value);
            args.margin_left = Convert.ToInt32(nud_margin_left.Value);
            args.line_spacing = Convert.ToInt32(nud_line_spacing.Value);
            // Alignment is stored as the combo index, so it is -1 when nothing is selected.
            args.alignment = cbo_alignment.SelectedIndex;

            args.items = new List<qr_picture_data_args._format_item>();

            DataRow[] drs = _dtPictureData.Select("check=1");
            for (int i = 0; i < drs.Length; i++)
            {
                DataRow dr = drs[i];

                int sort = Convert.ToInt32(dr["sort"]);

                string col_name = dr["col"].ToString();
                string show_name = dr["name"].ToString();

                qr_picture_data_args._format_item item = new qr_picture_data_args._format_item(); { item.sort_index = sort; item.col = col_name; item.name = show_name; };

                args.items.Add(item);
            }

            return args;
        }

        #endregion
    }
}
