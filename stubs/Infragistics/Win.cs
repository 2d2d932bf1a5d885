// Stand-in for Infragistics.Win (appearances, fonts, value lists and shared enums), written from the
// callers: an Appearance pushes its colours, font, image and alignment onto the WinForms control it is set on.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// Plain in-memory versions of the shared enums, appearances, font settings, value lists and
    /// tool tips. An appearance raises Changed when its colours, image, alignment or font settings
    /// change, and ApplyTo copies the settings that are set onto a WinForms control. A value-list
    /// collection calls its Changed action on each insert, set, remove or clear. Tool tips are
    /// shown through a WinForms ToolTip.
    /// </summary>
    public enum DefaultableBoolean { Default, True, False }
    public enum EmbeddableElementDisplayStyle { Default, Standard, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007, ScenicRibbon, WindowsVista, Flat, FixedDropDown, HighlightAlternate, UltraFlat, FlatBorderless, StandardAlternate }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum DropDownStyle { Default, DropDown, DropDownList }
    public enum UIElementBorderStyle { Default, None, Dotted, Dashed, Solid, Inset, Raised, InsetSoft, RaisedSoft, Etched, Rounded1, Rounded4, TwoColor, WindowsVista, DottedSoft, Rounded4Fast = Rounded4, Rounded4Thick = 15, MaterialRaised = 16, FixedSingle = Solid }
    public enum GradientStyle { Default, None, Vertical, Horizontal, BackwardDiagonal, ForwardDiagonal, Elliptical, Rectangular, Circular, VerticalBump, HorizontalBump, GlassTop20, GlassTop37, GlassTop50, Glass, GlassTop50Percent, GlassVertical, GlassTop, GlassBottom }
    public enum ToolTipImage { Default, None, Error, Info, Warning, Custom }
    public enum Office2007ColorScheme { Blue, Black, Silver }
    public enum ButtonDisplayStyle { Always, Never, OnMouseEnter, OnFocus, OnMouseEnterOrFocus, OnRowActivate, OnCellActivate }
    public enum Alpha { Default, Opaque, Transparent, UseAlphaLevel }

    /// <summary>An editor a grid column draws its cells with.</summary>
    public class EmbeddableEditorBase { }
    /// <summary>Editor that shows a cell's value as a picture.</summary>
    public class EmbeddableImageRenderer : EmbeddableEditorBase { }

    /// <summary>Colours, font, image and alignment of an element; a control it is set on repaints through Changed.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract partial class AppearanceBase
    {
        Color backColor, foreColor; object image; HAlign textHAlign; VAlign textVAlign;
        internal event EventHandler Changed;
        protected AppearanceBase() { FontData = new FontData(this); }
        protected AppearanceBase(string key) : this() { Key = key; }
        public string Key { get; set; }
        public Color BackColor { get => backColor; set { backColor = value; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; OnChanged(); } }
        public object Image { get => image; set { image = value; OnChanged(); } }
        public HAlign TextHAlign { get => textHAlign; set { textHAlign = value; OnChanged(); } }
        public VAlign TextVAlign { get => textVAlign; set { textVAlign = value; OnChanged(); } }
        public string TextHAlignAsString { get => TextHAlign.ToString(); set => TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); }
        public string TextVAlignAsString { get => TextVAlign.ToString(); set => TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value, true); }
        /// <summary>
        /// BackColor2 through AlphaLevel are only stored: they raise no Changed and ApplyTo never
        /// reads them. Infragistics paints gradients, borders, disabled colours, cursors and alpha
        /// from these settings and repaints when they change.
        /// </summary>
        public Color BackColor2 { get; set; }
        public Color BackColorDisabled { get; set; }
        public Color BackColorDisabled2 { get; set; }
        public Color ForeColorDisabled { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColor3DBase { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public object ImageBackground { get; set; }
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public Cursor Cursor { get; set; }
        public Alpha BorderAlpha { get; set; }
        public Alpha BackColorAlpha { get; set; }
        public int AlphaLevel { get; set; }
        public FontData FontData { get; }
        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        /// <summary>Puts every setting (and the font's) back to its default.</summary>
        public void Reset()
        {
            var fresh = new Appearance();
            foreach (var property in typeof(Appearance).GetProperties()) if (property.CanWrite && property.Name != nameof(Key) && !property.Name.EndsWith("AsString")) property.SetValue(this, property.GetValue(fresh));
            foreach (var property in typeof(FontData).GetProperties()) if (property.CanWrite && !property.Name.EndsWith("AsString")) property.SetValue(FontData, property.GetValue(fresh.FontData));
        }

        /// <summary>Replaces the appearance held in <paramref name="field"/>, moving the owner's handler to the new one and applying it.</summary>
        internal static void Swap(ref Appearance field, Appearance value, EventHandler owner)
        {
            if (field != null) field.Changed -= owner;
            field = value ?? new Appearance();
            field.Changed += owner;
            owner(field, EventArgs.Empty);
        }

        /// <summary>Pushes the set values onto a WinForms control; unset (empty/default) values leave the control's own.</summary>
        public void ApplyTo(Control control)
        {
            if (!BackColor.IsEmpty) try { control.BackColor = BackColor; } catch (ArgumentException) { } // a transparent colour on a control that cannot show one
            if (!ForeColor.IsEmpty) control.ForeColor = ForeColor;
            Font font = FontData.ToFont(control.Font);
            if (!ReferenceEquals(font, control.Font)) control.Font = font;
            ContentAlignment? alignment = Alignment(TextHAlign, TextVAlign);
            if (control is ButtonBase button) { if (image is Image i) button.Image = i; if (alignment != null) button.TextAlign = alignment.Value; }
            else if (control is Label label) { if (image is Image i) label.Image = i; if (alignment != null) label.TextAlign = alignment.Value; }
            else if (control is TextBox text && TextHAlign != HAlign.Default)
                text.TextAlign = TextHAlign == HAlign.Center ? HorizontalAlignment.Center : TextHAlign == HAlign.Right ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            else if (control is PictureBox picture && image is Image p) picture.Image = p;
        }

        internal static ContentAlignment? Alignment(HAlign h, VAlign v)
        {
            if (h == HAlign.Default && v == VAlign.Default) return null;
            int column = h == HAlign.Center ? 1 : h == HAlign.Right ? 2 : 0, row = v == VAlign.Top ? 0 : v == VAlign.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + column));
        }
    }

    /// <summary>The appearance the code creates; its settings are those of AppearanceBase (the type appearance properties take).</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Appearance : AppearanceBase
    {
        public Appearance() { }
        public Appearance(string key) : base(key) { }
    }

    /// <summary>Font settings of an appearance; Default values keep the control's font.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FontData
    {
        readonly AppearanceBase owner; DefaultableBoolean bold, italic, underline, strikeout; string name; float sizeInPoints;
        public FontData() { }
        internal FontData(AppearanceBase owner) { this.owner = owner; }
        public DefaultableBoolean Bold { get => bold; set { bold = value; owner?.OnChanged(); } }
        public DefaultableBoolean Italic { get => italic; set { italic = value; owner?.OnChanged(); } }
        public DefaultableBoolean Underline { get => underline; set { underline = value; owner?.OnChanged(); } }
        public DefaultableBoolean Strikeout { get => strikeout; set { strikeout = value; owner?.OnChanged(); } }
        public string Name { get => name; set { name = value; owner?.OnChanged(); } }
        public float SizeInPoints { get => sizeInPoints; set { sizeInPoints = value; owner?.OnChanged(); } }
        public string BoldAsString { get => Bold.ToString(); set => Bold = Parse(value); }
        public string ItalicAsString { get => Italic.ToString(); set => Italic = Parse(value); }
        public string UnderlineAsString { get => Underline.ToString(); set => Underline = Parse(value); }
        static DefaultableBoolean Parse(string value) => (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true);

        internal Font ToFont(Font baseFont)
        {
            if (bold == 0 && italic == 0 && underline == 0 && strikeout == 0 && string.IsNullOrEmpty(name) && sizeInPoints <= 0) return baseFont;
            FontStyle style = baseFont.Style;
            style = Style(style, FontStyle.Bold, bold); style = Style(style, FontStyle.Italic, italic);
            style = Style(style, FontStyle.Underline, underline); style = Style(style, FontStyle.Strikeout, strikeout);
            return new Font(string.IsNullOrEmpty(name) ? baseFont.Name : name, sizeInPoints > 0 ? sizeInPoints : baseFont.SizeInPoints, style, GraphicsUnit.Point);
        }
        static FontStyle Style(FontStyle style, FontStyle flag, DefaultableBoolean value) =>
            value == DefaultableBoolean.True ? style | flag : value == DefaultableBoolean.False ? style & ~flag : style;
    }

    /// <summary>An entry of a value list: the stored DataValue and the DisplayText shown for it.</summary>
    public class ValueListItem
    {
        string displayText;
        public ValueListItem() { }
        public ValueListItem(object dataValue) { DataValue = dataValue; }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; this.displayText = displayText; }
        public object DataValue { get; set; }
        public string DisplayText { get => displayText ?? Convert.ToString(DataValue); set => displayText = value; }
        public object Tag { get; set; }
        public object ListObject { get; internal set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public int Index => List == null ? -1 : List.IndexOf(this);
        internal ValueListItemsCollection List;
        public override string ToString() => DisplayText;
    }

    /// <summary>Items of a value list, combo or option set; the owner is told of every change.</summary>
    public class ValueListItemsCollection : Collection<ValueListItem>
    {
        internal Action Changed;
        public new int Add(ValueListItem item) { base.Add(item); return Count - 1; }
        public ValueListItem Add(object dataValue) => Add(dataValue, null);
        public ValueListItem Add(object dataValue, string displayText) { var item = new ValueListItem(dataValue, displayText); base.Add(item); return item; }
        public void AddRange(ValueListItem[] items) { foreach (var item in items) base.Add(item); }
        protected override void InsertItem(int index, ValueListItem item) { item.List = this; base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void SetItem(int index, ValueListItem item) { item.List = this; base.SetItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
        internal ValueListItem Find(object dataValue)
        {
            foreach (var item in this) if (Equals(item.DataValue, dataValue) || (item.DataValue != null && dataValue != null && item.DataValue.ToString() == dataValue.ToString())) return item;
            return null;
        }
    }

    public enum ValueListDisplayStyle { Default, DisplayText, DataValue, Picture, DisplayTextAndPicture, DataValueAndPicture }
    public enum ValueListSortStyle { None, Ascending, Descending }

    /// <summary>A list of data value / display text pairs, used by grid columns and combos.</summary>
    public partial class ValueList
    {
        public ValueList() { }
        public ValueList(int key) { }
        public string Key { get; set; }
        public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();
        public ValueListDisplayStyle DisplayStyle { get; set; }
        public ValueListSortStyle SortStyle { get; set; }
        public int MaxDropDownItems { get; set; }
        public ValueListItem FindByDataValue(object dataValue) => ValueListItems.Find(dataValue);
        public ValueListItem FindByDisplayText(string text) { foreach (var item in ValueListItems) if (item.DisplayText == text) return item; return null; }
    }

    /// <summary>A part of a control's drawing that the mouse can be over.</summary>
    public partial class UIElement { public virtual object GetContext(Type type) => null; }
    public class UIElementEventArgs : EventArgs { public UIElementEventArgs(UIElement element) { Element = element; } public UIElement Element { get; } }
    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

    /// <summary>The Office 2007 colour scheme in force; kept for the callers, drawing uses WinForms colours.</summary>
    public static class Office2007ColorTable
    {
        /// <summary>
        /// Setting the scheme changes no colours here; in Infragistics it switches the colours of
        /// controls drawn in the Office 2007 style.
        /// </summary>
        public static Office2007ColorScheme ColorScheme { get; set; }
    }
}

namespace Infragistics.Win.UltraWinScrollBar
{
    public enum ScrollBarViewStyle { Default, Standard, Office2007, VisualStudio2005, XP }
    public partial class ScrollBarLook { public ScrollBarViewStyle ViewStyle { get; set; } }
}

namespace Infragistics.Win.UltraWinToolTip
{
    /// <summary>Tool tip text of a control.</summary>
    public class UltraToolTipInfo
    {
        public UltraToolTipInfo() { }
        /// <summary>
        /// The image and enabled arguments are dropped here, unlike Infragistics, where they become
        /// the info's ToolTipImage and Enabled.
        /// </summary>
        public UltraToolTipInfo(string toolTipText, Infragistics.Win.ToolTipImage toolTipImage, string toolTipTitle, Infragistics.Win.DefaultableBoolean enabled)
        { ToolTipText = toolTipText; ToolTipTitle = toolTipTitle; }
        public string ToolTipText { get; set; }
        public string ToolTipTitle { get; set; }
    }

    /// <summary>Shows each control's UltraToolTipInfo through a WinForms ToolTip.</summary>
    public class UltraToolTipManager : Component
    {
        readonly ToolTip toolTip = new ToolTip();
        public UltraToolTipManager() { }
        public UltraToolTipManager(IContainer container) { container.Add(this); }
        public Control ContainingControl { get; set; }
        /// <summary>
        /// Only the text is shown, so the title is lost; Infragistics shows ToolTipTitle above the
        /// text.
        /// </summary>
        public void SetUltraToolTip(Control control, UltraToolTipInfo info) => toolTip.SetToolTip(control, info?.ToolTipText);
        public string GetToolTipText(Control control) => toolTip.GetToolTip(control);
        protected override void Dispose(bool disposing) { if (disposing) toolTip.Dispose(); base.Dispose(disposing); }
    }
}
