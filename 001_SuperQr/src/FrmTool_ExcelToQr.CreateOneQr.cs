/*
 * Turns one data-table row into a barcode image, then shows it in the preview and, unless
 * previewing, saves it as a PNG. CreateOneQr builds the content from the row's columns. For a QR
 * code it writes text lines, a JSON object or a URL query; for any other type it takes one cell
 * only. It stores that content in args before calling CreateQr, stamps a mark on the image when
 * unregistered and can add a caption area below it. It then updates the preview controls. The grid
 * error handler only reacts to bad input in the picture-data grid's first column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Web;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using SuperQr.Core;
using SuperQr.Core.Impl;
using ZXing;
using Newtonsoft.Json;

namespace SuperQr
{
    public partial class FrmTool_ExcelToQr : DockContent
    {
        /// <summary>
        /// Font and brushes for the unregistered mark that is drawn at the image's top-left corner.
        /// </summary>
        private Font _regFont;
        private Brush _regBrush;
        private Brush _regBrushBG;

        /// <summary>
        /// Preview controls, overwritten at the end of every CreateOneQr call, so the last row
        /// processed is the one shown.
        /// </summary>
        private GroupBox gb_qr_preview;

        private ImageWindowCtrl imageWindowCtrl1;
        private TextBox txt_qr_preview_value;
        private CheckBox chk_show_auto;

        #region private

        /// <summary>
        /// args gives the code type and receives the final Content; preview true skips the file
        /// write; path is the output folder; idx only decides the mark, which appears only when idx
        /// is greater than 3, so the default 0 never draws it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateOneQr(QrCodeArgs args,
                                 FrmTool_ExcelToQr.qr_format_args format,
                                 FrmTool_ExcelToQr.qr_picture_data_args pictureData,
                                 DataRow dr,
                                 bool preview,
                                 string path,
                                 int idx = 0)
        {
            // Stays empty when the QR mode is none of text, json or url, or when a non-QR format
            // has no items.
            string c = "";

            // sort_index sets the order of parts in the content; OrderBy is stable, so items
            // sharing a sort_index keep their list order.
            IOrderedEnumerable<qr_format_args._format_item> items = format.items.OrderBy((one) => one.sort_index);

            if (GetQrArgsCodeType(args) == (int)BarcodeFormat.QR_CODE)
            {
                if (format.mode == "text")
                {
                    foreach (qr_format_args._format_item item in items)
                    {
                        // Each line is name, separator, cell; for example, name "ID", split ":"
                        // and cell 7 give "ID:7".
                        string line = string.Format("{0}{1}{2}", item.name, format.mode_text_split, dr[item.col]);

                        c = c + "\r\n" + line;
                    }

                    // Each line was prefixed with CRLF, so trimming the ends leaves lines joined
                    // by CRLF, such as "ID:7\r\nName:Bob"; it also strips any CR or LF at the
                    // outer edges of the first and last cells.
                    c = c.Trim('\r', '\n');
                }
                else if (format.mode == "json")
                {
                    Dictionary<string, string> values = new Dictionary<string, string>();

                    foreach (qr_format_args._format_item one in items)
                    {
                        // A repeated name keeps only the value of the later item in sort order, so
                        // the JSON has one key per distinct name.
                        values[one.name] = dr[one.col].ToString();
                    }

                    // "1" gives indented JSON; any other value gives it on one line.
                    c = JsonConvert.SerializeObject(values, format.mode_json_format == "1" ? Newtonsoft.Json.Formatting.Indented : Newtonsoft.Json.Formatting.None);
                }
                else if (format.mode == "url")
                {
                    string query = "";
                    int count = 0;

                    foreach (qr_format_args._format_item one in items)
                    {
                        string value = dr[one.col].ToString();

                        if (format.mode_url_encode == "1")
                        {
                            // Only values are encoded; keys and the base address in mode_url_root
                            // are used as typed. With no items the result is the base address
                            // followed by a bare "?".
                            value = HttpUtility.UrlEncode(value, Encoding.UTF8);
                        }

                        string pair = one.name + "=" + value;

                        // count keeps "&" between pairs only, giving "a=1&b=2" rather than a
                        // leading "&".
                        if (count == 0)
                        {
                            query = query + pair;
                        }
                        else
                        {
                            query = query + "&" + pair;
                        }

                        count++;
                    }

                    c = format.mode_url_root + "?" + query;
                }
            }
            else
            {
                // Non-QR formats encode a single value: the cell of the first item in sort order,
                // after which the loop stops.
                foreach (qr_format_args._format_item one in items)
                {
                    c = string.Format("{0}", dr[one.col]);
                    break;
                }
            }

            // This check reads format.code_type, while the branch above reads the code type on
            // args.
            if (!GetIsRegistered() && format.code_type == (int)BarcodeFormat.QR_CODE)
            {
                // The notice becomes the first line of the encoded content, ahead of any text,
                // JSON or URL.
                c = "当前为未注册版本\r\n" + c;
            }

            // CreateQr runs after Content is set, so the image reflects the final content, notice
            // included.
            args.Content = c;

            Bitmap x = (Bitmap)CreateQr(args);

            // The mark is drawn onto x itself, so it carries over when x is later copied onto the
            // caption canvas.
            if (!GetIsRegistered() && idx > 3)
            {
                using (Graphics graphics = Graphics.FromImage(x))
                {
                    string mark = "未注册";

                    SizeF markSize = graphics.MeasureString(mark, _regFont);

                    graphics.FillRectangle(_regBrushBG, 4f, 4f, markSize.Width, markSize.Height);

                    graphics.DrawString(mark, _regFont, this._regBrush, 4f, 4f);
                }
            }

            // Stays the bare barcode unless a non-blank caption replaces it with a larger canvas.
            Bitmap result = x;

            if (pictureData.enabled == "1")
            {
                string caption = "";

                // The caption is built the same way as text mode: name, split and cell per line,
                // joined by CRLF.
                foreach (qr_picture_data_args._format_item item in pictureData.items.OrderBy((one) => one.sort_index))
                {
                    string line = string.Format("{0}{1}{2}", item.name, pictureData.split, dr[item.col]);

                    caption = caption + "\r\n" + line;
                }

                caption = caption.Trim('\r', '\n');

                if (!String.IsNullOrWhiteSpace(caption))
                {
                    Font font = pictureData.font;
                    Color color = pictureData.color;
                    SolidBrush brush = new SolidBrush(color);

                    // A throwaway Graphics used only to measure the whole caption block before the
                    // canvas size is known.
                    Graphics measureGraphics = Graphics.FromImage(x);
                    SizeF textSize = measureGraphics.MeasureString(caption ?? "", font);
                    measureGraphics.Dispose();

                    string[] lines = caption.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                    int topPadding = pictureData.spacing_qr_2_text;
                    int textHeight = (int)textSize.Height;
                    int imageLeft = 0;
                    int width = x.Width;
                    int textWidth = (int)textSize.Width;

                    // Widens the canvas to the caption and centres the barcode; a 200-pixel code
                    // under 260-pixel text gives width 260 and imageLeft 30.
                    if (x.Width < textWidth)
                    {
                        width = textWidth;
                        imageLeft = (textWidth - x.Width) / 2;
                    }

                    // Height is barcode + gap + measured caption + line_spacing per line; for
                    // example, 200 + 10 + 40 + 5×2 = 260.
                    Bitmap canvas = new Bitmap(width,
                                           x.Height + topPadding + textHeight + pictureData.line_spacing * lines.Length,
                                           PixelFormat.Format32bppArgb);

                    using (Graphics graphics = Graphics.FromImage(canvas))
                    {
                        // A new 32bpp ARGB bitmap starts transparent, so it is filled white before
                        // drawing.
                        graphics.Clear(Color.White);
                        graphics.InterpolationMode = InterpolationMode.High;
                        graphics.SmoothingMode = SmoothingMode.HighQuality;
                        graphics.CompositingQuality = CompositingQuality.HighQuality;

                        graphics.DrawImage(x, imageLeft, 0, x.Width, x.Height);

                        int top = x.Height + pictureData.spacing_qr_2_text;

                        // draw text line
                        int lineIndex = 0;

                        while (lineIndex < lines.Length)
                        {
                            string lineText = lines[lineIndex];

                            SizeF lineSize = graphics.MeasureString(lineText ?? "", font);

                            int left = 0;

                            // Left alignment uses margin_left from the left edge; right alignment
                            // uses margin_left from the right edge; any other alignment value
                            // leaves the line at x = 0.
                            if (pictureData.alignment == (int)FrmTool_ExcelToQr_preview_header_pos.left)
                            {
                                left = pictureData.margin_left;
                            }
                            else
                            {
                                if (pictureData.alignment == (int)FrmTool_ExcelToQr_preview_header_pos.center)
                                {
                                    // With width 260 and a 100-pixel line, centring puts it at 80;
                                    // right alignment with margin 10 would put it at 150.
                                    left = (int)((width - lineSize.Width) / 2f);
                                }
                                else
                                {
                                    if (pictureData.alignment == (int)FrmTool_ExcelToQr_preview_header_pos.right)
                                    {
                                        left = (int)(width - lineSize.Width) - pictureData.margin_left;
                                    }
                                }
                            }

                            graphics.DrawString(lineText, font, brush, left, top);

                            // Each line is measured and advanced on its own, plus line_spacing, so
                            // lines of differing height stack without overlap.
                            top += pictureData.line_spacing + (int)lineSize.Height;

                            lineIndex++;
                        }
                    }
                    // Only the brush made here is disposed; the font belongs to pictureData and is
                    // left open.
                    brush.Dispose();

                    result = canvas;
                }
            }

            if (!preview)
            {
                // The file name is the cell text, with each character that a file name can't hold
                // (a path separator, say) replaced by "_", so every file stays in the chosen folder.
                // Rows sharing a value overwrite the same PNG, and an empty cell gives a file named
                // just ".png".
                string fileName = string.Join("_", string.Format("{0}", dr[format.filename_col]).Split(Path.GetInvalidFileNameChars()));

                string filePath = Path.Combine(path, fileName + ".png");

                result.Save(filePath, ImageFormat.Png);
            }

            // Shows the exact encoded string, including the notice line when unregistered.
            txt_qr_preview_value.Text = c;

            // The title reports the size of the final image, canvas included when a caption was
            // added.
            gb_qr_preview.Text = string.Format("二维码预览（{0}*{1}）", result.Width, result.Height);
            imageWindowCtrl1.SetImage(result);

            // AdaptWindow runs only when the box is ticked; otherwise the viewer keeps its current
            // zoom.
            if (chk_show_auto.Checked)
            {
                imageWindowCtrl1.AdaptWindow();
            }
        }
        #endregion

        #region events

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgv_picture_data_DataError(Object sender, DataGridViewDataErrorEventArgs e)
        {
            // Only first-column errors show a prompt with the exception text; errors in other
            // columns pass silently.
            if (e.ColumnIndex == 0)
            {
                MessageBox.Show("请填写数字 --> " + e.Exception.Message);

                return;
            }
        }

        #endregion
    }
}
