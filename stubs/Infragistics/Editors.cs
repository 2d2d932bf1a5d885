// Stand-in for the Infragistics editors, buttons, labels and boxes, written from the callers: each is the
// WinForms control that does the same work, with the Infragistics members on top. The text editors hold a
// typed Value; what the user types is parsed on leaving and refused (the last good value comes back) when
// it does not parse, or falls outside MinValue..MaxValue.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public enum NumericType { Integer, Double, Decimal, Currency = Decimal }

    /// <summary>Text box holding a typed Value: Parse reads the text, Format writes it back.</summary>
    public class TextEditorControlBase : TextBox, ISupportInitialize
    {
        Appearance appearance; object value; bool showing;
        /// <summary>Takes a transparent back colour, as the Infragistics editors do.</summary>
        public TextEditorControlBase() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }
        public Appearance Appearance { get { if (appearance == null) Appearance = null; return appearance; } set => Appearance.Swap(ref appearance, value, OnAppearanceChanged); }
        void OnAppearanceChanged(object sender, EventArgs e) => appearance.ApplyTo(this);
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public new UIElementBorderStyle BorderStyle { get; set; }
        public ScrollBars Scrollbars { get => ScrollBars; set => ScrollBars = value; }
        public string NullText { get; set; }
        public bool Nullable { get; set; } = true;
        public char PromptChar { get; set; }
        public event EventHandler ValueChanged, AfterEnterEditMode, AfterExitEditMode;

        /// <summary>The typed value; DBNull/null when empty and Nullable.</summary>
        public object Value { get => value; set { Store(value == null || value is DBNull ? EmptyValue() : Convert(value)); Show(); } }
        protected virtual object Convert(object value) => System.Convert.ToString(value);
        protected virtual object Parse(string text) => text;
        protected virtual string Format(object value) => System.Convert.ToString(value);
        protected virtual object EmptyValue() => string.Empty;
        /// <summary>Whether the typed text gives a value this editor accepts.</summary>
        public bool IsValid { get { try { Parse(Text); return true; } catch (Exception) { return false; } } }

        void Store(object newValue)
        {
            if (Equals(value, newValue)) return;
            value = newValue;
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
        void Show() { showing = true; Text = value == null || value is DBNull ? string.Empty : Format(value); showing = false; }
        protected override void OnTextChanged(EventArgs e)
        {
            if (!showing) try { Store(Parse(Text)); } catch (Exception) { }
            base.OnTextChanged(e);
        }
        protected override void OnValidating(CancelEventArgs e)
        {
            try { Store(Parse(Text)); } catch (Exception) { }
            Show();
            base.OnValidating(e);
        }
        /// <summary>Raised on entering the editor; cancelling keeps the text from being edited until it is left.</summary>
        public event CancelEventHandler BeforeEnterEditMode;
        bool editCancelled;
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            var before = new CancelEventArgs();
            BeforeEnterEditMode?.Invoke(this, before);
            if (before.Cancel) { if (!ReadOnly) { ReadOnly = true; editCancelled = true; } return; }
            AfterEnterEditMode?.Invoke(this, e);
        }
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (editCancelled) { ReadOnly = false; editCancelled = false; return; }
            AfterExitEditMode?.Invoke(this, e);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Plain text editor: Value is the text.</summary>
    public class UltraTextEditor : TextEditorControlBase
    {
        protected override object EmptyValue() => string.Empty;
    }

    /// <summary>Number editor: Value is int, double or decimal after NumericType; MaskInput gives the decimals shown.</summary>
    /// <summary>Infragistics' bases of the masked editors: code casts to them to set TabNavigation, DisplayStyle, PromptChar.</summary>
    public class UltraWinEditorMaskedControlBase : TextEditorControlBase
    {
        public Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation TabNavigation { get; set; }
    }
    public class UltraNumericEditorBase : UltraWinEditorMaskedControlBase
    {
        public string MaskInput { get; set; }
    }

    public partial class UltraNumericEditor : UltraNumericEditorBase
    {
        public UltraNumericEditor() { Nullable = false; TextAlign = HorizontalAlignment.Right; Value = 0; }
        public NumericType NumericType { get; set; }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public string FormatString { get; set; }
        public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
        protected virtual Type ValueType => NumericType == NumericType.Integer ? typeof(int) : NumericType == NumericType.Double ? typeof(double) : typeof(decimal);
        /// <summary>Empty and Nullable gives null: the callers convert it unguarded (Convert.ToInt64(null) is 0, "not entered") or test it against null.</summary>
        protected override object EmptyValue() => Nullable ? null : System.Convert.ChangeType(0, ValueType);
        protected override object Convert(object value) => System.Convert.ChangeType(value, ValueType, CultureInfo.CurrentCulture);
        protected virtual NumberStyles Styles => NumberStyles.Number;
        protected override object Parse(string text)
        {
            if (text.Trim().Length == 0) return EmptyValue();
            decimal number = decimal.Parse(text, Styles, CultureInfo.CurrentCulture);
            if (ValueType == typeof(int) && number != decimal.Truncate(number)) throw new FormatException(text);
            if ((MinValue != null && number < System.Convert.ToDecimal(MinValue)) || (MaxValue != null && number > System.Convert.ToDecimal(MaxValue)))
                throw new ArgumentOutOfRangeException(nameof(text), text, "Fuera de rango");
            return Convert(number);
        }
        protected override string Format(object value)
        {
            if (!string.IsNullOrEmpty(FormatString)) return ((IFormattable)value).ToString(FormatString, CultureInfo.CurrentCulture);
            string mask = MaskInput ?? string.Empty; int point = mask.IndexOf('.');
            var number = System.Text.RegularExpressions.Regex.Match(mask, @"\{double:-?\d+\.(\d+)"); // {double:i.f} shows f decimals
            int decimals = number.Success ? int.Parse(number.Groups[1].Value) : point < 0 ? (ValueType == typeof(int) || mask.Length > 0 ? 0 : 2) : mask.Length - point - 1 - mask.Substring(point + 1).Replace("n", "").Length;
            return ((IFormattable)value).ToString((mask.Contains(",") ? "N" : "F") + decimals, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>Money editor: Value is decimal, shown with the culture's currency format.</summary>
    public class UltraCurrencyEditor : UltraNumericEditor
    {
        public UltraCurrencyEditor() { NumericType = NumericType.Decimal; Value = 0m; }
        /// <summary>The amount as a decimal (an empty editor reads as 0).</summary>
        public new decimal Value { get => base.Value is decimal amount ? amount : 0m; set => base.Value = value; }
        protected override Type ValueType => typeof(decimal);
        protected override NumberStyles Styles => NumberStyles.Currency;
        protected override string Format(object value) => string.IsNullOrEmpty(FormatString) ? ((decimal)value).ToString("C", CultureInfo.CurrentCulture) : base.Format(value);
    }

    /// <summary>Date editor: Value is a DateTime, or null when empty and Nullable.</summary>
    public partial class UltraDateTimeEditor : TextEditorControlBase
    {
        public string FormatString { get; set; }
        public string MaskInput { get; set; }
        /// <summary>The earliest and latest dates the editor takes (the earliest also stands for an empty date).</summary>
        public DateTime MinDate { get; set; } = DateTime.MinValue;
        public DateTime MaxDate { get; set; } = DateTime.MaxValue;
        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
        /// <summary>The date held; MinDate when empty (the callers take MinDate, 1753-01-01 or year 1 as "no date").</summary>
        public DateTime DateTime { get => Value is DateTime date ? date : MinDate; set => Value = value; }
        protected override object EmptyValue() => Nullable ? null : (object)DateTime.Today;
        /// <summary>An empty or blank text is the empty value, as Parse takes it.</summary>
        protected override object Convert(object value) => value is string text && text.Trim().Length == 0 ? EmptyValue() : System.Convert.ToDateTime(value, CultureInfo.CurrentCulture);
        protected override object Parse(string text)
        {
            if (text.Trim().Length == 0) return EmptyValue();
            DateTime date = DateTime.Parse(text, CultureInfo.CurrentCulture);
            if (date < MinDate || date > MaxDate)
                throw new ArgumentOutOfRangeException(nameof(text), text, "Fuera de rango");
            return date;
        }
        protected override string Format(object value) =>
            ((DateTime)value).ToString(!string.IsNullOrEmpty(FormatString) ? FormatString : MaskInput != null && MaskInput.Contains("{time}") ? "g" : "d", CultureInfo.CurrentCulture);
    }

    /// <summary>Check box with an Infragistics appearance.</summary>
    public partial class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        Appearance appearance;
        public Appearance Appearance { get { if (appearance == null) Appearance = null; return appearance; } set => Appearance.Swap(ref appearance, value, OnAppearanceChanged); }
        void OnAppearanceChanged(object sender, EventArgs e) => appearance.ApplyTo(this);
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Combo box whose entries are ValueListItems, filled from Items or from DataSource/ValueMember/DisplayMember; Value is the chosen DataValue.</summary>
    public partial class UltraComboEditor : ComboBox, ISupportInitialize
    {
        Appearance appearance; object dataSource; string displayMember, valueMember; DropDownStyle dropDownStyle;
        public UltraComboEditor() { Items.Changed = Fill; }
        public Appearance Appearance { get { if (appearance == null) Appearance = null; return appearance; } set => Appearance.Swap(ref appearance, value, OnAppearanceChanged); }
        void OnAppearanceChanged(object sender, EventArgs e) => appearance.ApplyTo(this);
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public string NullText { get; set; }
        public new ValueListItemsCollection Items { get; } = new ValueListItemsCollection();
        public new DropDownStyle DropDownStyle { get => dropDownStyle; set { dropDownStyle = value; base.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; } }
        public new object DataSource { get => dataSource; set { dataSource = value; Bind(); } }
        public new string DisplayMember { get => displayMember; set { displayMember = value; Bind(); } }
        public new string ValueMember { get => valueMember; set { valueMember = value; Bind(); } }
        public new ValueListItem SelectedItem { get => base.SelectedItem as ValueListItem; set => base.SelectedItem = value; }
        /// <summary>An index beyond the items selects none (the code sets 0 on a combo it has just emptied, then fills it).</summary>
        public new int SelectedIndex { get => base.SelectedIndex; set => base.SelectedIndex = value < base.Items.Count ? value : -1; }
        public ValueListSortStyle SortStyle { get; set; }
        /// <summary>DataValue of the chosen item; in DropDown style typed text that matches no item is the value.</summary>
        public object Value
        {
            get => SelectedItem != null ? SelectedItem.DataValue : dropDownStyle == DropDownStyle.DropDownList || Text.Length == 0 ? null : Text;
            set { var item = Items.Find(value); if (item != null) SelectedItem = item; else { SelectedIndex = -1; if (dropDownStyle != DropDownStyle.DropDownList) Text = System.Convert.ToString(value); } }
        }
        public event EventHandler ValueChanged, SelectionChanged;

        void Bind()
        {
            if (dataSource == null) return;
            IList list = ListBindingHelper.GetList(dataSource) as IList;
            PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(dataSource);
            PropertyDescriptor value = string.IsNullOrEmpty(valueMember) ? null : properties.Find(valueMember, true);
            PropertyDescriptor display = string.IsNullOrEmpty(displayMember) ? value : properties.Find(displayMember, true);
            Items.Changed = null; Items.Clear();
            if (list != null)
                foreach (object row in list)
                    Items.Add(new ValueListItem(value == null ? row : value.GetValue(row), display == null ? System.Convert.ToString(row) : System.Convert.ToString(display.GetValue(row))) { ListObject = row });
            Items.Changed = Fill; Fill();
        }
        void Fill()
        {
            object chosen = Value;
            var shown = new System.Collections.Generic.List<ValueListItem>(Items);
            if (SortStyle != ValueListSortStyle.None) shown.Sort((a, b) => (SortStyle == ValueListSortStyle.Descending ? -1 : 1) * string.Compare(a.DisplayText, b.DisplayText, StringComparison.CurrentCulture));
            BeginUpdate(); base.Items.Clear(); foreach (var item in shown) base.Items.Add(item); EndUpdate();
            var again = Items.Find(chosen); if (again != null) SelectedItem = again;
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectionChanged?.Invoke(this, e); ValueChanged?.Invoke(this, e);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Option buttons built from Items; Value is the DataValue of the checked one.</summary>
    public partial class UltraOptionSet : FlowLayoutPanel, ISupportInitialize
    {
        Appearance appearance; int checkedIndex = -1;
        public UltraOptionSet() { FlowDirection = FlowDirection.TopDown; Items.Changed = Build; }
        public Appearance Appearance { get { if (appearance == null) Appearance = null; return appearance; } set => Appearance.Swap(ref appearance, value, OnAppearanceChanged); }
        void OnAppearanceChanged(object sender, EventArgs e) => appearance.ApplyTo(this);
        public ValueListItemsCollection Items { get; } = new ValueListItemsCollection();
        public int CheckedIndex
        {
            get => checkedIndex;
            set
            {
                if (value == checkedIndex) return;
                checkedIndex = value;
                for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == value;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public ValueListItem CheckedItem { get => checkedIndex >= 0 && checkedIndex < Items.Count ? Items[checkedIndex] : null; set => CheckedIndex = value == null ? -1 : Items.IndexOf(value); }
        public object Value { get => CheckedItem?.DataValue; set => CheckedItem = Items.Find(value); }
        public event EventHandler ValueChanged;
        void Build()
        {
            Controls.Clear();
            foreach (var item in Items)
            {
                var button = new RadioButton { Text = item.DisplayText, AutoSize = true, Checked = item.Index == checkedIndex };
                button.CheckedChanged += (sender, e) => { if (((RadioButton)sender).Checked) CheckedIndex = Controls.IndexOf((Control)sender); };
                Controls.Add(button);
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Picture box whose Image may be set as any object (only images are shown).</summary>
    public partial class UltraPictureBox : PictureBox
    {
        public new object Image { get => base.Image; set => base.Image = value as Image; }
        public Color BorderShadowColor { get; set; }
        Appearance appearance;
        /// <summary>The box shows the appearance's back colour and image (forms use these boxes as colour legends).</summary>
        public Appearance Appearance
        {
            get => appearance;
            set { appearance = value; if (value == null) return; if (value.BackColor != Color.Empty) BackColor = value.BackColor; if (value.Image is Image image) base.Image = image; }
        }
    }

    /// <summary>Colour picker: a button showing the colour, opening the colour dialog when clicked.</summary>
    public class UltraColorPicker : Button
    {
        Color color;
        public Color DefaultColor { get; set; }
        public Color Color { get => color; set { color = value; BackColor = value.IsEmpty ? SystemColors.Control : value; Text = value.IsEmpty ? string.Empty : value.Name; ColorChanged?.Invoke(this, EventArgs.Empty); } }
        public object Value { get => Color; set => Color = value is Color c ? c : Color.Empty; }
        public event EventHandler ColorChanged;
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (var dialog = new ColorDialog { Color = color }) if (dialog.ShowDialog(this) == DialogResult.OK) Color = dialog.Color;
        }
    }

    /// <summary>Combo of the installed font families; Value is the chosen name.</summary>
    public class UltraFontNameEditor : ComboBox
    {
        public UltraFontNameEditor() { foreach (var family in FontFamily.Families) base.Items.Add(new ValueListItem(family.Name, family.Name)); }
        public new ValueListItem SelectedItem { get => base.SelectedItem as ValueListItem; set => base.SelectedItem = value; }
        public object Value { get => SelectedItem?.DataValue ?? (Text.Length == 0 ? null : Text); set => Text = System.Convert.ToString(value); }
    }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskMode { Raw, IncludeLiterals, IncludePromptChars, IncludeBoth, IncludeLiteralsWithPadding }
    public enum EditAsType { UseSpecifiedMask, String, Integer, Double, Currency, Date, Time, DateTime, Text, DecimalNumber, Numeric, UInt64 }

    /// <summary>Masked text box; InputMask in the Infragistics mask language is turned into the WinForms one, DataMode says what Value holds.</summary>
    public partial class UltraMaskedEdit : MaskedTextBox, ISupportInitialize
    {
        Appearance appearance; string inputMask;
        public Appearance Appearance { get { if (appearance == null) Appearance = null; return appearance; } set => Appearance.Swap(ref appearance, value, OnAppearanceChanged); }
        void OnAppearanceChanged(object sender, EventArgs e) => appearance.ApplyTo(this);
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public new UIElementBorderStyle BorderStyle { get; set; }
        public MaskMode DataMode { get; set; }
        public MaskMode DisplayMode { get; set; }
        public MaskMode ClipMode { get; set; }
        public EditAsType EditAs { get; set; }
        public event EventHandler ValueChanged;
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); ValueChanged?.Invoke(this, e); }
        public string InputMask { get => inputMask; set { inputMask = value; Mask = Translate(value); } }
        /// <summary>The entered text, with or without the mask's literals as DataMode says; a numeric mask ({double:i.f}, or
        /// n digits with a decimal point) gives the number (a double for {double}), DBNull when empty.</summary>
        public object Value
        {
            get
            {
                // The number's decimal point and group separators are the culture's literals of the mask.
                bool number = inputMask != null && inputMask.StartsWith("{double"), numeric = number || (inputMask != null && inputMask.Contains(".") && inputMask.Trim('n', ',', '.', '-') == "");
                var kept = TextMaskFormat; TextMaskFormat = numeric ? MaskFormat.IncludeLiterals : Format(DataMode); string text = Text; TextMaskFormat = kept;
                if (!numeric) return text;
                text = text.Replace(" ", "").TrimStart(Culture.NumberFormat.NumberGroupSeparator[0]); // a number right-aligned in a grouped mask
                if (text.Trim(Culture.NumberFormat.NumberDecimalSeparator[0], Culture.NumberFormat.NumberGroupSeparator[0], '-').Length == 0) return DBNull.Value;
                return number ? (object)double.Parse(text, NumberStyles.Number, Culture) : decimal.Parse(text, NumberStyles.Number, Culture);
            }
            set
            {
                // A number fills a {double:i.f} or n mask's slots: its integer part right-aligned before the decimal point (with the
                // culture's group separators where the n mask has commas), f decimals after.
                var number = System.Text.RegularExpressions.Regex.Match(inputMask ?? string.Empty, @"^\{double:(-?)\d+\.(\d+)|^([n,]+)\.(n+)$");
                if (!number.Success || value == null || value is string || value is DBNull) { Text = Convert.ToString(value); return; }
                int decimals = number.Groups[2].Success ? int.Parse(number.Groups[2].Value) : number.Groups[4].Length;
                decimal amount = Convert.ToDecimal(value); string digits = Math.Abs(amount).ToString((number.Groups[3].Value.Contains(",") ? "N" : "F") + decimals, Culture);
                char[] text = (number.Groups[1].Length > 0 ? (amount < 0 ? "-" : " ") + digits.PadLeft(Mask.Length - 1) : digits.PadLeft(Mask.Length)).ToCharArray();
                // The slots left blank keep their group separators: a blank in a literal's place would shift the digits.
                for (int i = 0; i < text.Length - digits.Length; i++) if (Mask[i] == ',') text[i] = Culture.NumberFormat.NumberGroupSeparator[0];
                Text = new string(text);
            }
        }
        static MaskFormat Format(MaskMode mode) =>
            mode == MaskMode.Raw ? MaskFormat.ExcludePromptAndLiterals : mode == MaskMode.IncludePromptChars ? MaskFormat.IncludePrompt :
            mode == MaskMode.IncludeBoth ? MaskFormat.IncludePromptAndLiterals : MaskFormat.IncludeLiterals;
        /// <summary>Infragistics mask to WinForms mask: {date}/{time} become digit slots, {double:-i.f} a sign and i.f optional digits, n and 9 optional digits, {LOC} goes.</summary>
        internal static string Translate(string mask) =>
            System.Text.RegularExpressions.Regex.Replace((mask ?? string.Empty).Replace("{LOC}", "").Replace("{date}", "00/00/0000").Replace("{time}", "00:00").Replace("{longtime}", "00:00:00").Replace('n', '9'),
                @"\{double:(-?)(\d+)\.(\d+)[^}]*\}", m => (m.Groups[1].Length > 0 ? "#" : "") + new string('9', int.Parse(m.Groups[2].Value)) + "." + new string('9', int.Parse(m.Groups[3].Value)));
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.Misc
{
    public enum GroupBoxViewStyle { Default, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007, XP, Rectangular }

    /// <summary>Button with an Infragistics appearance (image, colours, alignment).</summary>
    public partial class UltraButton : Button
    {
        Appearance appearance;
        public Appearance Appearance { get { if (appearance == null) Appearance = null; return appearance; } set => Appearance.Swap(ref appearance, value, OnAppearanceChanged); }
        void OnAppearanceChanged(object sender, EventArgs e) => appearance.ApplyTo(this);
        public UIElementButtonStyle ButtonStyle { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool ShowFocusRect { get; set; }
        public bool WrapText { get; set; } = true;
    }

    /// <summary>Infragistics' base of its labels and buttons; code casts a label to it to set UseMnemonic on the label.</summary>
    public class ControlBase
    {
        readonly Label label;
        ControlBase(Label label) { this.label = label; }
        public bool UseMnemonic { get => label.UseMnemonic; set => label.UseMnemonic = value; }
        public static explicit operator ControlBase(UltraLabel label) => new ControlBase(label);
    }

    /// <summary>Label with an Infragistics appearance.</summary>
    public partial class UltraLabel : Label
    {
        Appearance appearance;
        public Appearance Appearance { get { if (appearance == null) Appearance = null; return appearance; } set => Appearance.Swap(ref appearance, value, OnAppearanceChanged); }
        void OnAppearanceChanged(object sender, EventArgs e) => appearance.ApplyTo(this);
        public bool WrapText { get; set; } = true;
    }

    /// <summary>Group box with an Infragistics appearance.</summary>
    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        Appearance appearance;
        public Appearance Appearance { get { if (appearance == null) Appearance = null; return appearance; } set => Appearance.Swap(ref appearance, value, OnAppearanceChanged); }
        void OnAppearanceChanged(object sender, EventArgs e) => appearance.ApplyTo(this);
        public GroupBoxViewStyle ViewStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.Misc.CommonControls
{
    /// <summary>Animation control: a picture box showing the clip in FileName when it is a picture (an AVI clip is not decoded).</summary>
    public class AnimationControl : PictureBox
    {
        public string FileName { get; set; } = string.Empty;
        public bool AutoCenter { get => SizeMode == PictureBoxSizeMode.CenterImage; set => SizeMode = value ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Normal; }
        public bool IsPlaying { get; private set; }
        public void Open()
        {
            // The program's clips (Animaciones\Cargando.avi beside the executable) did not come with it: a missing clip shows nothing.
            if (!System.IO.File.Exists(FileName)) { Image = null; return; }
            try { Image = Image.FromFile(FileName); } catch (OutOfMemoryException) { Image = null; }
        }
        public void Play(int repeatCount) => IsPlaying = true;
        public void Stop() => IsPlaying = false;
        public void Close() { Stop(); Image = null; }
    }
}

namespace Infragistics.Win.UltraWinProgressBar
{
    /// <summary>Progress bar.</summary>
    public class UltraProgressBar : ProgressBar { }
}
