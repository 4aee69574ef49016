/*
 * These static methods of the form each perform one Windows Forms, ADO.NET, configuration,
 * file-system or QR-settings operation. Most take and return plain object, and each method casts
 * its arguments back to the concrete type where it uses them, so a wrong runtime type raises
 * InvalidCastException there. None of the methods keep state; each reads or writes one member of
 * the object passed in. Any required order therefore comes from the caller, such as creating a
 * row, setting its values and then adding it, or moving an enumerator before reading Current.
 * Every method is marked NoInlining, so each call stays a separate frame in stack traces.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SuperQr.Core;
using SuperQr.Core.Impl;

namespace SuperQr
{
    public partial class FrmExcelToQr : Form
    {
        /// <summary>
        /// Returns the predefined red as a Color struct rather than object, so the caller gets the
        /// value without unboxing; the white and black getters below work the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetColorRed()
        {
            return Color.Red;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetColorWhite()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetColorBlack()
        {
            return Color.Black;
        }

        /// <summary>
        /// ConfigurationManager.AppSettings is a NameValueCollection read from the application's
        /// configuration file; it comes back as object and must be handed to GetAppSetting, whose
        /// cast depends on that type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppSettings()
        {
            return ConfigurationManager.AppSettings;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppSetting(object settings, object key)
        {
            // The indexer returns null when the key is absent and a comma-joined string when the
            // key occurs more than once, so callers should allow for null before comparing the
            // result.
            return ((NameValueCollection)settings)[(string)key];
        }

        /// <summary>
        /// Compares string values, not references: two nulls are equal, null against "" is not; any
        /// argument that is neither a string nor null fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        /// <summary>
        /// Only casts to DataGridView and forwards to GridOp.SetDGVRowHeaderNo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridRowHeaderNo(object grid)
        {
            GridOp.SetDGVRowHeaderNo((DataGridView)grid);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridAutoGenerateColumns(object grid, bool value)
        {
            ((DataGridView)grid).AutoGenerateColumns = value;
        }

        /// <summary>
        /// AllowDrop must be true before the DragDrop and DragEnter handlers attached below receive
        /// any events.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAllowDrop(object control, bool value)
        {
            ((Control)control).AllowDrop = value;
        }

        /// <summary>
        /// Subscribes with +=, so calling this twice with the same handler attaches it twice and it
        /// runs twice per drop; the same holds for AddDragEnterHandler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDragDropHandler(object control, object handler)
        {
            ((Control)control).DragDrop += (DragEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDragEnterHandler(object control, object handler)
        {
            ((Control)control).DragEnter += (DragEventHandler)handler;
        }

        /// <summary>
        /// Setting -1 clears the selection; a value below -1 or past the last item throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListSelectedIndex(object list, int value)
        {
            ((ListControl)list).SelectedIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFontDialogFont(object dialog)
        {
            return ((FontDialog)dialog).Font;
        }

        /// <summary>
        /// The chosen text color is read separately because a Font carries no color; it pairs with
        /// GetFontDialogFont when filling the picture settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetFontDialogColor(object dialog)
        {
            return ((FontDialog)dialog).Color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFontName(object font)
        {
            return ((Font)font).Name;
        }

        /// <summary>
        /// Size is expressed in the font's own Unit, which is points for fonts created with the
        /// default unit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetFontSize(object font)
        {
            return ((Font)font).Size;
        }

        /// <summary>
        /// Fills placeholders {0} and {1}; a format naming {2} or higher throws FormatException and
        /// a null format throws ArgumentNullException. Example: "{0} of {1}" with 3 and 10 gives "3
        /// of 10".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object value)
        {
            ((Control)control).Text = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(object control, Color value)
        {
            ((Control)control).ForeColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse()
        {
            return false;
        }

        /// <summary>
        /// The cast requires MousePointImageInfoEventArgs from SuperQr.Core, not an ordinary
        /// MouseEventArgs; Location is a PointF, so coordinates can be fractional.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PointF GetMousePointLocation(object args)
        {
            return ((MousePointImageInfoEventArgs)args).Location;
        }

        /// <summary>
        /// string.Concat treats a null part as empty, so ("a", null, "b") yields "ab" rather than
        /// throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Data is the drag's IDataObject; check a format with IsDataPresent before calling
        /// GetDataByFormat, because GetData returns null for a format that is not present.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDragData(object args)
        {
            return ((DragEventArgs)args).Data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDataPresent(object data, object format)
        {
            return ((IDataObject)data).GetDataPresent((string)format);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataByFormat(object data, object format)
        {
            return ((IDataObject)data).GetData((string)format);
        }

        /// <summary>
        /// The Effect chosen in a DragEnter handler decides whether a drop is accepted; leaving it
        /// at None means DragDrop is not raised for that drag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDragEffect(object args, DragDropEffects value)
        {
            ((DragEventArgs)args).Effect = value;
        }

        /// <summary>
        /// Extension keeps the leading dot and the file's case, e.g. "Book.XLSX" gives ".XLSX", and
        /// a name with no dot gives "". Pass the result through ToLowerString before comparing it
        /// to a lowercase extension.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileExtension(object info)
        {
            return ((FileSystemInfo)info).Extension;
        }

        /// <summary>
        /// ToLower uses the current culture's casing rules; a null argument throws
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerString(object text)
        {
            return ((string)text).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentDomain()
        {
            return AppDomain.CurrentDomain;
        }

        /// <summary>
        /// BaseDirectory is the application's base folder and is suited to being the first part
        /// given to CombinePath.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBaseDirectory(object domain)
        {
            return ((AppDomain)domain).BaseDirectory;
        }

        /// <summary>
        /// Path.Combine adds separators where needed, but a rooted later part discards everything
        /// before it, e.g. (@"C:\app", "data", @"D:\x.xls") gives @"D:\x.xls".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombinePath(object first, object second, object third)
        {
            return Path.Combine((string)first, (string)second, (string)third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataSetTables(object dataSet)
        {
            return ((DataSet)dataSet).Tables;
        }

        /// <summary>
        /// Looks up by position; an index outside 0 to Count-1 throws, so check GetCollectionCount
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableAt(object tables, int index)
        {
            return ((DataTableCollection)tables)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        /// <summary>
        /// InternalDataCollectionBase is the common base of DataTableCollection, DataRowCollection
        /// and DataColumnCollection, so this one method counts tables, rows or columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection)
        {
            return ((InternalDataCollectionBase)collection).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBindingSourceDataSource(object bindingSource, object value)
        {
            ((BindingSource)bindingSource).DataSource = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridDataSource(object grid, object value)
        {
            ((DataGridView)grid).DataSource = value;
        }

        /// <summary>
        /// DisplayIndex changes only where the column appears on screen; its Index, which
        /// GetBandIndex and cell event args report, stays the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnDisplayIndex(object column, int value)
        {
            ((DataGridViewColumn)column).DisplayIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object rows, int index)
        {
            return ((DataRowCollection)rows)[index];
        }

        /// <summary>
        /// Turns a RuntimeTypeHandle, as obtained from a typeof expression, into the Type that
        /// AddTableColumn needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Adds and returns a new DataColumn of the given type; a name already present in the
        /// collection throws DuplicateNameException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddTableColumn(object columns, object name, Type type)
        {
            return ((DataColumnCollection)columns).Add((string)name, type);
        }

        /// <summary>
        /// Enumeration order: call EnumeratorMoveNext and read GetEnumeratorCurrent only while the
        /// last MoveNext returned true, then release the enumerator with DisposeObject if it is
        /// disposable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object collection)
        {
            return ((InternalDataCollectionBase)collection).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object column)
        {
            return ((DataColumn)column).ColumnName;
        }

        /// <summary>
        /// NewRow returns a detached row that has the table's columns; it does not appear in Rows
        /// until it is passed to AddRow, so its values are set in between.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object NewTableRow(object table)
        {
            return ((DataTable)table).NewRow();
        }

        /// <summary>
        /// A column name not in the row's table throws ArgumentException, and the value must be
        /// convertible to that column's type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowValue(object row, object columnName, object value)
        {
            ((DataRow)row)[(string)columnName] = value;
        }

        /// <summary>
        /// An empty cell comes back as DBNull.Value, not null, so callers testing for missing data
        /// must check for DBNull.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowValueAt(object row, int index)
        {
            return ((DataRow)row)[index];
        }

        /// <summary>
        /// A row that already belongs to a table, or was created by another table, cannot be added
        /// here and throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRow(object rows, object row)
        {
            ((DataRowCollection)rows).Add((DataRow)row);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EnumeratorMoveNext(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// Objects that do not implement IDisposable fail the cast, so only pass enumerators or
        /// other objects known to be disposable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboBoxDataSource(object comboBox, object value)
        {
            ((ComboBox)comboBox).DataSource = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboBoxSelectedItem(object comboBox, object value)
        {
            ((ComboBox)comboBox).SelectedItem = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboBoxColumnDataSource(object column, object value)
        {
            ((DataGridViewComboBoxColumn)column).DataSource = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SortGrid(object grid, object column, ListSortDirection direction)
        {
            ((DataGridView)grid).Sort((DataGridViewColumn)column, direction);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileDialogTitle(object dialog, object value)
        {
            ((FileDialog)dialog).Title = (string)value;
        }

        /// <summary>
        /// The filter lists description and pattern pairs separated by '|', e.g.
        /// "Excel|*.xls;*.xlsx"; an odd number of parts throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileDialogFilter(object dialog, object value)
        {
            ((FileDialog)dialog).Filter = (string)value;
        }

        /// <summary>
        /// Blocks until the dialog closes; only when it returns OK does GetFileDialogFileName hold
        /// the full path the user chose.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowCommonDialog(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileDialogFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }

        /// <summary>
        /// The wait cursor is set before long work and GetDefaultCursor supplies the cursor that
        /// restores the normal pointer afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWaitCursor()
        {
            return Cursors.WaitCursor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object control, object value)
        {
            ((Control)control).Cursor = (Cursor)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// Removes leading and trailing whitespace; null throws, so test with
        /// IsNullOrWhiteSpaceString when the text may be missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimString(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// True for null, "" and whitespace-only text such as "  ", so it accepts a null that
        /// TrimString would reject.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrWhiteSpaceString(object text)
        {
            return string.IsNullOrWhiteSpace((string)text);
        }

        /// <summary>
        /// Raises the button's Click handlers through code, as if the user had clicked it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformButtonClick(object button)
        {
            ((Button)button).PerformClick();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object path)
        {
            return Directory.Exists((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedTab(object tabControl, object tabPage)
        {
            ((TabControl)tabControl).SelectedTab = (TabPage)tabPage;
        }

        /// <summary>
        /// ProgressBar.Value must lie between Minimum and Maximum, otherwise setting it throws
        /// ArgumentOutOfRangeException; set Maximum first, e.g. with Maximum 5, a Value of 6
        /// throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressMaximum(object progressBar, int value)
        {
            ((ProgressBar)progressBar).Maximum = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressValue(object progressBar, int value)
        {
            ((ProgressBar)progressBar).Value = value;
        }

        /// <summary>
        /// The single-string overload may return null when no new process is started, so the result
        /// must not be assumed to be a Process.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StartProcess(object fileName)
        {
            return Process.Start((string)fileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object format, object arg0)
        {
            return string.Format((string)format, arg0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageWithCaption(object text, object caption)
        {
            return MessageBox.Show((string)text, (string)caption);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        /// <summary>
        /// RowIndex is -1 when a column header was clicked; comparing ColumnIndex with GetBandIndex
        /// of a known column tells which column received the event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellColumnIndex(object args)
        {
            return ((DataGridViewCellEventArgs)args).ColumnIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(object band)
        {
            return ((DataGridViewBand)band).Index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellRowIndex(object args)
        {
            return ((DataGridViewCellEventArgs)args).RowIndex;
        }

        /// <summary>
        /// Current is null when the binding source is empty; when it is bound to a DataTable it is
        /// a DataRowView, which GetRowViewRow unwraps to its DataRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBindingSourceCurrent(object bindingSource)
        {
            return ((BindingSource)bindingSource).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowViewRow(object rowView)
        {
            return ((DataRowView)rowView).Row;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetNumericValue(object numeric)
        {
            return ((NumericUpDown)numeric).Value;
        }

        /// <summary>
        /// The explicit conversion truncates toward zero, so 12.9 becomes 12 and -12.9 becomes -12;
        /// a value outside the int range throws OverflowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int DecimalToInt(decimal value)
        {
            return (int)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListSelectedIndex(object list)
        {
            return ((ListControl)list).SelectedIndex;
        }

        /// <summary>
        /// Each QrCodeArgs setter writes one property of the QR settings object; width, height and
        /// margin take the values as given, with no range check here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQrWidth(object args, int value)
        {
            ((QrCodeArgs)args).Width = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQrHeight(object args, int value)
        {
            ((QrCodeArgs)args).Height = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQrMargin(object args, int value)
        {
            ((QrCodeArgs)args).Margin = value;
        }

        /// <summary>
        /// The error correction level is stored as a string, so any text is accepted here and
        /// nothing is validated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQrErrorCorrectionLevel(object args, object value)
        {
            ((QrCodeArgs)args).ErrorCorrectionLevel = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        /// <summary>
        /// Returns a Color struct so it can go straight into SetQrLogoBackColor, whose parameter is
        /// also a Color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlBackColor(object control)
        {
            return ((Control)control).BackColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQrLogoBackColor(object args, Color value)
        {
            ((QrCodeArgs)args).LogoBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRadioButtonChecked(object radioButton)
        {
            return ((RadioButton)radioButton).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQrLogoBackColorTransparent(object args, bool value)
        {
            ((QrCodeArgs)args).LogoBackColorTransparent = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQrLogoEnabled(object args, bool value)
        {
            ((QrCodeArgs)args).LogoEnabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQrLogoBorderRectCornerRadius(object args, int value)
        {
            ((QrCodeArgs)args).LogoBorderRectCornerRadius = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQrLogo(object args, object value)
        {
            ((QrCodeArgs)args).Logo = (Image)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQrLogoBorderType(object args, QrCodeLogoBorderType value)
        {
            ((QrCodeArgs)args).LogoBorderType = value;
        }

        /// <summary>
        /// The qr_format_args setters all take strings, including mode_url_encode; a non-string
        /// value fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormatMode(object args, object value)
        {
            ((qr_format_args)args).mode = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormatTextSplit(object args, object value)
        {
            ((qr_format_args)args).mode_text_split = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormatJsonFormat(object args, object value)
        {
            ((qr_format_args)args).mode_json_format = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormatUrlRoot(object args, object value)
        {
            ((qr_format_args)args).mode_url_root = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormatUrlEncode(object args, object value)
        {
            ((qr_format_args)args).mode_url_encode = (string)value;
        }

        /// <summary>
        /// The filter uses DataTable expression syntax, e.g. "Name = 'A'"; the result is a DataRow
        /// array that is empty when nothing matches, and an invalid expression throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectTableRows(object table, object filter)
        {
            return ((DataTable)table).Select((string)filter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object row, object columnName)
        {
            return ((DataRow)row)[(string)columnName];
        }

        /// <summary>
        /// Sets the sort index of a qr_format_args._format_item; col and name are set by the next
        /// two methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormatItemSortIndex(object item, int value)
        {
            ((qr_format_args._format_item)item).sort_index = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormatItemCol(object item, object value)
        {
            ((qr_format_args._format_item)item).col = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormatItemName(object item, object value)
        {
            ((qr_format_args._format_item)item).name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormatFilenameCol(object args, object value)
        {
            ((qr_format_args)args).filename_col = (string)value;
        }

        /// <summary>
        /// qr_picture_data_args._format_item is a separate nested type, so an item of one kind
        /// fails the cast in the other kind's setters even though both have sort_index, col and
        /// name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureItemSortIndex(object item, int value)
        {
            ((qr_picture_data_args._format_item)item).sort_index = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureItemCol(object item, object value)
        {
            ((qr_picture_data_args._format_item)item).col = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureItemName(object item, object value)
        {
            ((qr_picture_data_args._format_item)item).name = (string)value;
        }

        /// <summary>
        /// enabled and split are stored as strings, not as a bool or a char.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureEnabled(object args, object value)
        {
            ((qr_picture_data_args)args).enabled = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureSplit(object args, object value)
        {
            ((qr_picture_data_args)args).split = (string)value;
        }

        /// <summary>
        /// Font and color are stored separately, matching how GetFontDialogFont and
        /// GetFontDialogColor read them from the font dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureFont(object args, object value)
        {
            ((qr_picture_data_args)args).font = (Font)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureColor(object args, Color value)
        {
            ((qr_picture_data_args)args).color = value;
        }

        /// <summary>
        /// Spacing between code and text, and the left margin below, are plain integers with no
        /// range check in this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureSpacingQrToText(object args, int value)
        {
            ((qr_picture_data_args)args).spacing_qr_2_text = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureMarginLeft(object args, int value)
        {
            ((qr_picture_data_args)args).margin_left = value;
        }
    }
}
