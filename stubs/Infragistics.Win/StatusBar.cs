// Stand-in for the Infragistics control library: the status bar (Infragistics.Win.UltraWinStatusBar) on a Windows Forms StatusStrip.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
    public partial class ProgressBarInfo
    {
        readonly ToolStripItem owner;
        int value, maximum = 100;
        internal ProgressBarInfo(ToolStripItem owner) { this.owner = owner; }
        public int Value { get { return value; } set { this.value = value; owner.Invalidate(); } }
        public int Maximum { get { return maximum; } set { maximum = value; owner.Invalidate(); } }
    }

    // A status bar panel: its text, or a progress bar once the program uses ProgressBarInfo.
    public partial class UltraStatusPanel : ToolStripStatusLabel
    {
        ProgressBarInfo progress;

        public UltraStatusPanel() { AutoSize = false; Width = 150; }

        public ProgressBarInfo ProgressBarInfo
        {
            // Reading ProgressBarInfo is enough to turn the panel into a progress bar here; in
            // Infragistics the panel's Style chooses whether it shows a progress bar.
            get { if (progress == null) { progress = new ProgressBarInfo(this); Invalidate(); } return progress; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (progress == null) { base.OnPaint(e); return; }
            Rectangle r = new Rectangle(1, 3, Width - 3, Height - 7);
            e.Graphics.FillRectangle(SystemBrushes.Window, r);
            int max = Math.Max(1, progress.Maximum);
            int w = (int)((long)(r.Width - 1) * Math.Max(0, Math.Min(progress.Value, max)) / max);
            if (w > 0) e.Graphics.FillRectangle(SystemBrushes.Highlight, r.X + 1, r.Y + 1, w, r.Height - 1);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
        }
    }

    // The panels of a status bar, in the order of its items.
    public partial class UltraStatusPanelsCollection
    {
        readonly StatusStrip owner;
        internal UltraStatusPanelsCollection(StatusStrip owner) { this.owner = owner; }
        public int Count { get { int n = 0; foreach (ToolStripItem i in owner.Items) if (i is UltraStatusPanel) n++; return n; } }
        public UltraStatusPanel this[int index]
        {
            get
            {
                foreach (ToolStripItem i in owner.Items) if (i is UltraStatusPanel p && index-- == 0) return p;
                throw new ArgumentOutOfRangeException("index");
            }
        }
    }

    public partial class UltraStatusBar : StatusStrip
    {
        public UltraStatusBar() { Panels = new UltraStatusPanelsCollection(this); }
        public UltraStatusPanelsCollection Panels { get; }
    }
}
