// Stand-in for the Infragistics grid: UltraDataSource, bands of columns whose rows (and each row's child rows) live in DataTables.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDataSource
{
    // Holds the rows of its root band; a grid bound to it shows them and their child rows.
    public partial class UltraDataSource : Component, ISupportInitialize
    {
        public UltraDataSource() { Band = new UltraDataBand("Band 0", this); Rows = new UltraDataRowsCollection(Band); }

        public UltraDataBand Band { get; }
        public UltraDataRowsCollection Rows { get; }

        // Raised when a band or column is added, removed or changed, so that bound grids follow.
        internal event EventHandler SchemaChanged;
        internal void OnSchemaChanged() { SchemaChanged?.Invoke(this, EventArgs.Empty); }

        public void BeginInit() { }
        public void EndInit() { OnSchemaChanged(); }
    }

    public partial class UltraDataBand
    {
        string key;
        DefaultableBoolean readOnly;
        internal UltraDataBand(string key, UltraDataSource source)
        {
            this.key = key; Source = source;
            Columns = new UltraDataColumnsCollection(this);
            ChildBands = new UltraDataBandsCollection(this);
        }
        internal UltraDataSource Source { get; }
        // Bumped on every column change; a rows collection compares it with the one its table was built for.
        internal int Version { get; private set; }

        public string Key { get { return key; } set { key = value; Changed(); } }
        public UltraDataColumnsCollection Columns { get; }
        public UltraDataBandsCollection ChildBands { get; }
        public DefaultableBoolean ReadOnly { get { return readOnly; } set { readOnly = value; Changed(); } }

        internal void Changed() { Version++; Source.OnSchemaChanged(); }
        public override string ToString() { return key; }
    }

    public partial class UltraDataBandsCollection : IEnumerable<UltraDataBand>
    {
        readonly UltraDataBand owner;
        readonly List<UltraDataBand> bands = new List<UltraDataBand>();
        internal UltraDataBandsCollection(UltraDataBand owner) { this.owner = owner; }

        /// <summary>
        /// The position indexer and Count are internal in this stub, whereas Infragistics' bands
        /// collection makes both public.
        /// </summary>
        internal UltraDataBand this[int index] { get { return bands[index]; } }
        public UltraDataBand this[string key]
        {
            get
            {
                foreach (UltraDataBand b in bands) if (string.Equals(b.Key, key, StringComparison.OrdinalIgnoreCase)) return b;
                throw new ArgumentException("Key not found: " + key, "key");
            }
        }
        internal int Count { get { return bands.Count; } }
        public UltraDataBand Add(string key)
        {
            UltraDataBand b = new UltraDataBand(key, owner.Source);
            bands.Add(b);
            owner.Changed();
            return b;
        }
        public IEnumerator<UltraDataBand> GetEnumerator() { return bands.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return bands.GetEnumerator(); }
    }

    public partial class UltraDataColumn
    {
        string key;
        Type dataType = typeof(object);
        DefaultableBoolean readOnly;
        public UltraDataColumn(string key) { this.key = key; }
        internal UltraDataBand Band { get; set; }

        /// <summary>
        /// Key and DataType are internal in this stub, so application code can neither read nor set
        /// them, whereas Infragistics' UltraDataColumn makes both public.
        /// </summary>
        internal string Key { get { return key; } set { key = value; Band?.Changed(); } }
        internal Type DataType { get { return dataType; } set { dataType = value ?? typeof(object); Band?.Changed(); } }
        public DefaultableBoolean ReadOnly { get { return readOnly; } set { readOnly = value; Band?.Changed(); } }
        public override string ToString() { return key; }

        // A value is kept as the column's type when it converts to it, else as it was given.
        internal object Coerce(object value)
        {
            if (value == null || value == DBNull.Value) return DBNull.Value;
            if (dataType == typeof(object) || dataType.IsInstanceOfType(value)) return value;
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(dataType) && !(value is string && ((string)value).Length == 0))
            {
                try { return Convert.ChangeType(value, dataType, CultureInfo.CurrentCulture); }
                catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { }
            }
            return value;
        }
    }

    public partial class UltraDataColumnsCollection : IEnumerable<UltraDataColumn>
    {
        readonly UltraDataBand band;
        readonly List<UltraDataColumn> columns = new List<UltraDataColumn>();
        internal UltraDataColumnsCollection(UltraDataBand band) { this.band = band; }

        public UltraDataColumn this[int index] { get { return columns[index]; } }
        public UltraDataColumn this[string key]
        {
            get
            {
                int i = IndexOf(key);
                if (i < 0) throw new ArgumentException("Key not found: " + key, "key");
                return columns[i];
            }
        }
        /// <summary>
        /// Count is internal in this stub, though Infragistics' columns collection exposes it
        /// publicly.
        /// </summary>
        internal int Count { get { return columns.Count; } }
        internal int IndexOf(string key)
        {
            for (int i = 0; i < columns.Count; i++) if (string.Equals(columns[i].Key, key, StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }

        public UltraDataColumn Add(string key) { return Add(key, typeof(object)); }
        public UltraDataColumn Add(string key, Type dataType)
        {
            UltraDataColumn c = new UltraDataColumn(key) { DataType = dataType };
            Insert(c);
            band.Changed();
            return c;
        }
        public void AddRange(object[] columns)
        {
            foreach (object o in columns) Insert((UltraDataColumn)o);
            band.Changed();
        }
        public void Clear() { columns.Clear(); band.Changed(); }

        void Insert(UltraDataColumn c)
        {
            if (IndexOf(c.Key) >= 0) throw new ArgumentException("A column with key " + c.Key + " already exists.");
            c.Band = band;
            columns.Add(c);
        }
        public IEnumerator<UltraDataColumn> GetEnumerator() { return columns.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return columns.GetEnumerator(); }
    }

    // The rows of one band under one parent row (or the root rows), stored in a DataTable whose
    // columns follow the band's columns. A hidden column keeps each DataRow's UltraDataRow.
    public partial class UltraDataRowsCollection : IEnumerable<UltraDataRow>
    {
        internal const string RowColumn = "\u0001row";
        readonly DataTable table = new DataTable();
        int version = -1;

        internal UltraDataRowsCollection(UltraDataBand band)
        {
            Band = band;
            table.Columns.Add(RowColumn, typeof(object));
            table.ColumnChanging += (s, e) =>
            {
                int i = Band.Columns.IndexOf(e.Column.ColumnName);
                if (i >= 0) e.ProposedValue = Band.Columns[i].Coerce(e.ProposedValue);
            };
        }
        internal UltraDataBand Band { get; }

        // The table, with its columns brought up to date with the band's.
        internal DataTable Table { get { Sync(); return table; } }
        internal void Sync() { if (version != Band.Version) SyncColumns(); }

        void SyncColumns()
        {
            version = Band.Version;
            for (int i = table.Columns.Count - 1; i >= 0; i--)
            {
                DataColumn dc = table.Columns[i];
                if (dc.ColumnName == RowColumn) continue;
                int k = Band.Columns.IndexOf(dc.ColumnName);
                if (k < 0) table.Columns.RemoveAt(i);
            }
            // Values are stored as given (a column's type is what they are turned into when they can be).
            foreach (UltraDataColumn c in Band.Columns)
                if (!table.Columns.Contains(c.Key)) table.Columns.Add(c.Key, typeof(object));
        }

        public UltraDataRow this[int index] { get { return FromDataRow(Table.Rows[index]); } }
        public int Count { get { return Table.Rows.Count; } }

        public UltraDataRow Add() { return Insert(Count, new object[0]); }
        public UltraDataRow Add(params object[] cellValues) { return Insert(Count, cellValues); }
        public UltraDataRow Insert(int index, object[] cellValues)
        {
            DataTable t = Table;
            DataRow dr = t.NewRow();
            UltraDataRow row = new UltraDataRow(this, dr);
            dr[RowColumn] = row;
            for (int i = 0; cellValues != null && i < cellValues.Length && i < Band.Columns.Count; i++)
                dr[Band.Columns[i].Key] = cellValues[i] ?? DBNull.Value;
            t.Rows.InsertAt(dr, index);
            return row;
        }
        public void Clear() { Table.Rows.Clear(); }

        internal UltraDataRow FromDataRow(DataRow dr)
        {
            UltraDataRow row = dr[RowColumn] as UltraDataRow;
            if (row == null)
            {
                // A row that a grid added on its own.
                row = new UltraDataRow(this, dr);
                dr[RowColumn] = row;
            }
            row.DataRow = dr;
            return row;
        }

        public IEnumerator<UltraDataRow> GetEnumerator()
        {
            foreach (DataRow dr in Table.Rows) yield return FromDataRow(dr);
        }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class UltraDataRow
    {
        readonly Dictionary<UltraDataBand, UltraDataRowsCollection> children = new Dictionary<UltraDataBand, UltraDataRowsCollection>();
        internal UltraDataRow(UltraDataRowsCollection owner, DataRow dataRow) { ParentCollection = owner; DataRow = dataRow; }
        internal UltraDataRowsCollection ParentCollection { get; }
        internal DataRow DataRow { get; set; }

        /// <summary>
        /// Band is internal in this stub, though Infragistics' UltraDataRow exposes it publicly.
        /// </summary>
        internal UltraDataBand Band { get { return ParentCollection.Band; } }
        public object Tag { get; set; }

        // An unset cell reads as null.
        public object GetCellValue(int columnIndex) { return GetCellValue(Band.Columns[columnIndex].Key); }
        internal object GetCellValue(string columnKey)
        {
            ParentCollection.Sync();
            object v = DataRow[columnKey];
            return v == DBNull.Value ? null : v;
        }
        public void SetCellValue(string columnKey, object value)
        {
            ParentCollection.Sync();
            DataRow[columnKey] = value ?? DBNull.Value;
        }

        public UltraDataRowsCollection GetChildRows(string childBandKey) { return GetChildRows(Band.ChildBands[childBandKey]); }
        internal UltraDataRowsCollection GetChildRows(UltraDataBand childBand)
        {
            UltraDataRowsCollection rows;
            if (!children.TryGetValue(childBand, out rows)) children[childBand] = rows = new UltraDataRowsCollection(childBand);
            return rows;
        }
    }
}
