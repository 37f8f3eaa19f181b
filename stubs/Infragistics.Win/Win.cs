// Stand-in for the Infragistics control library: the base namespace Infragistics.Win (appearances, value lists, editors, draw filters).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("Infragistics.Win.UltraWinGrid")]

// Namespaces that the code only names in using lines; a namespace reaches another assembly only with a type in it.
namespace Infragistics.Shared { internal static class NamespaceMarker { } }
namespace Infragistics.Win.Layout { internal static class NamespaceMarker { } }
namespace Infragistics.Win.UltraWinChart { internal static class NamespaceMarker { } }
namespace Infragistics.Win.UltraWinChart.AxisLayout { internal static class NamespaceMarker { } }
namespace Infragistics.Win.UltraWinChartWizard { internal static class NamespaceMarker { } }
namespace Infragistics.Win.UltraWinTabbedMdi { internal static class NamespaceMarker { } }
namespace Infragistics.Win.UltraWinTabs { internal static class NamespaceMarker { } }
namespace Infragistics.Win.UltraWinTabsCommon { internal static class NamespaceMarker { } }
namespace DevComponents { internal static class NamespaceMarker { } }

namespace Infragistics.Win
{
    // 0 stands for "not set": the owner's own value applies.
    public enum DefaultableBoolean { True = 1, False = 2 }
    public enum HAlign { Left = 1, Center = 2 }
    public enum EmbeddableElementDisplayStyle { Office2000, Office2003 }
    public enum DropDownStyle { DropDown, DropDownList }
    [Flags] public enum DrawPhase { None = 0, BeforeDrawElement = 1, AfterDrawElement = 2 }
    public enum UIElementButtonStyle { FlatBorderless, WindowsXPCommandButton, VisualStudio2005Button, Office2003ButtonRoundedLeft }
    public enum UIElementBorderStyle { Solid, Dotted }
    public enum GradientStyle { Horizontal, Vertical, Elliptical }
    public enum GradientAlignment { Element }
    public enum HeaderStyle { WindowsXPCommand }
    public enum TextTrimming { EllipsisCharacter }
    public enum ButtonDisplayStyle { Always }
    public enum TextPlacement { BelowImage }

    // Colours, font, image and alignment that a control or element shows; owners listen to Changed and repaint.
    public partial class Appearance
    {
        Color backColor, backColor2, foreColor, borderColor;
        object image;
        HAlign textHAlign, imageHAlign;
        internal event EventHandler Changed;

        public Appearance() { FontData = new AppearanceFontData(this); }

        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; OnChanged(); } }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public object Image { get { return image; } set { image = value; OnChanged(); } }
        public HAlign TextHAlign { get { return textHAlign; } set { textHAlign = value; OnChanged(); } }
        public HAlign ImageHAlign { get { return imageHAlign; } set { imageHAlign = value; OnChanged(); } }
        public AppearanceFontData FontData { get; }
        public void ResetForeColor() { ForeColor = Color.Empty; }

        internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        internal Image ImageValue { get { return image as Image; } }

        // The font to show: the base font with the bold flag and face name that were set here.
        internal Font ToFont(Font baseFont)
        {
            if (baseFont == null || (FontData.Bold == 0 && string.IsNullOrEmpty(FontData.Name))) return baseFont;
            FontStyle style = FontData.Bold == DefaultableBoolean.True ? baseFont.Style | FontStyle.Bold
                : FontData.Bold == DefaultableBoolean.False ? baseFont.Style & ~FontStyle.Bold : baseFont.Style;
            return new Font(string.IsNullOrEmpty(FontData.Name) ? baseFont.FontFamily.Name : FontData.Name, baseFont.Size, style);
        }

        internal ContentAlignment TextAlign(ContentAlignment fallback)
        {
            return textHAlign == HAlign.Center ? ContentAlignment.MiddleCenter : textHAlign == HAlign.Left ? ContentAlignment.MiddleLeft : fallback;
        }

        // Shows the colours, font and image that were set here on a plain control.
        internal void ApplyTo(Control c)
        {
            if (!backColor.IsEmpty) c.BackColor = backColor;
            if (!foreColor.IsEmpty) c.ForeColor = foreColor;
            Font f = ToFont(c.Font);
            if (f != c.Font) c.Font = f;
            if (c is Label l) { l.TextAlign = TextAlign(l.TextAlign); if (ImageValue != null) { l.Image = ImageValue; l.ImageAlign = ContentAlignment.MiddleLeft; } }
            if (c is ButtonBase b) { b.TextAlign = TextAlign(b.TextAlign); if (ImageValue != null) b.Image = ImageValue; }
        }
    }

    public partial class AppearanceFontData
    {
        readonly Appearance owner;
        DefaultableBoolean bold;
        string name;
        internal AppearanceFontData(Appearance owner) { this.owner = owner; }
        public DefaultableBoolean Bold { get { return bold; } set { bold = value; owner.OnChanged(); } }
        public string Name { get { return name; } set { name = value; owner.OnChanged(); } }
    }

    // The appearance slot of a tool or explorer-bar item.
    public partial class AppearanceHolder
    {
        Appearance appearance = new Appearance();
        internal event EventHandler Changed;
        public Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value ?? new Appearance(); appearance.Changed += (s, e) => Changed?.Invoke(this, e); Changed?.Invoke(this, EventArgs.Empty); }
        }
        internal AppearanceHolder() { appearance.Changed += (s, e) => Changed?.Invoke(this, e); }
    }

    // A list of data values, each with the text shown for it; a grid cell or combo editor offers it as a drop-down.
    public partial class ValueList
    {
        public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();
        public int SelectedItemIndex { get; internal set; } = -1;
        public object GetValue(int index) { return ValueListItems[index].DataValue; }
    }

    public partial class ValueListItemsCollection : IEnumerable<ValueListItem>
    {
        readonly List<ValueListItem> items = new List<ValueListItem>();
        internal event EventHandler Changed;
        public ValueListItem this[int index] { get { return items[index]; } }
        public ValueListItem Add(object dataValue) { return Add(dataValue, Convert.ToString(dataValue)); }
        public ValueListItem Add(object dataValue, string displayText)
        {
            ValueListItem item = new ValueListItem(dataValue, displayText);
            items.Add(item);
            Changed?.Invoke(this, EventArgs.Empty);
            return item;
        }
        public void Clear() { items.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
        public int Count { get { return items.Count; } }
        internal int IndexOf(ValueListItem item) { return items.IndexOf(item); }
        public IEnumerator<ValueListItem> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public partial class ValueListItem
    {
        internal ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
        public object DataValue { get; }
        public Appearance Appearance { get; } = new Appearance();
        internal string DisplayText { get; }
        public override string ToString() { return DisplayText; }
    }

    // Settings that a masked editor reads when it starts editing (the code may change them after creating the editor).
    public partial class DefaultEditorOwnerSettings
    {
        public int MaxLength { get; set; }
        public Type DataType { get; set; }
        public string MaskInput { get; set; }
        public object MaxValue { get; set; }
        public object MinValue { get; set; }
    }

    // An editor that a grid cell uses; the grid's own editor reads and writes the value being edited.
    public partial class EmbeddableEditorBase
    {
        public virtual object Value { get; set; }
    }

    public partial class EditorWithMask : EmbeddableEditorBase
    {
        public EditorWithMask(UltraWinEditors.DefaultEditorOwner owner) { Owner = owner; }
        internal UltraWinEditors.DefaultEditorOwner Owner { get; }
        internal DefaultEditorOwnerSettings Settings { get { return Owner.Settings; } }
    }

    // A piece of a control on screen, with its bounds and the object (column, row...) it shows.
    public partial class UIElement
    {
        readonly object context;
        protected UIElement(Rectangle rect, object context) { Rect = rect; this.context = context; }
        public Rectangle Rect { get; }
        public object GetContext(Type type) { return type.IsInstanceOfType(context) ? context : null; }
    }

    public partial struct UIElementDrawParams
    {
        internal UIElementDrawParams(UIElement element, Graphics graphics) { Element = element; Graphics = graphics; }
        public UIElement Element { get; }
        public Graphics Graphics { get; }
    }

    // Lets the program draw over an element before or after the control draws it.
    public interface IUIElementDrawFilter
    {
        DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
        bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
    }
}
