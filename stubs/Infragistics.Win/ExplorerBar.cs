// Stand-in for the Infragistics control library: the explorer bar (Infragistics.Win.UltraWinExplorerBar) on a Windows Forms TreeView, groups as top nodes and items under them.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public partial class UltraExplorerBarItemSettings
    {
        public AppearanceHolder AppearancesSmall { get; } = new AppearanceHolder();
    }

    public partial class UltraExplorerBarItem
    {
        internal readonly TreeNode Node = new TreeNode();
        public UltraExplorerBarItem() { Settings.AppearancesSmall.Changed += (s, e) => ShowImage(); }
        public string Key { get { return Node.Name; } set { Node.Name = value; } }
        public string Text { get { return Node.Text; } set { Node.Text = value; } }
        public string ToolTipText { get { return Node.ToolTipText; } set { Node.ToolTipText = value; } }
        public UltraExplorerBarItemSettings Settings { get; } = new UltraExplorerBarItemSettings();

        internal void ShowImage()
        {
            System.Drawing.Image img = Settings.AppearancesSmall.Appearance.ImageValue;
            TreeView tree = Node.TreeView;
            if (img == null || tree == null) return;
            if (tree.ImageList == null) tree.ImageList = new ImageList();
            tree.ImageList.Images.Add(img);
            Node.ImageIndex = Node.SelectedImageIndex = tree.ImageList.Images.Count - 1;
        }
    }

    public partial class UltraExplorerBarItemsCollection
    {
        readonly UltraExplorerBarGroup group;
        internal UltraExplorerBarItemsCollection(UltraExplorerBarGroup group) { this.group = group; }
        public void Add(UltraExplorerBarItem item) { group.Node.Nodes.Add(item.Node); item.ShowImage(); }
    }

    public partial class UltraExplorerBarGroup
    {
        internal readonly TreeNode Node = new TreeNode();
        public UltraExplorerBarGroup() { Items = new UltraExplorerBarItemsCollection(this); }
        public string Key { get { return Node.Name; } set { Node.Name = value; } }
        public string Text { get { return Node.Text; } set { Node.Text = value; } }
        public string ToolTipText { get { return Node.ToolTipText; } set { Node.ToolTipText = value; } }
        public UltraExplorerBarItemsCollection Items { get; }
    }

    public partial class UltraExplorerBarGroupsCollection
    {
        readonly UltraExplorerBar bar;
        readonly List<UltraExplorerBarGroup> groups = new List<UltraExplorerBarGroup>();
        internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar) { this.bar = bar; }
        public UltraExplorerBarGroup this[int index] { get { return groups[index]; } }
        public void Add(UltraExplorerBarGroup group) { groups.Add(group); bar.Nodes.Add(group.Node); group.Node.Expand(); }
        public void Clear() { groups.Clear(); bar.Nodes.Clear(); }
        public int IndexOf(string key) { return groups.FindIndex(g => g.Key == key); }
    }

    public partial class UltraExplorerBar : TreeView
    {
        public UltraExplorerBar() { Groups = new UltraExplorerBarGroupsCollection(this); ShowNodeToolTips = true; }
        public UltraExplorerBarGroupsCollection Groups { get; }
        /// <summary>
        /// ImageListSmall and the tree's ImageList are one list here, and ShowImage appends each
        /// item's image to that same list, while in Infragistics ImageListSmall only supplies
        /// images to the bar.
        /// </summary>
        public ImageList ImageListSmall { get { return ImageList; } set { ImageList = value; } }
    }
}
