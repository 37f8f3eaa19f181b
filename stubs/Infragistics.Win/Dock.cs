// Stand-in for the Infragistics control library: the dock manager (Infragistics.Win.UltraWinDock), its panes shown as the tabs of a TabControl.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedState { Docked }

    // Containers of the form's designer layout; the panes themselves show in the manager's tab control.
    public partial class WindowDockingArea : Panel { }
    public partial class DockableWindow : Panel { }
    public partial class UnpinnedTabArea : Panel { }
    public partial class AutoHideControl : Panel { }

    public delegate void CancelablePaneEventHandler(object sender, CancelablePaneEventArgs e);

    public partial class CancelablePaneEventArgs : CancelEventArgs
    {
        public CancelablePaneEventArgs(DockableControlPane pane) { Pane = pane; }
        public DockableControlPane Pane { get; }
    }

    public partial class PaneSettings
    {
        public DefaultableBoolean AllowClose { get; set; }
        public Appearance Appearance { get; } = new Appearance();
        public Appearance TabAppearance { get; } = new Appearance();
    }

    // A keyed pane that shows one control on its own tab.
    public partial class DockableControlPane
    {
        string textTab, text;
        internal UltraDockManager Manager;
        internal readonly TabPage Page = new TabPage();

        public DockableControlPane(string key, Control control)
        {
            Key = key;
            Control = control;
            control.Dock = DockStyle.Fill;
            Page.Controls.Add(control);
            Settings.TabAppearance.Changed += (s, e) => Manager?.ShowImage(this);
        }

        public string Key { get; }
        public Control Control { get; }
        public PaneSettings Settings { get; } = new PaneSettings();
        public string Text { get { return text ?? ""; } set { text = value; if (textTab == null) Page.Text = value; } }
        public string TextTab { get { return textTab ?? Text; } set { textTab = value; Page.Text = value; } }
        public string ToolTipCaption { get; set; }
        public string ToolTipTab { get { return Page.ToolTipText; } set { Page.ToolTipText = value; } }
        public bool Closed
        {
            get { return Manager == null || !Manager.Tabs.TabPages.Contains(Page); }
            set { if (Manager != null) Manager.Show(this, !value); }
        }
        public bool IsSelectedTab { get { return Manager != null && Manager.Tabs.SelectedTab == Page; } }
        public void Activate() { if (Manager == null) return; Manager.Show(this, true); Manager.Tabs.SelectedTab = Page; }
        public void Close() { Closed = true; }
    }

    public partial class DockableControlPanesCollection
    {
        readonly UltraDockManager owner;
        internal readonly List<DockableControlPane> List = new List<DockableControlPane>();
        internal DockableControlPanesCollection(UltraDockManager owner) { this.owner = owner; }

        public int Count { get { return List.Count; } }
        public DockableControlPane this[int index] { get { return List[index]; } }
        public DockableControlPane this[string key] { get { int i = IndexOf(key); if (i < 0) throw new ArgumentException("No pane with key " + key, "key"); return List[i]; } }
        public int IndexOf(string key) { return List.FindIndex(p => p.Key == key); }

        public void Add(DockableControlPane pane)
        {
            pane.Manager = owner;
            List.Add(pane);
            owner.Show(pane, true);
        }
    }

    // The area the panes are docked in.
    public partial class DockArea
    {
        /// <summary>
        /// The state is fixed at Docked in this stub, even while a pane is floating in a window of
        /// its own. In Infragistics, a dock area can also report Floating.
        /// </summary>
        public DockedState DockedState { get { return DockedState.Docked; } }
        public Point FloatingLocation { get; set; }
        public void ResetFloatingLocation() { FloatingLocation = Point.Empty; }
    }

    public partial class DockAreasCollection
    {
        internal readonly List<DockArea> List = new List<DockArea> { new DockArea() };
        public int Count { get { return List.Count; } }
        public DockArea this[int index] { get { return List[index]; } }
    }

    // Keeps the keyed panes and shows each open one as a tab in its host control; the layout (closed panes, selected pane) saves to a file.
    public partial class UltraDockManager : Component
    {
        Control host;
        internal readonly TabControl Tabs = new TabControl();
        readonly Dictionary<Image, int> imageIndex = new Dictionary<Image, int>();

        public UltraDockManager(IContainer container)
        {
            container?.Add(this);
            ControlPanes = new DockableControlPanesCollection(this);
            Tabs.Dock = DockStyle.Fill;
            Tabs.ImageList = new ImageList();
            Tabs.MouseDoubleClick += (s, e) => { if (Tabs.SelectedTab != null) ToggleDockState(ControlPanes.List.Find(p => p.Page == Tabs.SelectedTab)); };
        }

        // Double-clicking a pane's tab floats it in a window of its own; closing that window docks it again.
        void ToggleDockState(DockableControlPane pane)
        {
            if (pane == null) return;
            CancelablePaneEventArgs args = new CancelablePaneEventArgs(pane);
            BeforeToggleDockState?.Invoke(this, args);
            if (args.Cancel) return;
            Form floating = new Form { Text = pane.Text, Size = pane.Page.Size, StartPosition = FormStartPosition.Manual, Location = Cursor.Position, Owner = host?.FindForm() };
            Show(pane, false);
            floating.Controls.Add(pane.Control);
            floating.FormClosed += (s, e) => { pane.Page.Controls.Add(pane.Control); Show(pane, true); };
            floating.Show();
        }

        public Control HostControl
        {
            get { return host; }
            set { host = value; if (host != null) { host.Controls.Add(Tabs); Tabs.BringToFront(); } }
        }

        public DockableControlPanesCollection ControlPanes { get; }
        public DockAreasCollection DockAreas { get; } = new DockAreasCollection();
        public PaneSettings DefaultPaneSettings { get; } = new PaneSettings();
        /// <summary>
        /// AnimationEnabled, CompressUnpinnedTabs, ShowCloseButton and ShowMenuButton are only
        /// stored in this stub and change nothing on screen. In Infragistics, they drive pane
        /// animation, unpinned tabs and the pane buttons.
        /// </summary>
        public bool AnimationEnabled { get; set; }
        public bool CompressUnpinnedTabs { get; set; }
        public bool ShowCloseButton { get; set; }
        public DefaultableBoolean ShowMenuButton { get; set; }
        public event CancelablePaneEventHandler BeforeToggleDockState;

        // An open pane keeps its place among the tabs in the order of ControlPanes.
        internal void Show(DockableControlPane pane, bool open)
        {
            bool shown = Tabs.TabPages.Contains(pane.Page);
            if (open == shown) return;
            if (!open) { Tabs.TabPages.Remove(pane.Page); return; }
            int at = 0;
            foreach (DockableControlPane p in ControlPanes.List) { if (p == pane) break; if (Tabs.TabPages.Contains(p.Page)) at++; }
            Tabs.TabPages.Insert(at, pane.Page);
            ShowImage(pane);
        }

        internal void ShowImage(DockableControlPane pane)
        {
            Image img = pane.Settings.TabAppearance.ImageValue;
            if (img == null) return;
            int at;
            if (!imageIndex.TryGetValue(img, out at)) { Tabs.ImageList.Images.Add(img); imageIndex[img] = at = Tabs.ImageList.Images.Count - 1; }
            pane.Page.ImageIndex = at;
        }

        public void SaveAsBinary(string fileName)
        {
            // The file written here is this stub's own format: a count, then each pane's key,
            // closed flag and selected flag. LoadFromBinary reads that format back, skipping keys
            // that match no pane. In Infragistics, the whole layout is saved, including pane
            // sizes, positions and docked or floating state, and neither format reads the other's
            // files.
            using (BinaryWriter w = new BinaryWriter(File.Create(fileName)))
            {
                w.Write(ControlPanes.Count);
                foreach (DockableControlPane p in ControlPanes.List) { w.Write(p.Key); w.Write(p.Closed); w.Write(p.IsSelectedTab); }
            }
        }

        public void LoadFromBinary(string fileName)
        {
            using (BinaryReader r = new BinaryReader(File.OpenRead(fileName)))
            {
                DockableControlPane selected = null;
                for (int n = r.ReadInt32(); n > 0; n--)
                {
                    string key = r.ReadString();
                    bool closed = r.ReadBoolean(), isSelected = r.ReadBoolean();
                    int i = ControlPanes.IndexOf(key);
                    if (i < 0) continue;
                    ControlPanes[i].Closed = closed;
                    if (isSelected) selected = ControlPanes[i];
                }
                if (selected != null) selected.Activate();
            }
        }
    }
}
