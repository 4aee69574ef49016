/*
 * Static helpers that let the form's code read and write QR settings, build QR images, draw
 * captions and configure its WinForms controls through loosely typed object arguments. Each helper
 * casts its arguments to one concrete type and then makes one property access or one call. An
 * argument of the wrong type throws InvalidCastException at the cast, before anything changes. No
 * state is kept here, so each helper acts only on the object passed in. A Graphics returned by
 * GraphicsFromImage belongs to the caller, who must release it through DisposeGraphics.
 */
using Newtonsoft.Json;
using SuperQr.Core;
using SuperQr.Core.Impl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace SuperQr
{
    public partial class FrmTool_ExcelToQr : WeifenLuo.WinFormsUI.Docking.DockContent
    {

        /// <summary>
        /// Writes the integer code type on a qr_format_args instance. GetFormatCodeType reads the
        /// same field back. GetQrArgsCodeType reads a different object, the CodeType of a
        /// QrCodeArgs.
        /// </summary>
        internal static void SetFormatCodeType(object target, int value)
        {
            ((qr_format_args)target).code_type = value;
        }

        /// <summary>
        /// Setters for the nested item type cast the target to qr_picture_data_args._format_item
        /// and not to the outer class, so passing the outer settings object fails at the cast.
        /// </summary>
        internal static void SetPictureItemSortIndex(object target, int value)
        {
            ((qr_picture_data_args._format_item)target).sort_index = value;
        }

        /// <summary>
        /// A null value passes through the string cast and is stored as null. A non-string value
        /// such as a boxed int throws InvalidCastException.
        /// </summary>
        internal static void SetPictureItemCol(object target, object value)
        {
            ((qr_picture_data_args._format_item)target).col = (string)value;
        }

        internal static void SetPictureItemName(object target, object value)
        {
            ((qr_picture_data_args._format_item)target).name = (string)value;
        }

        internal static void SetPictureEnabled(object target, object value)
        {
            ((qr_picture_data_args)target).enabled = (string)value;
        }

        internal static void SetPictureSplit(object target, object value)
        {
            ((qr_picture_data_args)target).split = (string)value;
        }

        internal static void SetPictureFont(object target, object value)
        {
            ((qr_picture_data_args)target).font = (Font)value;
        }

        internal static void SetPictureColor(object target, Color value)
        {
            ((qr_picture_data_args)target).color = value;
        }

        internal static void SetPictureSpacingQrToText(object target, int value)
        {
            ((qr_picture_data_args)target).spacing_qr_2_text = value;
        }

        internal static void SetPictureMarginLeft(object target, int value)
        {
            ((qr_picture_data_args)target).margin_left = value;
        }

        internal static void SetPictureLineSpacing(object target, int value)
        {
            ((qr_picture_data_args)target).line_spacing = value;
        }

        internal static void SetPictureAlignment(object target, int value)
        {
            ((qr_picture_data_args)target).alignment = value;
        }

        /// <summary>
        /// Reads from a QrCodeArgs instance, not from qr_format_args. The two types are separate
        /// objects.
        /// </summary>
        internal static int GetQrArgsCodeType(object target)
        {
            return ((QrCodeArgs)target).CodeType;
        }

        internal static object GetFormatMode(object target)
        {
            return ((qr_format_args)target).mode;
        }

        internal static object GetFormatItemName(object target)
        {
            return ((qr_format_args._format_item)target).name;
        }

        internal static object GetFormatModeTextSplit(object target)
        {
            return ((qr_format_args)target).mode_text_split;
        }

        internal static object GetFormatItemCol(object target)
        {
            return ((qr_format_args._format_item)target).col;
        }

        /// <summary>
        /// Only placeholders {0} to {2} are valid. For example, "{0}-{1}" with "A", "B" and "C"
        /// gives "A-B", and the unused third argument is ignored. A "{3}" in the format throws
        /// FormatException, and a null format throws ArgumentNullException.
        /// </summary>
        internal static object FormatString(object format, object arg0, object arg1, object arg2)
        {
            return string.Format((string)format, arg0, arg1, arg2);
        }

        /// <summary>
        /// Removes the given characters from both ends only, never from the middle. For example,
        /// "--a-b--" trimmed of '-' gives "a-b". A null or empty char array makes Trim remove white
        /// space instead.
        /// </summary>
        internal static object TrimChars(object text, object trimChars)
        {
            return ((string)text).Trim((char[])trimChars);
        }

        internal static object GetFormatModeJsonFormat(object target)
        {
            return ((qr_format_args)target).mode_json_format;
        }

        /// <summary>
        /// The Formatting argument decides the layout: Formatting.Indented writes one member per
        /// line, and Formatting.None writes the whole object on one line.
        /// </summary>
        internal static object SerializeJson(object value, Formatting formatting)
        {
            return JsonConvert.SerializeObject(value, formatting);
        }

        internal static object GetFormatModeUrlEncode(object target)
        {
            return ((qr_format_args)target).mode_url_encode;
        }

        /// <summary>
        /// Returns the shared UTF-8 Encoding instance. It is meant to be passed to UrlEncode so
        /// that characters outside ASCII become their UTF-8 bytes.
        /// </summary>
        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        /// <summary>
        /// HttpUtility.UrlEncode turns a space into '+' and each byte of any other reserved or
        /// non-ASCII character into a %XX sequence. For example, "a b&amp;c" becomes "a+b%26c".
        /// </summary>
        internal static object UrlEncode(object text, object encoding)
        {
            return HttpUtility.UrlEncode((string)text, (Encoding)encoding);
        }

        internal static object GetFormatModeUrlRoot(object target)
        {
            return ((qr_format_args)target).mode_url_root;
        }

        /// <summary>
        /// Returns the static AppData.Reg flag as it is when the call is made. Nothing here caches
        /// the value.
        /// </summary>
        internal static bool GetIsRegistered()
        {
            return AppData.Reg;
        }

        internal static int GetFormatCodeType(object target)
        {
            return ((qr_format_args)target).code_type;
        }

        /// <summary>
        /// The content has to be set on the QrCodeArgs before CreateQr, because CreateQr reads only
        /// the args object it receives.
        /// </summary>
        internal static void SetQrArgsContent(object target, object value)
        {
            ((QrCodeArgs)target).Content = (string)value;
        }

        /// <summary>
        /// Hands the args to QrCodeHelper.CreateQR and returns the result as a plain object, so the
        /// caller must cast it back.
        /// </summary>
        internal static object CreateQr(object args)
        {
            return QrCodeHelper.CreateQR((QrCodeArgs)args);
        }

        /// <summary>
        /// Graphics.FromImage throws for images with an indexed pixel format. The returned Graphics
        /// draws straight into that image.
        /// </summary>
        internal static object GraphicsFromImage(object image)
        {
            return Graphics.FromImage((Image)image);
        }

        /// <summary>
        /// Measures the size the string would take when drawn with this font on this Graphics. This
        /// lets a caption be placed before DrawText draws it.
        /// </summary>
        internal static SizeF MeasureText(object graphics, object text, object textFont)
        {
            return ((Graphics)graphics).MeasureString((string)text, (Font)textFont);
        }

        internal static void FillRect(object graphics, object brush, float x, float y, float width, float height)
        {
            ((Graphics)graphics).FillRectangle((Brush)brush, x, y, width, height);
        }

        /// <summary>
        /// The x and y values mark the upper-left corner of the drawn text, not its baseline.
        /// </summary>
        internal static void DrawText(object graphics, object text, object textFont, object brush, float x, float y)
        {
            ((Graphics)graphics).DrawString((string)text, (Font)textFont, (Brush)brush, x, y);
        }

        internal static object GetPictureEnabled(object target)
        {
            return ((qr_picture_data_args)target).enabled;
        }

        internal static object GetPictureItemName(object target)
        {
            return ((qr_picture_data_args._format_item)target).name;
        }

        internal static object GetPictureSplit(object target)
        {
            return ((qr_picture_data_args)target).split;
        }

        internal static object GetPictureItemCol(object target)
        {
            return ((qr_picture_data_args._format_item)target).col;
        }

        internal static object GetPictureFont(object target)
        {
            return ((qr_picture_data_args)target).font;
        }

        internal static Color GetPictureColor(object target)
        {
            return ((qr_picture_data_args)target).color;
        }

        /// <summary>
        /// Releases the GDI+ resources of the Graphics. The image it drew on is left intact and
        /// stays usable.
        /// </summary>
        internal static void DisposeGraphics(object graphics)
        {
            ((Graphics)graphics).Dispose();
        }

        /// <summary>
        /// Splits on whole strings, not on single characters. For example, "a;;b" split on ";"
        /// gives ["a","","b"] with StringSplitOptions.None and ["a","b"] with RemoveEmptyEntries.
        /// </summary>
        internal static object SplitString(object text, object separators, StringSplitOptions options)
        {
            return ((string)text).Split((string[])separators, options);
        }

        internal static int GetPictureSpacingQrToText(object target)
        {
            return ((qr_picture_data_args)target).spacing_qr_2_text;
        }

        internal static int GetImageWidth(object image)
        {
            return ((Image)image).Width;
        }

        internal static int GetImageHeight(object image)
        {
            return ((Image)image).Height;
        }

        internal static int GetPictureLineSpacing(object target)
        {
            return ((qr_picture_data_args)target).line_spacing;
        }

        /// <summary>
        /// Fills the whole drawing surface with the colour and ignores any clip or transform
        /// bounds. It is usually called before anything else is drawn.
        /// </summary>
        internal static void ClearGraphics(object graphics, Color value)
        {
            ((Graphics)graphics).Clear(value);
        }

        /// <summary>
        /// The three quality settings below change only drawing done after they are set. They must
        /// be applied before DrawImageRect for its scaling to use them.
        /// </summary>
        internal static void SetInterpolationMode(object graphics, InterpolationMode value)
        {
            ((Graphics)graphics).InterpolationMode = value;
        }

        internal static void SetSmoothingMode(object graphics, SmoothingMode value)
        {
            ((Graphics)graphics).SmoothingMode = value;
        }

        internal static void SetCompositingQuality(object graphics, CompositingQuality value)
        {
            ((Graphics)graphics).CompositingQuality = value;
        }

        /// <summary>
        /// Stretches or shrinks the image to exactly the given width and height. A 100x100 image
        /// drawn with width 200 and height 200 is scaled up two times on each axis.
        /// </summary>
        internal static void DrawImageRect(object graphics, object image, int x, int y, int width, int height)
        {
            ((Graphics)graphics).DrawImage((Image)image, x, y, width, height);
        }

        internal static int GetPictureAlignment(object target)
        {
            return ((qr_picture_data_args)target).alignment;
        }

        internal static int GetPictureMarginLeft(object target)
        {
            return ((qr_picture_data_args)target).margin_left;
        }

        internal static object GetFormatFilenameCol(object target)
        {
            return ((qr_format_args)target).filename_col;
        }

        internal static object GetPngFormat()
        {
            return ImageFormat.Png;
        }

        /// <summary>
        /// Image.Save throws ExternalException when GDI+ fails to write the file. One such case is
        /// saving over the file the image was loaded from while that file is still open.
        /// </summary>
        internal static void SaveImage(object image, object fileName, object format)
        {
            ((Image)image).Save((string)fileName, (ImageFormat)format);
        }

        internal static void SetWindowImage(object window, object image)
        {
            ((ImageWindowCtrl)window).SetImage((Image)image);
        }

        internal static void AdaptImageWindow(object window)
        {
            ((ImageWindowCtrl)window).AdaptWindow();
        }

        /// <summary>
        /// Returns the column index of the cell whose edit event is being handled, so the handler
        /// can decide per column whether to cancel.
        /// </summary>
        internal static int GetCancelColumnIndex(object args)
        {
            return ((DataGridViewCellCancelEventArgs)args).ColumnIndex;
        }

        /// <summary>
        /// Returns the exception that raised the grid's DataError event. GetExceptionMessage can
        /// then pull out its message text.
        /// </summary>
        internal static object GetDataErrorException(object args)
        {
            return ((DataGridViewDataErrorEventArgs)args).Exception;
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static void SetMultiselect(object dialog, bool value)
        {
            ((OpenFileDialog)dialog).Multiselect = value;
        }

        /// <summary>
        /// Image.FromFile keeps the file locked until the returned image is disposed.
        /// </summary>
        internal static object ImageFromFile(object fileName)
        {
            return Image.FromFile((string)fileName);
        }

        /// <summary>
        /// Setting ImageLocation makes the PictureBox load the image from that path itself. A null
        /// value clears the location.
        /// </summary>
        internal static void SetImageLocation(object pictureBox, object value)
        {
            ((PictureBox)pictureBox).ImageLocation = (string)value;
        }

        internal static Color GetDialogColor(object dialog)
        {
            return ((ColorDialog)dialog).Color;
        }

        internal static void SetBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        internal static void SetFolderDescription(object dialog, object value)
        {
            ((FolderBrowserDialog)dialog).Description = (string)value;
        }

        internal static object GetSelectedPath(object dialog)
        {
            return ((FolderBrowserDialog)dialog).SelectedPath;
        }

        internal static void SetDialogFont(object dialog, object value)
        {
            ((FontDialog)dialog).Font = (Font)value;
        }

        internal static int GetBindingPosition(object bindingSource)
        {
            return ((BindingSource)bindingSource).Position;
        }

        /// <summary>
        /// Reaches the form's protected Dispose(bool), which is allowed because this helper is
        /// declared inside the same class. Passing true releases managed resources as well.
        /// </summary>
        internal static void DisposeForm(object form, bool disposing)
        {
            ((FrmTool_ExcelToQr)form).Dispose(disposing);
        }

        /// <summary>
        /// Starts batch initialisation on a component such as a grid or picture box. The component
        /// holds back its own processing until EndInit is called on it.
        /// </summary>
        internal static void BeginInit(object target)
        {
            ((ISupportInitialize)target).BeginInit();
        }

        /// <summary>
        /// Both of these helpers make the same SuspendLayout call. The control stops laying out its
        /// children until its layout is resumed.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SuspendContainerLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static void SetControlFont(object control, object value)
        {
            ((Control)control).Font = (Font)value;
        }

        internal static void SetLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        internal static void SetControlName(object control, object value)
        {
            ((Control)control).Name = (string)value;
        }

        internal static void SetControlSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        internal static void SetTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        internal static Color GetGray()
        {
            return Color.Gray;
        }

        internal static void SetTextReadOnly(object textBox, bool value)
        {
            ((TextBoxBase)textBox).ReadOnly = value;
        }

        internal static Color GetBlue()
        {
            return Color.Blue;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// Uses += to attach the handler, so each call adds a further subscription. Calling it
        /// twice with the same handler runs that handler twice per click.
        /// </summary>
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetAllowUserToAddRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToAddRows = value;
        }

        internal static void SetAllowUserToDeleteRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToDeleteRows = value;
        }

        internal static void SetGridBorderStyle(object grid, BorderStyle value)
        {
            ((DataGridView)grid).BorderStyle = value;
        }

        internal static void SetCellStyleAlignment(object style, DataGridViewContentAlignment value)
        {
            ((DataGridViewCellStyle)style).Alignment = value;
        }

        /// <summary>
        /// The SystemColors values used below follow the user's current Windows colour scheme
        /// rather than fixed colours.
        /// </summary>
        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        internal static void SetCellStyleBackColor(object style, Color value)
        {
            ((DataGridViewCellStyle)style).BackColor = value;
        }

        internal static void SetCellStyleFont(object style, object value)
        {
            ((DataGridViewCellStyle)style).Font = (Font)value;
        }

        internal static Color GetWindowTextColor()
        {
            return SystemColors.WindowText;
        }

        internal static void SetCellStyleForeColor(object style, Color value)
        {
            ((DataGridViewCellStyle)style).ForeColor = value;
        }

        internal static Color GetHighlightColor()
        {
            return SystemColors.Highlight;
        }

        internal static void SetCellStyleSelectionBackColor(object style, Color value)
        {
            ((DataGridViewCellStyle)style).SelectionBackColor = value;
        }

        internal static Color GetHighlightTextColor()
        {
            return SystemColors.HighlightText;
        }

        internal static void SetCellStyleSelectionForeColor(object style, Color value)
        {
            ((DataGridViewCellStyle)style).SelectionForeColor = value;
        }

        internal static void SetCellStyleWrapMode(object style, DataGridViewTriState value)
        {
            ((DataGridViewCellStyle)style).WrapMode = value;
        }

        /// <summary>
        /// Assigns the style object itself, so later changes to that same DataGridViewCellStyle
        /// instance also show up in the column headers.
        /// </summary>
        internal static void SetColumnHeadersDefaultCellStyle(object grid, object style)
        {
            ((DataGridView)grid).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)style;
        }

        internal static void SetColumnHeadersHeightSizeMode(object grid, DataGridViewColumnHeadersHeightSizeMode value)
        {
            ((DataGridView)grid).ColumnHeadersHeightSizeMode = value;
        }

        internal static object GetGridColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        /// <summary>
        /// Adds the columns in array order. AddRange throws if any of the columns already belongs
        /// to a grid.
        /// </summary>
        internal static void AddColumnRange(object columns, object range)
        {
            ((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])range);
        }

        internal static void SetDock(object control, DockStyle value)
        {
            ((Control)control).Dock = value;
        }

        internal static void SetGridMultiSelect(object grid, bool value)
        {
            ((DataGridView)grid).MultiSelect = value;
        }

        internal static void SetGridReadOnly(object grid, bool value)
        {
            ((DataGridView)grid).ReadOnly = value;
        }

        internal static void SetRowHeadersDefaultCellStyle(object grid, object style)
        {
            ((DataGridView)grid).RowHeadersDefaultCellStyle = (DataGridViewCellStyle)style;
        }

        internal static void SetRowHeadersWidth(object grid, int value)
        {
            ((DataGridView)grid).RowHeadersWidth = value;
        }

        /// <summary>
        /// Returns the row that the grid copies when it creates new rows. Changes to it apply only
        /// to rows added after the change.
        /// </summary>
        internal static object GetRowTemplate(object grid)
        {
            return ((DataGridView)grid).RowTemplate;
        }

    }
    
}
