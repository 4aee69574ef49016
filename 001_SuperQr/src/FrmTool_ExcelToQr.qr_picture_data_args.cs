/*
 * Holds the settings for putting text beside QR codes: a list of column items with display names
 * and sort order, an enabled flag kept as a string, a separator, font, color, spacing values and
 * an alignment code. The constructor fills the item list with an empty list, so a new instance
 * starts with no items but with a usable list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using WeifenLuo.WinFormsUI.Docking;

namespace SuperQr {
    /// <summary>Excel按行生成带有文本的二维码 </summary>
    public partial class FrmTool_ExcelToQr : DockContent {
        #region datas...
        public partial class qr_picture_data_args {
            public class _format_item {
                public string col { get; set; }
                public string name { get; set; }
                /// <summary>
                /// Defaults to 0, so items whose order is never set all share the same value.
                /// </summary>
                public int sort_index { get; set; } = 0;
            }
            #region [.property.]

            public List<_format_item> items { get; set; }
            public string enabled { get; set; }
            public string split { get; set; }
            public System.Drawing.Font font { get; set; }
            public System.Drawing.Color color { get; set; }
            public int spacing_qr_2_text { get; set; } = 0;
            /// <summary>
            /// The only spacing value with a non-zero default.
            /// </summary>
            public int margin_left { get; set; } = 5;
            public int line_spacing { get; set; } = 0;

            /// <summary>
            /// Stores the enum's number rather than the enum itself: 0 is left and the default, 1
            /// is center, 2 is right.
            /// </summary>
            public int alignment { get; set; } = 0;

            #endregion

            public qr_picture_data_args() {
                items = _get_def_items();
            }

            /// <summary>
            /// Builds a new list on each call, so two instances never share one items list.
            /// </summary>
            private static List<_format_item> _get_def_items() {
                return new List<_format_item>();
            }
        }

        /// <summary>文字对齐方式，与 cbo_alignment 的序号一致</summary>
        public enum FrmTool_ExcelToQr_preview_header_pos {
            left = 0,
            center = 1,
            right = 2
        }

        #endregion
    }
}
