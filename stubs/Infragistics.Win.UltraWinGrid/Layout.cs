// Stand-in for the Infragistics grid: the layout (bands, columns, headers, groups, override settings) that UltraGrid shows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinMaskedEdit;

// Namespaces the code only names in using lines; a namespace reaches other assemblies only through a type in it.
namespace Infragistics.Win.UltraWinGrid.Excel { internal static class NamespaceMarker { } }
namespace Infragistics.Win.UltraWinGrid.ExcelExport { internal static class NamespaceMarker { } }

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Models the grid's layout as a tree: the layout holds bands, each band holds columns, groups,
    /// headers and sorted columns, and an override of settings exists both on the layout and on
    /// each band. Setters that call Changed pass the notice up through column, band and layout to
    /// the grid's LayoutChanged, and Appearance objects handed out or assigned are watched through
    /// LayoutNotify, so edits inside an appearance notify the layout too. Band, column and group
    /// lookups by key ignore case. When designer code adds a band, AddOrMerge first drops the
    /// placeholder "Band 0" if it is still the only band, with no data band and no columns; a band
    /// with a known key has its columns merged instead. Changes to sorted columns go to the grid's
    /// ApplySort, and SortExpression builds a DataView sort string from them, skipping columns the
    /// table lacks.
    /// </summary>
    public enum ColumnStyle { Default, CheckBox, DropDownList, DropDownValidate, Time, DateTimeWithoutDropDown, Image, Button, EditButton, Date }
    public enum HeaderClickAction { Default, SortSingle, Select }
    public enum PerformAutoSizeType { None, VisibleRows, AllRowsInBand }
    public enum UltraGridAction { ExitEditMode, AppendRow }
    public enum AllowColMoving { Default, NotAllowed }
    public enum AllowGroupMoving { Default, NotAllowed }
    public enum CellClickAction { Default, EditAndSelectText, RowSelect }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum ScrollStyle { Default, Immediate }
    public enum AutoFitStyle { None, ResizeAllColumns }
    public enum ViewStyleBand { Vertical }
    public enum RowConnectorStyle { Default, Solid }
    public enum SortIndicator { None, Ascending, Descending }
    public enum FixedHeaderIndicator { Default, Button }

    // Tells the grid that something it shows has changed.
    internal static class LayoutNotify
    {
        internal static Appearance Watch(Appearance a, Func<UltraGridLayout> layout)
        {
            if (a != null) a.Changed += (s, e) => layout()?.Changed();
            return a;
        }
    }

    public partial class UltraGridLayout
    {
        Appearance appearance;
        AutoFitStyle autoFitStyle;
        internal UltraGridLayout(UltraGrid grid)
        {
            Grid = grid;
            Bands = new BandsCollection(this);
            Override = new UltraGridOverride(() => this);
            GroupByBox = new GroupByBox();
            BandsSerializer = new BandsSerializer(this);
            // The top band is there before any data is bound: the code sets it up first, binding then fills it.
            Bands.Insert(0, new UltraGridBand("Band 0", -1));
        }
        internal UltraGrid Grid { get; }
        internal void Changed() { Grid?.LayoutChanged(); }

        public BandsCollection Bands { get; }
        public UltraGridOverride Override { get; }
        public RowsCollection Rows { get { return Grid.Rows; } }
        public GroupByBox GroupByBox { get; }
        public BandsSerializer BandsSerializer { get; }
        public Appearance Appearance
        {
            get { return appearance ?? (appearance = LayoutNotify.Watch(new Appearance(), () => this)); }
            set { appearance = LayoutNotify.Watch(value, () => this); Changed(); }
        }
        internal Appearance AppearanceIfSet { get { return appearance; } }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public AutoFitStyle AutoFitStyle { get { return autoFitStyle; } set { autoFitStyle = value; Changed(); } }
        public ViewStyleBand ViewStyleBand { get; set; }
        public RowConnectorStyle RowConnectorStyle { get; set; }
        public bool UseFixedHeaders { get; set; }
    }

    // Designer code hands the layout its bands (with their columns' settings) through this.
    public partial class BandsSerializer
    {
        readonly UltraGridLayout layout;
        internal BandsSerializer(UltraGridLayout layout) { this.layout = layout; }
        public void Add(UltraGridBand band) { layout.Bands.AddOrMerge(band); }
    }

    public partial class BandsCollection : IEnumerable<UltraGridBand>
    {
        readonly UltraGridLayout layout;
        readonly List<UltraGridBand> bands = new List<UltraGridBand>();
        internal BandsCollection(UltraGridLayout layout) { this.layout = layout; }

        public UltraGridBand this[int index] { get { return bands[index]; } }
        public UltraGridBand this[string key]
        {
            get
            {
                UltraGridBand b = Find(key);
                if (b == null) throw new ArgumentException("Key not found: " + key, "key");
                return b;
            }
        }
        public int Count { get { return bands.Count; } }
        internal int IndexOf(UltraGridBand band) { return bands.IndexOf(band); }
        internal UltraGridBand Find(string key)
        {
            foreach (UltraGridBand b in bands) if (string.Equals(b.Key, key, StringComparison.OrdinalIgnoreCase)) return b;
            return null;
        }

        // A band with the same key takes the given band's column settings; otherwise the band is added.
        internal UltraGridBand AddOrMerge(UltraGridBand band)
        {
            UltraGridBand existing = Find(band.Key);
            if (existing == null && bands.Count == 1 && bands[0].DataBand == null && bands[0].Columns.Count == 0)
                bands.RemoveAt(0);
            if (existing == null)
            {
                band.Layout = layout;
                bands.Add(band);
                layout.Changed();
                return band;
            }
            foreach (UltraGridColumn c in new List<UltraGridColumn>(band.Columns)) existing.Columns.Put(c);
            layout.Changed();
            return existing;
        }
        internal void Insert(int index, UltraGridBand band) { band.Layout = layout; bands.Insert(index, band); }
        internal void Remove(UltraGridBand band) { bands.Remove(band); }
        internal void RemoveAt(int index) { bands.RemoveAt(index); }
        public IEnumerator<UltraGridBand> GetEnumerator() { return bands.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return bands.GetEnumerator(); }
    }

    public partial class UltraGridBand
    {
        bool headerVisible, colHeadersVisible = true;
        int colHeaderLines = 1;
        UltraGridOverride ovr;

        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            Columns = new ColumnsCollection(this);
            Groups = new GroupsCollection(this);
            Header = new BandHeader(this);
            SortedColumns = new SortedColumnsCollection(this);
        }
        internal UltraGridLayout Layout { get; set; }
        internal void Changed() { Layout?.Changed(); }
        // The data band whose rows this band shows (null when bound to a plain table).
        internal UltraDataBand DataBand { get; set; }
        internal UltraGridBand ParentBand { get; set; }

        public string Key { get; set; }
        public int Index { get { return Layout == null ? -1 : Layout.Bands.IndexOf(this); } }
        public ColumnsCollection Columns { get; }
        public GroupsCollection Groups { get; }
        public BandHeader Header { get; }
        public SortedColumnsCollection SortedColumns { get; }
        public UltraGridOverride Override { get { return ovr ?? (ovr = new UltraGridOverride(() => Layout)); } }
        internal UltraGridOverride OverrideIfSet { get { return ovr; } }
        public int ColHeaderLines { get { return colHeaderLines; } set { colHeaderLines = value; Changed(); } }
        public bool HeaderVisible { get { return headerVisible; } set { headerVisible = value; Changed(); } }
        public bool ColHeadersVisible { get { return colHeadersVisible; } set { colHeadersVisible = value; Changed(); } }
        public override string ToString() { return Key; }
    }

    public partial class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        readonly UltraGridBand band;
        readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();
        internal ColumnsCollection(UltraGridBand band) { this.band = band; }

        public UltraGridColumn this[int index] { get { return columns[index]; } }
        public UltraGridColumn this[string key]
        {
            get
            {
                int i = IndexOf(key);
                if (i < 0) throw new ArgumentException("Key not found: " + key, "key");
                return columns[i];
            }
        }
        public int Count { get { return columns.Count; } }
        internal int IndexOf(string key)
        {
            for (int i = 0; i < columns.Count; i++) if (string.Equals(columns[i].Key, key, StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }
        internal int IndexOf(UltraGridColumn column) { return columns.IndexOf(column); }

        public void AddRange(object[] columns)
        {
            foreach (object o in columns) Put((UltraGridColumn)o);
            band.Changed();
        }

        // Adds the column, or puts it in the place of the column with the same key.
        internal void Put(UltraGridColumn c)
        {
            c.Band = band;
            int i = IndexOf(c.Key);
            if (i >= 0) columns[i] = c; else columns.Add(c);
            if (c.SortIndicator != SortIndicator.None && !band.SortedColumns.Contains(c))
                band.SortedColumns.Add(c, c.SortIndicator == SortIndicator.Descending);
        }
        internal void Insert(int index, UltraGridColumn c) { c.Band = band; columns.Insert(index, c); }
        internal void RemoveAt(int index) { columns.RemoveAt(index); }
        public IEnumerator<UltraGridColumn> GetEnumerator() { return columns.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return columns.GetEnumerator(); }
    }

    public partial class UltraGridColumn
    {
        int width, maxLength;
        bool hidden;
        ColumnStyle style;
        ValueList valueList;
        Appearance cellAppearance, cellButtonAppearance;

        public UltraGridColumn(string key) { Key = key; Header = new ColumnHeader(this); }
        public UltraGridColumn(string key, int visiblePosition, object valueList, int width, SortIndicator sortIndicator, bool hidden) : this(key)
        {
            if (visiblePosition >= 0) Header.VisiblePosition = visiblePosition;
            this.valueList = valueList as ValueList;
            this.width = width;
            SortIndicator = sortIndicator;
            this.hidden = hidden;
        }
        internal void Changed() { Band?.Changed(); }
        internal UltraGridLayout Layout { get { return Band?.Layout; } }

        public string Key { get; }
        public UltraGridBand Band { get; internal set; }
        public int Index { get { return Band == null ? -1 : Band.Columns.IndexOf(this); } }
        public ColumnHeader Header { get; }
        public UltraGridGroup Group { get; internal set; }
        internal SortIndicator SortIndicator { get; set; }

        public int Width { get { return width; } set { width = value; Changed(); } }
        public bool Hidden { get { return hidden; } set { hidden = value; Changed(); } }
        public ColumnStyle Style { get { return style; } set { style = value; Changed(); } }
        public ValueList ValueList { get { return valueList; } set { valueList = value; Changed(); } }
        public int MaxLength { get { return maxLength; } set { maxLength = value; Changed(); } }
        public int MinLength { get; set; }
        public object MaxValue { get; set; }
        public object MinValue { get; set; }
        public string MaskInput { get; set; }
        public MaskMode MaskDisplayMode { get; set; }
        public MaskMode MaskDataMode { get; set; }
        public DefaultableBoolean AutoSizeEdit { get; set; }
        public Appearance CellAppearance
        {
            get { return cellAppearance ?? (cellAppearance = LayoutNotify.Watch(new Appearance(), () => Layout)); }
            set { cellAppearance = LayoutNotify.Watch(value, () => Layout); Changed(); }
        }
        internal Appearance CellAppearanceIfSet { get { return cellAppearance; } }
        public Appearance CellButtonAppearance
        {
            get { return cellButtonAppearance ?? (cellButtonAppearance = LayoutNotify.Watch(new Appearance(), () => Layout)); }
            set { cellButtonAppearance = LayoutNotify.Watch(value, () => Layout); Changed(); }
        }

        // The stand-in does not group rows by columns, so there is no grouping to take off.
        public void ResetIsGroupByColumn() { }

        public void PerformAutoResize() { PerformAutoResize(PerformAutoSizeType.VisibleRows, true); }
        public void PerformAutoResize(PerformAutoSizeType type, bool includeHeader)
        {
            int w = Band?.Layout?.Grid?.AutoSizeWidth(this, includeHeader) ?? 0;
            if (w > 0) Width = w;
        }
        public override string ToString() { return Key; }
    }

    // The header of a column, a group or a band.
    public abstract partial class HeaderBase
    {
        string caption;
        Appearance appearance;
        internal abstract UltraGridLayout Layout { get; }
        internal void Changed() { Layout?.Changed(); }

        public string Caption { get { return caption; } set { if (caption == value) return; caption = value; Changed(); } }
        internal string CaptionIfSet { get { return caption; } }
        public string ToolTipText { get; set; }
        public Appearance Appearance
        {
            get { return appearance ?? (appearance = LayoutNotify.Watch(new Appearance(), () => Layout)); }
            set { appearance = LayoutNotify.Watch(value, () => Layout); Changed(); }
        }
        internal Appearance AppearanceIfSet { get { return appearance; } }
        public virtual UltraGridColumn Column { get { return null; } }
        public virtual UltraGridGroup Group { get { return null; } }
        internal virtual UltraGridBand Band { get { return null; } }
    }

    public partial class ColumnHeader : HeaderBase
    {
        readonly UltraGridColumn column;
        int visiblePosition = -1;
        internal ColumnHeader(UltraGridColumn column) { this.column = column; }
        internal override UltraGridLayout Layout { get { return column.Layout; } }
        public override UltraGridColumn Column { get { return column; } }
        public override UltraGridGroup Group { get { return column.Group; } }
        internal override UltraGridBand Band { get { return column.Band; } }
        public int VisiblePosition { get { return visiblePosition; } set { visiblePosition = value; Changed(); } }
        internal string Text { get { return CaptionIfSet ?? column.Key; } }
    }

    public partial class GroupHeader : HeaderBase
    {
        readonly UltraGridGroup group;
        internal GroupHeader(UltraGridGroup group) { this.group = group; }
        internal override UltraGridLayout Layout { get { return group.Band?.Layout; } }
        public override UltraGridGroup Group { get { return group; } }
        internal override UltraGridBand Band { get { return group.Band; } }
        public bool Fixed { get; set; }
        public FixedHeaderIndicator FixedHeaderIndicator { get; set; }
    }

    public partial class BandHeader : HeaderBase
    {
        readonly UltraGridBand band;
        internal BandHeader(UltraGridBand band) { this.band = band; }
        internal override UltraGridLayout Layout { get { return band.Layout; } }
        internal override UltraGridBand Band { get { return band; } }
        internal string Text { get { return CaptionIfSet ?? band.Key; } }
    }

    public partial class UltraGridGroup
    {
        bool hidden;
        Appearance cellAppearance;
        internal UltraGridGroup(UltraGridBand band, string key, string caption)
        {
            Band = band; Key = key;
            Header = new GroupHeader(this);
            Header.Caption = caption;
            Columns = new GroupColumnsCollection(this);
        }
        internal UltraGridBand Band { get; }
        public string Key { get; }
        public GroupHeader Header { get; }
        public GroupColumnsCollection Columns { get; }
        public bool Hidden { get { return hidden; } set { hidden = value; Band.Changed(); } }
        public Appearance CellAppearance
        {
            get { return cellAppearance ?? (cellAppearance = LayoutNotify.Watch(new Appearance(), () => Band.Layout)); }
            set { cellAppearance = LayoutNotify.Watch(value, () => Band.Layout); Band.Changed(); }
        }
        internal Appearance CellAppearanceIfSet { get { return cellAppearance; } }
        public override string ToString() { return Key; }
    }

    public partial class GroupsCollection : IEnumerable<UltraGridGroup>
    {
        readonly UltraGridBand band;
        readonly List<UltraGridGroup> groups = new List<UltraGridGroup>();
        internal GroupsCollection(UltraGridBand band) { this.band = band; }


        public UltraGridGroup this[string key]
        {
            get
            {
                foreach (UltraGridGroup g in groups) if (string.Equals(g.Key, key, StringComparison.OrdinalIgnoreCase)) return g;
                throw new ArgumentException("Key not found: " + key, "key");
            }
        }
        public UltraGridGroup Add(string key, string caption)
        {
            UltraGridGroup g = new UltraGridGroup(band, key, caption);
            groups.Add(g);
            band.Changed();
            return g;
        }
        public void Clear()
        {
            foreach (UltraGridGroup g in groups) foreach (UltraGridColumn c in g.Columns) c.Group = null;
            groups.Clear();
            band.Changed();
        }
        public IEnumerator<UltraGridGroup> GetEnumerator() { return groups.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return groups.GetEnumerator(); }
    }

    // The columns of a group, in the order of the positions they were given.
    public partial class GroupColumnsCollection : IEnumerable<UltraGridColumn>
    {
        readonly UltraGridGroup group;
        readonly List<KeyValuePair<int, UltraGridColumn>> columns = new List<KeyValuePair<int, UltraGridColumn>>();
        internal GroupColumnsCollection(UltraGridGroup group) { this.group = group; }

        public UltraGridColumn this[int index] { get { return columns[index].Value; } }
        public UltraGridColumn this[string key]
        {
            get
            {
                foreach (var p in columns) if (string.Equals(p.Value.Key, key, StringComparison.OrdinalIgnoreCase)) return p.Value;
                throw new ArgumentException("Key not found: " + key, "key");
            }
        }
        public void Add(UltraGridColumn column) { Add(column, columns.Count, 0); }
        /// <summary>
        /// The level argument is ignored in this stub, so every column of a group sits on one line;
        /// in Infragistics the level places the column on that line of a multi-line group.
        /// </summary>
        public void Add(UltraGridColumn column, int visiblePosition, int level)
        {
            if (column.Group != null) column.Group.Columns.Remove(column);
            column.Group = group;
            int i = 0;
            while (i < columns.Count && columns[i].Key <= visiblePosition) i++;
            columns.Insert(i, new KeyValuePair<int, UltraGridColumn>(visiblePosition, column));
            group.Band.Changed();
        }
        internal void Remove(UltraGridColumn column) { columns.RemoveAll(p => p.Value == column); }
        public IEnumerator<UltraGridColumn> GetEnumerator() { foreach (var p in columns) yield return p.Value; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    // The columns the band's rows are sorted by.
    public partial class SortedColumnsCollection
    {
        readonly UltraGridBand band;
        readonly List<KeyValuePair<UltraGridColumn, bool>> sorted = new List<KeyValuePair<UltraGridColumn, bool>>();
        internal SortedColumnsCollection(UltraGridBand band) { this.band = band; }

        internal bool Contains(UltraGridColumn c) { return sorted.Exists(p => p.Key == c); }
        public void Add(string key, bool descending) { Add(band.Columns[key], descending); }
        /// <summary>
        /// The groupBy flag is ignored in this stub, so the column is only sorted; in Infragistics
        /// a true value also groups the rows by that column.
        /// </summary>
        public void Add(string key, bool descending, bool groupBy) { Add(band.Columns[key], descending); }
        public void Add(UltraGridColumn column, bool descending)
        {
            sorted.RemoveAll(p => p.Key == column);
            sorted.Add(new KeyValuePair<UltraGridColumn, bool>(column, descending));
            band.Layout?.Grid?.ApplySort(band);
        }
        public void Clear()
        {
            sorted.Clear();
            band.Layout?.Grid?.ApplySort(band);
        }

        // The DataView sort expression for the given table's columns.
        internal string SortExpression(System.Data.DataTable table)
        {
            List<string> parts = new List<string>();
            foreach (var p in sorted)
                if (table.Columns.Contains(p.Key.Key)) parts.Add("[" + p.Key.Key.Replace("]", "\\]") + "]" + (p.Value ? " DESC" : ""));
            return string.Join(", ", parts);
        }
    }

    // Settings for the whole layout or one band; those left unset on a band come from the layout's.
    public partial class UltraGridOverride
    {
        readonly Func<UltraGridLayout> layout;
        readonly Dictionary<string, Appearance> appearances = new Dictionary<string, Appearance>();
        DefaultableBoolean rowSelectors;
        CellClickAction cellClickAction;
        HeaderClickAction headerClickAction;
        AllowColMoving allowColMoving;
        internal UltraGridOverride(Func<UltraGridLayout> layout) { this.layout = layout; }
        void Changed() { layout()?.Changed(); }

        Appearance Get(string name)
        {
            Appearance a;
            if (!appearances.TryGetValue(name, out a)) appearances[name] = a = LayoutNotify.Watch(new Appearance(), layout);
            return a;
        }
        void Set(string name, Appearance a) { appearances[name] = LayoutNotify.Watch(a, layout); Changed(); }
        internal Appearance IfSet(string name) { Appearance a; appearances.TryGetValue(name, out a); return a; }

        public Appearance CellAppearance { get { return Get("Cell"); } set { Set("Cell", value); } }
        public Appearance RowAppearance { get { return Get("Row"); } set { Set("Row", value); } }
        public Appearance HeaderAppearance { get { return Get("Header"); } set { Set("Header", value); } }
        public Appearance ActiveCellAppearance { get { return Get("ActiveCell"); } set { Set("ActiveCell", value); } }
        public Appearance ActiveRowAppearance { get { return Get("ActiveRow"); } set { Set("ActiveRow", value); } }
        public Appearance CardAreaAppearance { get { return Get("CardArea"); } set { Set("CardArea", value); } }
        public Appearance GroupByRowAppearance { get { return Get("GroupByRow"); } set { Set("GroupByRow", value); } }
        public Appearance TemplateAddRowAppearance { get { return Get("TemplateAddRow"); } set { Set("TemplateAddRow", value); } }

        public HeaderClickAction HeaderClickAction { get { return headerClickAction; } set { headerClickAction = value; Changed(); } }
        public AllowColMoving AllowColMoving { get { return allowColMoving; } set { allowColMoving = value; Changed(); } }
        public AllowGroupMoving AllowGroupMoving { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public CellClickAction CellClickAction { get { return cellClickAction; } set { cellClickAction = value; Changed(); } }
        public int CellPadding { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public DefaultableBoolean RowSelectors { get { return rowSelectors; } set { rowSelectors = value; Changed(); } }
        public DefaultableBoolean WrapHeaderText { get; set; }
    }

    public partial class GroupByBox
    {
        /// <summary>
        /// These appearances are plain auto-properties, so they read null until they are assigned,
        /// unlike Infragistics, where the getter creates an Appearance on first use. Nothing set
        /// here reaches LayoutNotify or the grid.
        /// </summary>
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public Appearance PromptAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    // What a draw filter is handed: a column header (its context is the column) or a row selector (the row).
    public partial class HeaderUIElement : UIElement
    {
        internal HeaderUIElement(Rectangle rect, object context) : base(rect, context) { }
    }

    public partial class RowSelectorUIElement : UIElement
    {
        internal RowSelectorUIElement(Rectangle rect, object context) : base(rect, context) { }
    }
}
