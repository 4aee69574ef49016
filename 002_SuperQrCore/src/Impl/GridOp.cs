/*
 * Extension and helper methods for WinForms grids bound to DataTable rows through DataRowView. The
 * move-up, move-down and drag-drop methods reorder by swapping the value of one named column
 * between two rows; the DataRow objects themselves are not moved. The other methods number the row
 * headers, and save or restore column order and widths as a "Name:Width|..." string.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace SuperQr.Core.Impl
{
    public static class GridOp
    {
        public static void SetDGVRowUp(this BindingSource bs, DataGridView dgv, string dataColumn)
        {
            // Position 0 has no row above it, and -1 means there is no current item.
            if (bs.Position <= 0) return;

            var cp = bs.Current as DataRowView;
            var dr = cp.Row;

            // The neighbour is found from the grid's first selected row, not from bs.Position, so
            // the selection is expected to match the current item.
            var newIndex = dgv.SelectedRows[0].Index - 1;
            var prevRow = dgv.Rows[newIndex].DataBoundItem as DataRowView;
            var prevRowSt = prevRow.Row;
            // The neighbour's value is held before it is overwritten, so the swap keeps both
            // values: an order of 3 and 2 becomes 2 and 3.
            object prevValue = prevRowSt[dataColumn];

            prevRowSt[dataColumn] = dr[dataColumn];

            dr[dataColumn] = prevValue;
        }

        public static void SetDGVRowDown(this BindingSource bs, DataGridView dgv, string dataColumn)
        {
            // The last row has nothing below it.
            if (bs.Position < 0 || bs.Position == dgv.Rows.Count - 1) return;

            var cp = bs.Current as DataRowView;
            var dr = cp.Row;

            var newIndex = dgv.SelectedRows[0].Index + 1;
            var nextRow = dgv.Rows[newIndex].DataBoundItem as DataRowView;
            var nextRowSt = nextRow.Row;
            object nextValue = nextRowSt[dataColumn];

            nextRowSt[dataColumn] = dr[dataColumn];

            dr[dataColumn] = nextValue;
        }

        public static void SetDGVTwoRowsExchange(this DataGridView dgv, string dataColumn)
        {
            dgv.AllowDrop = true;
            dgv.CellMouseMove += (a, e) =>
            {
                // A column index of -1 is the row header, so a drag starts only from a header held
                // with the left button. Clicks < 2 keeps a double-click from starting a drag.
                if (e.Button == MouseButtons.Left && e.ColumnIndex == -1 && e.RowIndex > -1 && e.Clicks < 2)
                {
                    dgv.DoDragDrop(
                        dgv.Rows[e.RowIndex], DragDropEffects.Move);
                }
            };

            // Setting Move here lets the grid accept the drop.
            dgv.DragEnter += (a, e) => e.Effect = DragDropEffects.Move;

            dgv.DragDrop += (a, e) =>
            {
                int rowIndex;

                // DragEventArgs gives screen coordinates, so GetRowIndexFromPoint converts each
                // row rectangle to screen before testing.
                rowIndex = dgv.GetRowIndexFromPoint(e.X, e.Y);

                if (rowIndex >= 0)
                {
                    // Drops that carry anything other than a grid row are ignored.
                    if (!e.Data.GetDataPresent(typeof(DataGridViewRow))) return;

                    var droppedRow = e.Data.GetData(
                        typeof(DataGridViewRow)) as DataGridViewRow;
                    var droppedRowSt = droppedRow.DataBoundItem as DataRowView;
                    var droppedRowDt = droppedRowSt.Row;

                    var targetRow = dgv.Rows[rowIndex].DataBoundItem as DataRowView;
                    var targetRowSt = targetRow.Row;
                    object targetValue = targetRowSt[dataColumn];

                    targetRowSt[dataColumn] = droppedRowDt[dataColumn];

                    droppedRowDt[dataColumn] = targetValue;
                }
            };
        }

        /// <summary>
        /// Scans the rows in order and returns the first row whose displayed rectangle, in screen
        /// coordinates, contains the point. If no row matches, it returns -1.
        /// </summary>
        public static int GetRowIndexFromPoint(this DataGridView dgv, int x, int y)
        {
            int rowIndex = -1;
            for (int i = 0; i < dgv.RowCount; i++)
            {
                var rec = dgv.GetRowDisplayRectangle(i, false);
                var targetRect = dgv.RectangleToScreen(rec);
                if (targetRect.Contains(x, y))
                {
                    rowIndex = i;
                    break;
                }
            }

            return rowIndex;
        }

        public static void SetDGVRowHeaderNo(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // The rectangle stops 4 pixels short of the header width so the right-aligned 1-based
            // number keeps off the edge.
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dgv.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dgv.RowHeadersDefaultCellStyle.Font, rectangle, Color.White, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }

        public static void SetDGVRowHeaderNo(DataGridView dgv)
        {
            // The handler captures dgv and checks RowHeadersVisible on every paint, so hiding the
            // headers stops the drawing without removing the handler.
            dgv.RowPostPaint += (sender, e) =>
            {
                if (!dgv.RowHeadersVisible) return;
                Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dgv.RowHeadersWidth - 4, e.RowBounds.Height);
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dgv.RowHeadersDefaultCellStyle.Font, rectangle, Color.Gray, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            };
        }

        public static string GetDGVStyle(DataGridView dgv)
        {
            // Columns in display order: ColumnName:Width|...
            StringBuilder st = new StringBuilder(string.Empty);
            int count = dgv.Columns.Count;
            for (int i = 0; i < count; i++)
            {
                // For each display slot i, this scans all columns for the one whose DisplayIndex
                // is i, so the output follows display order.
                for (int j = 0; j < count; j++)
                {
                    if (dgv.Columns[j].DisplayIndex == i)
                    {
                        st.Append(
                            (st.Length == 0 ? "" : "|") + dgv.Columns[j].Name + ":" + dgv.Columns[j].Width);
                    }
                }
            }
            string dgvStyle = st.ToString();
            return dgvStyle;
        }

        public static void SetDGVStyle(DataGridView dgv, string dgvStyle)
        {
            // Each entry must be "Name:Width" for an existing column. Its position in the string
            // becomes its DisplayIndex. For example, "B:80|A:120" puts B first at width 80.
            string[] styles = dgvStyle.Split('|');
            for (int i = 0; i < styles.Length; i++)
            {
                string[] parameters = styles[i].Split(':');
                dgv.Columns[parameters[0]].Width = int.Parse(parameters[1]);
                dgv.Columns[parameters[0]].DisplayIndex = i;
            }
        }
    }
}
