// Stand-in for the Infragistics members the works, budget, certification and subcontract screens set
// (005 ModuloPresupuestosObra), written from those callers: row tool tips and hit testing act on the
// DataGridView, the scroll actions scroll it, a popup container tool drops its control down; looks a
// WinForms control cannot show (hot-track, mask literals, spin wrap) are kept as set.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum SummaryPosition { Left, Center, Right, UseSummaryPositionColumn }
    [Flags] public enum SummaryDisplayAreas { Default = 0, None = 1, Top = 2, TopFixed = 4, Bottom = 8, BottomFixed = 16, InGroupByRows = 32, GroupByRowsFooter = 64, RootRowsFootersOnly = 128, HideDataRowFooters = 256 }
    public enum RowScrollAction { LineUp, LineDown, PageUp, PageDown, Top, Bottom }

    /// <summary>Computes a custom summary (the callers pass none: null).</summary>
    public interface ICustomSummaryCalculator { }

    public partial class UltraGridRow
    {
        string toolTipText;
        /// <summary>The tip shown over every cell of the row.</summary>
        public string ToolTipText { get => toolTipText; set { toolTipText = value; if (View != null) foreach (DataGridViewCell cell in View.Cells) cell.ToolTipText = value ?? ""; } }
        /// <summary>The grid shows no filler rows below the data, so no row is one.</summary>
        public bool IsEmptyRow => false;
        /// <summary>The number the row selector shows: the row's position, from 1.</summary>
        public int RowSelectorNumber => Index + 1;
    }

    public partial class UltraGridCell
    {
        /// <summary>How the cell is edited (its column's style unless set).</summary>
        public ColumnStyle Style { get; set; }
        public void SetValue(object value, bool storeInUndo) => Value = value;
    }

    /// <summary>The grid's drawing as a whole: finds the cell under a point.</summary>
    public class GridUIElement : UIElement
    {
        readonly UltraGridBase grid;
        internal GridUIElement(UltraGridBase grid) { this.grid = grid; Rect = grid.ClientRectangle; }
        /// <summary>The cell's element under the point (client coordinates), this element over the rest of the grid, null outside it.</summary>
        public UIElement ElementFromPoint(Point point)
        {
            if (!grid.ClientRectangle.Contains(point)) return null;
            DataGridView.HitTestInfo hit = grid.HitTest(point.X, point.Y);
            if (hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex < grid.Rows.Count)
            {
                UltraGridRow row = grid.Rows[hit.RowIndex];
                foreach (UltraGridColumn column in row.Band.Columns)
                    if (column.View != null && column.View.Index == hit.ColumnIndex) return new CellUIElement(row.Cells[column]);
            }
            return this;
        }
    }

    public partial class UltraGridLayout
    {
        public GridUIElement UIElement => new GridUIElement(Grid);
    }

    /// <summary>The caption over a band's columns.</summary>
    public class BandHeader
    {
        internal UltraGridBand Band;
        /// <summary>As tall as the column headers.</summary>
        public int Height => Band?.Grid == null ? 0 : Band.Grid.ColumnHeadersHeight;
        public string Caption { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
    }

    public partial class UltraGridBand
    {
        BandHeader header;
        public BandHeader Header => header ?? (header = new BandHeader { Band = this });
    }

    public partial class UltraGridOverride
    {
        public SummaryDisplayAreas SummaryDisplayArea { get; set; }
        public DefaultableBoolean SummaryFooterCaptionVisible { get; set; }
        public Appearance SummaryFooterCaptionAppearance { get; set; } = new Appearance();
    }

    public partial class UltraGridBase
    {
        CancelEventHandler selectionDrag; Point dragStart; bool dragging;
        /// <summary>Raised when the user starts dragging the selected rows (mouse held down and moved on a selected row).</summary>
        public event CancelEventHandler SelectionDrag
        {
            add { if (selectionDrag == null) { MouseDown += DragMouseDown; MouseMove += DragMouseMove; } selectionDrag += value; }
            remove { selectionDrag -= value; if (selectionDrag == null) { MouseDown -= DragMouseDown; MouseMove -= DragMouseMove; } }
        }
        void DragMouseDown(object sender, MouseEventArgs e) { dragStart = e.Location; dragging = false; }
        void DragMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || dragging || SelectedRows.Count == 0) return;
            Size drag = SystemInformation.DragSize;
            if (Math.Abs(e.X - dragStart.X) < drag.Width && Math.Abs(e.Y - dragStart.Y) < drag.Height) return;
            dragging = true;
            selectionDrag?.Invoke(this, new CancelEventArgs());
        }
    }
}

namespace Infragistics.Win.Misc
{
    public partial class UltraLabel
    {
        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        public Color BackColorInternal { get => BackColor; set => BackColor = value; }
    }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public partial class UltraMaskedEdit
    {
        public object MaxValue { get; set; }
        public bool SpinWrap { get; set; }
        public Appearance MaskLiteralsAppearance { get; set; } = new Appearance();
        public Color ImageTransparentColor { get; set; }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraOptionSet
    {
        /// <summary>The options as a value list whose SelectedIndex is the checked option.</summary>
        public ValueList ValueList { get { var list = new ValueList(); foreach (ValueListItem item in Items) list.ValueListItems.Add(item); list.SelectedIndex = CheckedIndex; return list; } }
        public Appearance ItemAppearance { get; set; } = new Appearance();
        /// <summary>Space between an option's button and its text.</summary>
        public int TextIndentation { get; set; }
    }
}

namespace Infragistics.Win.UltraWinToolbars
{
    public enum PopupStyle { Menu, Toolbar, ToolbarWithGrip, UseAppStyle }

    /// <summary>How a menu tool shows its tools when it drops down.</summary>
    public class PopupMenuSettings
    {
        public PopupStyle PopupStyle { get; set; }
        public ToolDisplayStyle ToolDisplayStyle { get; set; }
    }

    /// <summary>Drop-down button showing its Control (set by the code) when it opens.</summary>
    public class PopupControlContainerTool : ToolBase
    {
        public PopupControlContainerTool(string key) : base(key) { }
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        internal override ToolStripItem Create()
        {
            var button = new ToolStripDropDownButton();
            button.DropDownOpening += (sender, e) =>
            {
                Control control = Manager?.Root(this).Control ?? Control;
                if (control == null) return;
                button.DropDownItems.Clear();
                button.DropDownItems.Add(new ToolStripControlHost(control) { AutoSize = false, Size = control.Size });
            };
            button.DropDownItems.Add(new ToolStripSeparator());
            return button;
        }
    }

    public partial class UltraToolbarsManager
    {
        public bool LockToolbars { get; set; }
        /// <summary>Raised when the mouse enters a tool (the element holds the tool as its context).</summary>
        public event UIElementEventHandler MouseEnterElement;
        internal void RaiseMouseEnterElement(ToolBase tool) => MouseEnterElement?.Invoke(this, new UIElementEventArgs(new UIElement { PrimaryContext = tool }));
        public bool MdiMergeable { get; set; }
    }
}
