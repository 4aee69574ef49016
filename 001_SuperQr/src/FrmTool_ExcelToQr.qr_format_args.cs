/*
 * Holds settings for turning spreadsheet rows into codes, as two logic-free property-bag classes
 * nested in the form: one lists source columns, combining mode and code type, the other places a
 * text column on a picture.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Web;
using Newtonsoft.Json;
using System.Management;

namespace SuperQr
{
    public partial class FrmTool_ExcelToQr : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        #region 自定义 Json 序列化类


        public class qr_format_args
        {
            public class _format_item
            {
                public string col           { get; set; }
                public string name          { get; set; }
                public int sort_index       { get; set; }
            }
            
            /// <summary>
            /// No initializer, so this stays null until assigned or filled from input; readers must
            /// handle null.
            /// </summary>
            public List<_format_item> items { get; set; }
            public string filename_col          { get; set; }
            public string mode                  { get; set; }
            public string mode_text_split       { get; set; }
            public string mode_json_format      { get; set; }
            public string mode_url_encode       { get; set; }
            public string mode_url_root         { get; set; }
            public int code_type                { get; set; }

            public qr_format_args()
            {
                // Kept as an int rather than the enum; Newtonsoft.Json runs this default
                // constructor before applying values, so QR_CODE remains whenever the input omits
                // code_type.
                code_type = (int)ZXing.BarcodeFormat.QR_CODE;
            }
        }

        public partial class qr_picture_data_args
        {
            public string filename_col { get; set; }
            public string text_col { get; set; }
            public int text_x { get; set; }
            public int text_y { get; set; }
            public int text_width { get; set; }
            public int text_height { get; set; }
        }

        #endregion

    }
}
