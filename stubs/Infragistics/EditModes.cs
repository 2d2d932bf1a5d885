// Stand-in for the Infragistics button, combo, option set, picture box and grid members that the ORATHOR cost
// imputation screens (005 ModuloImputacionCostos: workers, calendars, purchase orders) set, written from those callers.
// Focus, read-only combos, edit-mode and activation events act on the WinForms controls; the looks a WinForms
// control cannot show (sizing areas, scroll bars of a column) are kept as set.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum UIElementButtonStyle { Default, Button, Button3D, Flat, Borderless, Office2003ToolbarButton, Office2007RibbonButton, VisualStudio2005Button, WindowsVistaButton }
}

namespace Infragistics.Win.Misc
{
    public partial class UltraButton
    {
        /// <summary>The colour the button is painted with.</summary>
        public Color BackColorInternal { get => BackColor; set => BackColor = value; }
        /// <summary>False: clicking or tabbing does not move the focus to the button.</summary>
        public bool AcceptsFocus { get => GetStyle(ControlStyles.Selectable); set { SetStyle(ControlStyles.Selectable, value); TabStop = value; } }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraComboEditor
    {
        bool readOnly;
        /// <summary>Raised when the editor gets the focus to be edited.</summary>
        public event System.EventHandler AfterEnterEditMode;
        protected override void OnEnter(System.EventArgs e) { base.OnEnter(e); AfterEnterEditMode?.Invoke(this, e); }
        /// <summary>The value is shown but the user cannot change it (no typing, no list).</summary>
        public bool ReadOnly { get => readOnly; set { readOnly = value; if (value) DroppedDown = false; } }
        protected override void OnKeyPress(KeyPressEventArgs e) { if (readOnly) e.Handled = true; else base.OnKeyPress(e); }
        protected override void OnKeyDown(KeyEventArgs e) { if (readOnly && e.KeyCode != Keys.Tab) e.Handled = e.SuppressKeyPress = true; else base.OnKeyDown(e); }
        protected override void OnDropDown(System.EventArgs e) { base.OnDropDown(e); if (readOnly) BeginInvoke(new MethodInvoker(() => DroppedDown = false)); }
    }

    public partial class UltraComboEditor
    {
        /// <summary>Infragistics' combo is a TextEditorControlBase: code casts it to read its Value (the chosen DataValue, kept as it is).</summary>
        public static explicit operator TextEditorControlBase(UltraComboEditor combo) => new ValorCombo(combo.Value);
        class ValorCombo : TextEditorControlBase
        {
            public ValorCombo(object value) { Value = value; }
            protected override object Convert(object value) => value;
        }
    }

    public partial class UltraOptionSet
    {
        /// <summary>Where the first option is placed inside the set.</summary>
        public Point ItemOrigin { get => new Point(Padding.Left, Padding.Top); set => Padding = new Padding(value.X, value.Y, Padding.Right, Padding.Bottom); }
    }

    public partial class UltraPictureBox
    {
        /// <summary>The frame around the picture: none, or a single line for the other styles.</summary>
        public new UIElementBorderStyle BorderStyle { get => borderStyle; set { borderStyle = value; base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; } }
        UIElementBorderStyle borderStyle;
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public enum AllowColSizing { Default, None, Free, Synchronized }
    public enum ColumnSizingArea { Default, HeadersOnly, CellsOnly, EntireColumn }

    public partial class UltraGridOverride
    {
        /// <summary>None: the user cannot resize the columns.</summary>
        public AllowColSizing AllowColSizing { get; set; }
        public ColumnSizingArea ColumnSizingArea { get; set; }
        /// <summary>True: the cells' text wraps over several lines.</summary>
        public DefaultableBoolean CellMultiLine { get; set; }
        /// <summary>The most lines a row grows to when rows size to their contents.</summary>
        public int RowSizingAutoMaxLines { get; set; }
        /// <summary>True: the active row and cell show their own appearances.</summary>
        public DefaultableBoolean ActiveAppearancesEnabled { get; set; }
    }

    public partial class UltraGridBand
    {
        /// <summary>The columns whose headers stay on screen when the grid scrolls sideways.</summary>
        public FixedHeadersCollection FixedHeaders { get { if (fixedHeaders == null) fixedHeaders = new FixedHeadersCollection(); return fixedHeaders; } }
        FixedHeadersCollection fixedHeaders;
    }

    /// <summary>Fixed columns of a band: adding one fixes its header (the column does not scroll).</summary>
    public class FixedHeadersCollection : System.Collections.Generic.List<UltraGridColumn>
    {
        public new void Add(UltraGridColumn column) { base.Add(column); column.Header.Fixed = true; if (column.View != null) column.View.Frozen = true; }
    }

    public partial class UltraGridColumn
    {
        /// <summary>True: a cell of several lines shows a scroll bar.</summary>
        public bool VertScrollBar { get; set; }
    }

    public partial class UltraGridBase
    {
        CancelableCellEventHandler beforeCellActivate, beforeCellListDropDown;
        /// <summary>Raised before a cell is edited; cancelling keeps it from being edited.</summary>
        public event CancelableCellEventHandler BeforeCellActivate
        {
            add { if (beforeCellActivate == null && beforeCellListDropDown == null) CellBeginEdit += RaiseBeforeCellActivate; beforeCellActivate += value; }
            remove { beforeCellActivate -= value; if (beforeCellActivate == null && beforeCellListDropDown == null) CellBeginEdit -= RaiseBeforeCellActivate; }
        }
        /// <summary>Raised before the list of a cell with a value list is opened; cancelling keeps it closed.</summary>
        public event CancelableCellEventHandler BeforeCellListDropDown
        {
            add { if (beforeCellActivate == null && beforeCellListDropDown == null) CellBeginEdit += RaiseBeforeCellActivate; beforeCellListDropDown += value; }
            remove { beforeCellListDropDown -= value; if (beforeCellActivate == null && beforeCellListDropDown == null) CellBeginEdit -= RaiseBeforeCellActivate; }
        }
        void RaiseBeforeCellActivate(object sender, DataGridViewCellCancelEventArgs e)
        {
            UltraGridCell cell = CellAt(e.ColumnIndex, e.RowIndex);
            if (cell == null) return;
            var before = new CancelableCellEventArgs(cell);
            beforeCellActivate?.Invoke(this, before);
            if (!before.Cancel && Columns[e.ColumnIndex] is DataGridViewComboBoxColumn) beforeCellListDropDown?.Invoke(this, before);
            if (before.Cancel) e.Cancel = true;
        }
    }
}
