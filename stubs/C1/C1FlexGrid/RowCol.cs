// Stand-in for the commercial ComponentOne C1FlexGrid (C1.Win.C1FlexGrid), written from its callers in 001_ZENMETORUtil:
// the row and column collections, rows (which hold the cell values and cell styles), columns and outline nodes.
using System;
using System.Collections;
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    /// <summary>Rows or columns of a grid: Count adds or drops items at the end; the first Fixed ones are headers.</summary>
    public abstract class RowColCollection
    {
        internal readonly C1FlexGrid Grid;
        private int fixedCount;

        internal RowColCollection(C1FlexGrid grid, int fixedCount) { Grid = grid; this.fixedCount = fixedCount; }

        public abstract int Count { get; set; }
        public int Fixed { get { return fixedCount; } set { fixedCount = value; Grid.Changed(); } }
    }

    public class RowCollection : RowColCollection, IEnumerable
    {
        internal readonly List<Row> Items = new List<Row>();
        private int defaultSize = 18, minSize;

        internal RowCollection(C1FlexGrid grid) : base(grid, 1) { }

        public override int Count
        {
            get { return Items.Count; }
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException(nameof(value));
                if (value < Items.Count) Items.RemoveRange(value, Items.Count - value);
                while (Items.Count < value) Items.Add(new Row(this, Items.Count));
                Grid.RowsChanged();
            }
        }

        /// <summary>Height of a row that sets none.</summary>
        public int DefaultSize { get { return defaultSize; } set { defaultSize = value; Grid.Changed(); } }
        /// <summary>No row is drawn lower than this.</summary>
        public int MinSize { get { return minSize; } set { minSize = value; Grid.Changed(); } }

        public Row this[int index] => Items[index];
        public IEnumerator GetEnumerator() => Items.GetEnumerator();

        internal Row Append() { Items.Add(new Row(this, Items.Count)); return Items[Items.Count - 1]; }
    }

    public class ColumnCollection : RowColCollection
    {
        internal readonly List<Column> Items = new List<Column>();
        /// <summary>Width of a column that sets none (the sixth number of ColumnInfo).</summary>
        internal int DefaultWidth = 100;

        internal ColumnCollection(C1FlexGrid grid) : base(grid, 0) { }

        public override int Count
        {
            get { return Items.Count; }
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException(nameof(value));
                if (value < Items.Count)
                {
                    Items.RemoveRange(value, Items.Count - value);
                    foreach (Row row in Grid.Rows.Items) row.Truncate(value);
                }
                while (Items.Count < value) Items.Add(new Column(this, Items.Count));
                Grid.ColsChanged();
            }
        }

        public Column this[int index] => Items[index];

        public Column Add()
        {
            Count = Items.Count + 1;
            return Items[Items.Count - 1];
        }

        /// <summary>Index of the column of that name (any casing), or -1.</summary>
        public int IndexOf(string name) => Items.FindIndex(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>A grid row: its cell values and cell styles by column index.</summary>
    public class Row
    {
        private readonly RowCollection rows;
        private readonly List<object> data = new List<object>();
        private readonly List<CellStyle> styles = new List<CellStyle>();
        private bool visible = true;
        private int height = -1;
        private Node node;

        internal Row(RowCollection rows, int index) { this.rows = rows; Index = index; }

        public int Index { get; }
        public bool Visible { get { return visible; } set { visible = value; rows.Grid.Changed(); } }
        public int Height { get { return height < 0 ? rows.DefaultSize : height; } set { height = value; rows.Grid.Changed(); } }
        public Node Node => node ?? (node = new Node(this));

        /// <summary>The cell in the column of that name.</summary>
        public object this[string columnName]
        {
            get { return rows.Grid[Index, rows.Grid.Cols.IndexOf(columnName)]; }
            set { rows.Grid[Index, rows.Grid.Cols.IndexOf(columnName)] = value; }
        }

        internal object GetData(int col) => col < data.Count ? data[col] : null;
        internal void SetData(int col, object value) { Put(data, col, value); }
        internal CellStyle GetStyle(int col) => col < styles.Count ? styles[col] : null;
        internal void SetStyle(int col, CellStyle style) { Put(styles, col, style); }

        internal void Truncate(int cols)
        {
            if (data.Count > cols) data.RemoveRange(cols, data.Count - cols);
            if (styles.Count > cols) styles.RemoveRange(cols, styles.Count - cols);
        }

        private static void Put<T>(List<T> list, int i, T value)
        {
            while (list.Count <= i) list.Add(default(T));
            list[i] = value;
        }
    }

    public class Column
    {
        private readonly ColumnCollection cols;
        private string caption;
        private bool visible = true;
        private TextAlignEnum textAlign, textAlignFixed;
        private string format = "";
        internal int Width = -1;

        internal Column(ColumnCollection cols, int index) { this.cols = cols; Index = index; }

        internal int Index { get; }
        public string Name { get; set; }
        private Type dataType;
        /// <summary>The type the column's data cells hold; setting it converts the cells that convert.</summary>
        public Type DataType { get { return dataType; } set { dataType = value; if (value != null) cols.Grid.CoerceColumn(Index); } }

        /// <summary>The header text: the cell of the first fixed row, when the grid has one.</summary>
        public string Caption
        {
            get { return HasHeader ? cols.Grid[0, Index]?.ToString() ?? "" : caption ?? ""; }
            set { if (HasHeader) cols.Grid[0, Index] = value; else caption = value; }
        }

        public bool Visible { get { return visible; } set { visible = value; cols.Grid.Changed(); } }
        public TextAlignEnum TextAlign { get { return textAlign; } set { textAlign = value; cols.Grid.Changed(); } }
        public TextAlignEnum TextAlignFixed { get { return textAlignFixed; } set { textAlignFixed = value; cols.Grid.Changed(); } }
        /// <summary>A .NET format string (N2, #,##0.00, …) for the column's numbers and dates.</summary>
        public string Format { get { return format; } set { format = value ?? ""; cols.Grid.Changed(); } }

        private bool HasHeader => cols.Grid.Rows.Fixed > 0 && cols.Grid.Rows.Count > 0;
    }

    /// <summary>A row as a node of the grid's outline. No caller groups rows into an outline, so every row is a top-level node.</summary>
    public class Node
    {
        internal Node(Row row) { Row = row; }

        public Row Row { get; }
        public int Children => 0;
        public Node GetNode(NodeTypeEnum relation) => null;
    }
}
