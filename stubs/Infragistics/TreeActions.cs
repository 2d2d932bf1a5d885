// Stand-in for the Infragistics tree's ExpandAllType, UltraTreeAction and node selection, written from the ORATHOR
// callers (Contabilidad's FormBusquedaCuentasEspecialesInformesContables, FormConfiguracionInformesContables):
// PerformAction moves the active node of the WinForms TreeView; the selected node is the TreeView's SelectedNode.
namespace Infragistics.Win.UltraWinTree
{
    public enum ExpandAllType { Always, OnlyNodesWithChildren }

    public enum UltraTreeAction { SelectFirstNode, FirstNode, LastNode, NextNode, PreviousNode, ExpandActiveNode, CollapseActiveNode }

    public enum SelectType { Default, None, Single, SingleAutoDrag, Extended, ExtendedAutoDrag }

    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

    public partial class Override
    {
        public DefaultableBoolean ReserveImageSpace { get; set; }
        public SelectType SelectionType { get; set; }
    }

    public partial class UltraTree
    {
        AfterNodeSelectEventHandler afterSelect;
        /// <summary>Raised when a node becomes the selected one.</summary>
        public new event AfterNodeSelectEventHandler AfterSelect { add => afterSelect += value; remove => afterSelect -= value; }
        protected override void OnAfterSelect(System.Windows.Forms.TreeViewEventArgs e) { base.OnAfterSelect(e); afterSelect?.Invoke(this, new SelectEventArgs(e.Node as UltraTreeNode)); }
        /// <summary>The selected nodes: the TreeView's selected node, or none.</summary>
        public System.Collections.Generic.List<UltraTreeNode> SelectedNodes => SelectedNode is UltraTreeNode node ? new System.Collections.Generic.List<UltraTreeNode> { node } : new System.Collections.Generic.List<UltraTreeNode>();

        /// <summary>Carries out a keyboard-like action on the tree; returns false when there is nothing to act on.</summary>
        public bool PerformAction(UltraTreeAction action, bool shift, bool control)
        {
            System.Windows.Forms.TreeNode node = SelectedNode;
            switch (action)
            {
                case UltraTreeAction.SelectFirstNode:
                case UltraTreeAction.FirstNode: node = base.Nodes.Count > 0 ? base.Nodes[0] : null; break;
                case UltraTreeAction.LastNode:
                    node = base.Nodes.Count > 0 ? base.Nodes[base.Nodes.Count - 1] : null;
                    while (node != null && node.IsExpanded && node.Nodes.Count > 0) node = node.LastNode;
                    break;
                case UltraTreeAction.NextNode: node = node?.NextVisibleNode; break;
                case UltraTreeAction.PreviousNode: node = node?.PrevVisibleNode; break;
                case UltraTreeAction.ExpandActiveNode: node?.Expand(); return node != null;
                case UltraTreeAction.CollapseActiveNode: node?.Collapse(); return node != null;
            }
            if (node == null) return false;
            SelectedNode = node;
            return true;
        }
    }
}
