/*
 * Provides flat static wrappers on the form. Each takes loosely typed object arguments, casts them
 * to a concrete type and performs one member access or library call. The calls cover the QR format
 * and picture-data settings, string formatting and encoding, GDI+ drawing and saving, and WinForms
 * control and grid setup. None of them keep state: every value lives in the objects passed in. The
 * image steps chain together: CreateQrImage returns an image, GraphicsFromImage opens a drawing
 * surface on it, the clear, quality, draw and text calls write to that surface, DisposeGraphics
 * releases it, and SaveImage writes the result. A wrong runtime type in any argument fails at the
 * cast with InvalidCastException rather than inside the member.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json;
using SuperQr.Core;
using SuperQr.Core.Impl;

namespace SuperQr {
    public partial class FrmExcelToQr : Form {
        /// <summary>
        /// NoInlining keeps each wrapper as its own JIT-compiled method, so each shows as a
        /// separate frame in stack traces. This setter writes the value straight into the settings
        /// object without any range check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLineSpacing(object c, int value) => ((qr_picture_data_args)c).line_spacing = value;

        /// <summary>
        /// Stores alignment as a plain int; GetAlignment reads the same field back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAlignment(object c, int value) => ((qr_picture_data_args)c).alignment = value;

        /// <summary>
        /// Getters that return object box any value-type field, so the caller must unbox to the
        /// field's exact type or the unbox throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormatMode(object c) => ((qr_format_args)c).mode;

        /// <summary>
        /// This takes qr_format_args._format_item, while GetDataItemName takes
        /// qr_picture_data_args._format_item. Passing an item of one type to the other's getter
        /// throws InvalidCastException, even though both types have name and col.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormatItemName(object c) => ((qr_format_args._format_item)c).name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModeTextSplit(object c) => ((qr_format_args)c).mode_text_split;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormatItemCol(object c) => ((qr_format_args._format_item)c).col;

        /// <summary>
        /// string.Format replaces {0}, {1} and {2} with the three arguments. For example, "{0}-{1}"
        /// with "A", "B" and anything gives "A-B", and the unused third argument is ignored. A
        /// placeholder index of 3 or more throws FormatException, a null format throws
        /// ArgumentNullException, and a null argument renders as empty text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object format, object arg0, object arg1, object arg2) {
            return string.Format((string)format, arg0, arg1, arg2);
        }

        /// <summary>
        /// Trim strips any of the given characters from both ends only, never from the middle:
        /// "--ab-c--" trimmed of '-' gives "ab-c". A null or empty array trims white space instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimChars(object text, object chars) => ((string)text).Trim((char[])chars);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModeJsonFormat(object c) => ((qr_format_args)c).mode_json_format;

        /// <summary>
        /// Formatting.Indented produces multi-line JSON with indentation, while Formatting.None
        /// produces a single line. A null value serializes to the text null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SerializeJson(object value, Formatting formatting) {
            return JsonConvert.SerializeObject(value, formatting);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModeUrlEncode(object c) => ((qr_format_args)c).mode_url_encode;

        /// <summary>
        /// Returned as object so it can be passed directly as the encoding argument of
        /// UrlEncodeString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding() {
            return Encoding.UTF8;
        }

        /// <summary>
        /// HttpUtility.UrlEncode turns a space into '+' and reserved or non-ASCII characters into
        /// percent escapes of their bytes in the given encoding. With UTF-8, "a b&amp;é" becomes
        /// "a+b%26%c3%a9", with lowercase hex. A null input returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UrlEncodeString(object text, object encoding) {
            return HttpUtility.UrlEncode((string)text, (Encoding)encoding);
        }

        /// <summary>
        /// string.Concat treats a null argument as empty, so ("root", null) gives "root" rather
        /// than throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second) {
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModeUrlRoot(object c) => ((qr_format_args)c).mode_url_root;

        /// <summary>
        /// CreateQrImage reads the args object as it stands, so Content has to be assigned before
        /// that call for the code to carry the new text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQrContent(object args, object content) => ((QrCodeArgs)args).Content = (string)content;

        /// <summary>
        /// The returned object is used as an Image by the drawing, sizing and saving wrappers
        /// below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateQrImage(object args) {
            return QrCodeHelper.CreateQR((QrCodeArgs)args);
        }

        /// <summary>
        /// Graphics.FromImage throws for images with an indexed pixel format. The Graphics it
        /// returns holds a GDI+ handle that DisposeGraphics must release.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GraphicsFromImage(object image) {
            return Graphics.FromImage((Image)image);
        }

        /// <summary>
        /// MeasureString returns the laid-out size of the text in the given font, including a small
        /// padding, so the width is a little larger than the glyphs alone. Text containing line
        /// breaks is measured as several lines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SizeF MeasureText(object graphics, object text, object font) => ((Graphics)graphics).MeasureString((string)text, (Font)font);

        /// <summary>
        /// (x, y) is the rectangle's top-left corner in float pixel coordinates on the surface.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillRect(object graphics, object brush, float x, float y, float width, float height) => ((Graphics)graphics).FillRectangle((Brush)brush, x, y, width, height);

        /// <summary>
        /// (x, y) is the top-left of the text's layout box. A rectangle filled from the same point
        /// with the MeasureText size therefore sits behind the drawn text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawText(object graphics, object text, object font, object brush, float x, float y) => ((Graphics)graphics).DrawString((string)text, (Font)font, (Brush)brush, x, y);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataEnabled(object c) => ((qr_picture_data_args)c).enabled;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataItemName(object c) => ((qr_picture_data_args._format_item)c).name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataSplit(object c) => ((qr_picture_data_args)c).split;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataItemCol(object c) => ((qr_picture_data_args._format_item)c).col;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataFont(object c) => ((qr_picture_data_args)c).font;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetDataColor(object c) => ((qr_picture_data_args)c).color;

        /// <summary>
        /// Releases only the surface from GraphicsFromImage; the image it drew on stays valid and
        /// keeps what was drawn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeGraphics(object graphics) => ((Graphics)graphics).Dispose();

        /// <summary>
        /// Splitting "a,,b" on "," gives ["a", "", "b"] with None and ["a", "b"] with
        /// RemoveEmptyEntries. Each separator string is matched as a whole, not character by
        /// character.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitString(object text, object separators, StringSplitOptions options) => ((string)text).Split((string[])separators, options);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSpacingQrToText(object c) => ((qr_picture_data_args)c).spacing_qr_2_text;

        /// <summary>
        /// Width and height are the image's pixel dimensions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetImageWidth(object image) => ((Image)image).Width;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetImageHeight(object image) => ((Image)image).Height;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLineSpacing(object c) => ((qr_picture_data_args)c).line_spacing;

        /// <summary>
        /// Clear fills the whole surface with one colour and erases anything already drawn, so it
        /// has to come before the other drawing calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearGraphics(object graphics, Color color) => ((Graphics)graphics).Clear(color);

        /// <summary>
        /// This and the smoothing and compositing settings affect only drawing done later through
        /// the same Graphics, so they must be set before DrawImageRect or DrawText.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetInterpolationMode(object graphics, InterpolationMode mode) => ((Graphics)graphics).InterpolationMode = mode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSmoothingMode(object graphics, SmoothingMode mode) => ((Graphics)graphics).SmoothingMode = mode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCompositingQuality(object graphics, CompositingQuality quality) => ((Graphics)graphics).CompositingQuality = quality;

        /// <summary>
        /// DrawImage scales the image into the width by height box at (x, y). A 200×200 image drawn
        /// with width and height 400 is enlarged twofold, and the interpolation mode decides how
        /// its pixels are smoothed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawImageRect(object graphics, object image, int x, int y, int width, int height) => ((Graphics)graphics).DrawImage((Image)image, x, y, width, height);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAlignment(object c) => ((qr_picture_data_args)c).alignment;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMarginLeft(object c) => ((qr_picture_data_args)c).margin_left;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFilenameCol(object c) => ((qr_format_args)c).filename_col;

        /// <summary>
        /// If the second part is a rooted path, Path.Combine returns it alone and drops the first.
        /// Otherwise it joins the two with a separator: ("C:\out", "a.png") gives "C:\out\a.png".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombinePath(object first, object second) {
            return Path.Combine((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPngFormat() {
            return ImageFormat.Png;
        }

        /// <summary>
        /// Saving overwrites an existing file at the path. A missing folder or a file held open
        /// elsewhere makes GDI+ raise an ExternalException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveImage(object image, object path, object format) => ((Image)image).Save((string)path, (ImageFormat)format);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWindowImage(object window, object image) => ((ImageWindowCtrl)window).SetImage((Image)image);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AdaptImageWindow(object window) => ((ImageWindowCtrl)window).AdaptWindow();

        /// <summary>
        /// ColumnIndex is zero-based and matches the column's Index in the grid's column
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCancelColumnIndex(object e) => ((DataGridViewCellCancelEventArgs)e).ColumnIndex;

        /// <summary>
        /// The exception comes from the grid's data error event. GetExceptionMessage casts and
        /// dereferences it, so a null here would throw NullReferenceException there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataErrorException(object e) => ((DataGridViewDataErrorEventArgs)e).Exception;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object ex) => ((Exception)ex).Message;

        /// <summary>
        /// With true, the dialog's FileNames holds every selected file, while FileName holds only
        /// the first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiselect(object dialog, bool value) => ((OpenFileDialog)dialog).Multiselect = value;

        /// <summary>
        /// Image.FromFile keeps the file open until the image is disposed, so the same path cannot
        /// be overwritten or deleted meanwhile. A file that is not a supported image throws
        /// OutOfMemoryException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadImage(object path) {
            return Image.FromFile((string)path);
        }

        /// <summary>
        /// Setting ImageLocation makes the PictureBox load the image from that path itself.
        /// LoadImage, by contrast, hands back an Image object to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageLocation(object pictureBox, object location) => ((PictureBox)pictureBox).ImageLocation = (string)location;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetDialogColor(object dialog) => ((ColorDialog)dialog).Color;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, Color color) => ((Control)control).BackColor = color;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFolderDescription(object dialog, object description) => ((FolderBrowserDialog)dialog).Description = (string)description;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedPath(object dialog) => ((FolderBrowserDialog)dialog).SelectedPath;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFont(object dialog, object font) => ((FontDialog)dialog).Font = (Font)font;

        /// <summary>
        /// Position is the zero-based index of the current item, and -1 when the bound list has no
        /// items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBindingPosition(object bindingSource) => ((BindingSource)bindingSource).Position;

        /// <summary>
        /// ShowDialog blocks until the form closes and returns the DialogResult it closed with.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object form) => ((Form)form).ShowDialog();

        /// <summary>
        /// Dispose(bool) is protected and is reachable only because this wrapper is declared inside
        /// the form class itself. Passing true also releases managed components.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object form, bool disposing) => ((FrmExcelToQr)form).Dispose(disposing);

        /// <summary>
        /// BeginInit defers a component's internal updates until a matching EndInit, so every call
        /// needs its pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitialize(object component) => ((ISupportInitialize)component).BeginInit();

        /// <summary>
        /// Layout suspensions nest and need a matching ResumeLayout each. SuspendLayoutOf makes the
        /// same call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control) => ((Control)control).SuspendLayout();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendLayoutOf(object control) => ((Control)control).SuspendLayout();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value) => ((Control)control).AutoSize = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object control, object font) => ((Control)control).Font = (Font)font;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, Point location) => ((Control)control).Location = location;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name) => ((Control)control).Name = (string)name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, Size size) => ((Control)control).Size = size;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int index) => ((Control)control).TabIndex = index;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGray() {
            return Color.Gray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextReadOnly(object textBox, bool value) => ((TextBoxBase)textBox).ReadOnly = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlue() {
            return Color.Blue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value) => ((ButtonBase)button).UseVisualStyleBackColor = value;

        /// <summary>
        /// += adds a subscription, so wiring the same handler twice runs it twice per click. A null
        /// handler adds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler) => ((Control)control).Click += (EventHandler)handler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToAddRows(object grid, bool value) => ((DataGridView)grid).AllowUserToAddRows = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToDeleteRows(object grid, bool value) => ((DataGridView)grid).AllowUserToDeleteRows = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridBorderStyle(object grid, BorderStyle style) => ((DataGridView)grid).BorderStyle = style;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellAlignment(object style, DataGridViewContentAlignment alignment) => ((DataGridViewCellStyle)style).Alignment = alignment;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlColor() {
            return SystemColors.Control;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellBackColor(object style, Color color) => ((DataGridViewCellStyle)style).BackColor = color;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellFont(object style, object font) => ((DataGridViewCellStyle)style).Font = (Font)font;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWindowTextColor() {
            return SystemColors.WindowText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellForeColor(object style, Color color) => ((DataGridViewCellStyle)style).ForeColor = color;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetHighlightColor() {
            return SystemColors.Highlight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellSelectionBackColor(object style, Color color) => ((DataGridViewCellStyle)style).SelectionBackColor = color;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetHighlightTextColor() {
            return SystemColors.HighlightText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellSelectionForeColor(object style, Color color) => ((DataGridViewCellStyle)style).SelectionForeColor = color;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellWrapMode(object style, DataGridViewTriState mode) => ((DataGridViewCellStyle)style).WrapMode = mode;

        /// <summary>
        /// While the grid's EnableHeadersVisualStyles is true, the system visual style can override
        /// the back and fore colours set in this header style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersStyle(object grid, object style) => ((DataGridView)grid).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)style;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersHeightSizeMode(object grid, DataGridViewColumnHeadersHeightSizeMode mode) => ((DataGridView)grid).ColumnHeadersHeightSizeMode = mode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object grid) => ((DataGridView)grid).Columns;

        /// <summary>
        /// AddRange adds the columns in array order. A null array throws ArgumentNullException, and
        /// a column that already belongs to a grid throws InvalidOperationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColumns(object columns, object items) => ((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])items);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object control, DockStyle dock) => ((Control)control).Dock = dock;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridMultiSelect(object grid, bool value) => ((DataGridView)grid).MultiSelect = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridReadOnly(object grid, bool value) => ((DataGridView)grid).ReadOnly = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeadersStyle(object grid, object style) => ((DataGridView)grid).RowHeadersDefaultCellStyle = (DataGridViewCellStyle)style;

        /// <summary>
        /// A width below 4 or above 32768 throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeadersWidth(object grid, int width) => ((DataGridView)grid).RowHeadersWidth = width;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowTemplate(object grid) => ((DataGridView)grid).RowTemplate;

        /// <summary>
        /// A height set on the grid's RowTemplate applies to rows created afterwards, not to rows
        /// already present.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object row, int height) => ((DataGridViewRow)row).Height = height;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectionMode(object grid, DataGridViewSelectionMode mode) => ((DataGridView)grid).SelectionMode = mode;

        /// <summary>
        /// CellContentClick fires only for clicks on a cell's content, such as the button in a
        /// button column, not on the rest of the cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCellContentClickHandler(object grid, object handler) => ((DataGridView)grid).CellContentClick += (DataGridViewCellEventHandler)handler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeaderText(object column, object text) => ((DataGridViewColumn)column).HeaderText = (string)text;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object column, object name) => ((DataGridViewColumn)column).Name = (string)name;

        /// <summary>
        /// DataGridViewBand is the common base of columns and rows, so this serves either.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandReadOnly(object band, bool value) => ((DataGridViewBand)band).ReadOnly = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonColumnText(object column, object text) => ((DataGridViewButtonColumn)column).Text = (string)text;

        /// <summary>
        /// The column Text appears on every button only while UseColumnTextForButtonValue is true;
        /// otherwise each cell shows its own value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseColumnTextForButtonValue(object column, bool value) => ((DataGridViewButtonColumn)column).UseColumnTextForButtonValue = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object column, int width) => ((DataGridViewColumn)column).Width = width;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object control, AnchorStyles anchor) => ((Control)control).Anchor = anchor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control) => ((Control)control).Controls;

        /// <summary>
        /// Adding a control that already has another parent moves it out of that parent's
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control) => ((Control.ControlCollection)controls).Add((Control)control);

        /// <summary>
        /// TabStop here only decides whether the group box itself takes focus; its child controls
        /// keep their own tab settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupTabStop(object groupBox, bool value) => ((GroupBox)groupBox).TabStop = value;
    }
}
