// Stand-in for the Infragistics control library: tool tips (Infragistics.Win.UltraWinToolTip) on a Windows Forms ToolTip.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
    public partial class UltraToolTipInfo : Component
    {
        public string ToolTipText { get; set; }
        public string ToolTipTitle { get; set; }
    }

    // Shows each control's tip, its title on the first line.
    public partial class UltraToolTipManager : Component
    {
        readonly ToolTip tip = new ToolTip();
        public UltraToolTipManager(IContainer container) { container?.Add(this); }
        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            string title = info.ToolTipTitle ?? "";
            tip.SetToolTip(control, title == "" ? info.ToolTipText : title + Environment.NewLine + info.ToolTipText);
        }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }
}
