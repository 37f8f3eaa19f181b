// Stand-in for the Infragistics control library: the masked editor (Infragistics.Win.UltraWinMaskedEdit) on a Windows Forms MaskedTextBox.
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskMode { IncludeLiterals, IncludeBoth }
    public enum EditAsType { Date, Time, OnlyUpperCase }

    // Value is the text with its literals ("08.30"), or "" when nothing is typed; the input mask's h, m, d, y, n and 9 take digits.
    public partial class UltraMaskedEdit : MaskedTextBox
    {
        string inputMask;
        EditAsType editAs;

        public UltraMaskedEdit() { TextMaskFormat = MaskFormat.IncludeLiterals; }

        // A field with nothing typed in it, or a time not typed to its end ("2_.__"), has no value (""), not its literals.
        public string Value
        {
            get { return MaskedTextProvider != null && (MaskedTextProvider.AssignedEditPositionCount == 0 || (editAs == EditAsType.Time && !MaskCompleted)) ? "" : Text; }
            set { Text = value; }
        }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public EditAsType EditAs { get { return editAs; } set { editAs = value; ShowMask(); } }
        public string InputMask { get { return inputMask; } set { inputMask = value; ShowMask(); } }

        void ShowMask()
        {
            StringBuilder m = new StringBuilder(editAs == EditAsType.OnlyUpperCase ? ">" : "");
            foreach (char c in inputMask ?? "")
            {
                if ("hmdyn0".IndexOf(c) >= 0) m.Append('0');
                else if (c == '9' || c == '<' || c == '>') m.Append(c);
                else m.Append('\\').Append(c);
            }
            Mask = m.ToString();
        }

        // The hour and minute places of a time mask take only what makes a valid time (00-23, 00-59), as typed.
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            string campi = (inputMask ?? "").Replace("<", "").Replace(">", "");
            if (char.IsDigit(e.KeyChar) && campi.IndexOf('h') >= 0 && MaskedTextProvider != null)
            {
                MaskedTextProvider p = (MaskedTextProvider)MaskedTextProvider.Clone();
                if (IsOverwriteMode || SelectionLength > 0) p.Replace(e.KeyChar, p.FindEditPositionFrom(SelectionStart, true));
                else p.InsertAt(e.KeyChar, SelectionStart);
                string t = p.ToString(true, true);
                if (!Valido(t, campi.IndexOf("hh"), 23) || !Valido(t, campi.IndexOf("mm"), 59)) { e.Handled = true; return; }
            }
            base.OnKeyPress(e);
        }

        static bool Valido(string t, int i, int massimo)
        {
            if (i < 0 || i + 1 >= t.Length || !char.IsDigit(t[i])) return true;
            return (t[i] - '0') * 10 <= massimo && (!char.IsDigit(t[i + 1]) || (t[i] - '0') * 10 + t[i + 1] - '0' <= massimo);
        }
    }
}
