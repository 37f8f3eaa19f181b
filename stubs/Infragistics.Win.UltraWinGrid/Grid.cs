// Stand-in for the Infragistics grid: UltraGrid, a DataGridView of its data source's top rows, with the active row's child rows below.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGrid : Control, ISupportInitialize
    {
        readonly BandView main;
        readonly List<BandView> details = new List<BandView>();
        readonly List<RowsCollection> collections = new List<RowsCollection>();
        TabControl detailTabs;
        Splitter splitter;
        object dataSource;
        UltraDataSource boundSource;
        RowsCollection rows;
        UltraGridRow activeRow;
        BandView activeView;
        bool initializing, syncQueued, syncing, selecting;
        // A value chosen from a cell's drop-down list, not yet written to the cell.
        UltraGridCell listCell;
        object listValue;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            main = new BandView(this);
            activeView = main;
            Controls.Add(main.View);
            rows = NewRows(null, null, null);
        }

        public UltraGridLayout DisplayLayout { get; }
        public RowsCollection Rows { get { return rows; } }
        public IUIElementDrawFilter DrawFilter { get; set; }
        /// <summary>
        /// FlatMode is stored but never read in this stub, so it changes nothing, whereas setting
        /// it in UltraGrid gives the grid a flat look.
        /// </summary>
        public bool FlatMode { get; set; }

        public event EventHandler AfterRowActivate;
        public event RowScrollRegionEventHandler AfterRowRegionScroll;
        public event BeforeRowRegionScrollEventHandler BeforeRowRegionScroll;
        public event ColScrollRegionEventHandler AfterColRegionScroll;
        public event BandEventHandler AfterSortChange;
        public event BeforeSortChangeEventHandler BeforeSortChange;
        public event DoubleClickCellEventHandler DoubleClickCell;
        public event DoubleClickHeaderEventHandler DoubleClickHeader;
        public event CellEventHandler CellChange;
        public event CellEventHandler CellListSelect;
        public event CellEventHandler ClickCellButton;
        public event CellEventHandler AfterCellListCloseUp;
        public event CellEventHandler AfterCellUpdate;
        public event CancelableCellEventHandler BeforeCellListDropDown;
        public event CancelableCellEventHandler BeforeCellActivate;
        public event CellDataErrorEventHandler CellDataError;
        public event InitializeRowEventHandler InitializeRow;
        public event InitializeLayoutEventHandler InitializeLayout;
        public event BeforeUltraGridPerformActionEventHandler BeforePerformAction;
        public event CancelEventHandler BeforeEnterEditMode;
        public event CancelEventHandler SelectionDrag;

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Bind(); }
        }

        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            set { base.AllowDrop = value; main.View.AllowDrop = value; foreach (BandView v in details) v.View.AllowDrop = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && boundSource != null) boundSource.SchemaChanged -= SourceSchemaChanged;
            base.Dispose(disposing);
        }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; LayoutChanged(); }

        #region binding

        void Bind()
        {
            if (boundSource != null) boundSource.SchemaChanged -= SourceSchemaChanged;
            boundSource = dataSource as UltraDataSource;
            if (boundSource != null) boundSource.SchemaChanged += SourceSchemaChanged;
            activeRow = null;
            MergeLayout();
            ShowTopRows();
            InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs());
            if (InitializeRow != null) foreach (UltraGridRow r in rows) InitializeRow(this, new InitializeRowEventArgs(r));
            LayoutChanged();
        }

        // The top rows of the data source, shown with the layout's first band.
        void ShowTopRows()
        {
            if (rows?.View != null) rows.View.ListChanged -= RootListChanged;
            collections.Clear();
            DataTable table = boundSource != null ? boundSource.Rows.Table : TableOf(dataSource);
            UltraGridBand band = DisplayLayout.Bands.Count > 0 ? DisplayLayout.Bands[0] : null;
            rows = NewRows(band, boundSource?.Rows, table);
            if (rows.View != null) rows.View.ListChanged += RootListChanged;
            syncing = true;
            try { main.Show(rows); } finally { syncing = false; }
        }

        static DataTable TableOf(object source)
        {
            if (source is DataTable) return (DataTable)source;
            if (source is DataView) return ((DataView)source).Table;
            if (source is DataSet && ((DataSet)source).Tables.Count > 0) return ((DataSet)source).Tables[0];
            return null;
        }

        void SourceSchemaChanged(object sender, EventArgs e)
        {
            MergeLayout();
            // A renamed top band may now be shown by another layout band (one the designer code gave).
            if (DisplayLayout.Bands.Count > 0 && rows.Band != DisplayLayout.Bands[0]) { activeRow = null; ShowTopRows(); }
            LayoutChanged();
        }

        void RootListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded && InitializeRow != null && e.NewIndex < rows.Count)
                InitializeRow(this, new InitializeRowEventArgs(rows[e.NewIndex]));
        }

        internal RowsCollection NewRows(UltraGridBand band, UltraDataRowsCollection data, DataTable table)
        {
            RowsCollection r = new RowsCollection(this, band, data, table);
            if (table != null) collections.Add(r);
            return r;
        }

        // Brings the layout's bands and columns in line with the data source's (designer settings are kept by key).
        void MergeLayout()
        {
            BandsCollection bands = DisplayLayout.Bands;
            if (boundSource != null)
            {
                int pos = 0;
                List<UltraGridBand> merged = new List<UltraGridBand>();
                MergeBand(boundSource.Band, null, ref pos, merged);
                // Bands that showed data bands which are gone (or now shown by another band) go.
                foreach (UltraGridBand b in new List<UltraGridBand>(bands)) if (b.DataBand != null && !merged.Contains(b)) bands.Remove(b);
            }
            else
            {
                DataTable t = TableOf(dataSource);
                if (t == null) return;
                UltraGridBand b = bands.Find(t.TableName) ?? (bands.Count > 0 && bands[0].DataBand == null ? bands[0] : null);
                if (b == null) { b = new UltraGridBand(t.TableName, -1); bands.Insert(0, b); }
                List<string> keys = new List<string>();
                foreach (DataColumn c in t.Columns) keys.Add(c.ColumnName);
                MergeColumns(b, keys);
            }
        }

        void MergeBand(UltraDataBand data, UltraGridBand parent, ref int pos, List<UltraGridBand> merged)
        {
            BandsCollection bands = DisplayLayout.Bands;
            UltraGridBand b = bands.Find(data.Key);
            if (b == null) foreach (UltraGridBand x in bands) if (x.DataBand == data) { b = x; b.Key = data.Key; }
            if (b == null && pos < bands.Count && bands[pos].DataBand == null) { b = bands[pos]; b.Key = data.Key; }
            if (b == null) b = new UltraGridBand(data.Key, parent == null ? -1 : parent.Index);
            else bands.Remove(b);
            bands.Insert(Math.Min(pos, bands.Count), b);
            pos++;
            b.DataBand = data;
            b.ParentBand = parent;
            merged.Add(b);
            List<string> keys = new List<string>();
            foreach (UltraDataColumn c in data.Columns) keys.Add(c.Key);
            MergeColumns(b, keys);
            foreach (UltraDataBand child in data.ChildBands) MergeBand(child, b, ref pos, merged);
        }

        static void MergeColumns(UltraGridBand b, List<string> keys)
        {
            for (int i = 0; i < keys.Count; i++)
            {
                int at = b.Columns.IndexOf(keys[i]);
                UltraGridColumn c = at >= 0 ? b.Columns[at] : new UltraGridColumn(keys[i]);
                if (at >= 0) b.Columns.RemoveAt(at);
                b.Columns.Insert(i, c);
            }
            while (b.Columns.Count > keys.Count) b.Columns.RemoveAt(b.Columns.Count - 1);
        }

        internal void ApplySort(UltraGridBand band)
        {
            foreach (RowsCollection r in collections) if (r.Band == band) r.ApplySort();
        }

        #endregion

        #region showing the layout

        // Something the grid shows has changed: the views are brought up to date once the current work is done.
        internal void LayoutChanged()
        {
            if (syncQueued) return;
            syncQueued = true;
            if (IsHandleCreated && !initializing) BeginInvoke((MethodInvoker)SyncNow);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (syncQueued) SyncNow();
        }

        void SyncNow()
        {
            if (!syncQueued) return;
            syncQueued = false;
            syncing = true;
            UltraGridRow keep = activeRow;
            try
            {
                main.Show(rows);
                // Rebuilding columns may move the view's current cell: the active row stays active.
                if (keep != null && keep.ParentCollection == rows && main.RowAt(main.View.CurrentCellAddress.Y) != keep) main.Select(keep);
                activeRow = keep ?? activeRow;
                ShowDetails();
            }
            finally { syncing = false; }
            main.View.Invalidate();
            foreach (BandView v in details) v.View.Invalidate();
        }

        // The active row's child bands, one tab each, below the top rows.
        void ShowDetails()
        {
            List<UltraGridBand> childBands = new List<UltraGridBand>();
            foreach (UltraGridBand b in DisplayLayout.Bands) if (b.ParentBand != null && b.ParentBand == rows.Band) childBands.Add(b);
            if (childBands.Count == 0)
            {
                if (detailTabs != null) { detailTabs.Visible = false; splitter.Visible = false; }
                return;
            }
            if (detailTabs == null)
            {
                detailTabs = new TabControl { Dock = DockStyle.Bottom, Height = Math.Max(120, Height / 2), TabIndex = 1 };
                splitter = new Splitter { Dock = DockStyle.Bottom };
                Controls.Add(splitter);
                Controls.Add(detailTabs);
            }
            detailTabs.Visible = splitter.Visible = true;
            while (details.Count < childBands.Count)
            {
                BandView v = new BandView(this);
                v.View.AllowDrop = AllowDrop;
                TabPage page = new TabPage();
                page.Controls.Add(v.View);
                detailTabs.TabPages.Add(page);
                details.Add(v);
            }
            while (details.Count > childBands.Count)
            {
                detailTabs.TabPages.RemoveAt(details.Count - 1);
                details.RemoveAt(details.Count - 1);
            }
            UltraGridRow parent = activeRow != null && activeRow.ParentCollection == rows ? activeRow : main.RowAt(main.View.CurrentCellAddress.Y);
            bool was = syncing;
            syncing = true;
            try
            {
                for (int i = 0; i < childBands.Count; i++)
                {
                    detailTabs.TabPages[i].Text = childBands[i].Header.Text;
                    details[i].Show(parent != null ? parent.ChildBands[childBands[i].Key].Rows : NewRows(childBands[i], null, null));
                }
            }
            finally { syncing = was; }
        }

        internal void RowStateChanged(UltraGridRow row)
        {
            foreach (BandView v in AllViews) if (v.Rows == row.ParentCollection) v.ApplyRowVisibility(row);
        }

        IEnumerable<BandView> AllViews { get { yield return main; foreach (BandView v in details) yield return v; } }

        BandView ViewOf(UltraGridCell cell)
        {
            foreach (BandView v in AllViews) if (v.Rows == cell.Row.ParentCollection) return v;
            return null;
        }

        internal void CellValueSet(UltraGridCell cell)
        {
            BandView v = ViewOf(cell);
            if (v == null) return;
            if (IsInEditMode(cell) && listCell != cell)
            {
                Control ed = v.View.EditingControl;
                if (ed is TextBox) ed.Text = Convert.ToString(cell.Value);
                else if (v.View.CurrentCell is DataGridViewCheckBoxCell)
                    ((IDataGridViewEditingCell)v.View.CurrentCell).EditingCellFormattedValue = ToBool(cell.Value);
            }
            v.View.Invalidate();
        }

        internal int AutoSizeWidth(UltraGridColumn column, bool includeHeader)
        {
            int w = includeHeader ? TextRenderer.MeasureText(column.Header.Text, Font).Width : 0;
            foreach (BandView v in AllViews)
                if (v.Rows != null && v.Rows.Band == column.Band)
                    foreach (UltraGridRow r in v.Rows) w = Math.Max(w, TextRenderer.MeasureText(r.Cells[column].Text, Font).Width);
            return w + 12;
        }

        #endregion

        #region active row, cell, edit mode

        public UltraGridRow ActiveRow
        {
            get { return activeRow; }
            set
            {
                if (syncQueued && IsHandleCreated) SyncNow();
                BandView v = value == null ? main : FindView(value.ParentCollection);
                if (v != null)
                {
                    selecting = true;
                    try { v.Select(value); } finally { selecting = false; }
                }
                Activate(value, v ?? activeView);
            }
        }

        // The row becomes the active one: its child rows are shown and AfterRowActivate is raised.
        void Activate(UltraGridRow row, BandView view)
        {
            if (row == activeRow) return;
            activeRow = row;
            activeView = view;
            if (row == null) return;
            if (view == main && !syncing) ShowDetails();
            if (!syncing) AfterRowActivate?.Invoke(this, EventArgs.Empty);
        }

        BandView FindView(RowsCollection rows)
        {
            foreach (BandView v in AllViews) if (v.Rows == rows) return v;
            return null;
        }

        public UltraGridCell ActiveCell
        {
            get
            {
                // A cell is active only in the active row: the view's own first cell, current once bound, is not.
                DataGridViewCell c = activeView.View.CurrentCell;
                return c == null || activeRow == null ? null : activeView.CellAt(c.RowIndex, c.ColumnIndex);
            }
        }

        internal bool IsInEditMode(UltraGridCell cell)
        {
            if (listCell == cell) return true;
            BandView v = ViewOf(cell);
            return v != null && v.View.IsCurrentCellInEditMode && v.View.CurrentCell != null
                && v.CellAt(v.View.CurrentCell.RowIndex, v.View.CurrentCell.ColumnIndex) == cell;
        }

        internal object EditorValue(UltraGridCell cell)
        {
            if (listCell == cell) return listValue;
            if (IsInEditMode(cell)) return ViewOf(cell).View.CurrentCell.EditedFormattedValue;
            return cell.Value;
        }

        internal void SetEditorValue(UltraGridCell cell, object value)
        {
            if (listCell == cell) { listValue = value; return; }
            if (!IsInEditMode(cell)) { cell.Value = value; return; }
            DataGridView view = ViewOf(cell).View;
            if (view.EditingControl is TextBox) view.EditingControl.Text = Convert.ToString(value);
            else if (view.CurrentCell is IDataGridViewEditingCell)
            {
                ((IDataGridViewEditingCell)view.CurrentCell).EditingCellFormattedValue = view.CurrentCell is DataGridViewCheckBoxCell ? (object)ToBool(value) : Convert.ToString(value);
                view.InvalidateCell(view.CurrentCell);
            }
        }

        // What the cell shows: the text being typed, the value list's text for the value, or the value itself.
        internal string CellText(UltraGridCell cell)
        {
            if (IsInEditMode(cell) && listCell != cell) return Convert.ToString(ViewOf(cell).View.CurrentCell.EditedFormattedValue);
            return DisplayText(cell, listCell == cell ? listValue : cell.Value);
        }

        static string DisplayText(UltraGridCell cell, object v)
        {
            ValueList vl = cell.ValueList ?? cell.Column.ValueList;
            if (vl != null)
            {
                int i = UltraGridCell.IndexIn(vl, v);
                if (i >= 0) return vl.ValueListItems[i].ToString();
            }
            if (v is DateTime && cell.Column.Style == ColumnStyle.Time) return ((DateTime)v).ToShortTimeString();
            if (v is DateTime && cell.Column.Style == ColumnStyle.Date) return ((DateTime)v).ToShortDateString();
            return Convert.ToString(v);
        }

        static bool ToBool(object v)
        {
            if (v == null || v == DBNull.Value) return false;
            if (v is bool) return (bool)v;
            bool b;
            if (v is string) return bool.TryParse((string)v, out b) ? b : ((string)v).Trim() != "" && ((string)v).Trim() != "0";
            try { return Convert.ToBoolean(v); } catch (Exception) { return false; }
        }

        public bool PerformAction(UltraGridAction action)
        {
            BeforeUltraGridPerformActionEventArgs e = new BeforeUltraGridPerformActionEventArgs(action);
            BeforePerformAction?.Invoke(this, e);
            if (e.Cancel) return false;
            switch (action)
            {
                case UltraGridAction.ExitEditMode:
                    return !activeView.View.IsCurrentCellInEditMode || activeView.View.EndEdit();
                case UltraGridAction.AppendRow:
                    RowsCollection target = activeView.Rows ?? rows;
                    DataTable t = target.Table;
                    if (t == null) return false;
                    DataRow dr;
                    if (target.DataRows != null) dr = target.DataRows.Add().DataRow;
                    else { dr = t.NewRow(); t.Rows.Add(dr); }
                    ActiveRow = target.GetRow(dr);
                    return true;
            }
            // Any other action does nothing here and returns false, whereas UltraGrid carries out
            // actions such as moving to the next row or cell.
            return false;
        }

        // Writes the value being edited to the data source.
        public void UpdateData()
        {
            foreach (BandView v in AllViews)
            {
                if (v.View.IsCurrentCellInEditMode) v.View.EndEdit();
                if (v.View.DataSource != null && v.View.BindingContext != null) v.View.BindingContext[v.View.DataSource].EndCurrentEdit();
            }
        }

        #endregion

        #region value lists

        void ShowList(BandView v, UltraGridCell cell, int rowIndex, int columnIndex)
        {
            ValueList vl = cell.ValueList ?? cell.Column.ValueList;
            if (vl == null || v.View.Columns[columnIndex].ReadOnly) return;
            CancelableCellEventArgs before = new CancelableCellEventArgs(cell);
            BeforeCellListDropDown?.Invoke(this, before);
            if (before.Cancel) return;
            // The values open as a context menu under the cell, whereas UltraGrid drops a list
            // down from the cell itself.
            ContextMenuStrip menu = new ContextMenuStrip();
            int i = 0, chosen = -1;
            foreach (ValueListItem item in vl.ValueListItems) menu.Items.Add(item.ToString()).Tag = i++;
            menu.ItemClicked += (s, e) => chosen = (int)e.ClickedItem.Tag;
            menu.Closed += (s, e) =>
            {
                if (chosen >= 0) ChooseListItem(cell, vl, chosen);
                AfterCellListCloseUp?.Invoke(this, new CellEventArgs(cell));
                BeginInvoke((MethodInvoker)menu.Dispose);
            };
            Rectangle r = v.View.GetCellDisplayRectangle(columnIndex, rowIndex, false);
            menu.Show(v.View, new Point(r.Left, r.Bottom));
        }

        void ChooseListItem(UltraGridCell cell, ValueList vl, int index)
        {
            cell.OriginalValue = cell.Value;
            listCell = cell;
            listValue = vl.ValueListItems[index].DataValue;
            try
            {
                CellListSelect?.Invoke(this, new CellEventArgs(cell));
                CellChange?.Invoke(this, new CellEventArgs(cell));
            }
            finally { listCell = null; }
            cell.Value = listValue;
            AfterCellUpdate?.Invoke(this, new CellEventArgs(cell));
        }

        #endregion

        #region styles and painting

        internal DataGridViewCellStyle HeaderCellStyle(UltraGridColumn c)
        {
            DataGridViewCellStyle s = new DataGridViewCellStyle { WrapMode = DataGridViewTriState.True };
            Apply(s, DisplayLayout.Override.IfSet("Header"));
            Apply(s, c.Band.OverrideIfSet?.IfSet("Header"));
            Apply(s, c.Header.AppearanceIfSet);
            return s;
        }

        // Appearances from the widest (layout) to the narrowest (cell); each sets what it has.
        void FormatCell(BandView v, DataGridViewCellFormattingEventArgs e)
        {
            UltraGridCell cell = v.CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null) return;
            UltraGridColumn c = cell.Column;
            Apply(e.CellStyle, DisplayLayout.Override.IfSet("Row"));
            Apply(e.CellStyle, DisplayLayout.Override.IfSet("Cell"));
            Apply(e.CellStyle, c.Band.OverrideIfSet?.IfSet("Row"));
            Apply(e.CellStyle, c.Band.OverrideIfSet?.IfSet("Cell"));
            Apply(e.CellStyle, c.Group?.CellAppearanceIfSet);
            Apply(e.CellStyle, c.CellAppearanceIfSet);
            Apply(e.CellStyle, cell.Row.AppearanceIfSet);
            Apply(e.CellStyle, cell.AppearanceIfSet);
            Appearance active = DisplayLayout.Override.IfSet("ActiveRow");
            if (active != null)
            {
                if (!active.BackColor.IsEmpty) e.CellStyle.SelectionBackColor = active.BackColor;
                if (!active.ForeColor.IsEmpty) e.CellStyle.SelectionForeColor = active.ForeColor;
            }
            object value = cell.Value;
            if (v.View.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                e.Value = !cell.Hidden && ToBool(value);
                e.FormattingApplied = true;
            }
            else if (v.View.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn || v.View.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                e.Value = cell.Hidden || value is Image ? "" : DisplayText(cell, value);
                e.FormattingApplied = true;
            }
        }

        static void Apply(DataGridViewCellStyle s, Appearance a)
        {
            if (a == null) return;
            if (!a.BackColor.IsEmpty) s.BackColor = a.BackColor;
            if (!a.ForeColor.IsEmpty) s.ForeColor = a.ForeColor;
            // HAlign.Right is not applied here, unlike Infragistics, which right-aligns such text;
            // the cell then keeps whatever alignment a wider appearance or the view gave it.
            if (a.TextHAlign == HAlign.Center) s.Alignment = DataGridViewContentAlignment.MiddleCenter;
            else if (a.TextHAlign == HAlign.Left) s.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // An appearance whose font data sets only other things, such as italic or a size, gets
            // no font here, though Infragistics applies those too.
            if (a.FontData.Bold != 0 || !string.IsNullOrEmpty(a.FontData.Name)) s.Font = FontFor(a, s.Font ?? SystemFonts.DefaultFont);
        }

        // Fonts made for appearances are kept, as cells are formatted on every paint.
        static readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();
        static Font FontFor(Appearance a, Font baseFont)
        {
            string key = baseFont.Name + "|" + baseFont.Size + "|" + baseFont.Style + "|" + a.FontData.Bold + "|" + a.FontData.Name;
            Font f;
            if (!fonts.TryGetValue(key, out f)) fonts[key] = f = a.ToFont(baseFont);
            return f;
        }

        void PaintCell(BandView v, DataGridViewCellPaintingEventArgs e)
        {
            // Only headers and row selectors reach the draw filter here; UltraGrid also offers its
            // draw filter the cells and the other elements it draws.
            if (e.RowIndex < 0 && e.ColumnIndex >= 0)
                Filter(e, new HeaderUIElement(e.CellBounds, v.ColumnAt(e.ColumnIndex)));
            else if (e.ColumnIndex < 0 && e.RowIndex >= 0)
                Filter(e, new RowSelectorUIElement(e.CellBounds, v.RowAt(e.RowIndex)));
            else if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                UltraGridCell cell = v.CellAt(e.RowIndex, e.ColumnIndex);
                if (cell == null) return;
                Image img = cell.Hidden ? null : cell.Value as Image;
                bool button = cell.Column.Style == ColumnStyle.EditButton && !cell.Hidden;
                if (img == null && !button && !cell.Hidden) return;
                e.Paint(e.ClipBounds, cell.Hidden ? DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.SelectionBackground : DataGridViewPaintParts.All);
                if (img != null)
                    e.Graphics.DrawImage(img, e.CellBounds.Left + (e.CellBounds.Width - img.Width) / 2, e.CellBounds.Top + (e.CellBounds.Height - img.Height) / 2, img.Width, img.Height);
                if (button)
                    ControlPaint.DrawButton(e.Graphics, EditButtonRect(e.CellBounds), ButtonState.Normal);
                e.Handled = true;
            }
        }

        static Rectangle EditButtonRect(Rectangle cell) { return new Rectangle(cell.Right - 18, cell.Top + 1, 16, cell.Height - 3); }

        // Lets the draw filter draw over (or instead of) the element.
        void Filter(DataGridViewCellPaintingEventArgs e, UIElement element)
        {
            if (DrawFilter == null) return;
            UIElementDrawParams p = new UIElementDrawParams(element, e.Graphics);
            DrawPhase phases = DrawFilter.GetPhasesToFilter(ref p);
            if ((phases & DrawPhase.BeforeDrawElement) != 0 && DrawFilter.DrawElement(DrawPhase.BeforeDrawElement, ref p)) { e.Handled = true; return; }
            if ((phases & DrawPhase.AfterDrawElement) == 0) return;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            DrawFilter.DrawElement(DrawPhase.AfterDrawElement, ref p);
            e.Handled = true;
        }

        #endregion

        // One DataGridView showing the rows of one band.
        class BandView
        {
            readonly UltraGrid grid;
            internal readonly DataGridView View = new DataGridView();
            internal RowsCollection Rows;
            Point dragFrom = Point.Empty;
            // A cell whose typed value the code chose to drop (CellDataError): its old value goes back once the edit ends.
            UltraGridCell restoreCell;

            internal BandView(UltraGrid grid)
            {
                this.grid = grid;
                View.Dock = DockStyle.Fill;
                View.AutoGenerateColumns = false;
                View.AllowUserToAddRows = false;
                View.AllowUserToDeleteRows = false;
                View.EnableHeadersVisualStyles = false;
                View.RowHeadersWidth = 24;
                View.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                View.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                View.CellFormatting += (s, e) => grid.FormatCell(this, e);
                View.CellPainting += (s, e) => grid.PaintCell(this, e);
                View.CurrentCellChanged += CurrentCellChanged;
                View.Enter += (s, e) => grid.Activate(RowAt(View.CurrentCellAddress.Y) ?? grid.activeRow, this);
                View.CellEnter += (s, e) =>
                {
                    grid.activeView = this;
                    UltraGridCell c = CellAt(e.RowIndex, e.ColumnIndex);
                    // BeforeCellActivate's Cancel is not read here, so the cell becomes current
                    // anyway, whereas in UltraGrid cancelling keeps the cell from being activated.
                    if (c != null && !grid.syncing) grid.BeforeCellActivate?.Invoke(grid, new CancelableCellEventArgs(c));
                };
                View.CellBeginEdit += CellBeginEdit;
                View.CurrentCellDirtyStateChanged += DirtyStateChanged;
                View.CellValueChanged += (s, e) =>
                {
                    UltraGridCell c = CellAt(e.RowIndex, e.ColumnIndex);
                    if (c != null && c == restoreCell) { restoreCell = null; c.WriteValue(c.OriginalValue); return; }
                    if (c != null && !grid.syncing && !UltraGridCell.Same(c.OriginalValue, c.Value)) grid.AfterCellUpdate?.Invoke(grid, new CellEventArgs(c));
                };
                View.EditingControlShowing += EditingControlShowing;
                // Mono places the editing control only when the edit begins: it follows its column's new width.
                View.ColumnWidthChanged += (s, e) =>
                {
                    DataGridViewCell cc = View.CurrentCell;
                    if (View.IsCurrentCellInEditMode && cc.ColumnIndex == e.Column.Index && e.Column.AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill)
                        cc.PositionEditingControl(true, true, View.GetCellDisplayRectangle(cc.ColumnIndex, cc.RowIndex, false), View.ClientRectangle, cc.InheritedStyle, false, false, false, false);
                };
                View.CellClick += CellClick;
                View.CellMouseUp += (s, e) =>
                {
                    // Mono toggles a check box without marking the cell dirty: the change is raised and written here.
                    UltraGridCell c = CellAt(e.RowIndex, e.ColumnIndex);
                    if (c == null || !(View.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) || !View.IsCurrentCellInEditMode) return;
                    if (ToBool(View.CurrentCell.EditedFormattedValue) == ToBool(c.Value)) return;
                    grid.CellChange?.Invoke(grid, new CellEventArgs(c));
                    View.EndEdit();
                };
                View.CellContentClick += (s, e) =>
                {
                    UltraGridCell c = CellAt(e.RowIndex, e.ColumnIndex);
                    if (c != null && c.Column.Style == ColumnStyle.Button) ClickButton(c, e.RowIndex, e.ColumnIndex);
                };
                View.CellMouseClick += (s, e) =>
                {
                    UltraGridCell c = CellAt(e.RowIndex, e.ColumnIndex);
                    if (c == null || c.Column.Style != ColumnStyle.EditButton) return;
                    Rectangle r = View.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                    if (EditButtonRect(new Rectangle(0, 0, r.Width, r.Height)).Contains(e.Location)) ClickButton(c, e.RowIndex, e.ColumnIndex);
                };
                View.CellDoubleClick += (s, e) =>
                {
                    UltraGridCell c = CellAt(e.RowIndex, e.ColumnIndex);
                    if (c != null) grid.DoubleClickCell?.Invoke(grid, new DoubleClickCellEventArgs(c));
                };
                View.MouseDoubleClick += (s, e) =>
                {
                    DataGridView.HitTestInfo hit = View.HitTest(e.X, e.Y);
                    UltraGridColumn c = hit.Type == DataGridViewHitTestType.ColumnHeader ? ColumnAt(hit.ColumnIndex) : null;
                    if (c != null) grid.DoubleClickHeader?.Invoke(grid, new DoubleClickHeaderEventArgs(c.Header));
                };
                View.ColumnHeaderMouseClick += HeaderClick;
                View.DataError += DataError;
                View.CellValidating += CellValidating;
                View.Scroll += (s, e) =>
                {
                    if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                    {
                        // This event is raised after the view has already scrolled and its Cancel
                        // is not read, unlike UltraGrid, where cancelling BeforeRowRegionScroll
                        // stops the scroll.
                        grid.BeforeRowRegionScroll?.Invoke(grid, new BeforeRowRegionScrollEventArgs());
                        grid.AfterRowRegionScroll?.Invoke(grid, new RowScrollRegionEventArgs());
                    }
                    else grid.AfterColRegionScroll?.Invoke(grid, new ColScrollRegionEventArgs());
                };
                View.CellToolTipTextNeeded += (s, e) =>
                {
                    UltraGridCell c = CellAt(e.RowIndex, e.ColumnIndex);
                    if (c != null && c.ToolTipText != null) e.ToolTipText = c.ToolTipText;
                    else if (e.RowIndex < 0 && ColumnAt(e.ColumnIndex)?.Header.ToolTipText != null) e.ToolTipText = ColumnAt(e.ColumnIndex).Header.ToolTipText;
                };
                View.DataBindingComplete += (s, e) => ApplyRowVisibility(null);
                View.KeyPress += (s, e) => grid.OnKeyPress(e);
                View.KeyDown += (s, e) => grid.OnKeyDown(e);
                View.KeyUp += (s, e) => grid.OnKeyUp(e);
                View.Click += (s, e) => grid.OnClick(e);
                View.DoubleClick += (s, e) => grid.OnDoubleClick(e);
                View.MouseClick += (s, e) => grid.OnMouseClick(e);
                View.MouseUp += (s, e) => { dragFrom = Point.Empty; grid.OnMouseUp(e); };
                View.MouseDown += (s, e) =>
                {
                    dragFrom = e.Button == MouseButtons.Left && View.HitTest(e.X, e.Y).RowIndex >= 0 ? e.Location : Point.Empty;
                    grid.OnMouseDown(e);
                };
                View.MouseMove += MouseMove;
                View.DragEnter += (s, e) => grid.OnDragEnter(e);
                View.DragOver += (s, e) => grid.OnDragOver(e);
                View.DragDrop += (s, e) => grid.OnDragDrop(e);
                View.DragLeave += (s, e) => grid.OnDragLeave(e);
            }

            // The clicked cell becomes the active one before its button's click is raised, as in the grid.
            void ClickButton(UltraGridCell c, int row, int column)
            {
                grid.selecting = true;
                try { View.CurrentCell = View.Rows[row].Cells[column]; } catch (InvalidOperationException) { } finally { grid.selecting = false; }
                // After the child rows it shows (whose view takes a current cell when refilled).
                grid.activeView = this;
                grid.ClickCellButton?.Invoke(grid, new CellEventArgs(c));
            }

            internal UltraGridRow RowAt(int index)
            {
                if (Rows == null || index < 0 || index >= View.Rows.Count) return null;
                DataRowView drv = View.Rows[index].DataBoundItem as DataRowView;
                return drv == null ? null : Rows.GetRow(drv.Row);
            }
            internal UltraGridColumn ColumnAt(int index)
            {
                if (Rows?.Band == null || index < 0 || index >= View.Columns.Count) return null;
                int i = Rows.Band.Columns.IndexOf(View.Columns[index].Name);
                return i < 0 ? null : Rows.Band.Columns[i];
            }
            internal UltraGridCell CellAt(int row, int column)
            {
                UltraGridRow r = RowAt(row);
                UltraGridColumn c = ColumnAt(column);
                return r == null || c == null ? null : r.Cells[c];
            }

            // Shows the rows with the columns and settings of their band.
            internal void Show(RowsCollection rows)
            {
                bool bind = Rows != rows || View.DataSource != rows?.View;
                Rows = rows;
                // The columns first: the view binds those it holds, by their data names, when its source is set.
                SyncColumns();
                if (bind) View.DataSource = rows?.View;
                ApplyRowVisibility(null);
            }

            void SyncColumns()
            {
                UltraGridBand band = Rows?.Band;
                if (band == null) { View.Columns.Clear(); return; }
                UltraGridLayout layout = grid.DisplayLayout;
                UltraGridOverride o = band.OverrideIfSet;
                DataTable table = Rows.Table;
                HeaderClickAction click = o != null && o.HeaderClickAction != HeaderClickAction.Default ? o.HeaderClickAction : layout.Override.HeaderClickAction;
                CellClickAction cellClick = o != null && o.CellClickAction != CellClickAction.Default ? o.CellClickAction : layout.Override.CellClickAction;
                DefaultableBoolean selectors = o != null && o.RowSelectors != 0 ? o.RowSelectors : layout.Override.RowSelectors;
                // Only ResizeAllColumns changes sizing here; UltraGrid's ExtendLastColumn, which
                // stretches the last column to the grid's width, gives plain fixed widths in this
                // stub.
                bool fill = layout.AutoFitStyle == AutoFitStyle.ResizeAllColumns;
                bool readOnlyBand = band.DataBand != null && band.DataBand.ReadOnly == DefaultableBoolean.True;

                for (int i = View.Columns.Count - 1; i >= 0; i--)
                    if (band.Columns.IndexOf(View.Columns[i].Name) < 0) View.Columns.RemoveAt(i);
                foreach (UltraGridColumn c in band.Columns)
                {
                    DataGridViewColumn dc = View.Columns.Contains(c.Key) ? View.Columns[c.Key] : null;
                    UltraDataColumn data = band.DataBand != null && band.DataBand.Columns.IndexOf(c.Key) >= 0 ? band.DataBand.Columns[c.Key] : null;
                    Type type = data != null ? data.DataType : table != null && table.Columns.Contains(c.Key) ? table.Columns[c.Key].DataType : typeof(object);
                    Type want = c.Style == ColumnStyle.CheckBox || (c.Style == ColumnStyle.Default && type == typeof(bool))
                        ? typeof(DataGridViewCheckBoxColumn) : c.Style == ColumnStyle.Button ? typeof(DataGridViewButtonColumn) : typeof(DataGridViewTextBoxColumn);
                    if (dc == null || dc.GetType() != want)
                    {
                        if (dc != null) View.Columns.Remove(dc);
                        dc = (DataGridViewColumn)Activator.CreateInstance(want);
                        dc.Name = c.Key;
                        // The view binds a column to its data when the column is added (setting the name later does not).
                        dc.DataPropertyName = table != null && table.Columns.Contains(c.Key) ? c.Key : "";
                        View.Columns.Add(dc);
                    }
                    // Only what differs is set, so that the view does not rebuild its rows for nothing.
                    string property = table != null && table.Columns.Contains(c.Key) ? c.Key : "";
                    if (dc.DataPropertyName != property) dc.DataPropertyName = property;
                    if (dc.HeaderText != c.Header.Text) dc.HeaderText = c.Header.Text;
                    dc.HeaderCell.Style = grid.HeaderCellStyle(c);
                    bool visible = !c.Hidden && !(c.Group != null && c.Group.Hidden);
                    if (dc.Visible != visible) dc.Visible = visible;
                    DataGridViewAutoSizeColumnMode mode = fill ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.NotSet;
                    if (dc.AutoSizeMode != mode) dc.AutoSizeMode = mode;
                    if (c.Width > 0) { if (fill) dc.FillWeight = c.Width; else if (dc.Width != c.Width) dc.Width = c.Width; }
                    bool readOnly = readOnlyBand || (data != null && data.ReadOnly == DefaultableBoolean.True);
                    if (dc.ReadOnly != readOnly) dc.ReadOnly = readOnly;
                    // Any other header click action, SortMulti included, leaves the column
                    // unsortable here, whereas UltraGrid lets SortMulti sort by several columns.
                    DataGridViewColumnSortMode sortMode = click == HeaderClickAction.SortSingle ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.NotSortable;
                    if (dc.SortMode != sortMode) dc.SortMode = sortMode;
                }
                int pos = 0;
                // The view's columns are put in the order they show in (Mono does not move the others when one's DisplayIndex changes).
                foreach (UltraGridColumn c in DisplayOrder(band))
                {
                    DataGridViewColumn dc = View.Columns[c.Key];
                    if (dc.Index != pos) { View.Columns.Remove(dc); View.Columns.Insert(pos, dc); }
                    if (dc.DisplayIndex != pos) dc.DisplayIndex = pos;
                    pos++;
                }

                View.RowHeadersVisible = selectors != DefaultableBoolean.False;
                View.ColumnHeadersVisible = band.ColHeadersVisible;
                // ColHeaderLines makes the headers that many lines tall, whatever their captions hold.
                if (band.ColHeaderLines > 1) { View.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing; View.ColumnHeadersHeight = band.ColHeaderLines * (View.ColumnHeadersDefaultCellStyle.Font ?? View.Font).Height + 6; }
                // Every cell click action but RowSelect gives the same selection here. UltraGrid's
                // CellSelect, for one, selects a cell without editing it, while a click on a text
                // cell still starts an edit here (see CellClick).
                View.SelectionMode = cellClick == CellClickAction.RowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
                View.AllowUserToOrderColumns = layout.Override.AllowColMoving != AllowColMoving.NotAllowed;
                View.AutoSizeColumnsMode = fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                Appearance back = layout.AppearanceIfSet;
                if (back != null && !back.BackColor.IsEmpty) View.BackgroundColor = back.BackColor;
            }

            // Grouped columns first, group by group at their positions; then the others by visible position.
            static List<UltraGridColumn> DisplayOrder(UltraGridBand band)
            {
                // Groups here only order and hide columns and lend them a cell appearance; no
                // group header is drawn, unlike UltraGrid, which shows one above each group's
                // columns.
                List<UltraGridColumn> order = new List<UltraGridColumn>();
                foreach (UltraGridGroup g in band.Groups) foreach (UltraGridColumn c in g.Columns) if (!order.Contains(c)) order.Add(c);
                List<UltraGridColumn> rest = new List<UltraGridColumn>();
                foreach (UltraGridColumn c in band.Columns) if (!order.Contains(c)) rest.Add(c);
                List<UltraGridColumn> sorted = new List<UltraGridColumn>(rest);
                sorted.Sort((a, b) =>
                {
                    int pa = a.Header.VisiblePosition >= 0 ? a.Header.VisiblePosition : rest.IndexOf(a);
                    int pb = b.Header.VisiblePosition >= 0 ? b.Header.VisiblePosition : rest.IndexOf(b);
                    return pa != pb ? pa.CompareTo(pb) : rest.IndexOf(a).CompareTo(rest.IndexOf(b));
                });
                order.AddRange(sorted);
                return order;
            }

            // Hidden rows are not shown (one row, or all of them when row is null).
            internal void ApplyRowVisibility(UltraGridRow row)
            {
                if (Rows == null) return;
                for (int i = 0; i < View.Rows.Count; i++)
                {
                    DataRowView drv = View.Rows[i].DataBoundItem as DataRowView;
                    if (drv == null || (row != null && drv.Row != row.DataRow)) continue;
                    UltraGridRow r = Rows.CachedRow(drv.Row);
                    bool visible = r == null || !r.Hidden;
                    if (View.Rows[i].Visible == visible) continue;
                    try
                    {
                        if (!visible && View.CurrentCell != null && View.CurrentCell.RowIndex == i) View.CurrentCell = null;
                        View.Rows[i].Visible = visible;
                    }
                    catch (InvalidOperationException) { }
                }
                View.Invalidate();
            }

            internal void Select(UltraGridRow row)
            {
                if (row == null) { try { View.CurrentCell = null; } catch (InvalidOperationException) { } return; }
                int index = Rows.IndexOf(row);
                if (index < 0 || index >= View.Rows.Count || !View.Rows[index].Visible) return;
                DataGridViewColumn first = null;
                foreach (DataGridViewColumn c in View.Columns) if (c.Visible && (first == null || c.DisplayIndex < first.DisplayIndex)) first = c;
                if (first == null) return;
                try { View.CurrentCell = View.Rows[index].Cells[first.Index]; } catch (InvalidOperationException) { }
            }

            // The view's current row is the active row once the user works in the view (or the code picks it).
            void CurrentCellChanged(object sender, EventArgs e)
            {
                if ((View.ContainsFocus && !grid.syncing) || grid.selecting) grid.Activate(RowAt(View.CurrentCellAddress.Y) ?? grid.activeRow, this);
            }

            void CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
            {
                UltraGridCell c = CellAt(e.RowIndex, e.ColumnIndex);
                if (c == null) return;
                // Typing is refused for every cell with a value list here, whereas UltraGrid lets
                // a cell of the DropDown style take typed text as well as a choice from its list.
                if (c.Hidden || (c.ValueList ?? c.Column.ValueList) != null)
                {
                    // A value-list cell is chosen from its list, not typed.
                    e.Cancel = true;
                    return;
                }
                CancelEventArgs before = new CancelEventArgs();
                grid.BeforeEnterEditMode?.Invoke(grid, before);
                if (before.Cancel) { e.Cancel = true; return; }
                c.OriginalValue = c.Value;
            }

            void DirtyStateChanged(object sender, EventArgs e)
            {
                if (!View.IsCurrentCellDirty || View.CurrentCell == null) return;
                UltraGridCell c = CellAt(View.CurrentCell.RowIndex, View.CurrentCell.ColumnIndex);
                if (c == null) return;
                if (View.CurrentCell is DataGridViewCheckBoxCell)
                {
                    grid.CellChange?.Invoke(grid, new CellEventArgs(c));
                    View.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }

            void EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
            {
                TextBox tb = e.Control as TextBox;
                UltraGridCell c = View.CurrentCell == null ? null : CellAt(View.CurrentCell.RowIndex, View.CurrentCell.ColumnIndex);
                if (tb == null || c == null) return;
                int max = c.MaskEditor?.Settings?.MaxLength ?? 0;
                if (max <= 0) max = c.Column.MaxLength;
                tb.MaxLength = max > 0 ? max : 32767;
                tb.TextChanged -= EditTextChanged;
                tb.TextChanged += EditTextChanged;
                tb.KeyPress -= EditKeyPress;
                tb.KeyPress += EditKeyPress;
            }

            void EditTextChanged(object sender, EventArgs e)
            {
                if (!View.IsCurrentCellInEditMode || View.CurrentCell == null) return;
                UltraGridCell c = CellAt(View.CurrentCell.RowIndex, View.CurrentCell.ColumnIndex);
                if (c != null) grid.CellChange?.Invoke(grid, new CellEventArgs(c));
            }

            void EditKeyPress(object sender, KeyPressEventArgs e)
            {
                grid.OnKeyPress(e);
                if (e.Handled || char.IsControl(e.KeyChar) || View.CurrentCell == null) return;
                UltraGridCell c = CellAt(View.CurrentCell.RowIndex, View.CurrentCell.ColumnIndex);
                // Only a mask made wholly of '9' is enforced here, whereas UltraGrid's MaskInput
                // also has placeholders for letters, optional characters and literals.
                string mask = c?.MaskEditor?.Settings?.MaskInput ?? c?.Column.MaskInput;
                // A mask of '9' places takes digits only.
                if (!string.IsNullOrEmpty(mask) && mask.Trim('9').Length == 0 && !char.IsDigit(e.KeyChar)) e.Handled = true;
            }

            void CellClick(object sender, DataGridViewCellEventArgs e)
            {
                UltraGridCell c = CellAt(e.RowIndex, e.ColumnIndex);
                if (c == null || c.Hidden) return;
                if ((c.ValueList ?? c.Column.ValueList) != null) grid.ShowList(this, c, e.RowIndex, e.ColumnIndex);
                // With RowSelect a click selects the row; the cell is edited by typing or F2.
                else if (View.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn && !View.Columns[e.ColumnIndex].ReadOnly && !View.IsCurrentCellInEditMode
                    && View.SelectionMode != DataGridViewSelectionMode.FullRowSelect)
                    View.BeginEdit(true);
            }

            void HeaderClick(object sender, DataGridViewCellMouseEventArgs e)
            {
                UltraGridColumn c = ColumnAt(e.ColumnIndex);
                if (c == null || View.Columns[e.ColumnIndex].SortMode != DataGridViewColumnSortMode.Programmatic) return;
                BeforeSortChangeEventArgs before = new BeforeSortChangeEventArgs();
                grid.BeforeSortChange?.Invoke(grid, before);
                if (before.Cancel) return;
                bool descending = View.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending;
                c.Band.SortedColumns.Clear();
                c.Band.SortedColumns.Add(c, descending);
                foreach (DataGridViewColumn dc in View.Columns) dc.HeaderCell.SortGlyphDirection = SortOrder.None;
                View.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = descending ? SortOrder.Descending : SortOrder.Ascending;
                grid.AfterSortChange?.Invoke(grid, new BandEventArgs());
            }

            void DataError(object sender, DataGridViewDataErrorEventArgs e)
            {
                e.ThrowException = false;
                if ((e.Context & (DataGridViewDataErrorContexts.Commit | DataGridViewDataErrorContexts.Parsing)) == 0) return;
                CellDataErrorEventArgs args = new CellDataErrorEventArgs();
                grid.CellDataError?.Invoke(grid, args);
                if (args.RestoreOriginalValue) View.CancelEdit();
            }

            // Typed text that the column's type cannot take is a data error: the code may have the old value restored.
            void CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
            {
                if (!View.IsCurrentCellInEditMode || !(e.FormattedValue is string) || ((string)e.FormattedValue).Length == 0) return;
                UltraGridColumn c = ColumnAt(e.ColumnIndex);
                UltraDataBand band = Rows?.Band?.DataBand;
                if (c == null || band == null || band.Columns.IndexOf(c.Key) < 0) return;
                UltraDataColumn data = band.Columns[c.Key];
                if (data.DataType == typeof(object) || data.DataType == typeof(string) || !(data.Coerce(e.FormattedValue) is string)) return;
                CellDataErrorEventArgs args = new CellDataErrorEventArgs();
                grid.CellDataError?.Invoke(grid, args);
                if (args.RestoreOriginalValue) restoreCell = RowAt(e.RowIndex)?.Cells[c]; else e.Cancel = true;
            }

            void MouseMove(object sender, MouseEventArgs e)
            {
                grid.OnMouseMove(e);
                if (dragFrom == Point.Empty || e.Button != MouseButtons.Left) return;
                Size d = SystemInformation.DragSize;
                if (Math.Abs(e.X - dragFrom.X) < d.Width && Math.Abs(e.Y - dragFrom.Y) < d.Height) return;
                dragFrom = Point.Empty;
                grid.SelectionDrag?.Invoke(grid, new CancelEventArgs());
            }
        }
    }
}
