/*
 * Static helpers for the form, each a one-line pass-through to a single member of WinForms,
 * System.Data, System.IO, System.String, MessageBox, Process or the QR and format argument
 * objects. Every helper carries NoInlining, so the JIT keeps each one as a distinct method call at
 * run time and never folds its body into the caller. They hold no state of their own. Any required
 * call order comes from the wrapped APIs. For example, AllowDrop comes before drag events, Maximum
 * before Value, NewRow before AddRow, MoveNext before Current, and ValueMember before
 * SelectedValue.
 */
using Newtonsoft.Json;
using SuperQr.Core;
using SuperQr.Core.Impl;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SuperQr
{
    public partial class FrmTool_ExcelToQr : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        #region 颜色

        /// <summary>
        /// NoInlining here and on every helper below keeps the call as a real method call, so the
        /// JIT does not fold this Color.Red read into the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        #endregion

        #region 控件

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeaderNumbers(DataGridView grid)
        {
            // The row-header numbering is done entirely inside GridOp. This helper only forwards
            // the grid it is given.
            GridOp.SetDGVRowHeaderNo(grid);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoGenerateColumns(DataGridView grid, bool value)
        {
            // AutoGenerateColumns takes effect when DataSource is assigned. It must therefore be
            // set before SetGridDataSource to decide whether columns are built from the bound
            // data.
            grid.AutoGenerateColumns = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowDrop(Control control, bool value)
        {
            // The control raises DragEnter and DragDrop only while AllowDrop is true. The two
            // handlers added below stay silent until this is set.
            control.AllowDrop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDragDropHandler(Control control, DragEventHandler handler)
        {
            control.DragDrop += handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDragEnterHandler(Control control, DragEventHandler handler)
        {
            // A DragEnter handler has to set a non-None effect through SetDragEffect. Otherwise
            // the drop is refused and DragDrop is never raised.
            control.DragEnter += handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedIndex(ListControl list, int index)
        {
            // An index of -1 clears the selection. Any other value outside 0..Items.Count-1 makes
            // the ListControl throw ArgumentOutOfRangeException.
            list.SelectedIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Font GetDialogFont(FontDialog dialog)
        {
            return dialog.Font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetDialogColor(FontDialog dialog)
        {
            // The dialog's Color is the user's pick only when its ShowColor option was on.
            // Otherwise it keeps whatever value it already had.
            return dialog.Color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetFontName(Font font)
        {
            return font.Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetFontSize(Font font)
        {
            // Size is expressed in the font's own Unit, which is points for fonts created with the
            // default unit.
            return font.Size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(Control control, string text)
        {
            control.Text = text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(Control control, Color color)
        {
            control.ForeColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PointF GetImageLocation(MousePointImageInfoEventArgs args)
        {
            // Returns the event's Location as a floating-point point, with no rounding to whole
            // pixels.
            return args.Location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboDataSource(ComboBox combo, object dataSource)
        {
            // With DisplayMember and ValueMember set before DataSource, the combo binds once with
            // the right members. Setting them afterwards rebinds the list.
            combo.DataSource = dataSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDisplayMember(ListControl list, string member)
        {
            list.DisplayMember = member;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetValueMember(ListControl list, string member)
        {
            list.ValueMember = member;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedValue(ListControl list, object value)
        {
            // Setting SelectedValue while ValueMember is empty throws InvalidOperationException. A
            // value that matches no item leaves no match selected.
            list.SelectedValue = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedValue(ListControl list)
        {
            // Returns null when nothing is selected, so callers must test before casting.
            return list.SelectedValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedIndex(ListControl list)
        {
            return list.SelectedIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedItem(ComboBox combo, object item)
        {
            combo.SelectedItem = item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBindingDataSource(BindingSource source, object dataSource)
        {
            source.DataSource = dataSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem(BindingSource source)
        {
            // Current is null when the bound list is empty. When the source wraps a DataTable,
            // Current is a DataRowView, which GetRowOfView turns back into its DataRow.
            return source.Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridDataSource(DataGridView grid, object dataSource)
        {
            grid.DataSource = dataSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDisplayIndex(DataGridViewColumn column, int index)
        {
            // DisplayIndex changes only where the column is drawn. Its Index, read through
            // GetBandIndex, keeps its original position.
            column.DisplayIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboColumnDataSource(DataGridViewComboBoxColumn column, object dataSource)
        {
            column.DataSource = dataSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SortGrid(DataGridView grid, DataGridViewColumn column, ListSortDirection direction)
        {
            // For a grid bound to a DataSource, the sort is carried out by the data source. A
            // column that is not data-bound then makes Sort throw InvalidOperationException.
            grid.Sort(column, direction);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellColumnIndex(DataGridViewCellEventArgs args)
        {
            // ColumnIndex is -1 when the event comes from a row header cell.
            return args.ColumnIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(DataGridViewBand band)
        {
            return band.Index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellRowIndex(DataGridViewCellEventArgs args)
        {
            // RowIndex is -1 when the event comes from a column header cell. For example, clicking
            // a header gives -1 here, which must not be used as a row position.
            return args.RowIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogTitle(FileDialog dialog, string title)
        {
            dialog.Title = title;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFilter(FileDialog dialog, string filter)
        {
            // The filter is a chain of description|pattern pairs, such as "Excel|*.xlsx|All|*.*".
            // An odd number of parts makes the dialog throw ArgumentException.
            dialog.Filter = filter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowCommonDialog(CommonDialog dialog)
        {
            // Returns DialogResult.OK only when the user confirms. FileName is meaningful to read
            // after an OK result.
            return dialog.ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetDialogFileName(FileDialog dialog)
        {
            return dialog.FileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Cursor GetWaitCursor()
        {
            return Cursors.WaitCursor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Cursor GetDefaultCursor()
        {
            return Cursors.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCursor(Control control, Cursor cursor)
        {
            // Setting WaitCursor before long work and Default afterwards keeps the pointer in step
            // with the work. If an exception skips the second call, the wait cursor stays.
            control.Cursor = cursor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetText(Control control)
        {
            return control.Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClickButton(Button button)
        {
            // PerformClick raises Click only when the button can be selected. A disabled or hidden
            // button does nothing.
            button.PerformClick();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedTab(TabControl tabControl, TabPage page)
        {
            tabControl.SelectedTab = page;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressMaximum(ProgressBar progressBar, int maximum)
        {
            // Value must stay within Minimum..Maximum. Setting Maximum first avoids an
            // ArgumentOutOfRangeException. For example, with Maximum 10, setting Value to 11
            // throws.
            progressBar.Maximum = maximum;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressValue(ProgressBar progressBar, int value)
        {
            progressBar.Value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetNumericValue(NumericUpDown numeric)
        {
            // NumericUpDown returns a decimal. ToInt32 below turns it into an int.
            return numeric.Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(CheckBox checkBox)
        {
            return checkBox.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRadioChecked(RadioButton radioButton)
        {
            return radioButton.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBackColor(Control control)
        {
            return control.BackColor;
        }

        #endregion

        #region 拖拽

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IDataObject GetDragData(DragEventArgs args)
        {
            return args.Data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDataPresent(IDataObject data, string format)
        {
            return data.GetDataPresent(format);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataByFormat(IDataObject data, string format)
        {
            return data.GetData(format);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDragEffect(DragEventArgs args, DragDropEffects effect)
        {
            args.Effect = effect;
        }

        #endregion

        #region 常用值

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetTrue()
        {
            // Returns the literal constants through a method call, in the same style as the other
            // wrappers.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            // DateTime.Now is local time, not UTC.
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            // Resolves a RuntimeTypeHandle, such as the handle behind a typeof expression, back
            // into its Type.
            return Type.GetTypeFromHandle(handle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt32(decimal value)
        {
            // decimal.ToInt32 truncates toward zero, so 3.7m gives 3 and -3.7m gives -3. Values
            // beyond the int range throw OverflowException.
            return decimal.ToInt32(value);
        }

        #endregion

        #region 字符串

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatText(string format, object arg0)
        {
            // Placeholders beyond {0} make string.Format throw FormatException. "Row {0}" with 5
            // yields "Row 5".
            return string.Format(format, arg0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatText(string format, object arg0, object arg1)
        {
            return string.Format(format, arg0, arg1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ConcatText(string first, string second)
        {
            // string.Concat treats a null part as empty, so Concat(null, "a") returns "a" with no
            // exception.
            return string.Concat(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ConcatText(string first, string second, string third)
        {
            return string.Concat(first, second, third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ToLowerText(string text)
        {
            // ToLower follows the current culture and throws NullReferenceException on a null
            // text.
            return text.ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TextEquals(string left, string right)
        {
            // The == operator compares ordinally and is case-sensitive, so ".XLSX" and ".xlsx"
            // differ. Two nulls compare equal.
            return left == right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string TrimText(string text)
        {
            // Trim throws on null, unlike IsBlank below.
            return text.Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBlank(string text)
        {
            // Returns true for null, for an empty string and for whitespace-only text such as "
            // ".
            return string.IsNullOrWhiteSpace(text);
        }

        #endregion

        #region 消息框

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(string text)
        {
            // A one-button box returns DialogResult.OK when closed.
            return MessageBox.Show(text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        #endregion

        #region 文件与目录

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static AppDomain GetCurrentDomain()
        {
            return AppDomain.CurrentDomain;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetBaseDirectory(AppDomain domain)
        {
            // BaseDirectory is the folder the application runs from, not the current working
            // directory.
            return domain.BaseDirectory;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetExtension(FileSystemInfo info)
        {
            // Extension includes the leading dot, for example ".xlsx", and is empty when the name
            // has none. Its case is kept as on disk.
            return info.Extension;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string CombinePath(string first, string second)
        {
            // If the second part is rooted, Path.Combine drops the first part. A plain name joins
            // with the separator, so "out" and "1.png" give "out\1.png" on Windows.
            return Path.Combine(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string CombinePath(string first, string second, string third)
        {
            return Path.Combine(first, second, third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetFolderPath(Environment.SpecialFolder folder)
        {
            return Environment.GetFolderPath(folder);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(string path)
        {
            // Exists returns false for a path that names a file, and also when the path is not
            // accessible.
            return Directory.Exists(path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DirectoryInfo CreateDirectory(string path)
        {
            // CreateDirectory builds every missing parent folder. It does nothing, without error,
            // if the folder already exists.
            return Directory.CreateDirectory(path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Process StartProcess(string fileName)
        {
            // Process.Start can return null when no new process resource is started. Callers
            // should not rely on the returned object.
            return Process.Start(fileName);
        }

        #endregion

        #region 数据表

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DataTableCollection GetTables(DataSet dataSet)
        {
            return dataSet.Tables;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DataTable GetTableAt(DataTableCollection tables, int index)
        {
            // The index must be within 0..Count-1 of the collection. Otherwise the lookup throws.
            return tables[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DataRowCollection GetRows(DataTable table)
        {
            return table.Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCount(InternalDataCollectionBase collection)
        {
            // DataTableCollection, DataRowCollection and DataColumnCollection all derive from
            // InternalDataCollectionBase, so this one helper counts tables, rows or columns.
            return collection.Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DataColumnCollection GetColumns(DataTable table)
        {
            return table.Columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DataRow GetRowAt(DataRowCollection rows, int index)
        {
            return rows[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DataColumn AddColumn(DataColumnCollection columns, string columnName, Type type)
        {
            // Column names are unique within a table regardless of case. Adding "name" when "Name"
            // exists throws DuplicateNameException.
            return columns.Add(columnName, type);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IEnumerator GetCollectionEnumerator(InternalDataCollectionBase collection)
        {
            // Use is MoveNext first, then Current while MoveNext returned true. Reading Current
            // before the first MoveNext or after the end throws InvalidOperationException.
            return collection.GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrent(IEnumerator enumerator)
        {
            return enumerator.Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNext(IEnumerator enumerator)
        {
            return enumerator.MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(IDisposable disposable)
        {
            // This is meant for enumerators or other objects that implement IDisposable. Passing
            // null throws NullReferenceException.
            disposable.Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetColumnName(DataColumn column)
        {
            return column.ColumnName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DataRow CreateNewRow(DataTable table)
        {
            // NewRow gives a detached row shaped by the table's columns. It is not part of Rows
            // until passed to AddRow.
            return table.NewRow();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowValue(DataRow row, string columnName, object value)
        {
            // The column name must exist, or ArgumentException is thrown. The value must convert
            // to the column's type, and DBNull.Value stores an empty cell.
            row[columnName] = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowValue(DataRow row, int columnIndex)
        {
            // Empty cells come back as DBNull.Value, not null. Both overloads need that check
            // before any cast.
            return row[columnIndex];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowValue(DataRow row, string columnName)
        {
            return row[columnName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRow(DataRowCollection rows, DataRow row)
        {
            // Adding a row that already belongs to a table, including this one, throws
            // ArgumentException.
            rows.Add(row);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DataRow GetRowOfView(DataRowView view)
        {
            // DataRowView items appear when a DataTable is bound through a DataView or
            // BindingSource. Row gives the underlying DataRow for direct column access.
            return view.Row;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DataRow[] SelectRows(DataTable table, string filter)
        {
            // The filter uses DataColumn expression syntax, such as "Age > 30" or "[col] = 'x'". A
            // quote inside a literal must be doubled, and a malformed expression throws.
            return table.Select(filter);
        }

        #endregion

        #region 二维码参数

        /// <summary>
        /// These setters copy the values into QrCodeArgs unchanged. Any range checks happen where
        /// the arguments are used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQrWidth(QrCodeArgs args, int width)
        {
            args.Width = width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQrHeight(QrCodeArgs args, int height)
        {
            // Height is stored as given, independent of Width. Nothing here keeps the two equal.
            args.Height = height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQrMargin(QrCodeArgs args, int margin)
        {
            args.Margin = margin;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQrErrorCorrectionLevel(QrCodeArgs args, string level)
        {
            // The level is stored as a plain string. Whatever accepts or rejects its value is the
            // code that reads QrCodeArgs.
            args.ErrorCorrectionLevel = level;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQrLogoBackColor(QrCodeArgs args, Color color)
        {
            // The back color is stored even when the transparent flag below is set. Both values
            // travel together in the arguments.
            args.LogoBackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQrLogoBackColorTransparent(QrCodeArgs args, bool transparent)
        {
            args.LogoBackColorTransparent = transparent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQrLogoEnabled(QrCodeArgs args, bool enabled)
        {
            args.LogoEnabled = enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQrLogoBorderCornerRadius(QrCodeArgs args, int radius)
        {
            // The radius is copied as an int. Negative or oversized values are not clamped here.
            args.LogoBorderRectCornerRadius = radius;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQrLogo(QrCodeArgs args, Image logo)
        {
            // The Image reference is stored, not copied. Disposing the image elsewhere affects
            // these arguments too.
            args.Logo = logo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQrLogoBorderType(QrCodeArgs args, QrCodeLogoBorderType borderType)
        {
            args.LogoBorderType = borderType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQrCodeType(QrCodeArgs args, int codeType)
        {
            // The code type is kept as a raw int, unchecked against any set of kinds.
            args.CodeType = codeType;
        }

        #endregion

        #region 格式化参数

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetArgsMode(qr_format_args args, string mode)
        {
            // Each setter writes one field of the format arguments as given, with no validation.
            // The mode and its matching split, JSON, URL or encode values are stored side by side.
            args.mode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetArgsTextSplit(qr_format_args args, string textSplit)
        {
            args.mode_text_split = textSplit;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetArgsJsonFormat(qr_format_args args, string jsonFormat)
        {
            args.mode_json_format = jsonFormat;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetArgsUrlRoot(qr_format_args args, string urlRoot)
        {
            args.mode_url_root = urlRoot;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetArgsUrlEncode(qr_format_args args, string urlEncode)
        {
            args.mode_url_encode = urlEncode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetArgsFilenameCol(qr_format_args args, string filenameCol)
        {
            // Stores the column reference used for file names exactly as supplied.
            args.filename_col = filenameCol;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSortIndex(qr_format_args._format_item item, int value)
        {
            // Writes the sort position onto the item passed in. The ordering is applied wherever
            // the items are read.
            item.sort_index = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemCol(qr_format_args._format_item item, string col)
        {
            // Stores the column reference and display name of one format item, alongside its sort
            // index.
            item.col = col;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemName(qr_format_args._format_item item, string name)
        {
            item.name = name;
        }

        #endregion
    }
}
