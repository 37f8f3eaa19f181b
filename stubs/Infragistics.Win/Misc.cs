// Stand-in for the Infragistics control library: group boxes, label and button (Infragistics.Win.Misc) on the Windows Forms ones.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    // Shows an Appearance on a control, again whenever the Appearance changes.
    internal sealed class AppearanceSlot
    {
        readonly Control owner;
        Appearance value;
        internal AppearanceSlot(Control owner) { this.owner = owner; }
        internal Appearance Value
        {
            get { if (value == null) Set(new Appearance()); return value; }
            set { Set(value); }
        }
        void Set(Appearance a)
        {
            if (value != null) value.Changed -= Changed;
            value = a ?? new Appearance();
            value.Changed += Changed;
            value.ApplyTo(owner);
        }
        void Changed(object sender, EventArgs e) { value.ApplyTo(owner); }
    }

    public partial class UltraGroupBox : GroupBox, ISupportInitialize
    {
        readonly AppearanceSlot appearance;
        public UltraGroupBox() { appearance = new AppearanceSlot(this); }
        /// <summary>
        /// SupportThemes is kept but changes nothing here; in Infragistics it chooses whether the
        /// box is drawn with the operating system's theme.
        /// </summary>
        public bool SupportThemes { get; set; }
        public Appearance Appearance { get { return appearance.Value; } set { appearance.Value = value; } }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class UltraLabel : Label
    {
        readonly AppearanceSlot appearance;
        public UltraLabel() { appearance = new AppearanceSlot(this); }
        public Appearance Appearance { get { return appearance.Value; } set { appearance.Value = value; } }
    }

    public partial class UltraButton : Button
    {
        readonly AppearanceSlot appearance;
        public UltraButton() { appearance = new AppearanceSlot(this); }
        public Appearance Appearance { get { return appearance.Value; } set { appearance.Value = value; } }
        /// <summary>
        /// ButtonStyle is kept but changes nothing here, where only FlatMode sets the look, while
        /// Infragistics draws the button in the chosen style.
        /// </summary>
        public UIElementButtonStyle ButtonStyle { get; set; }
        public bool FlatMode { get { return FlatStyle == FlatStyle.Flat; } set { FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard; } }
    }

    // The box's content: it fills the box below the caption, wherever the designer left a folded one (-10000, -10000).
    public partial class UltraExpandableGroupBoxPanel : Panel { public UltraExpandableGroupBoxPanel() { Dock = DockStyle.Fill; } }

    // A group box that folds to its caption when its header is clicked, and unfolds to ExpandedSize.
    public partial class UltraExpandableGroupBox : GroupBox, ISupportInitialize
    {
        readonly AppearanceSlot appearance;
        bool expanded = true;
        Size expandedSize;

        public UltraExpandableGroupBox() { appearance = new AppearanceSlot(this); }

        public bool SupportThemes { get; set; }
        public Appearance Appearance { get { return appearance.Value; } set { appearance.Value = value; } }
        public event CancelEventHandler ExpandedStateChanging;

        public Size ExpandedSize { get { return expandedSize; } set { expandedSize = value; if (expanded) Size = value; } }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                expanded = value;
                foreach (Control c in Controls) c.Visible = value;
                Size = value ? (expandedSize.IsEmpty ? Size : expandedSize) : new Size(Width, HeaderHeight);
                Invalidate();
            }
        }

        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); e.Control.Visible = expanded; }

        int HeaderHeight { get { return Font.Height + 8; } }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Y >= HeaderHeight) return;
            CancelEventArgs args = new CancelEventArgs();
            ExpandedStateChanging?.Invoke(this, args);
            if (!args.Cancel) Expanded = !expanded;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle box = new Rectangle(Width - 16, 2, 10, 10);
            e.Graphics.FillRectangle(SystemBrushes.Window, box);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, box);
            e.Graphics.DrawLine(SystemPens.ControlText, box.Left + 2, box.Top + 5, box.Right - 2, box.Top + 5);
            if (!expanded) e.Graphics.DrawLine(SystemPens.ControlText, box.Left + 5, box.Top + 2, box.Left + 5, box.Bottom - 2);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
