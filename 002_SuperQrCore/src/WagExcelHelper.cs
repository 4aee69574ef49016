/*
 * Reads sheets of an .xlsx workbook with the Open XML SDK into a DataSet that holds one
 * string-column DataTable per requested sheet, or only the first sheet when none are named.
 * ReadExcel2Dataset sizes each table by its widest row and passes each row's cells to
 * GetCellValue. GetCellValue pads column gaps with empty cells, resolves shared, inline and
 * boolean values, and uses GetDateKind to turn date-styled numbers into text. GetColumnIndex turns
 * a cell reference into a zero-based column. The workbook is opened read-only, and a missing sheet
 * or an empty sheet is reported through message with a false return.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace SuperQr.Core
{
    /// <summary>
    /// Holds no state apart from the letter list used to name columns.
    /// </summary>
    public static class WagExcelHelper
    {
        /// <summary>
        /// The naming formula below yields names A through ZZ, which covers column indices 0 to
        /// 701.
        /// </summary>
        private static List<char> Letters = new List<char>() { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z' };

        /// <summary>
        /// Results come back through the ref parameters. With useName, columns are named A, B and
        /// so on and the first row is data. Otherwise the first row supplies the column names.
        /// Sheet names must match exactly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool ReadExcel2Dataset(string file, List<string> listSheet, bool useName, ref DataSet ds, ref String message)
        {
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(file, false))
            {
                var wbPart = document.WorkbookPart;
                var sstPart = wbPart.SharedStringTablePart;
                List<Sheet> sheets = null;
                if (listSheet != null && listSheet.Count > 0)
                {
                    sheets = wbPart.Workbook.Sheets.Descendants<Sheet>().Where(item => listSheet.Contains(item.Name)).ToList();
                    // Sheet names in a workbook are unique, so fewer matches means a requested
                    // name is missing; a name repeated in listSheet also fails this check.
                    if (sheets.Count() < listSheet.Count)
                    {
                        message = "未找到Sheet";
                        return false;
                    }
                }
                else
                {
                    sheets = new List<Sheet>();
                    var firstSheet = wbPart.Workbook.Sheets.Descendants<Sheet>().FirstOrDefault();
                    // Reassigning the parameter only swaps the local reference, so the caller's
                    // null or empty list is left untouched, and the loop below treats this single
                    // sheet like a named one.
                    listSheet = new List<string>();
                    listSheet.Add(firstSheet.Name);
                    sheets.Add(firstSheet);
                }
                // Assigned only after the sheet check passes, so that failure leaves the caller's
                // ds as it was. If a later sheet is empty, ds keeps the tables already added.
                ds = new DataSet();
                foreach (var sheetName in listSheet)
                {
                    // Tables are added in the order of listSheet, not the workbook's order.
                    var thesheet = sheets.FirstOrDefault(item => item.Name == sheetName);
                    var worksheetPart = wbPart.GetPartById(thesheet.Id) as WorksheetPart;

                    var sheet = worksheetPart.Worksheet;

                    // Only rows stored in the XML are returned, so unstored blank rows are skipped
                    // and table rows need not line up with sheet row numbers.
                    var rows = sheet.Descendants<Row>().ToArray();
                    if (rows.Length == 0)
                    {
                        message = "Sheet无数据";
                        return false;
                    }
                    var resultTable = new DataTable();
                    resultTable.TableName = sheetName;
                    // The widest row, by the column of its last cell, fixes the width of every
                    // table row.
                    int maxcount = rows.Max(row => row.Descendants<Cell>().Select(cell => GetColumnIndex(cell) + 1).DefaultIfEmpty(0).Max());

                    if (useName)
                    {
                        // Example: i = 27 gives Letters[0] + Letters[1], which is "AB".
                        for (int i = 0; i < maxcount; i++)
                        {
                            // After Z come two-letter names, as in the sheet: AA, AB and so on.
                            var name = (i < Letters.Count ? "" : Letters[i / Letters.Count - 1].ToString()) + Letters[i % Letters.Count];
                            resultTable.Columns.Add(name, typeof(string));
                        }
                    }
                    for (int i = 0; i < rows.Count(); i++)
                    {
                        var row = rows[i];
                        var cells = row.Descendants<Cell>();
                        // Always returns maxcount strings, so every row fits the column count,
                        // whichever way the columns were made.
                        var objArr = GetCellValue(cells, sstPart, maxcount, wbPart.WorkbookStylesPart);
                        // The header row is consumed only when useName is false; with useName it
                        // falls through and is stored as data.
                        if (i == 0)
                        {
                            if (!useName)
                            {
                                foreach (var arr in objArr)
                                {
                                    // A repeated header text, like a blank one, gets DataTable's
                                    // default name (Column1, Column2 and so on).
                                    resultTable.Columns.Add(resultTable.Columns.Contains(arr) ? null : arr, typeof(string));
                                }
                                continue;
                            }
                        }
                        var dr = resultTable.NewRow();
                        dr.ItemArray = objArr;
                        resultTable.Rows.Add(dr);
                    }
                    // Marks the added rows Unchanged, so the caller sees no pending changes.
                    resultTable.AcceptChanges();
                    ds.Tables.Add(resultTable);
                }
            }
            return true;
        }
        /// <summary>
        /// 获取单元格值
        /// </summary>
        /// <param name="cells">行单元格序列列表Cell</param>
        /// <param name="sharedStringTablePart">共享字符串表部件</param>
        /// <param name="maxcount">单行最大列数</param>
        /// <param name="stylesPart">样式部件，日期格式由单元格样式的数字格式决定</param>
        /// <returns>DataRow的ItemArray</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string[] GetCellValue(IEnumerable<Cell> cells, SharedStringTablePart sharedStringTablePart, int maxcount, WorkbookStylesPart stylesPart)
        {
            // Rebuilt so that list position equals column index. Cells at A1 and C1 become A, an
            // empty cell, then C.
            List<Cell> listcell = new List<Cell>();
            int pos = 0;
            for (int i = 0; i < cells.Count(); i++)
            {
                var cell = cells.ElementAt(i);
                // The letters of the cell reference set the column, e.g. "C5" gives 2 and "AA5" 26.
                pos = GetColumnIndex(cell);
                // Assumes cells come in increasing column order, as stored; a cell whose column is
                // already passed is simply appended after the previous one.
                while (listcell.Count < pos)
                {
                    var emptycell = new Cell() { };
                    listcell.Add(emptycell);//增加对应数量的空cell
                }
                listcell.Add(cell);
            }
            //扩容，如果最大列数都达不到，则继续增加
            while (listcell.Count < maxcount)
            {
                var cell = new Cell() { };
                listcell.Add(cell);
            }
            // maxcount comes from the widest row's last column, so listcell never outgrows this
            // array.
            var arr = new String[maxcount];
            for (int i = 0; i < listcell.Count; i++)
            {
                var cell = listcell.ToArray()[i];
                String value = "";
                // Padding cells and plain numbers have no DataType; padding cells yield null here.
                if (cell.DataType != null)
                {
                    var val = cell.CellValue?.InnerText;
                    // Other types, such as formula strings, errors and numbers, keep their
                    // CellValue text.
                    switch (cell.DataType.Value)
                    {
                        // Inline text lives in the is element, not in CellValue.
                        case CellValues.InlineString:
                            val = cell.InlineString?.InnerText;
                            break;
                        // CellValue holds an index into the shared string table. InnerText joins
                        // all rich-text runs of that entry.
                        case CellValues.SharedString:
                            //需要通过索引去查询取得值
                            val = sharedStringTablePart.SharedStringTable.ChildElements[Convert.ToInt32(val)].InnerText;
                            break;
                        // "0" becomes "False" and any other value becomes "True".
                        case CellValues.Boolean:
                            switch (val)
                            {
                                case "0":
                                    val = "False";
                                    break;
                                default:
                                    val = "True";
                                    break;
                            }
                            break;
                    }
                    value = val;
                }
                else
                {
                    var val = cell.CellValue?.InnerXml;
                    System.Diagnostics.Debug.WriteLine(string.Format("{0} -> {1}", cell.DataType, val));
                    value = val;
                }

                System.Diagnostics.Debug.WriteLine(String.Format("DataType={0}, StyleIndex={1}-> {2}", cell.DataType, cell.StyleIndex, value));
                // Padding cells have no StyleIndex, so they get 0 and skip conversion.
                var datekind = GetDateKind(stylesPart, cell.StyleIndex?.Value);
                // A null or non-numeric value in a date-styled cell makes double.Parse throw. The
                // catch below then leaves the raw text in place. The fractional part of an OLE
                // date is the time of day.
                try
                {
                    // The number format of the cell's style picks the date format. Cells that are
                    // not dates keep their raw text.
                    if (datekind == 1)
                    {
                        var vdate = DateTime.FromOADate(double.Parse(value, CultureInfo.InvariantCulture));
                        value = vdate.ToString("yyyy-MM-dd HH:mm");
                    }
                    else if (datekind == 2)
                    {
                        var vdate = DateTime.FromOADate(double.Parse(value, CultureInfo.InvariantCulture));
                        value = vdate.ToString("yyyy-MM-dd");
                    }
                    else if (datekind == 3)
                    {
                        var vdate = DateTime.FromOADate(double.Parse(value, CultureInfo.InvariantCulture));
                        value = vdate.ToString("yyyy-MM");
                    }
                }
                catch (Exception ex)
                {
                    // Only logged, so the cell keeps its unconverted value.
                    System.Diagnostics.Debug.WriteLine(String.Format("cell.StyleIndex?.Value 处理失败：{0} --> {1}", cell.StyleIndex?.Value, ex));
                }
                arr[i] = value;
            }
            return arr;
        }

        /// <summary>
        /// 列序号：引用中的字母，"C5" 为 2，"AA5" 为 26
        /// </summary>
        private static int GetColumnIndex(Cell cell)
        {
            // Example: "AB7" folds to (0*26+1)*26+2 = 28, and subtracting 1 gives 27.
            return cell.CellReference.Value.TakeWhile(char.IsLetter).Aggregate(0, (n, c) => n * 26 + char.ToUpper(c) - 'A' + 1) - 1;
        }

        /// <summary>
        /// The date text that a style's number format asks for: 1 date and time, 2 date, 3 year and
        /// month, 0 no date. Built-in formats 22, 14 to 16 and 17 are those; a custom format is read
        /// by its letters outside quotes and brackets, so "yyyy/m/d h:mm" gives 1, "yyyy-mm-dd" 2,
        /// "yyyy年m月" 3 and "¥#,##0.00" 0.
        /// </summary>
        private static int GetDateKind(WorkbookStylesPart stylesPart, uint? styleIndex)
        {
            // Without a styles part or a cellXfs list, no cell is treated as a date.
            var cellFormats = stylesPart?.Stylesheet?.CellFormats;
            if (styleIndex == null || cellFormats == null)
            {
                return 0;
            }
            // styleIndex is a position in cellXfs. A missing entry or number format id falls back
            // to 0, the General format.
            uint id = cellFormats.Elements<CellFormat>().ElementAtOrDefault((int)styleIndex.Value)?.NumberFormatId?.Value ?? 0;
            // Built-in ids have no NumberingFormat entry, so code stays empty and only the id
            // tests below can match.
            string code = stylesPart.Stylesheet.NumberingFormats?.Elements<NumberingFormat>().FirstOrDefault(f => f.NumberFormatId?.Value == id)?.FormatCode?.Value ?? "";
            // Lowercasing makes "D" and "d" equal. Removing quoted literals, bracketed sections
            // such as colours or locales, and backslash-escaped characters keeps their letters
            // from counting.
            code = Regex.Replace(code.ToLower(), "\"[^\"]*\"|\\[[^\\]]*\\]|\\\\.", "");
            // The order of tests sets precedence: h plus d means date and time before d alone
            // means date. "m" is never tested because it can mean month or minute, so a time-only
            // format like "h:mm" gives 0 and keeps its raw number.
            if (id == 22 || (code.Contains("h") && code.Contains("d")))
            {
                return 1;
            }
            if ((id >= 14 && id <= 16) || code.Contains("d"))
            {
                return 2;
            }
            // Reached only without any d, so "yyyy-mm" gives 3.
            if (id == 17 || code.Contains("y"))
            {
                return 3;
            }
            return 0;
        }
    }
}
