// Stand-in for the Infragistics control library: the toolbars manager (Infragistics.Win.UltraWinToolbars) on Windows Forms ToolStrips.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum DockedPosition { Top, Bottom, Left, Right }
    public enum ToolDisplayStyle { ImageAndText, TextOnlyAlways }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public partial class ToolClickEventArgs : EventArgs
    {
        internal ToolClickEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; }
    }

    // What all instances of a tool share: caption, image, visibility, shortcut.
    public partial class SharedProps
    {
        string caption;
        bool visible = true;
        ToolDisplayStyle? displayStyle;
        internal event EventHandler Changed;
        internal SharedProps() { AppearancesSmall.Changed += (s, e) => OnChanged(); }
        public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; OnChanged(); } }
        public Shortcut Shortcut { get; set; }
        public ToolDisplayStyle DisplayStyle { get { return displayStyle ?? ToolDisplayStyle.ImageAndText; } set { displayStyle = value; OnChanged(); } }
        public AppearanceHolder AppearancesSmall { get; } = new AppearanceHolder();
        internal ToolDisplayStyle? DisplayStyleSet { get { return displayStyle; } }
        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    // What one placement of a tool on a toolbar has of its own.
    public partial class InstanceProps
    {
        public int Width { get; set; }
    }

    // A tool; the manager's Tools hold one per key, and the toolbars show instances with the same key.
    public abstract partial class ToolBase
    {
        protected ToolBase(string key) { Key = key; }
        public string Key { get; }
        public SharedProps SharedProps { get; } = new SharedProps();
        public InstanceProps InstanceProps { get; } = new InstanceProps();
        internal virtual ToolStripItem CreateItem() { return new ToolStripButton(); }
    }

    public partial class ButtonTool : ToolBase { public ButtonTool(string key) : base(key) { } }

    public partial class StateButtonTool : ToolBase
    {
        /// <summary>
        /// The option set key is ignored here and the tool shows as a plain button with no checked
        /// state, whereas Infragistics state buttons keep a checked state and are grouped by that
        /// key.
        /// </summary>
        public StateButtonTool(string key, string optionSetKey) : base(key) { }
    }

    public partial class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { }
        /// <summary>
        /// The drop-down button made here has no items, so it opens empty; an Infragistics popup
        /// menu tool shows the tools it holds.
        /// </summary>
        internal override ToolStripItem CreateItem() { return new ToolStripDropDownButton(); }
    }

    public partial class TextBoxTool : ToolBase
    {
        public TextBoxTool(string key) : base(key) { }
        public string Text { get; private set; } = "";
        internal override ToolStripItem CreateItem()
        {
            ToolStripTextBox box = new ToolStripTextBox();
            box.Text = Text;
            box.TextChanged += (s, e) => Text = box.Text;
            return box;
        }
    }

    public partial class ToolsCollection
    {
        readonly List<ToolBase> tools = new List<ToolBase>();
        internal event EventHandler Changed;
        public ToolBase this[int index] { get { return tools[index]; } }
        public ToolBase this[string key] { get { return Find(key) ?? throw new ArgumentException("No tool with key " + key, "key"); } }
        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase t in tools) { this.tools.Add(t); t.SharedProps.Changed += (s, e) => Changed?.Invoke(this, e); }
            Changed?.Invoke(this, EventArgs.Empty);
        }
        internal ToolBase Find(string key) { return tools.Find(t => t.Key == key); }
        internal List<ToolBase> List { get { return tools; } }
    }

    public partial class UltraToolbarSettings
    {
        TextPlacement? placement;
        public TextPlacement CaptionPlacement { get { return placement ?? 0; } set { placement = value; } }
        internal bool TextBelowImage { get { return placement == TextPlacement.BelowImage; } }
        public ToolDisplayStyle ToolDisplayStyle { get; set; } = ToolDisplayStyle.ImageAndText;
    }

    public partial class UltraToolbar
    {
        public UltraToolbar(string key) { Key = key; }
        internal string Key { get; }
        public string Text { get; set; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public DockedPosition DockedPosition { get; set; }
        public ToolsCollection Tools { get; } = new ToolsCollection();
        public UltraToolbarSettings Settings { get; } = new UltraToolbarSettings();
    }

    public partial class ToolbarsCollection
    {
        internal readonly List<UltraToolbar> List = new List<UltraToolbar>();
        internal event EventHandler Changed;
        public void AddRange(UltraToolbar[] toolbars) { List.AddRange(toolbars); Changed?.Invoke(this, EventArgs.Empty); }
    }

    // Shows the toolbars docked at one side of the form; the form's designer places one per side.
    public partial class UltraToolbarsDockArea : Control
    {
        DockedPosition position;
        UltraToolbarsManager manager;

        public DockedPosition DockedPosition
        {
            get { return position; }
            set
            {
                position = value;
                Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right;
                Show(manager);
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return manager; }
            set { manager = value; manager?.Areas.Add(this); Show(manager); }
        }

        // One ToolStrip for each toolbar docked here, in row order.
        internal void Show(UltraToolbarsManager m)
        {
            if (m == null) return;
            SuspendLayout();
            while (Controls.Count > 0) { Control c = Controls[0]; Controls.RemoveAt(0); c.Dispose(); }
            bool vertical = position == DockedPosition.Left || position == DockedPosition.Right;
            List<UltraToolbar> bars = m.Toolbars.List.FindAll(b => b.DockedPosition == position);
            bars.Sort((a, b) => a.DockedRow != b.DockedRow ? b.DockedRow.CompareTo(a.DockedRow) : b.DockedColumn.CompareTo(a.DockedColumn));
            int extent = 0;
            foreach (UltraToolbar bar in bars)
            {
                ToolStrip strip = m.BuildStrip(bar);
                strip.Dock = vertical ? DockStyle.Left : DockStyle.Top;
                if (vertical) strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
                Controls.Add(strip);
                extent += vertical ? strip.PreferredSize.Width : strip.PreferredSize.Height;
            }
            if (vertical) Width = extent; else Height = extent;
            ResumeLayout();
        }
    }

    // Keeps the tools and toolbars, shows the toolbars in the form's dock areas and raises ToolClick with the clicked tool.
    public partial class UltraToolbarsManager : Component, ISupportInitialize
    {
        Control container;
        bool initializing;
        internal readonly List<UltraToolbarsDockArea> Areas = new List<UltraToolbarsDockArea>();

        public UltraToolbarsManager(IContainer container)
        {
            container?.Add(this);
            Tools.Changed += (s, e) => ShowAll();
            Toolbars.Changed += (s, e) => ShowAll();
        }

        public ToolsCollection Tools { get; } = new ToolsCollection();
        public ToolbarsCollection Toolbars { get; } = new ToolbarsCollection();
        public int DesignerFlags { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public event ToolClickEventHandler ToolClick;

        public Control DockWithinContainer
        {
            get { return container; }
            set
            {
                if (container is Form old) old.KeyDown -= OnShortcut;
                container = value;
                if (container is Form f) { f.KeyPreview = true; f.KeyDown += OnShortcut; }
            }
        }

        // A tool's shortcut clicks it from anywhere in the form, whether or not a toolbar shows it.
        void OnShortcut(object sender, KeyEventArgs e)
        {
            foreach (ToolBase t in Tools.List)
                if (t.SharedProps.Shortcut != Shortcut.None && (Keys)t.SharedProps.Shortcut == e.KeyData)
                {
                    e.Handled = true;
                    ClickTool(t);
                    return;
                }
        }

        // Raises ToolClick; a dialog that the handler showed gives the focus back to the control that had it (as Windows does
        // when the dialog's owner is activated again; Mono without a window manager leaves no control focused).
        void ClickTool(ToolBase tool)
        {
            Control focused = container;
            while (focused is ContainerControl && ((ContainerControl)focused).ActiveControl != null) focused = ((ContainerControl)focused).ActiveControl;
            ToolClick?.Invoke(this, new ToolClickEventArgs(tool));
            if (focused != null && focused != container && !focused.IsDisposed && !container.ContainsFocus && focused.CanFocus) focused.Focus();
        }

        void ShowAll() { if (!initializing) foreach (UltraToolbarsDockArea a in Areas) a.Show(this); }

        internal ToolStrip BuildStrip(UltraToolbar bar)
        {
            ToolStrip strip = new ToolStrip();
            // With the grip hidden, toolbars here stay where the designer docked them;
            // Infragistics toolbars can be dragged to other rows or sides.
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.Text = bar.Text;
            foreach (ToolBase instance in bar.Tools.List)
            {
                // A toolbar's tool takes its caption, image and display style from the manager's
                // tool with the same key, and of its own settings only Visible and
                // InstanceProps.Width count here; in Infragistics an instance and its root tool
                // share one SharedProps.
                ToolBase tool = Tools.Find(instance.Key) ?? instance;
                SharedProps props = tool.SharedProps;
                ToolStripItem item = tool.CreateItem();
                item.Name = tool.Key;
                if (item is ToolStripTextBox) item.ToolTipText = props.Caption; else item.Text = props.Caption ?? tool.Key;
                item.Visible = props.Visible && instance.SharedProps.Visible;
                item.Image = props.AppearancesSmall.Appearance.ImageValue;
                ToolDisplayStyle style = props.DisplayStyleSet ?? bar.Settings.ToolDisplayStyle;
                item.DisplayStyle = style == ToolDisplayStyle.TextOnlyAlways || item.Image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
                // Of the caption placements only BelowImage changes the item here, and any other
                // leaves the ToolStrip default of image before text, whereas Infragistics places
                // the caption as set.
                if (bar.Settings.TextBelowImage) item.TextImageRelation = TextImageRelation.ImageAboveText;
                if (instance.InstanceProps.Width > 0) item.Width = instance.InstanceProps.Width;
                if (!(item is ToolStripTextBox)) item.Click += (s, e) => ClickTool(tool);
                strip.Items.Add(item);
            }
            return strip;
        }

        void ISupportInitialize.BeginInit() { initializing = true; }
        void ISupportInitialize.EndInit() { initializing = false; ShowAll(); }
    }
}
