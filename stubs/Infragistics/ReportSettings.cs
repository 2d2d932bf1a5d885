// Stand-in for Infragistics (continued): members the report generator, report and workflow screens use. Sorting a grid
// column through SortIndicator, the dock manager's control panes, a combo tool's own ToolValueChanged, the tree's
// drag start and ancestry; the remaining members keep a setting the WinForms controls have no use for.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum SortIndicator { Default, None, Ascending, Descending, Disabled }

    public partial class UltraGridColumn
    {
        SortIndicator sortIndicator;
        /// <summary>Ascending/Descending sort the rows by the column, Disabled stops the user sorting it; read back, the grid's current sort.</summary>
        public SortIndicator SortIndicator
        {
            get
            {
                if (View != null && Band.Grid.SortedColumn == View && Band.Grid.SortOrder != SortOrder.None)
                    return Band.Grid.SortOrder == SortOrder.Descending ? SortIndicator.Descending : SortIndicator.Ascending;
                return sortIndicator;
            }
            set
            {
                sortIndicator = value;
                if (value == SortIndicator.Ascending || value == SortIndicator.Descending) Band.SortedColumns.Add(this, value == SortIndicator.Descending);
                if (View != null) View.SortMode = value == SortIndicator.Disabled ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
            }
        }
    }

    public partial class UltraGridLayout
    {
        public DefaultableBoolean ColumnChooserEnabled { get; set; }
        /// <summary>Reads a layout written by SaveAsXml/Save: the same column settings.</summary>
        public void LoadFromXml(Stream stream) => Load(stream);
    }
}

namespace Infragistics.Win.UltraWinDock
{
    public partial class DockableControlPane
    {
        public string TextTab { get; set; }
        public bool Pinned { get; set; } = true;
    }

    public partial class DockAreaPane
    {
        public Guid DockedBefore { get; set; }
    }

    public partial class UltraDockManager
    {
        /// <summary>Every control pane of the dock areas, in their order.</summary>
        public IList<DockableControlPane> ControlPanes
        {
            get
            {
                var panes = new List<DockableControlPane>();
                foreach (DockAreaPane area in DockAreas) foreach (DockablePaneBase pane in area.Panes) if (pane is DockableControlPane control) panes.Add(control);
                return panes;
            }
        }
    }
}

namespace Infragistics.Win.UltraWinToolbars
{
    public partial class ComboBoxTool
    {
        /// <summary>Raised, with the manager's own ToolValueChanged, when the chosen value changes.</summary>
        public event ToolEventHandler ToolValueChanged;
        internal void RaiseOwnValueChanged(object manager) => ToolValueChanged?.Invoke(manager, new ToolEventArgs(this));
        /// <summary>Empties the value list.</summary>
        public void ResetValueList() { ValueList.Reset(); SelectedIndex = -1; }
    }
}

namespace Infragistics.Win
{
    public partial class ValueList
    {
        /// <summary>Removes every item.</summary>
        public void Reset() { ValueListItems.Clear(); SelectedIndex = -1; }
    }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default, Flat, Wizard, PropertyPage, Office2003, VisualStudio2005, Office2007Ribbon }

    public partial class UltraTabControl
    {
        public UltraTabControlStyle Style { get; set; }
    }
}

namespace Infragistics.Win.UltraWinTree
{
    public class UltraTreeColumnSet { }
    public class UltraTreeColumnSettings { public UltraTreeColumnSet RootColumnSet { get; set; } }

    public partial class UltraTreeNode
    {
        /// <summary>True when the node lies under this one.</summary>
        public bool IsAncestorOf(UltraTreeNode node)
        {
            for (TreeNode parent = node?.Parent; parent != null; parent = parent.Parent) if (parent == this) return true;
            return false;
        }
    }

    public partial class UltraTree
    {
        EventHandler selectionDragStart;
        public UltraTreeColumnSettings ColumnSettings { get; } = new UltraTreeColumnSettings();
        /// <summary>Raised when the user starts dragging the selected nodes.</summary>
        public event EventHandler SelectionDragStart
        {
            add { if (selectionDragStart == null) ItemDrag += RaiseSelectionDragStart; selectionDragStart += value; }
            remove { selectionDragStart -= value; if (selectionDragStart == null) ItemDrag -= RaiseSelectionDragStart; }
        }
        void RaiseSelectionDragStart(object sender, ItemDragEventArgs e) => selectionDragStart?.Invoke(this, EventArgs.Empty);
    }
}
