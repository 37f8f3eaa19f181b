// Stand-in for the Infragistics control library: the tab control (Infragistics.Win.UltraWinTabControl) on a Windows Forms TabControl.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Wizard }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);
    public delegate void SelectedTabChangingEventHandler(object sender, SelectedTabChangingEventArgs e);
    public partial class SelectedTabChangedEventArgs : EventArgs { }
    public partial class SelectedTabChangingEventArgs : CancelEventArgs { }

    // The page a tab shows.
    public partial class UltraTabPageControl : TabPage
    {
        public UltraTab Tab { get; internal set; }
    }

    // Controls shown on every page; kept off the tab strip.
    public partial class UltraTabSharedControlsPage : Panel { }

    // A keyed tab: its text, image and enabled state show on the page it points to.
    public partial class UltraTab
    {
        UltraTabPageControl page;
        string text;
        bool enabled = true;
        internal UltraTabControl Owner;

        public UltraTab() { Appearance.Changed += (s, e) => Owner?.ShowImage(this); }

        public string Key { get; set; }
        public Appearance Appearance { get; } = new Appearance();
        public string Text { get { return text; } set { text = value; if (page != null) page.Text = value; } }
        public bool Enabled { get { return enabled; } set { enabled = value; if (page != null) page.Enabled = value; } }
        public int Index { get { return Owner == null ? -1 : Owner.Tabs.IndexOf(this); } }
        public bool Selected
        {
            get { return Owner != null && Owner.SelectedTab == this; }
            set { if (value && Owner != null && page != null) ((TabControl)Owner).SelectedTab = page; }
        }
        public UltraTabPageControl TabPage
        {
            get { return page; }
            set
            {
                page = value;
                if (page == null) return;
                page.Tab = this;
                if (text != null) page.Text = text;
                page.Enabled = enabled;
                Owner?.ShowPages();
            }
        }
    }

    public partial class UltraTabsCollection
    {
        readonly List<UltraTab> tabs = new List<UltraTab>();
        readonly UltraTabControl owner;
        internal UltraTabsCollection(UltraTabControl owner) { this.owner = owner; }

        public UltraTab this[int index] { get { return tabs[index]; } }
        public UltraTab this[string key] { get { return tabs.Find(t => t.Key == key) ?? throw new ArgumentException("No tab with key " + key, "key"); } }

        public void AddRange(UltraTab[] tabs)
        {
            foreach (UltraTab t in tabs)
            {
                t.Owner = owner;
                if (t.TabPage == null) t.TabPage = new UltraTabPageControl();
                this.tabs.Add(t);
            }
            owner.ShowPages();
        }

        internal int IndexOf(UltraTab tab) { return tabs.IndexOf(tab); }
        internal List<UltraTab> List { get { return tabs; } }
    }

    public partial class UltraTabControl : TabControl, ISupportInitialize
    {
        public UltraTabControl() { Tabs = new UltraTabsCollection(this); }

        public UltraTabsCollection Tabs { get; }
        public new UltraTab SelectedTab { get { return (base.SelectedTab as UltraTabPageControl)?.Tab; } }
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        /// <summary>
        /// Style is kept but not applied here, so a Wizard-style control still shows its tab strip,
        /// which Infragistics hides for that style.
        /// </summary>
        public UltraTabControlStyle Style { get; set; }
        /// <summary>
        /// SupportThemes and TabButtonStyle are kept but change nothing here, while in Infragistics
        /// they set how the tabs are drawn.
        /// </summary>
        public bool SupportThemes { get; set; }
        public UIElementButtonStyle TabButtonStyle { get; set; }

        public event SelectedTabChangingEventHandler SelectedTabChanging;
        public event SelectedTabChangedEventHandler SelectedTabChanged;

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            UltraTab tab = (e.TabPage as UltraTabPageControl)?.Tab;
            if (tab != null && !tab.Enabled) { e.Cancel = true; return; }
            SelectedTabChangingEventArgs args = new SelectedTabChangingEventArgs();
            SelectedTabChanging?.Invoke(this, args);
            if (args.Cancel) e.Cancel = true;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs());
        }

        // The tab strip shows the pages in the order of Tabs; a shared-controls page is not a tab.
        internal void ShowPages()
        {
            List<TabPage> order = new List<TabPage>();
            foreach (UltraTab t in Tabs.List) if (t.TabPage != null) order.Add(t.TabPage);
            foreach (TabPage p in TabPages) if (!order.Contains(p)) order.Add(p);
            // Pages already in place stay (taking out a page that holds the focus breaks Mono's TabControl).
            int keep = 0;
            while (keep < TabPages.Count && TabPages[keep] == order[keep]) keep++;
            if (keep == order.Count) return;
            TabPage selected = base.SelectedTab;
            SuspendLayout();
            while (TabPages.Count > keep) TabPages.RemoveAt(TabPages.Count - 1);
            for (int i = keep; i < order.Count; i++) TabPages.Add(order[i]);
            if (selected != null) base.SelectedTab = selected;
            ResumeLayout();
            foreach (UltraTab t in Tabs.List) ShowImage(t);
        }

        ImageList ownImages;
        readonly Dictionary<Image, int> imageIndex = new Dictionary<Image, int>();

        internal void ShowImage(UltraTab tab)
        {
            Image img = tab.Appearance.ImageValue;
            if (img == null || tab.TabPage == null) return;
            if (ownImages == null || ImageList != ownImages)
            {
                // Tab images go into a list of this control's own, after a copy of the one the program set.
                ImageList list = new ImageList();
                if (ImageList != null) { list.ImageSize = ImageList.ImageSize; foreach (Image i in ImageList.Images) list.Images.Add(i); }
                ImageList = ownImages = list;
                imageIndex.Clear();
            }
            int at;
            if (!imageIndex.TryGetValue(img, out at)) { ownImages.Images.Add(img); imageIndex[img] = at = ownImages.Images.Count - 1; }
            tab.TabPage.ImageIndex = at;
        }

        protected override Control.ControlCollection CreateControlsInstance() { return new PageCollection(this); }

        sealed class PageCollection : TabControl.ControlCollection
        {
            readonly UltraTabControl owner;
            public PageCollection(UltraTabControl owner) : base(owner) { this.owner = owner; }
            public override void Add(Control value)
            {
                // The shared-controls page is never added to the control here, so its controls
                // show on no page; in Infragistics they show on every tab.
                if (value is UltraTabSharedControlsPage) return;
                base.Add(value);
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { ShowPages(); }
    }
}
