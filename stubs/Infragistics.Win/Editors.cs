// Stand-in for the Infragistics control library: the editors (Infragistics.Win.UltraWinEditors) on the matching Windows Forms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    // Hands an editor its settings.
    public partial class DefaultEditorOwner
    {
        public DefaultEditorOwner(DefaultEditorOwnerSettings settings) { Settings = settings; }
        internal DefaultEditorOwnerSettings Settings { get; }
    }

    // A combo box over a value list: Value is the data value of the chosen item (or the typed text when the list allows typing).
    public partial class UltraComboEditor : ComboBox, ISupportInitialize
    {
        object lastValue;

        public UltraComboEditor()
        {
            Items.Changed += (s, e) =>
            {
                object keep = Value;
                BeginUpdate();
                base.Items.Clear();
                foreach (ValueListItem i in Items) base.Items.Add(i);
                EndUpdate();
                Value = keep;
            };
        }

        public new ValueListItemsCollection Items { get; } = new ValueListItemsCollection();
        public new ValueListItem SelectedItem { get { return base.SelectedItem as ValueListItem; } }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public event EventHandler ValueChanged;
        public event EventHandler AfterCloseUp;

        public new Infragistics.Win.DropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? Infragistics.Win.DropDownStyle.DropDownList : Infragistics.Win.DropDownStyle.DropDown; }
            set { base.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public object Value
        {
            get
            {
                if (SelectedItem != null) return SelectedItem.DataValue;
                return base.DropDownStyle == ComboBoxStyle.DropDownList || Text == "" ? null : Text;
            }
            set
            {
                int at = -1;
                for (int i = 0; i < Items.Count; i++) if (SameValue(Items[i].DataValue, value)) { at = i; break; }
                SelectedIndex = at;
                if (at < 0 && base.DropDownStyle != ComboBoxStyle.DropDownList) Text = Convert.ToString(value);
            }
        }

        // True when text names an item, by its data value or by its shown text.
        public bool IsItemInList(string text)
        {
            foreach (ValueListItem i in Items) if (Convert.ToString(i.DataValue) == text || i.DisplayText == text) return true;
            return false;
        }

        // Data values of different numeric types (byte, int) that hold the same number are the same value.
        static bool SameValue(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null) return false;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
                try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); } catch (Exception) { return false; }
            return false;
        }

        void CheckValue()
        {
            object v = Value;
            if (SameValue(v, lastValue) && (v == null) == (lastValue == null)) return;
            lastValue = v;
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); CheckValue(); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); CheckValue(); }
        protected override void OnDropDownClosed(EventArgs e) { base.OnDropDownClosed(e); AfterCloseUp?.Invoke(this, EventArgs.Empty); }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class UltraCheckEditor : CheckBox
    {
        public UIElementButtonStyle ButtonStyle { get; set; }
    }

    // A text box whose Value is its text.
    public partial class UltraTextEditor : TextBox, ISupportInitialize
    {
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public event EventHandler ValueChanged;
        public object Value { get { return Text; } set { Text = Convert.ToString(value); } }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); ValueChanged?.Invoke(this, EventArgs.Empty); }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    // A picture box that shows DefaultImage while no Image is set.
    public partial class UltraPictureBox : PictureBox
    {
        object image;
        Image defaultImage;

        public UltraPictureBox() { SizeMode = PictureBoxSizeMode.Zoom; }

        public new object Image { get { return image; } set { image = value; Show(); } }
        public Image DefaultImage { get { return defaultImage; } set { defaultImage = value; Show(); } }
        public Color BorderShadowColor { get; set; }
        public bool DrawBorderShadow { get { return BorderStyle != BorderStyle.None; } set { BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None; } }

        void Show() { base.Image = (image as Image) ?? defaultImage; }
    }

    // A date and time picker; a null Value leaves it unchecked (no date).
    public partial class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
    {
        string mask;

        public DateTime DateTime { get { return base.Value; } set { base.Value = value; if (ShowCheckBox) Checked = true; } }

        public new object Value
        {
            get { return !ShowCheckBox || Checked ? (object)base.Value : null; }
            set
            {
                if (value == null) { ShowCheckBox = true; Checked = false; }
                else { base.Value = Convert.ToDateTime(value); if (ShowCheckBox) Checked = true; }
            }
        }

        // "{date}" and "{time}" stand for this culture's short date and time.
        public string MaskInput
        {
            get { return mask; }
            set
            {
                mask = value;
                DateTimeFormatInfo f = CultureInfo.CurrentCulture.DateTimeFormat;
                CustomFormat = (value ?? "").Replace("{date}", f.ShortDatePattern).Replace("{time}", f.ShortTimePattern);
                Format = DateTimePickerFormat.Custom;
            }
        }

        public ButtonDisplayStyle SpinButtonDisplayStyle { get { return ShowUpDown ? ButtonDisplayStyle.Always : 0; } set { ShowUpDown = value == ButtonDisplayStyle.Always; } }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    // A numeric up-down; a null Value (when Nullable) shows an empty box.
    public partial class UltraNumericEditor : NumericUpDown
    {
        bool isNull;

        public new object Value
        {
            get { return isNull ? null : (object)(int)base.Value; }
            set
            {
                isNull = value == null && Nullable;
                if (isNull) { Text = ""; return; }
                base.Value = Math.Max(Minimum, Math.Min(Maximum, Convert.ToDecimal(value)));
                UpdateEditText();
            }
        }

        public bool Nullable { get; set; }
        public object MaxValue { get { return (int)Maximum; } set { Maximum = Convert.ToDecimal(value); } }
        public object MinValue { get { return (int)Minimum; } set { Minimum = Convert.ToDecimal(value); } }
        public string MaskInput { get; set; }

        // The number is shown through the format: its leading run of '#' and '0' formats the digits and the rest is plain text ("### s" shows "30 s").
        public object FormatString { get; set; }

        bool showing;

        protected override void UpdateEditText()
        {
            if (showing) return;
            // Typed text is taken first (the box calls this when it loses the focus), as NumericUpDown does.
            if (UserEdit) { ValidateEditText(); return; }
            showing = true;
            try
            {
                UserEdit = false;
                if (isNull) { Text = ""; return; }
                string f = Convert.ToString(FormatString) ?? "";
                int n = 0;
                while (n < f.Length && "#0,.".IndexOf(f[n]) >= 0) n++;
                Text = ((int)base.Value).ToString(n == 0 ? "0" : f.Substring(0, n)) + f.Substring(n);
            }
            finally { UserEdit = false; showing = false; }
        }

        // Reads the number at the start of the text, before any text the format added.
        protected override void ValidateEditText()
        {
            if (showing) return;
            string t = Text.Trim();
            int n = 0;
            while (n < t.Length && (char.IsDigit(t[n]) || (n == 0 && t[n] == '-'))) n++;
            decimal v;
            UserEdit = false;
            if (n > 0 && decimal.TryParse(t.Substring(0, n), out v)) { isNull = false; base.Value = Math.Max(Minimum, Math.Min(Maximum, v)); }
            UpdateEditText();
        }

        protected override void OnValueChanged(EventArgs e) { isNull = false; base.OnValueChanged(e); }
    }
}
