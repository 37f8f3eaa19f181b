// Stand-in for the Infragistics control library: the tree (Infragistics.Win.UltraWinTree) on a Windows Forms TreeView.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    public enum NodeStyle { CheckBox }

    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
    public delegate void BeforeNodeSelectEventHandler(object sender, BeforeSelectEventArgs e);

    public partial class SelectEventArgs : EventArgs
    {
        public SelectEventArgs(SelectedNodesCollection newSelections) { NewSelections = newSelections; }
        internal SelectedNodesCollection NewSelections { get; }
    }

    public partial class BeforeSelectEventArgs : CancelEventArgs { }

    // Settings for the nodes of a tree or of one node: check boxes and the look of the node text.
    public partial class Override
    {
        internal event EventHandler Changed;
        NodeStyle? nodeStyle;
        public Override() { NodeAppearance.Changed += (s, e) => Changed?.Invoke(this, e); }
        public Appearance NodeAppearance { get; } = new Appearance();
        /// <summary>
        /// An unset style reads back as CheckBox in this stub, because 0 is its only member, yet no
        /// check boxes show; Infragistics reports NodeStyle.Default.
        /// </summary>
        public NodeStyle NodeStyle { get { return nodeStyle ?? 0; } set { nodeStyle = value; Changed?.Invoke(this, EventArgs.Empty); } }
        internal bool CheckBoxes { get { return nodeStyle == UltraWinTree.NodeStyle.CheckBox; } }
    }

    public partial class UltraTreeColumnSet { }

    public partial class UltraTreeColumnSettings
    {
        /// <summary>
        /// The column set is only stored and shapes nothing in this stub, unlike Infragistics,
        /// where it lays out the columns of the nodes.
        /// </summary>
        public UltraTreeColumnSet RootColumnSet { get; set; }
    }

    // A tree node with the key the program looks it up by; hidden nodes stay in Nodes but leave the TreeView.
    public partial class UltraTreeNode : TreeNode
    {
        bool visible = true;
        Override nodeOverride;
        internal UltraTreeNodesCollection Owner;

        public UltraTreeNode() { Nodes = new UltraTreeNodesCollection(this, null); }

        public string Key { get { return Name; } set { Name = value; } }
        public new UltraTreeNodesCollection Nodes { get; }
        public new UltraTreeNode Parent { get { return Owner?.ParentNode; } }
        /// <summary>
        /// Indeterminate is stored as checked and never read back in this stub, unlike
        /// Infragistics, whose tri-state nodes keep it.
        /// </summary>
        public CheckState CheckedState { get { return Checked ? CheckState.Checked : CheckState.Unchecked; } set { Checked = value != CheckState.Unchecked; } }
        public bool Expanded { get { return IsExpanded; } set { if (value) Expand(); else Collapse(); } }
        public bool Selected
        {
            get { return TreeView != null && TreeView.SelectedNode == this; }
            // Setting false leaves the selection alone in this stub, whereas Infragistics takes
            // the node out of the selection.
            set { if (value && TreeView != null) TreeView.SelectedNode = this; }
        }
        public bool Visible
        {
            get { return visible; }
            set { if (visible == value) return; visible = value; Owner?.Place(this); }
        }
        public Override Override
        {
            get
            {
                if (nodeOverride == null) { nodeOverride = new Override(); nodeOverride.Changed += (s, e) => ApplyAppearance(); }
                return nodeOverride;
            }
        }
        public new void Remove() { if (Owner != null) Owner.RemoveNode(this); else base.Remove(); }

        internal void ApplyAppearance()
        {
            if (nodeOverride == null) return;
            Appearance a = nodeOverride.NodeAppearance;
            Font baseFont = TreeView != null ? TreeView.Font : Control.DefaultFont;
            Font f = a.ToFont(baseFont);
            NodeFont = f == baseFont ? null : f;
            ForeColor = a.ForeColor;
            BackColor = a.BackColor;
            // A TreeView measures a node when it is added, so a bolder font needs the text set again.
            if (TreeView != null) Text = Text;
        }
    }

    // The child nodes of a tree or of a node, in the order the program added them, visible or not.
    public partial class UltraTreeNodesCollection
    {
        readonly List<UltraTreeNode> nodes = new List<UltraTreeNode>();
        internal readonly UltraTreeNode ParentNode;
        readonly UltraTree tree;

        internal UltraTreeNodesCollection(UltraTreeNode parent, UltraTree tree) { ParentNode = parent; this.tree = tree; }

        TreeNodeCollection Shown { get { return ParentNode != null ? ((TreeNode)ParentNode).Nodes : ((TreeView)tree).Nodes; } }

        public UltraTreeNode this[int index] { get { return nodes[index]; } }
        public int Count { get { return nodes.Count; } }

        public UltraTreeNode Add(string key, string text)
        {
            UltraTreeNode n = new UltraTreeNode();
            n.Key = key;
            n.Text = text;
            return Add(n);
        }

        public UltraTreeNode Add(UltraTreeNode node)
        {
            node.Owner?.RemoveNode(node);
            node.Owner = this;
            nodes.Add(node);
            Place(node);
            return node;
        }

        public void AddRange(UltraTreeNode[] nodes) { foreach (UltraTreeNode n in nodes) Add(n); }

        public void Clear()
        {
            foreach (UltraTreeNode n in nodes) n.Owner = null;
            nodes.Clear();
            Shown.Clear();
        }

        internal void RemoveNode(UltraTreeNode node)
        {
            nodes.Remove(node);
            node.Owner = null;
            if (((TreeNode)node).TreeView != null || ((TreeNode)node).Parent != null) ((TreeNode)node).Remove();
        }

        // Puts a visible node in the TreeView after the visible nodes that precede it here, and takes a hidden one out.
        internal void Place(UltraTreeNode node)
        {
            TreeNodeCollection shown = Shown;
            if (shown.Contains(node)) shown.Remove(node);
            if (!node.Visible) return;
            int at = 0;
            foreach (UltraTreeNode n in nodes) { if (n == node) break; if (n.Visible) at++; }
            shown.Insert(at, node);
            node.ApplyAppearance();
        }
    }

    // The selected nodes, first selected first.
    public partial class SelectedNodesCollection
    {
        readonly UltraTree tree;
        internal SelectedNodesCollection(UltraTree tree) { this.tree = tree; }
        UltraTreeNode Node { get { return ((TreeView)tree).SelectedNode as UltraTreeNode; } }
        /// <summary>
        /// This stub holds at most the TreeView's one selected node; Infragistics can select
        /// several nodes when its selection type allows it.
        /// </summary>
        public int Count { get { return Node == null ? 0 : 1; } }
        public UltraTreeNode this[int index] { get { if (index != 0 || Node == null) throw new ArgumentOutOfRangeException("index"); return Node; } }
        public UltraTreeNode[] All { get { return Node == null ? new UltraTreeNode[0] : new[] { Node }; } }
    }

    public partial class UltraTree : TreeView, ISupportInitialize
    {
        Override treeOverride = new Override();

        public UltraTree()
        {
            Nodes = new UltraTreeNodesCollection(null, this);
            SelectedNodes = new SelectedNodesCollection(this);
            HideSelection = false;
        }

        public new UltraTreeNodesCollection Nodes { get; }
        public SelectedNodesCollection SelectedNodes { get; }
        public UltraTreeColumnSettings ColumnSettings { get; } = new UltraTreeColumnSettings();
        public bool FlatMode { get { return BorderStyle == BorderStyle.FixedSingle; } set { BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.Fixed3D; } }
        public Override Override
        {
            get { return treeOverride; }
            set { treeOverride = value ?? new Override(); CheckBoxes = treeOverride.CheckBoxes; treeOverride.Changed += (s, e) => CheckBoxes = treeOverride.CheckBoxes; }
        }

        public UltraTreeNode GetNodeFromPoint(Point point) { return GetNodeAt(point) as UltraTreeNode; }

        public new event BeforeNodeSelectEventHandler BeforeSelect;
        public new event AfterNodeSelectEventHandler AfterSelect;

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);
            // These arguments name no nodes in this stub, unlike Infragistics, whose BeforeSelect
            // arguments carry the new selection.
            BeforeSelectEventArgs args = new BeforeSelectEventArgs();
            BeforeSelect?.Invoke(this, args);
            if (args.Cancel) e.Cancel = true;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            AfterSelect?.Invoke(this, new SelectEventArgs(SelectedNodes));
        }

        void ISupportInitialize.BeginInit() { BeginUpdate(); }
        void ISupportInitialize.EndInit() { EndUpdate(); }
    }
}
