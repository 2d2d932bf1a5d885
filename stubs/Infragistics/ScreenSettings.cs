// Stand-in for the Infragistics editor, tree, toolbar and grid members that the ORATHOR screens (005: Comunes,
// Seguridad, Monedas, Traducciones) set, written from those callers. Check boxes on tree nodes, the tree's
// AfterCheck, row activation, cell deactivation and deleting the selected rows act on the WinForms controls;
// the looks a WinForms control cannot show are kept as set. The grid's captions are kept by the customizer.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Shared
{
    /// <summary>Captions of a control suite that the program replaces by key.</summary>
    public class ResourceCustomizer
    {
        readonly Dictionary<string, string> strings = new Dictionary<string, string>();
        public void SetCustomizedString(string resourceName, string customizedValue) => strings[resourceName] = customizedValue;
        public string GetCustomizedString(string resourceName) => strings.TryGetValue(resourceName, out var value) ? value : null;
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The grid's captions.</summary>
    public static class Resources
    {
        public static Infragistics.Shared.ResourceCustomizer Customizer { get; } = new Infragistics.Shared.ResourceCustomizer();
    }

    public partial class UltraGridLayout
    {
        public UIElementBorderStyle BorderStyleCaption { get; set; }
    }

    public partial class RowsCollection
    {
        /// <summary>The rows not hidden.</summary>
        public int VisibleRowCount { get { int count = 0; foreach (var row in this) if (!row.Hidden) count++; return count; } }
    }

    public partial class UltraGridRow
    {
        Activation activation;
        /// <summary>Whether the row's cells can be edited: anything but AllowEdit makes the row read-only.</summary>
        public Activation Activation { get => activation; set { activation = value; if (View != null) View.ReadOnly = value != Activation.AllowEdit; } }
    }

    public partial class UltraGridCell
    {
        public bool IsActiveCell => Row.Band.Grid.ActiveCell == this;
        /// <summary>The list this cell offers instead of its column's.</summary>
        public ValueList ValueList { get; set; }
    }

    public partial class UltraGridBase
    {
        CancelEventHandler beforeCellDeactivate;
        /// <summary>Raised before the active cell is left; cancelling keeps it active.</summary>
        public event CancelEventHandler BeforeCellDeactivate
        {
            add { if (beforeCellDeactivate == null) CellValidating += RaiseBeforeCellDeactivate; beforeCellDeactivate += value; }
            remove { beforeCellDeactivate -= value; if (beforeCellDeactivate == null) CellValidating -= RaiseBeforeCellDeactivate; }
        }
        void RaiseBeforeCellDeactivate(object sender, DataGridViewCellValidatingEventArgs e)
        {
            var leave = new CancelEventArgs();
            beforeCellDeactivate?.Invoke(this, leave);
            if (leave.Cancel) e.Cancel = true;
        }
        /// <summary>Deletes the selected rows (after BeforeRowsDeleted, asking the user when displayPrompt is on).</summary>
        public bool DeleteSelectedRows(bool displayPrompt) => DeleteRows(new List<UltraGridRow>(Selected.Rows).ToArray(), displayPrompt);
    }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskedEditTabNavigation { NextSection, NextControl, Application, NextItem }

    public partial class UltraMaskedEdit
    {
        public object MinValue { get; set; }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    using Infragistics.Win.UltraWinMaskedEdit;


    public partial class UltraCheckEditor
    {
        public bool CheckedValue { get => Checked; set => Checked = value; }
    }

    public partial class UltraOptionSet
    {
        int itemSpacingHorizontal, itemSpacingVertical; UIElementBorderStyle borderStyle;
        /// <summary>The frame around the options: none, or a single line for any other style.</summary>
        public new UIElementBorderStyle BorderStyle { get => borderStyle; set { borderStyle = value; base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; } }
        public Color BackColorInternal { get => BackColor; set => BackColor = value; }
        /// <summary>Space left after each option, across and down.</summary>
        public int ItemSpacingHorizontal { get => itemSpacingHorizontal; set { itemSpacingHorizontal = value; foreach (Control option in Controls) Space(option); } }
        public int ItemSpacingVertical { get => itemSpacingVertical; set { itemSpacingVertical = value; foreach (Control option in Controls) Space(option); } }
        void Space(Control option) => option.Margin = new Padding(0, 0, itemSpacingHorizontal, itemSpacingVertical);
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); Space(e.Control); }
    }
}

namespace Infragistics.Win.Misc
{
    public partial class UltraLabel
    {
        DefaultableBoolean useFlatMode;
        public DefaultableBoolean UseFlatMode { get => useFlatMode; set { useFlatMode = value; FlatStyle = value == DefaultableBoolean.True ? FlatStyle.Flat : FlatStyle.Standard; } }
    }
}

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>What the user may do with the docked toolbars, and their border.</summary>
    public class ToolbarSettings
    {
        public DefaultableBoolean AllowCustomize { get; set; }
        public DefaultableBoolean AllowDockBottom { get; set; }
        public DefaultableBoolean AllowDockLeft { get; set; }
        public DefaultableBoolean AllowDockRight { get; set; }
        public DefaultableBoolean AllowDockTop { get; set; }
        public DefaultableBoolean AllowFloating { get; set; }
        public DefaultableBoolean AllowHiding { get; set; }
        public UIElementBorderStyle BorderStyleDocked { get; set; }
    }

    public partial class UltraToolbarsManager
    {
        public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();
        public DefaultableBoolean AlwaysShowMenusExpanded { get; set; }
        public bool AutoGenerateKeyTips { get; set; }
        public bool ShowQuickCustomizeButton { get; set; }
    }

    public partial class ComboBoxTool
    {
        public AppearanceBase EditAppearance { get; set; } = new Appearance();
    }
}

namespace Infragistics.Win.UltraWinTree
{
    public enum NodeStyle { Default, Standard, CheckBox, CheckBoxTriState, OptionButton, Synchronized }

    public class NodeEventArgs : EventArgs { public NodeEventArgs(UltraTreeNode node) { TreeNode = node; } public UltraTreeNode TreeNode { get; } }
    public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);

    public partial class Override
    {
        public NodeStyle NodeStyle { get; set; }
    }

    public partial class UltraTree
    {
        Override nodesOverride = new Override();
        AfterNodeChangedEventHandler afterCheck;
        /// <summary>Takes the look of the nodes; a check-box node style shows check boxes.</summary>
        void SetOverride(Override value)
        {
            nodesOverride = value ?? new Override();
            CheckBoxes = nodesOverride.NodeStyle == NodeStyle.CheckBox || nodesOverride.NodeStyle == NodeStyle.CheckBoxTriState;
        }
        /// <summary>Raised after a node's check box changes.</summary>
        public new event AfterNodeChangedEventHandler AfterCheck
        {
            add { if (afterCheck == null) base.AfterCheck += RaiseAfterCheck; afterCheck += value; }
            remove { afterCheck -= value; if (afterCheck == null) base.AfterCheck -= RaiseAfterCheck; }
        }
        void RaiseAfterCheck(object sender, TreeViewEventArgs e) { if (e.Node is UltraTreeNode node) afterCheck?.Invoke(this, new NodeEventArgs(node)); }
    }
}
