// Stand-in for Infragistics (see Grid.cs, Editors.cs): the Activated flags of grid rows and cells, the events raised
// when a drop-down list closes, on WinForms' DataGridView and ComboBox; the option set's flat look; a value list's
// selected index.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGridRow
    {
        /// <summary>True while the row is the grid's active row; setting it true activates the row.</summary>
        public bool Activated { get => Band.Grid.ActiveRow == this; set { if (value) Activate(); } }
    }

    public partial class UltraGridCell
    {
        /// <summary>True while the cell is the grid's active cell; setting it true activates the cell.</summary>
        public bool Activated { get => IsActiveCell; set { if (value) Activate(); } }
    }

    public partial class UltraGridBase
    {
        /// <summary>Raised when the drop-down list of the cell being edited closes.</summary>
        public event CellEventHandler AfterCellListCloseUp;

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            if (e.Control is ComboBox combo) { combo.DropDownClosed -= CellListClosed; combo.DropDownClosed += CellListClosed; }
        }

        void CellListClosed(object sender, EventArgs e) { var cell = ActiveCell; if (cell != null) AfterCellListCloseUp?.Invoke(this, new CellEventArgs(cell)); }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraComboEditor
    {
        /// <summary>Raised after the drop-down list closes.</summary>
        public event EventHandler AfterCloseUp;

        protected override void OnDropDownClosed(EventArgs e) { base.OnDropDownClosed(e); AfterCloseUp?.Invoke(this, e); }
    }

    public partial class UltraOptionSet
    {
        DefaultableBoolean useFlatMode;
        /// <summary>True draws the option buttons flat.</summary>
        public DefaultableBoolean UseFlatMode { get => useFlatMode; set { useFlatMode = value; foreach (Control option in Controls) if (option is ButtonBase button) button.FlatStyle = value == DefaultableBoolean.True ? FlatStyle.Flat : FlatStyle.Standard; } }
        public DefaultableBoolean UseOsThemes { get; set; }
    }
}

namespace Infragistics.Win
{
    public partial class ValueList
    {
        /// <summary>Index of the list's selected item; -1 when none.</summary>
        public int SelectedIndex { get; set; } = -1;
    }
}
