/*
 * Checks FlexGridEx's clipboard copy and paste, clearing, row removal, row lookup and combo-list
 * test on small tables built by Table. Grid binds either a DataTable or a DataView behind one
 * fixed column. Each test selects a block and then asserts on the table's rows, their RowState or
 * the grid's cells. PasteClip's test goes through the system clipboard.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SYRALIO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// FlexGridEx over a table of columns A, B, C whose cell (row r, column A) holds "a" + r. Grid row
    /// 0 and column 0 are fixed, so grid cell (r, 1) shows table row r - 1's A.
    /// </summary>
    public class FlexGridExTests
    {
        private static DataTable Table(int rows)
        {
            DataTable table = new DataTable();
            table.Columns.Add("A", typeof(string));
            table.Columns.Add("B", typeof(string));
            table.Columns.Add("C", typeof(string));
            for (int r = 1; r <= rows; r++)
            {
                table.Rows.Add("a" + r, "b" + r, "c" + r);
            }

            // Every row becomes Unchanged, so a later Modified state shows that an edit was ended.
            table.AcceptChanges();
            return table;
        }

        private static FlexGridEx Grid(object source)
        {
            FlexGridEx fg = new FlexGridEx();
            // Four columns with one fixed: column 0 is the row header, and columns 1 to 3 show A,
            // B and C.
            fg.ColumnInfo = "4,1,0,0,0,-1,Columns:";
            fg.DataSource = source;
            return fg;
        }

        private static string Row(DataTable table, int index)
        {
            // DBNull prints as "null", so a cleared cell can be told apart from an empty string.
            return string.Join(",", table.Rows[index].ItemArray.Select(v => v == DBNull.Value ? "null" : v));
        }

        [Fact]
        public void SetClipEx_CopiesSelection()
        {
            FlexGridEx fg = Grid(Table(2));
            // A range given bottom-right first still copies top-down; the extra "H" argument
            // becomes the first line.
            fg.Select(2, 2, 1, 1);
            Assert.Equal("a1\tb1\r\na2\tb2\r\n", fg.SetClipEx(true));
            Assert.Equal("H\r\na1\tb1\r\na2\tb2\r\n", fg.SetClipEx(true, "H"));

            // A hidden column is skipped, so columns 1 to 3 give only A and C.
            fg.Cols[2].Visible = false;
            fg.Select(1, 1, 1, 3);
            Assert.Equal("a1\tc1\r\n", fg.SetClipEx(false));

            // The whole data area brings in the fixed row and column.
            fg.Cols[2].Visible = true;
            fg.Select(1, 1, 2, 3);
            // Column 0 adds an empty field, hence the leading tab on each line.
            Assert.Equal("\tA\tB\tC\r\n\ta1\tb1\tc1\r\n\ta2\tb2\tc2\r\n", fg.SetClipEx(false));
        }

        [Fact]
        public void PasteClipEx_PastesWhatSetClipExCopied()
        {
            DataTable table = Table(5);
            FlexGridEx fg = Grid(new DataView(table));
            // A tab in a cell makes the second line wider than the first.
            table.Rows[1]["B"] = "b2\tx";
            fg.Select(1, 1, 2, 2);
            fg.SetClipEx(true);

            fg.Select(3, 1, 5, 2);
            fg.PasteClipEx();

            // The tab split "b2\tx" into two fields, and "x" fell outside the two target columns.
            // Grid row 5 is unchanged because only two lines were copied.
            Assert.Equal(new[] { "a1,b1,c3", "a2,b2,c4", "a5,b5,c5" }, new[] { Row(table, 2), Row(table, 3), Row(table, 4) });
            // A pending edit would leave the row Unchanged, so Modified shows that the paste ended
            // it.
            Assert.Equal(DataRowState.Modified, table.Rows[3].RowState);
        }

        [Fact]
        public void PasteClip_PastesSystemClipboard()
        {
            DataTable table = Table(3);
            FlexGridEx fg = Grid(table);
            // The second line starts with an empty field, and the third has only one field.
            Clipboard.SetText("x\ty\r\n\tz\r\nw\r\n");

            fg.Select(1, 1, 3, 2);
            fg.PasteClip();

            // A short line is padded, and an empty field keeps the cell.
            Assert.Equal(new[] { "x,y,c1", "a2,z,c2", "w,b3,c3" }, Enumerable.Range(0, 3).Select(i => Row(table, i)));
        }

        [Fact]
        public void ClearEx_ClearsEditableCells()
        {
            DataTable table = Table(3);
            // Sorted by C descending, grid rows 1, 2 and 3 show table rows 2, 1 and 0.
            table.DefaultView.Sort = "C DESC";
            FlexGridEx fg = Grid(table);
            // Grid row 2 (table row 1) and column 3 (C) are locked, so clearing leaves them as
            // they were.
            fg.Rows[2].AllowEditing = false;
            fg.Cols[3].AllowEditing = false;

            fg.Select(1, 1, 3, 3);
            fg.ClearEx(true);

            Assert.Equal(new[] { "null,null,c1", "a2,b2,c2", "null,null,c3" }, Enumerable.Range(0, 3).Select(i => Row(table, i)));
            // Sorted, grid row 1 shows table row 2, and each cleared row's edit is ended.
            Assert.Equal(new[] { DataRowState.Modified, DataRowState.Modified }, new[] { table.Rows[0].RowState, table.Rows[2].RowState });
        }

        [Fact]
        public void RemoveItemEx_RemovesEditableRows()
        {
            DataTable table = Table(4);
            FlexGridEx fg = Grid(table);
            // Grid row 3 (a3) is locked, so of selected rows 2 to 4 only a2 and a4 go, leaving
            // three grid rows with the fixed one.
            fg.Rows[3].AllowEditing = false;

            fg.Select(2, 1, 4, 1);

            Assert.Equal(2, fg.RemoveItemEx());
            Assert.Equal(new[] { "a1", "a3" }, new[] { fg[1, 1], fg[2, 1] });
            Assert.Equal(3, fg.Rows.Count);
        }

        [Fact]
        public void GetRowsAndComboListContains()
        {
            FlexGridEx fg = Grid(Table(3));
            // Grid columns 1 and 2 are matched against "a2" and "b2", which finds grid row 2.
            Assert.Equal(new[] { 2 }, fg.GetRows(new[] { 1, 2 }, new[] { "a2", "b2" }));
            // With fewer values than columns, the result is empty.
            Assert.Empty(fg.GetRows(new[] { 1, 2 }, new[] { "a2" }));

            Assert.False(fg.ComboListContains(fg.Cols[1], "A"));
            // "|A|B|" contains A and B but not C.
            fg.Cols[1].ComboList = "|A|B|";
            Assert.True(fg.ComboListContains(fg.Cols[1], "A"));
            Assert.True(fg.ComboListContains(fg.Cols[1], "B"));
            Assert.False(fg.ComboListContains(fg.Cols[1], "C"));
        }
    }
}
