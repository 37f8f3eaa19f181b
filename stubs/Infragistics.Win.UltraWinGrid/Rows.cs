// Stand-in for the Infragistics grid: rows and cells, each reading and writing the row of the data source it shows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
    // The rows of one band under one parent row (or the grid's top rows), in the order the grid shows them.
    public partial class RowsCollection : IEnumerable<UltraGridRow>
    {
        readonly Dictionary<DataRow, UltraGridRow> rows = new Dictionary<DataRow, UltraGridRow>();
        readonly DataTable table;
        DataView view;

        internal RowsCollection(UltraGrid grid, UltraGridBand band, UltraDataRowsCollection dataRows, DataTable table)
        {
            Grid = grid; Band = band; DataRows = dataRows; this.table = table;
        }
        internal UltraGrid Grid { get; }
        internal UltraGridBand Band { get; }
        internal UltraDataRowsCollection DataRows { get; }

        internal DataTable Table { get { DataRows?.Sync(); return table; } }
        internal DataView View
        {
            get
            {
                if (table == null) return null;
                DataRows?.Sync();
                if (view == null)
                {
                    view = new DataView(table);
                    ApplySort();
                }
                return view;
            }
        }
        internal void ApplySort()
        {
            if (view == null || Band == null) return;
            string sort = Band.SortedColumns.SortExpression(table);
            if (view.Sort != sort) view.Sort = sort;
        }

        public int Count { get { return View == null ? 0 : View.Count; } }
        public UltraGridRow this[int index]
        {
            get
            {
                if (View == null) throw new ArgumentOutOfRangeException("index");
                return GetRow(View[index].Row);
            }
        }

        internal UltraGridRow GetRow(DataRow dr)
        {
            UltraGridRow r;
            if (!rows.TryGetValue(dr, out r)) rows[dr] = r = new UltraGridRow(this, dr);
            return r;
        }
        internal UltraGridRow CachedRow(DataRow dr) { UltraGridRow r; rows.TryGetValue(dr, out r); return r; }
        internal void Forget(DataRow dr) { rows.Remove(dr); }

        internal int IndexOf(UltraGridRow row)
        {
            DataView v = View;
            for (int i = 0; v != null && i < v.Count; i++) if (v[i].Row == row.DataRow) return i;
            return -1;
        }

        // Puts the row at the given place among its band's rows (the data source's rows move with it).
        public void Move(UltraGridRow row, int index, bool scrollIntoView)
        {
            // scrollIntoView is ignored here. The row is also re-added to its table as a new
            // DataRow holding the old values, so its RowState reads Added. In Infragistics, Move
            // only changes the order the grid shows and leaves the data source as it was.
            DataTable t = Table;
            DataRow old = row.DataRow;
            object[] values = old.ItemArray;
            t.Rows.Remove(old);
            DataRow dr = t.NewRow();
            dr.ItemArray = values;
            t.Rows.InsertAt(dr, Math.Max(0, Math.Min(index, t.Rows.Count)));
            rows.Remove(old);
            rows[dr] = row;
            row.DataRow = dr;
            DataRows?.FromDataRow(dr);
        }

        public IEnumerator<UltraGridRow> GetEnumerator()
        {
            List<UltraGridRow> list = new List<UltraGridRow>();
            for (int i = 0; i < Count; i++) list.Add(this[i]);
            return list.GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class UltraGridRow
    {
        readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();
        bool hidden;
        Appearance appearance;

        internal UltraGridRow(RowsCollection owner, DataRow dataRow)
        {
            ParentCollection = owner; DataRow = dataRow;
            Cells = new CellsCollection(this);
            ChildBands = new ChildBandsCollection(this);
        }
        internal RowsCollection ParentCollection { get; }
        internal DataRow DataRow { get; set; }
        internal UltraGrid Grid { get { return ParentCollection.Grid; } }
        internal UltraDataRow DataSourceRow { get { return ParentCollection.DataRows?.FromDataRow(DataRow); } }
        internal UltraGridCell Cell(UltraGridColumn column)
        {
            UltraGridCell c;
            if (!cells.TryGetValue(column, out c)) cells[column] = c = new UltraGridCell(this, column);
            return c;
        }

        public UltraGridBand Band { get { return ParentCollection.Band; } }
        public int Index { get { return ParentCollection.IndexOf(this); } }
        public object Tag { get; set; }
        public CellsCollection Cells { get; }
        public ChildBandsCollection ChildBands { get; }
        public bool Hidden { get { return hidden; } set { hidden = value; Grid.RowStateChanged(this); } }
        public Appearance Appearance
        {
            get { return appearance ?? (appearance = LayoutNotify.Watch(new Appearance(), () => Band?.Layout)); }
            set { appearance = LayoutNotify.Watch(value, () => Band?.Layout); Grid.RowStateChanged(this); }
        }
        internal Appearance AppearanceIfSet { get { return appearance; } }

        // Takes the row out of its data source.
        public bool Delete(bool displayPrompt)
        {
            // displayPrompt is ignored here, so no confirmation is ever shown before the row goes.
            // In Infragistics, passing true asks the user to confirm the delete.
            DataRow dr = DataRow;
            if (dr.RowState == DataRowState.Detached || dr.RowState == DataRowState.Deleted) return false;
            ParentCollection.Forget(dr);
            if (ParentCollection.DataRows != null) dr.Table.Rows.Remove(dr); else dr.Delete();
            return true;
        }

        // The stand-in shows the active row's child rows below the top rows, so no row is ever collapsed.
        public void ExpandAll() { }
    }

    public partial class CellsCollection
    {
        readonly UltraGridRow row;
        internal CellsCollection(UltraGridRow row) { this.row = row; }
        public UltraGridCell this[int index] { get { return row.Cell(row.Band.Columns[index]); } }
        public UltraGridCell this[string key] { get { return row.Cell(row.Band.Columns[key]); } }
        internal UltraGridCell this[UltraGridColumn column] { get { return row.Cell(column); } }
    }

    public partial class UltraGridCell
    {
        object unboundValue;
        bool hidden;
        Appearance appearance;
        string toolTipText;
        EmbeddableEditorBase editor, resolved;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { Row = row; Column = column; }
        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get; }
        public UltraGridBand Band { get { return Column.Band; } }
        internal UltraGrid Grid { get { return Row.Grid; } }
        internal bool IsBound { get { DataTable t = Row.ParentCollection.Table; return t != null && t.Columns.Contains(Column.Key); } }

        // The cell's value in its data row; an unset value reads as null.
        public object Value
        {
            get
            {
                if (!IsBound) return unboundValue;
                DataRow dr = Row.DataRow;
                if (dr.RowState == DataRowState.Deleted || dr.RowState == DataRowState.Detached) return null;
                object v = dr[Column.Key];
                // A DBNull in the data row is handed back as null here. In Infragistics, a cell
                // over a null field gives DBNull.Value.
                return v == DBNull.Value ? null : v;
            }
            set
            {
                WriteValue(value);
                Grid.CellValueSet(this);
            }
        }
        internal void WriteValue(object value)
        {
            if (IsBound) Row.DataRow[Column.Key] = value ?? DBNull.Value; else unboundValue = value;
        }
        // The value the cell had when its edit began.
        public object OriginalValue { get; internal set; }
        public string Text { get { return Grid.CellText(this); } }
        public object Tag { get; set; }
        public bool Hidden { get { return hidden; } set { hidden = value; Grid.RowStateChanged(Row); } }
        public string ToolTipText { get { return toolTipText; } set { toolTipText = value; } }
        public Appearance Appearance
        {
            get { return appearance ?? (appearance = LayoutNotify.Watch(new Appearance(), () => Band?.Layout)); }
            set { appearance = LayoutNotify.Watch(value, () => Band?.Layout); Grid.RowStateChanged(Row); }
        }
        internal Appearance AppearanceIfSet { get { return appearance; } }
        public ValueList ValueList { get; set; }
        public EmbeddableEditorBase Editor { get { return editor; } set { editor = value; } }
        internal EditorWithMask MaskEditor { get { return editor as EditorWithMask; } }

        // The editor the cell edits with: it reads and writes the value being edited.
        public EmbeddableEditorBase EditorResolved { get { return resolved ?? (resolved = new CellEditor(this)); } }

        // The value list the cell drops down, with SelectedItemIndex at the item of the value it shows.
        public ValueList ValueListResolved
        {
            get
            {
                ValueList vl = ValueList ?? Column.ValueList;
                if (vl != null) vl.SelectedItemIndex = IndexIn(vl, Grid.EditorValue(this));
                return vl;
            }
        }
        public bool IsInEditMode { get { return Grid.IsInEditMode(this); } }

        internal static int IndexIn(ValueList vl, object value)
        {
            int i = 0;
            foreach (ValueListItem item in vl.ValueListItems)
            {
                if (Same(item.DataValue, value)) return i;
                i++;
            }
            return -1;
        }
        internal static bool Same(object a, object b)
        {
            if (a == null || b == null || a == DBNull.Value || b == DBNull.Value) return (a == null || a == DBNull.Value) && (b == null || b == DBNull.Value);
            return a.Equals(b) || Convert.ToString(a, CultureInfo.InvariantCulture) == Convert.ToString(b, CultureInfo.InvariantCulture);
        }
    }

    internal class CellEditor : EmbeddableEditorBase
    {
        readonly UltraGridCell cell;
        internal CellEditor(UltraGridCell cell) { this.cell = cell; }
        public override object Value { get { return cell.Grid.EditorValue(cell); } set { cell.Grid.SetEditorValue(cell, value); } }
    }

    public partial class ChildBandsCollection : IEnumerable<UltraGridChildBand>
    {
        readonly UltraGridRow row;
        readonly Dictionary<UltraGridBand, UltraGridChildBand> made = new Dictionary<UltraGridBand, UltraGridChildBand>();
        internal ChildBandsCollection(UltraGridRow row) { this.row = row; }

        List<UltraGridBand> Bands
        {
            get
            {
                List<UltraGridBand> list = new List<UltraGridBand>();
                UltraGridLayout layout = row.Band.Layout;
                if (layout != null) foreach (UltraGridBand b in layout.Bands) if (b.ParentBand == row.Band) list.Add(b);
                return list;
            }
        }
        UltraGridChildBand Get(UltraGridBand band)
        {
            UltraGridChildBand cb;
            if (!made.TryGetValue(band, out cb)) made[band] = cb = new UltraGridChildBand(row, band);
            return cb;
        }
        public UltraGridChildBand this[int index] { get { return Get(Bands[index]); } }
        public UltraGridChildBand this[string key]
        {
            get
            {
                foreach (UltraGridBand b in Bands) if (string.Equals(b.Key, key, StringComparison.OrdinalIgnoreCase)) return Get(b);
                throw new ArgumentException("Key not found: " + key, "key");
            }
        }
        public IEnumerator<UltraGridChildBand> GetEnumerator() { foreach (UltraGridBand b in Bands) yield return Get(b); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    // The rows of one child band under one row.
    public partial class UltraGridChildBand
    {
        readonly UltraGridRow parent;
        RowsCollection rows;
        internal UltraGridChildBand(UltraGridRow parent, UltraGridBand band) { this.parent = parent; Band = band; }
        internal UltraGridBand Band { get; }
        public RowsCollection Rows
        {
            get
            {
                if (rows == null)
                {
                    UltraDataRow dr = parent.DataSourceRow;
                    UltraDataRowsCollection data = dr != null && Band.DataBand != null ? dr.GetChildRows(Band.DataBand) : null;
                    rows = parent.Grid.NewRows(Band, data, data?.Table);
                }
                return rows;
            }
        }
    }
}
