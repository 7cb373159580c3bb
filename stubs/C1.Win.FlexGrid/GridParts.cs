// Stand-in for the grid C1.Win.FlexGrid.C1FlexGrid, whose maker serves no package: the types
// beside the control, with only the members that FlexGridEx and frmResult call.
using System.Collections.Generic;

namespace C1.Win.FlexGrid
{
    public enum HighLightEnum
    {
        Always,
    }

    public enum AllowSortingEnum
    {
        None,
    }

    public enum TextAlignEnum
    {
        LeftCenter,
        CenterCenter,
    }

    /// <summary>
    /// A block of cells from (r1, c1) to (r2, c2). It is a struct, so a caller changes its own copy.
    /// </summary>
    public struct CellRange
    {
        public int r1;
        public int c1;
        public int r2;
        public int c2;

        internal C1FlexGrid grid;

        /// <summary>
        /// Turns the range so that (r1, c1) is its top left and (r2, c2) its bottom right.
        /// </summary>
        public void Normalize()
        {
            if (this.r1 > this.r2)
            {
                int r = this.r1;
                this.r1 = this.r2;
                this.r2 = r;
            }

            if (this.c1 > this.c2)
            {
                int c = this.c1;
                this.c1 = this.c2;
                this.c2 = c;
            }
        }

        /// <summary>
        /// True while every corner lies inside the grid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return this.grid != null &&
                    this.r1 >= 0 && this.r2 >= 0 && this.r1 < this.grid.Rows.Count && this.r2 < this.grid.Rows.Count &&
                    this.c1 >= 0 && this.c2 >= 0 && this.c1 < this.grid.Cols.Count && this.c2 < this.grid.Cols.Count;
            }
        }
    }

    /// <summary>
    /// A grid row. Cells that no data source holds, such as the captions in the fixed row, are kept
    /// here.
    /// </summary>
    public class Row
    {
        private readonly C1FlexGrid grid;

        internal readonly Dictionary<int, object> Cells = new Dictionary<int, object>();

        internal Row(C1FlexGrid grid)
        {
            this.grid = grid;
            this.Visible = true;
            this.AllowEditing = true;
        }

        public bool Visible { get; set; }

        public bool AllowEditing { get; set; }

        /// <summary>
        /// The index of this row's data row in the data source; negative where no data row is bound.
        /// </summary>
        public int DataIndex
        {
            get { return this.grid.GetDataIndex(this.grid.Rows.IndexOf(this)); }
        }
    }

    /// <summary>
    /// A grid column.
    /// </summary>
    public class Column
    {
        private bool visible = true;

        internal Column()
        {
            this.AllowEditing = true;
            this.Width = 75;
            this.TextAlign = TextAlignEnum.LeftCenter;
            this.TextAlignFixed = TextAlignEnum.CenterCenter;
            this.ComboList = string.Empty;
        }

        /// <summary>
        /// A column of width 0 is hidden as well.
        /// </summary>
        public bool Visible
        {
            get { return this.visible && this.Width != 0; }
            set { this.visible = value; }
        }

        public bool AllowEditing { get; set; }

        public int Width { get; set; }

        public TextAlignEnum TextAlign { get; set; }

        public TextAlignEnum TextAlignFixed { get; set; }

        public string ComboList { get; set; }
    }

    /// <summary>
    /// The rows or columns of a grid; the first Fixed of them are the fixed ones.
    /// </summary>
    public class GridItems<T>
    {
        internal readonly List<T> Items = new List<T>();

        public int Count
        {
            get { return this.Items.Count; }
        }

        public int Fixed { get; internal set; }

        public T this[int index]
        {
            get { return this.Items[index]; }
        }

        internal int IndexOf(T item)
        {
            return this.Items.IndexOf(item);
        }
    }

    public class RowCollection : GridItems<Row>
    {
        /// <summary>
        /// The height of every row.
        /// </summary>
        public int DefaultSize { get; set; }
    }

    public class ColumnCollection : GridItems<Column>
    {
    }
}
