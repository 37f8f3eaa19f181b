// Stand-in for the Infragistics control library: the progress bar (Infragistics.Win.UltraWinProgressBar) on a Windows Forms ProgressBar.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
    public enum ProgressBarStyle { Continuous }

    public partial class UltraProgressBar : System.Windows.Forms.ProgressBar
    {
        public new ProgressBarStyle Style { get { return ProgressBarStyle.Continuous; } set { base.Style = System.Windows.Forms.ProgressBarStyle.Continuous; } }
        public bool TextVisible { get; set; }
        // The bar stops at its ends instead of throwing.
        public new int Value { get { return base.Value; } set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); } }
    }
}
