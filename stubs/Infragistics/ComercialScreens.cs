// Stand-in for the Infragistics editor, tab and grid members that the ORATHOR customers, suppliers, invoicing and
// delivery-note screens (005 ModuloTerceros, ModuloFacturacion, ModuloGestionComercial) set, written from those callers.
// The date editor here is typed, not dropped down: leaving it after a change stands for closing its calendar.
// Looks a WinForms control cannot show (moving tabs) and limits the callers only set are kept as set.
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraComboEditor
    {
        /// <summary>Raised when the editor loses the focus after being edited.</summary>
        public event EventHandler AfterExitEditMode;
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); AfterExitEditMode?.Invoke(this, e); }
    }

    public partial class UltraDateTimeEditor
    {
        /// <summary>Raised when the date has been chosen (the editor is left).</summary>
        public event EventHandler AfterCloseUp;
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); AfterCloseUp?.Invoke(this, e); }
        /// <summary>Puts the date back to its default, today.</summary>
        public void ResetDateTime() { DateTime = DateTime.Today; }
    }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public partial class UltraTab
    {
        /// <summary>Whether the user may drag the tab to another place (kept as set).</summary>
        public DefaultableBoolean AllowMoving { get; set; }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGridColumn
    {
        /// <summary>The lowest and highest values a cell of the column takes (kept as set).</summary>
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
    }

    public partial class UltraGridBase
    {
        /// <summary>Raised before a row shows its child rows; the grid here shows rows flat, so no row expands.</summary>
        public event CancelableRowEventHandler BeforeRowExpanded { add { } remove { } }
    }
}
