// Stand-in for ComponentOne C1FlexGrid for WinForms (C1.Win.C1FlexGrid): rows, columns, their
// collections, tree nodes. Cell values live in the rows (unbound) or in the bound items
// (DataSource); Row.DataSource is the bound item itself (the list element or DataRowView).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace C1.Win.C1FlexGrid
{
    public abstract class RowCol
    {
        internal C1FlexGridBase grid;
        internal int index;
        bool visible = true;
        CellStyle style;

        public int Index => index;
        public bool Visible { get => visible; set { visible = value; grid?.Changed(); } }
        public object UserData { get; set; }
        public CellStyle Style { get => style; set { style = value; grid?.Changed(); } }
    }

    public class Node
    {
        readonly Row row;
        int level; bool collapsed;
        internal Node(Row row) { this.row = row; }
        public Row Row => row;
        public int Level { get => level; set { level = value; row.grid?.Changed(); } }
        public bool Collapsed { get => collapsed; set { collapsed = value; row.grid?.Changed(); } }
    }

    public class Row : RowCol
    {
        internal readonly Dictionary<Column, object> values = new Dictionary<Column, object>();
        internal readonly Dictionary<Column, object> userData = new Dictionary<Column, object>();
        internal object item;          // bound list element, or null
        internal bool filteredOut;
        internal int treeLevel;        // indentation level worked out while laying out the tree
        internal string subtotalStyle; // style name of a subtotal row, or null
        Node node;

        /// <summary>The bound item (list element or DataRowView), null for unbound rows.</summary>
        public object DataSource => item;
        public bool IsNode
        {
            get => node != null;
            set { node = value ? (node ?? new Node(this)) : null; grid?.Changed(); }
        }
        public Node Node => node;
        public object this[int col] { get => grid.GetData(index, col); set => grid.SetData(index, col, value); }
        public object this[string colName] { get => grid.GetData(index, colName); set => grid.SetData(index, colName, value); }
    }

    public class Column : RowCol
    {
        internal PropertyDescriptor bound;
        int width = -1;
        string caption, format;
        Type dataType;
        TextAlignEnum textAlign, textAlignFixed;

        public string Name { get; set; }
        public string Caption { get => caption; set { caption = value; grid?.Changed(); } }
        /// <summary>Width in pixels; a column that was never given one uses Cols.DefaultSize.</summary>
        public int Width
        {
            get => width >= 0 ? width : grid?.Cols.DefaultSize ?? 0;
            set { width = value; grid?.Changed(); }
        }
        internal bool WidthSet => width >= 0;
        public int WidthDisplay => Width;
        public bool IsVisible => Visible && Width > 0;
        public Type DataType { get => dataType; set { dataType = value; grid?.Changed(); } }
        public string Format { get => format; set { format = value; grid?.Changed(); } }
        public bool AllowEditing { get; set; } = true;
        public bool AllowDragging { get; set; } = true;
        public AllowFiltering AllowFiltering { get; set; }
        public TextAlignEnum TextAlign { get => textAlign; set { textAlign = value; grid?.Changed(); } }
        public TextAlignEnum TextAlignFixed { get => textAlignFixed; set { textAlignFixed = value; grid?.Changed(); } }

        // Value filter set from the header's filter menu: the display texts to keep, or null.
        internal HashSet<string> filter;
    }

    public class GridTree
    {
        readonly C1FlexGridBase grid;
        int column = -1; TreeStyleFlags style = TreeStyleFlags.Complete;
        internal GridTree(C1FlexGridBase grid) { this.grid = grid; }
        /// <summary>The column that shows the outline (indent and +/- buttons); -1 for none.</summary>
        public int Column { get => column; set { column = value; grid.Changed(); } }
        public TreeStyleFlags Style { get => style; set { style = value; grid.Changed(); } }
        /// <summary>Expands the nodes above <paramref name="level"/> and collapses the rest.</summary>
        public void Show(int level)
        {
            foreach (var r in grid.Rows.list)
                if (r.Node != null) r.Node.Collapsed = r.Node.Level >= level;
            grid.Changed();
        }
    }

    public abstract class RowColCollection
    {
        internal readonly C1FlexGridBase grid;
        int fixedCount = 1, defaultSize;
        internal RowColCollection(C1FlexGridBase grid, int defaultSize) { this.grid = grid; this.defaultSize = defaultSize; }
        public abstract int Count { get; set; }
        public int DefaultSize { get => defaultSize; set { defaultSize = value; grid.Changed(); } }
        public int Fixed { get => fixedCount; set { fixedCount = Math.Max(0, value); grid.Changed(); } }
    }

    public class RowCollection : RowColCollection, IEnumerable<Row>
    {
        internal readonly List<Row> list = new List<Row>();
        internal RowCollection(C1FlexGridBase grid) : base(grid, 20) { }

        /// <summary>Setting it lower drops rows from the end (Count = 1 keeps only the header);
        /// setting it higher appends empty unbound rows.</summary>
        public override int Count
        {
            get => list.Count;
            set
            {
                if (value < list.Count) list.RemoveRange(Math.Max(0, value), list.Count - Math.Max(0, value));
                while (list.Count < value) list.Add(new Row { grid = grid });
                Renumber();
                grid.RowsChanged();
            }
        }
        public Row this[int index] => list[index];

        /// <summary>Appends an empty row and returns it.</summary>
        public Row Add()
        {
            var r = new Row { grid = grid, index = list.Count };
            list.Add(r);
            grid.RowsChanged();
            return r;
        }
        internal void Insert(int index, Row r) { r.grid = grid; list.Insert(index, r); Renumber(); }
        internal void RemoveAt(int index) { list.RemoveAt(index); Renumber(); grid.RowsChanged(); }
        internal void Renumber() { for (int i = 0; i < list.Count; i++) list[i].index = i; }
        public IEnumerator<Row> GetEnumerator() => list.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ColumnCollection : RowColCollection, IEnumerable<Column>
    {
        internal readonly List<Column> list = new List<Column>();
        internal ColumnCollection(C1FlexGridBase grid) : base(grid, 100) { }

        /// <summary>Setting it lower drops columns from the end; higher appends empty columns.</summary>
        public override int Count
        {
            get => list.Count;
            set
            {
                if (value < list.Count) list.RemoveRange(Math.Max(0, value), list.Count - Math.Max(0, value));
                while (list.Count < value) list.Add(new Column { grid = grid });
                Renumber();
                grid.Changed();
            }
        }
        public Column this[int index] => list[index];
        /// <summary>The column with that Name (compared without regard to case).</summary>
        public Column this[string name]
        {
            get
            {
                int i = IndexOf(name);
                if (i < 0) throw new ArgumentException("No column named '" + name + "'.");
                return list[i];
            }
        }
        internal int IndexOf(string name)
        {
            int i = list.FindIndex(c => string.Equals(c.Name, name, StringComparison.Ordinal));
            return i >= 0 ? i : list.FindIndex(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
        }
        internal void Add(Column c) { c.grid = grid; list.Add(c); Renumber(); }
        internal void Move(int from, int to) { var c = list[from]; list.RemoveAt(from); list.Insert(to, c); Renumber(); grid.Changed(); }
        internal void Renumber() { for (int i = 0; i < list.Count; i++) list[i].index = i; }
        public IEnumerator<Column> GetEnumerator() => list.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
