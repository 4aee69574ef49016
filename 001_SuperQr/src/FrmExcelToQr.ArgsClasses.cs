/*
 * Two plain settings holders nested in the form, with no behavior of their own: one carries column
 * entries plus mode strings, the other carries column entries plus font, color and spacing values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using HWND = System.IntPtr;
using SuperQr.Core.Impl;
using System.Web;
using System.Drawing.Imaging;
using System.Web.UI;

namespace SuperQr
{
    public partial class FrmExcelToQr : Form
    {
        public class qr_format_args
        {
            /// <summary>
            /// Same shape as the item type in qr_picture_data_args, but a separate type, so a list
            /// of one cannot be assigned to the other.
            /// </summary>
            public class _format_item
            {
                public string col { get; set; }
                public string name { get; set; }
                public int sort_index { get; set; }
            }

            /// <summary>
            /// The constructor does not create this list, so it stays null until assigned.
            /// </summary>
            public List<_format_item> items { get; set; }
            public String filename_col { get; set; }
            /// <summary>
            /// Every string option here defaults to null when not set.
            /// </summary>
            public String mode { get; set; }
            public String mode_text_split { get; set; }
            public String mode_json_format { get; set; }
            public String mode_url_encode { get; set; }
            public String mode_url_root { get; set; }

            public qr_format_args()
            {

            }
        }

        public partial class qr_picture_data_args
        {
            public partial class _format_item
            {
                public String col { get; set; }
                public String name { get; set; }
                public int sort_index { get; set; }
            }

            public List<_format_item> items { get; set; }
            /// <summary>
            /// Held as text rather than bool, so any check compares strings.
            /// </summary>
            public String enabled { get; set; }
            public String split { get; set; }
            public Font font { get; set; }
            public Color color { get; set; }
            public int spacing_qr_2_text { get; set; }
            /// <summary>
            /// The only property with a default, 5; the other int properties start at 0.
            /// </summary>
            public int margin_left { get; set; } = 5;
            public int line_spacing { get; set; }
            public int alignment { get; set; }
            public qr_picture_data_args()
            {

            } 
        }
    }
}
