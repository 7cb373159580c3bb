// Stand-in for the grid C1.Win.FlexGrid.C1FlexGrid, whose maker serves no package. A small Windows
// Forms control written from the calls that FlexGridEx and frmResult make: one fixed row on top,
// a DataTable or DataView bound below it, cells drawn plainly, a selection picked with the mouse.
// It has no cell editor, sorting or scroll bars.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.FlexGrid
{
    public class C1FlexGrid : Control, ISupportInitialize
    {
        #region メンバ変数

        private object dataSource;
        private DataView view;
        private string columnInfo = string.Empty;
        private bool redraw = true;
        private bool allowAddNew;
        private int topRow;
        private int leftCol;
        private CellRange selection;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public C1FlexGrid()
        {
            this.Rows = new RowCollection();
            this.Rows.DefaultSize = 18;
            this.Rows.Fixed = 1;
            this.Rows.Items.Add(new Row(this));
            this.Cols = new ColumnCollection();
            this.SetColumns(1, 1);
            this.selection.grid = this;
            this.DoubleBuffered = true;
            this.BackColor = SystemColors.Window;
        }

        #region プロパティ

        public RowCollection Rows { get; private set; }

        public ColumnCollection Cols { get; private set; }

        /// <summary>
        /// Its first two numbers are the column count and the number of fixed columns.
        /// </summary>
        public string ColumnInfo
        {
            get { return this.columnInfo; }
            set
            {
                string[] numbers = value.Split(',');
                this.columnInfo = value;
                this.SetColumns(int.Parse(numbers[0]), int.Parse(numbers[1]));
            }
        }

        /// <summary>
        /// A DataTable or a DataView. Binding gives a row per current row of the view and a column
        /// per data column; the fixed row starts with the columns' names.
        /// </summary>
        public object DataSource
        {
            get { return this.dataSource; }
            set
            {
                if (this.view != null)
                {
                    this.view.ListChanged -= this.View_ListChanged;
                }

                DataTable table = value as DataTable;
                this.dataSource = value;
                this.view = (table != null) ? table.DefaultView : value as DataView;
                this.Bind();
            }
        }

        public bool Redraw
        {
            get { return this.redraw; }
            set
            {
                this.redraw = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// With AllowAddNew, an empty new-row placeholder comes last.
        /// </summary>
        public bool AllowAddNew
        {
            get { return this.allowAddNew; }
            set
            {
                this.allowAddNew = value;
                this.SyncRows();
            }
        }

        public bool ShowCursor { get; set; }

        public HighLightEnum HighLight { get; set; }

        public bool AllowEditing { get; set; }

        public bool AllowDelete { get; set; }

        public AllowSortingEnum AllowSorting { get; set; }

        public CellRange Selection
        {
            get { return this.selection; }
        }

        /// <summary>
        /// The first scrollable row shown.
        /// </summary>
        public int TopRow
        {
            get { return this.topRow; }
            set
            {
                this.topRow = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The first scrollable column shown.
        /// </summary>
        public int LeftCol
        {
            get { return this.leftCol; }
            set
            {
                this.leftCol = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// A bound data cell reads and writes its data row's field; other cells are kept by the grid.
        /// A write begins an edit of the data row, which the caller ends.
        /// </summary>
        public object this[int row, int col]
        {
            get
            {
                DataRowView rowView = this.BoundRow(row, col);
                if (rowView != null)
                {
                    return rowView[col - this.Cols.Fixed];
                }

                object value;
                return this.Rows[row].Cells.TryGetValue(col, out value) ? value : null;
            }
            set
            {
                DataRowView rowView = this.BoundRow(row, col);
                if (rowView != null)
                {
                    rowView.BeginEdit();
                    rowView[col - this.Cols.Fixed] = value;
                }
                else
                {
                    this.Rows[row].Cells[col] = value;
                }

                this.Invalidate();
            }
        }

        #endregion

        #region メソッド

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public object GetData(int row, int col)
        {
            return this[row, col];
        }

        public string GetDataDisplay(int row, int col)
        {
            object value = this[row, col];
            return (value == null) ? string.Empty : value.ToString();
        }

        public void Select(int r1, int c1, int r2, int c2)
        {
            this.selection.r1 = r1;
            this.selection.c1 = c1;
            this.selection.r2 = r2;
            this.selection.c2 = c2;
            this.Invalidate();
        }

        /// <summary>
        /// Removes a row; on a bound row the data row is deleted.
        /// </summary>
        public void RemoveItem(int row)
        {
            int index = row - this.Rows.Fixed;
            if (this.view != null && index >= 0 && index < this.view.Count)
            {
                // The view's ListChanged takes the row out of the grid.
                this.view[index].Delete();
            }
            else
            {
                this.Rows.Items.RemoveAt(row);
                this.Invalidate();
            }
        }

        /// <summary>
        /// The index in the bound view (a DataTable's DefaultView) of the data row shown at a grid
        /// row: negative above the data, the view's row count below it.
        /// </summary>
        internal int GetDataIndex(int row)
        {
            int index = row - this.Rows.Fixed;
            if (this.view == null || index < 0)
            {
                return -1;
            }

            return Math.Min(index, this.view.Count);
        }

        // ---------------------------------------------------------------------------------------
        // Binding
        // ---------------------------------------------------------------------------------------

        private void SetColumns(int count, int fixedCount)
        {
            this.Cols.Items.Clear();
            for (int c = 0; c < count; c++)
            {
                this.Cols.Items.Add(new Column());
            }

            this.Cols.Fixed = fixedCount;
        }

        private void Bind()
        {
            this.Rows.Items.RemoveRange(this.Rows.Fixed, this.Rows.Count - this.Rows.Fixed);
            if (this.view != null)
            {
                DataColumnCollection columns = this.view.Table.Columns;
                Dictionary<int, object> captions = this.Rows[0].Cells;

                this.SetColumns(this.Cols.Fixed + columns.Count, this.Cols.Fixed);
                captions.Clear();
                for (int i = 0; i < columns.Count; i++)
                {
                    captions[this.Cols.Fixed + i] = columns[i].ColumnName;
                }

                this.view.ListChanged += this.View_ListChanged;
            }

            this.SyncRows();
            this.topRow = this.Rows.Fixed;
            this.leftCol = this.Cols.Fixed;
            this.Select(this.Rows.Fixed, this.Cols.Fixed, this.Rows.Fixed, this.Cols.Fixed);
        }

        /// <summary>
        /// Adds or drops rows at the end until there is one per row of the view, and the placeholder.
        /// </summary>
        private void SyncRows()
        {
            int count = this.Rows.Fixed + ((this.view != null) ? this.view.Count : 0) + (this.allowAddNew ? 1 : 0);
            while (this.Rows.Count < count)
            {
                this.Rows.Items.Add(new Row(this));
            }

            if (this.Rows.Count > count)
            {
                this.Rows.Items.RemoveRange(count, this.Rows.Count - count);
            }

            this.Invalidate();
        }

        private void View_ListChanged(object sender, ListChangedEventArgs e)
        {
            // A row added, deleted or moved keeps the settings of the other rows with them.
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    this.Rows.Items.Insert(this.Rows.Fixed + e.NewIndex, new Row(this));
                    break;

                case ListChangedType.ItemDeleted:
                    this.Rows.Items.RemoveAt(this.Rows.Fixed + e.NewIndex);
                    break;

                case ListChangedType.ItemMoved:
                    Row moved = this.Rows[this.Rows.Fixed + e.OldIndex];
                    this.Rows.Items.RemoveAt(this.Rows.Fixed + e.OldIndex);
                    this.Rows.Items.Insert(this.Rows.Fixed + e.NewIndex, moved);
                    break;
            }

            this.SyncRows();
        }

        private DataRowView BoundRow(int row, int col)
        {
            int index = row - this.Rows.Fixed;
            int field = col - this.Cols.Fixed;
            if (this.view == null || index < 0 || index >= this.view.Count || field < 0 || field >= this.view.Table.Columns.Count)
            {
                return null;
            }

            return this.view[index];
        }

        // ---------------------------------------------------------------------------------------
        // Drawing and mouse
        // ---------------------------------------------------------------------------------------

        /// <summary>
        /// The rows or columns shown, in order: the fixed ones, then the visible ones from the first
        /// scrollable one shown.
        /// </summary>
        private List<int> Shown(bool rows)
        {
            int fixedCount = rows ? this.Rows.Fixed : this.Cols.Fixed;
            int count = rows ? this.Rows.Count : this.Cols.Count;
            int first = Math.Max(rows ? this.topRow : this.leftCol, fixedCount);
            List<int> shown = new List<int>();
            for (int i = 0; i < count; i++)
            {
                bool visible = rows ? this.Rows[i].Visible : this.Cols[i].Visible;
                if (visible && (i < fixedCount || i >= first))
                {
                    shown.Add(i);
                }
            }

            return shown;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!this.redraw)
            {
                return;
            }

            CellRange range = this.selection;
            range.Normalize();
            int y = 0;
            foreach (int r in this.Shown(true))
            {
                int x = 0;
                foreach (int c in this.Shown(false))
                {
                    Column col = this.Cols[c];
                    bool isFixed = r < this.Rows.Fixed || c < this.Cols.Fixed;
                    bool selected = range.IsValid && r >= range.r1 && r <= range.r2 && c >= range.c1 && c <= range.c2;
                    Rectangle cell = new Rectangle(x, y, col.Width, this.Rows.DefaultSize);
                    e.Graphics.FillRectangle(isFixed ? SystemBrushes.Control : selected ? SystemBrushes.Highlight : SystemBrushes.Window, cell);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);

                    TextFormatFlags align = ((isFixed ? col.TextAlignFixed : col.TextAlign) == TextAlignEnum.CenterCenter)
                        ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
                    TextRenderer.DrawText(e.Graphics, this.GetDataDisplay(r, c), this.Font, cell,
                        (selected && !isFixed) ? SystemColors.HighlightText : SystemColors.WindowText,
                        align | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);

                    if (this.ShowCursor && r == this.selection.r1 && c == this.selection.c1)
                    {
                        ControlPaint.DrawFocusRectangle(e.Graphics, cell);
                    }

                    x += col.Width;
                }

                y += this.Rows.DefaultSize;
            }
        }

        /// <summary>
        /// Finds the cell under a point of the control.
        /// </summary>
        private bool HitTest(Point point, out int row, out int col)
        {
            row = -1;
            col = -1;
            int y = 0;
            foreach (int r in this.Shown(true))
            {
                y += this.Rows.DefaultSize;
                if (point.Y < y)
                {
                    row = r;
                    break;
                }
            }

            int x = 0;
            foreach (int c in this.Shown(false))
            {
                x += this.Cols[c].Width;
                if (point.X < x)
                {
                    col = c;
                    break;
                }
            }

            return row >= 0 && col >= 0;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int r, c;
            if (e.Button == MouseButtons.Left && this.HitTest(e.Location, out r, out c))
            {
                this.Focus();
                this.Select(r, c, r, c);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int r, c;
            if (e.Button == MouseButtons.Left && this.HitTest(e.Location, out r, out c) && (r != this.selection.r2 || c != this.selection.c2))
            {
                // A drag extends the selection from the cell that was pressed.
                this.Select(this.selection.r1, this.selection.c1, r, c);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int top = Math.Max(this.topRow, this.Rows.Fixed) - Math.Sign(e.Delta) * 3;
            this.TopRow = Math.Max(this.Rows.Fixed, Math.Min(top, this.Rows.Count - 1));
        }

        #endregion
    }
}
