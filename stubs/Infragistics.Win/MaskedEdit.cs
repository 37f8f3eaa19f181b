// Stand-in for the Infragistics control library: the masked editor (Infragistics.Win.UltraWinMaskedEdit) on a Windows Forms MaskedTextBox.
using System;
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

        // A field with nothing typed in it has no value (""), not its literals.
        public string Value { get { return MaskedTextProvider != null && MaskedTextProvider.AssignedEditPositionCount == 0 ? "" : Text; } set { Text = value; } }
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
    }
}
