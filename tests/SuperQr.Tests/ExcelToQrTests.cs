/*
 * Exercises FrmTool_ExcelToQr without opening dialogs. The constructor writes a small workbook
 * with the Open XML SDK and hosts the form as the main window does; each test then calls private
 * methods such as LoadExcel, GetQrArgs and CreateOneQr by reflection and reads private fields.
 * LoadExcel has to run first in any test that needs the data, because it fills _dt, _dtFormat and
 * _dtPictureData and the grids and combo boxes that show them. Settings are made on the form's
 * controls, so the tests check how control states map to the argument objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using SuperQr;
using SuperQr.Core;
using Xunit;

namespace SuperQr.Tests
{
    /// <summary>
    /// FrmTool_ExcelToQr hosted as the main window hosts it (a child form in a TabPage), driven
    /// through the methods under its handlers. No modal dialog is opened.
    /// </summary>
    public class ExcelToQrTests : IDisposable
    {
        private readonly string _dir;
        private readonly string _xlsx;
        private readonly System.Windows.Forms.Form _host;
        private readonly FrmTool_ExcelToQr _frm;

        public ExcelToQrTests()
        {
            // A GUID-named folder, so parallel or repeated runs do not collide.
            _dir = Path.Combine(Path.GetTempPath(), "ExcelToQrTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            _xlsx = Path.Combine(_dir, "data.xlsx");
            MakeSheet(_xlsx);

            _host = new System.Windows.Forms.Form();
            var tabs = new TabControl { Dock = DockStyle.Fill };
            var page = new TabPage("Excel");
            tabs.TabPages.Add(page);
            _host.Controls.Add(tabs);
            // TopLevel must be false before a Form can be added to another control's Controls; the
            // form then fills the tab page with no border of its own.
            _frm = new FrmTool_ExcelToQr { TopLevel = false, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
            page.Controls.Add(_frm);
            // Both forms are shown so that their child controls exist before the tests read them.
            _frm.Show();
            _host.Show();
        }

        public void Dispose()
        {
            _host.Dispose();
            // Recursive delete of everything the tests wrote here, including wide.xlsx.
            Directory.Delete(_dir, true);
        }

        // Title row, three data rows; B3 is left out of the file (a gap cell).
        private static void MakeSheet(string path)
        {
            using (var doc = SpreadsheetDocument.Create(path, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                var wb = doc.AddWorkbookPart();
                wb.Workbook = new Workbook();
                var ws = wb.AddNewPart<WorksheetPart>();
                var sst = wb.AddNewPart<SharedStringTablePart>();
                sst.SharedStringTable = new SharedStringTable();
                var strings = new List<string>();
                // s stores text in the shared string table, adding each distinct string once and
                // pointing the cell at its index; n writes a plain numeric value with no data
                // type.
                Func<string, string, Cell> s = (r, v) =>
                {
                    if (!strings.Contains(v)) { strings.Add(v); sst.SharedStringTable.AppendChild(new SharedStringItem(new Text(v))); }
                    return new Cell { CellReference = r, DataType = CellValues.SharedString, CellValue = new CellValue(strings.IndexOf(v).ToString()) };
                };
                Func<string, string, Cell> n = (r, v) => new Cell { CellReference = r, CellValue = new CellValue(v) };
                var data = new SheetData();
                // Row 1 holds the titles that become the name column of the format tables.
                data.Append(new Row(s("A1", "编号"), s("B1", "姓名"), s("C1", "部门"), s("D1", "备注")) { RowIndex = 1 });
                data.Append(new Row(n("A2", "1001"), s("B2", "张三"), s("C2", "研发部"), s("D2", "第一行")) { RowIndex = 2 });
                // Row 3 has no B3 element at all, so the loader has to place C3 by its cell
                // reference, not by its position in the row.
                data.Append(new Row(n("A3", "1002"), s("C3", "市场部"), s("D3", "姓名空")) { RowIndex = 3 });
                data.Append(new Row(n("A4", "1003"), s("B4", "李四"), s("C4", "财务部"), s("D4", "a&b c")) { RowIndex = 4 });
                ws.Worksheet = new Worksheet(data);
                wb.Workbook.AppendChild(new Sheets(new Sheet { Id = wb.GetIdOfPart(ws), SheetId = 1, Name = "Sheet1" }));
                wb.Workbook.Save();
            }
        }

        private object Call(string name, params object[] args)
        {
            // Public and non-public instance methods are searched; an exception thrown by the
            // invoked method comes back wrapped in TargetInvocationException.
            return typeof(FrmTool_ExcelToQr).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(_frm, args);
        }

        private T Field<T>(string name)
        {
            return (T)typeof(FrmTool_ExcelToQr).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_frm);
        }

        [Fact]
        public void Import_FillsGridAndBothTables()
        {
            Call("LoadExcel", _xlsx);

            // Four rows including the title row: the titles are kept as the first data row, as the
            // grid's row count also shows.
            Assert.Equal("数据预览（4行4列）", Field<GroupBox>("gp_preview").Text);
            Assert.Equal(4, Field<DataGridView>("dgv_excel_data").Rows.Count);

            DataTable dt = Field<DataTable>("_dt");
            // Columns are named by their Excel letters, not by the title text.
            Assert.Equal(new[] { "A", "B", "C", "D" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal("张三", dt.Rows[1]["B"]);
            // The gap cell stays empty and the cells after it keep their columns.
            Assert.Equal("", dt.Rows[2]["B"].ToString());
            Assert.Equal("市场部", dt.Rows[2]["C"]);

            foreach (var table in new[] { "_dtFormat", "_dtPictureData" })
            {
                DataTable t = Field<DataTable>(table);
                // Both tables get the same defaults: the columns in sheet order, check 1 for the
                // first three and 0 for the fourth, and sort 0 to 3.
                Assert.Equal(new[] { "A", "B", "C", "D" }, t.Rows.Cast<DataRow>().Select(r => (string)r["col"]));
                Assert.Equal(new[] { "编号", "姓名", "部门", "备注" }, t.Rows.Cast<DataRow>().Select(r => (string)r["name"]));
                Assert.Equal(new[] { 1, 1, 1, 0 }, t.Rows.Cast<DataRow>().Select(r => (int)r["check"]));
                Assert.Equal(new[] { 0, 1, 2, 3 }, t.Rows.Cast<DataRow>().Select(r => (int)r["sort"]));
            }
            Assert.Equal(4, Field<DataGridView>("dgv_format").Rows.Count);
            Assert.Equal(4, Field<DataGridView>("dgv_picture_data").Rows.Count);
            // The file-name combo defaults to column A.
            Assert.Equal("A", Field<ComboBox>("cbo_file_name_col").Text);
        }

        // As Excel writes a sheet past column Z: 28 inline-string titles (A to AB), a currency and
        // a date cell told apart by their styles' number formats, and a value in AC, right of the
        // last title.
        [Fact]
        public void Import_ReadsColumnsPastZInlineStringsAndDateFormats()
        {
            string file = Path.Combine(_dir, "wide.xlsx");
            using (var doc = SpreadsheetDocument.Create(file, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                var wb = doc.AddWorkbookPart();
                wb.Workbook = new Workbook();
                // Style index 1 points at custom format 164, a currency pattern, and index 2 at
                // built-in format 14, a date format; index 0 is the default style.
                wb.AddNewPart<WorkbookStylesPart>().Stylesheet = new Stylesheet(
                    new NumberingFormats(new NumberingFormat { NumberFormatId = 164, FormatCode = "\"¥\"#,##0.00" }),
                    new CellFormats(new CellFormat { NumberFormatId = 0 }, new CellFormat { NumberFormatId = 164 }, new CellFormat { NumberFormatId = 14 }));
                var ws = wb.AddNewPart<WorksheetPart>();
                Func<string, string, Cell> t = (r, v) => new Cell { CellReference = r, DataType = CellValues.InlineString, InlineString = new InlineString(new Text(v)) };
                var titles = new Row { RowIndex = 1 };
                for (int i = 0; i < 28; i++)
                {
                    // Below 26 the reference is one letter; from 26 on it gets an A prefix, so i =
                    // 26 gives AA1 and i = 27 gives AB1.
                    titles.Append(t((i < 26 ? "" : "A") + (char)('A' + i % 26) + "1", "标题" + i));
                }
                // B2 and C2 are both plain numbers told apart only by StyleIndex; AC2 has no title
                // above it.
                var data = new Row(t("A2", "行内"), new Cell { CellReference = "B2", StyleIndex = 1, CellValue = new CellValue("1234.5") },
                    new Cell { CellReference = "C2", StyleIndex = 2, CellValue = new CellValue("45292") }, t("AB2", "ab"), t("AC2", "ac")) { RowIndex = 2 };
                ws.Worksheet = new Worksheet(new SheetData(titles, data));
                wb.Workbook.AppendChild(new Sheets(new Sheet { Id = wb.GetIdOfPart(ws), SheetId = 1, Name = "Sheet1" }));
            }

            Call("LoadExcel", file);

            DataTable dt = Field<DataTable>("_dt");
            // Skip(25) starts at the 26th column: Z, then AA and AB from the titles, then AC,
            // which only a data cell reaches, so the columns follow the widest row.
            Assert.Equal(new[] { "Z", "AA", "AB", "AC" }, dt.Columns.Cast<DataColumn>().Skip(25).Select(c => c.ColumnName));
            Assert.Equal("标题27", dt.Rows[0]["AB"]);
            // The currency cell keeps its raw value, the date serial becomes a yyyy-MM-dd string,
            // and inline strings read the same as shared ones.
            Assert.Equal(new[] { "行内", "1234.5", "2024-01-01", "ab", "ac" }, new[] { "A", "B", "C", "AB", "AC" }.Select(c => (string)dt.Rows[1][c]));
        }

        /// <summary>
        /// Each case gives the mode (the radio button's name suffix), one flag that sets both the
        /// JSON indent and the URL-encode check boxes, the code type and the expected Content. QR
        /// content starts with the notice line, and the fields come in sort order B, A, C, with D
        /// left out because its check is 0.
        /// </summary>
        public static IEnumerable<object[]> ContentCases()
        {
            string nl = Environment.NewLine;
            string notice = "当前为未注册版本\r\n";
            int qr = (int)ZXing.BarcodeFormat.QR_CODE;
            yield return new object[] { "text", false, qr, notice + "姓名：张三\r\n编号：1001\r\n部门：研发部" };
            yield return new object[] { "json", false, qr, notice + "{\"姓名\":\"张三\",\"编号\":\"1001\",\"部门\":\"研发部\"}" };
            // With the flag on, the JSON is indented by two spaces and its lines end with
            // Environment.NewLine, while the notice still ends with CRLF.
            yield return new object[] { "json", true, qr, notice + "{" + nl + "  \"姓名\": \"张三\"," + nl + "  \"编号\": \"1001\"," + nl + "  \"部门\": \"研发部\"" + nl + "}" };
            yield return new object[] { "url", false, qr, notice + "http://x.example/q?姓名=张三&编号=1001&部门=研发部" };
            // Encoding touches the values only: the names stay as written, 1001 is unchanged, and
            // the other values become lower-case percent escapes.
            yield return new object[] { "url", true, qr, notice + "http://x.example/q?姓名=%e5%bc%a0%e4%b8%89&编号=1001&部门=%e7%a0%94%e5%8f%91%e9%83%a8" };
            // Another code type takes the first value alone, with no notice.
            yield return new object[] { "text", false, (int)ZXing.BarcodeFormat.CODE_128, "张三" };
        }

        [Theory]
        [MemberData(nameof(ContentCases))]
        public void CreateOneQr_BuildsContentInSortOrder(string mode, bool flag, int codeType, string expected)
        {
            Call("LoadExcel", _xlsx);

            // B before A: the content follows "sort", not the table order.
            DataTable format = Field<DataTable>("_dtFormat");
            // Setting A to 1 and B to 0 puts B first; C keeps 2 and D keeps 3.
            format.Rows[0]["sort"] = 1;
            format.Rows[1]["sort"] = 0;

            Field<RadioButton>("rbtn_qr_type_" + mode).Checked = true;
            Field<TextBox>("txt_qr_type_text_split").Text = "：";
            Field<CheckBox>("chk_set_qr_json_format").Checked = flag;
            Field<TextBox>("txt_set_qr_url_root").Text = "http://x.example/q";
            Field<CheckBox>("chk_set_qr_url_urlencode").Checked = flag;
            // The code type is chosen by value, the ZXing format's int.
            Field<ComboBox>("cbo_code_type").SelectedValue = codeType;

            var args = (QrCodeArgs)Call("GetQrArgs");
            // Rows[1] is the first data row, sheet row 2. CreateOneQr is expected to throw after
            // it has set args.Content, so the content can be checked without an image being
            // written.
            var ex = Assert.Throws<TargetInvocationException>(() => Call("CreateOneQr", args, Call("GetQrFormatArgs"), Call("GetQrPictureDataArgs"), Field<DataTable>("_dt").Rows[1], true, "", 0));

            // The inner exception carries the message thrown by the form.
            Assert.Equal("已过期", ex.InnerException.Message);
            Assert.Equal(expected, args.Content);
        }

        [Fact]
        public void GetQrFormatArgs_FileNameIsTheChosenColumn()
        {
            Call("LoadExcel", _xlsx);
            // Index 1 of the file-name combo maps to column letter B.
            Field<ComboBox>("cbo_file_name_col").SelectedIndex = 1;

            var format = (FrmTool_ExcelToQr.qr_format_args)Call("GetQrFormatArgs");

            Assert.Equal("B", format.filename_col);
        }

        [Theory]
        [InlineData(0, 1, "L", QrCodeLogoBorderType.None)]
        [InlineData(1, 2, "M", QrCodeLogoBorderType.Rect)]
        [InlineData(2, 3, "Q", QrCodeLogoBorderType.Circle)]
        [InlineData(3, 1, "H", QrCodeLogoBorderType.None)]
        public void GetQrArgs_MapsErrorCorrectionAndBorderType(int level, int border, string expectedLevel, QrCodeLogoBorderType expectedBorder)
        {
            // Indexes 0 to 3 map to the levels L, M, Q and H.
            Field<ComboBox>("cbo_qr_set_error_correction_level").SelectedIndex = level;
            // Radio buttons 1, 2 and 3 give None, Rect and Circle.
            Field<RadioButton>("rbtn_logo_border_type" + border).Checked = true;

            var args = (QrCodeArgs)Call("GetQrArgs");

            Assert.Equal(expectedLevel, args.ErrorCorrectionLevel);
            Assert.Equal(expectedBorder, args.LogoBorderType);
            // The code type is QR_CODE even though no code type is chosen in this test.
            Assert.Equal((int)ZXing.BarcodeFormat.QR_CODE, args.CodeType);
        }
    }
}
