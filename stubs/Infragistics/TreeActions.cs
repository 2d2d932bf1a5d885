// Stand-in for the Infragistics tree's ExpandAllType and UltraTreeAction, written from the ORATHOR callers
// (Contabilidad's FormBusquedaCuentasEspecialesInformesContables): PerformAction moves the active node of the
// WinForms TreeView.
namespace Infragistics.Win.UltraWinTree
{
    public enum ExpandAllType { Always, OnlyNodesWithChildren }

    public enum UltraTreeAction { FirstNode, LastNode, NextNode, PreviousNode, ExpandActiveNode, CollapseActiveNode }

    public partial class UltraTree
    {
        /// <summary>Carries out a keyboard-like action on the tree; returns false when there is nothing to act on.</summary>
        public bool PerformAction(UltraTreeAction action, bool shift, bool control)
        {
            System.Windows.Forms.TreeNode node = SelectedNode;
            switch (action)
            {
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
