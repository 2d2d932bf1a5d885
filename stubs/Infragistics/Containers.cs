// Stand-in for the Infragistics tree, tab control, explorer bar and status bar, written from the callers:
// UltraTree is a TreeView of UltraTreeNodes, UltraTabControl a TabControl whose pages follow its Tabs,
// UltraExplorerBar a TreeView of groups and items raising ItemClick, UltraStatusBar a StatusStrip of panels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
    public enum NodeConnectorStyle { Default, None, Dotted, Solid, Dashed, Inset }
    public enum ShowExpansionIndicator { Default, Always, Never, CheckOnExpand, CheckOnDisplay }
    public enum NodePosition { First, Last, Next, Previous }

    /// <summary>Look of a tree or node: appearances and image size.</summary>
    public partial class Override
    {
        public ShowExpansionIndicator ShowExpansionIndicator { get; set; }
        public Appearance NodeAppearance { get; set; } = new Appearance();
        public Appearance ExpandedNodeAppearance { get; set; } = new Appearance();
        public Appearance SelectedNodeAppearance { get; set; } = new Appearance();
        public Size ImageSize { get; set; }
    }

    /// <summary>Tree node with a Key (the WinForms Name) and Infragistics members.</summary>
    public partial class UltraTreeNode : TreeNode
    {
        TreeNodesCollection nodes;
        public UltraTreeNode() { }
        public UltraTreeNode(string key) { Name = key; }
        public UltraTreeNode(string key, string text) : base(text) { Name = key; }
        public string Key { get => Name; set => Name = value; }
        public new TreeNodesCollection Nodes => nodes ?? (nodes = new TreeNodesCollection(base.Nodes));
        public new UltraTreeNode Parent => base.Parent as UltraTreeNode;
        public bool HasNodes => base.Nodes.Count > 0;
        /// <summary>Expands this node and every node under it (a WinForms tree shows no expander on leaves, so both kinds act alike).</summary>
        public void ExpandAll(ExpandAllType expandType) => ExpandAll();
        public bool Expanded { get => IsExpanded; set { if (value) Expand(); else Collapse(); } }
        public bool Selected { get => TreeView != null && TreeView.SelectedNode == this; set { if (value && TreeView != null) TreeView.SelectedNode = this; } }
        /// <summary>
        /// Indeterminate is stored as unchecked, so it reads back as Unchecked; Infragistics tree
        /// nodes keep all three check states.
        /// </summary>
        public CheckState CheckedState { get => Checked ? CheckState.Checked : CheckState.Unchecked; set => Checked = value == CheckState.Checked; }
        public Override Override { get; } = new Override();
        public UltraTree Control => TreeView as UltraTree;
        /// <summary>The node before or after this one, or the first or last, among the nodes of its parent; null past either end.</summary>
        public UltraTreeNode GetSibling(NodePosition position)
        {
            TreeNodeCollection siblings = base.Parent != null ? base.Parent.Nodes : TreeView?.Nodes;
            switch (position)
            {
                case NodePosition.Previous: return PrevNode as UltraTreeNode;
                case NodePosition.Next: return NextNode as UltraTreeNode;
                case NodePosition.First: return siblings == null || siblings.Count == 0 ? null : siblings[0] as UltraTreeNode;
                default: return siblings == null || siblings.Count == 0 ? null : siblings[siblings.Count - 1] as UltraTreeNode;
            }
        }
        /// <summary>A WinForms tree node holds nothing to release.</summary>
        public void Dispose() { }
        /// <summary>Moves this node into the nodes given, at the index given.</summary>
        public void Reposition(TreeNodesCollection nodes, int index) { Remove(); nodes.Insert(Math.Min(index, nodes.Count), this); }
        TreeNodeCollection hiddenIn; int hiddenAt;
        /// <summary>A hidden node is taken out of its collection and put back at its place when shown.</summary>
        public bool Visible
        {
            get => hiddenIn == null;
            set
            {
                // While hidden, the node is missing from its parent's Nodes, its Count and
                // GetNodeByKey, and the later siblings' indexes shift down by one. A hidden
                // Infragistics node stays in its collection.
                if (!value && hiddenIn == null && (TreeView != null || base.Parent != null)) { hiddenIn = base.Parent != null ? base.Parent.Nodes : TreeView.Nodes; hiddenAt = Index; Remove(); }
                else if (value && hiddenIn != null) { hiddenIn.Insert(Math.Min(hiddenAt, hiddenIn.Count), this); hiddenIn = null; }
            }
        }
    }

    /// <summary>The nodes under a tree or node, seen as UltraTreeNodes.</summary>
    public class TreeNodesCollection : IEnumerable<UltraTreeNode>
    {
        readonly TreeNodeCollection inner;
        internal TreeNodesCollection(TreeNodeCollection inner) { this.inner = inner; }
        public int Count => inner.Count;
        public UltraTreeNode this[int index] => (UltraTreeNode)inner[index];
        public UltraTreeNode this[string key] => (UltraTreeNode)inner[key];
        public void Add(UltraTreeNode node) => inner.Add(node);
        public UltraTreeNode Add(string key) => Add(key, key);
        public UltraTreeNode Add(string key, string text) { var node = new UltraTreeNode(key, text); inner.Add(node); return node; }
        public void AddRange(UltraTreeNode[] nodes) => inner.AddRange(nodes);
        public void Insert(int index, UltraTreeNode node) => inner.Insert(index, node);
        public void Remove(UltraTreeNode node) => inner.Remove(node);
        public void RemoveAt(int index) => inner.RemoveAt(index);
        public void Clear() => inner.Clear();
        public int IndexOf(UltraTreeNode node) => inner.IndexOf(node);
        public bool Exists(string key) => inner.ContainsKey(key);
        public IEnumerator<UltraTreeNode> GetEnumerator() { foreach (TreeNode node in inner) yield return (UltraTreeNode)node; }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Tree view of UltraTreeNodes with key look-up.</summary>
    public partial class UltraTree : TreeView, ISupportInitialize
    {
        Appearance appearance; TreeNodesCollection nodes;
        public Appearance Appearance { get { if (appearance == null) Appearance = null; return appearance; } set => Appearance.Swap(ref appearance, value, OnAppearanceChanged); }
        void OnAppearanceChanged(object sender, EventArgs e) => appearance.ApplyTo(this);
        public new TreeNodesCollection Nodes => nodes ?? (nodes = new TreeNodesCollection(base.Nodes));
        public Override Override { get => nodesOverride; set => SetOverride(value); }
        /// <summary>
        /// Only on or off is kept. Every style other than None reads back as Solid, whereas
        /// Infragistics keeps and draws the chosen connector style.
        /// </summary>
        public NodeConnectorStyle NodeConnectorStyle { get => ShowLines ? NodeConnectorStyle.Solid : NodeConnectorStyle.None; set => ShowLines = value != NodeConnectorStyle.None; }
        public UltraTreeNode ActiveNode { get => SelectedNode as UltraTreeNode; set => SelectedNode = value; }
        /// <summary>The node with this key anywhere in the tree, or null.</summary>
        public UltraTreeNode GetNodeByKey(string key) { TreeNode[] found = base.Nodes.Find(key, true); return found.Length == 0 ? null : found[0] as UltraTreeNode; }
        public UltraTreeNode GetNodeFromPoint(int x, int y) => GetNodeAt(x, y) as UltraTreeNode;
        public UltraTreeNode GetNodeFromPoint(Point point) => GetNodeAt(point) as UltraTreeNode;
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabOrientation { Default, TopLeft, TopRight, BottomLeft, BottomRight, LeftTop, LeftBottom, RightTop, RightBottom }
    public enum TextOrientation { Default, Horizontal, Vertical, VerticalLeftFacing, VerticalRightFacing, HorizontalRotated }
}

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>A tab: its Text is shown on its TabPage.</summary>
    public partial class UltraTab
    {
        string text; UltraTabPageControl page; bool visible = true;
        internal UltraTabControl Control;
        public UltraTab() { }
        public UltraTab(string key, string text) { Key = key; this.text = text; }
        public string Key { get; set; }
        public object Tag { get; set; }
        public string Text { get => text; set { text = value; if (page != null) page.Text = value; } }
        public UltraTabPageControl TabPage { get => page; set { page = value; if (value != null) { value.Tab = this; if (text != null) value.Text = text; } Control?.Rebuild(); } }
        public bool Visible { get => visible; set { visible = value; Control?.Rebuild(); } }
        public bool Enabled { get => page == null || page.Enabled; set { if (TabPage == null) TabPage = new UltraTabPageControl(); page.Enabled = value; } }
        /// <summary>
        /// Appearance and SelectedAppearance are only stored, so the tab keeps the TabControl's
        /// look; Infragistics draws the tab with them.
        /// </summary>
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance SelectedAppearance { get; set; } = new Appearance();
        public int Index => Control == null ? -1 : Control.Tabs.IndexOf(this);
        public bool Selected { get => Control != null && Control.SelectedTab == this; set { if (value && Control != null) Control.SelectedTab = this; } }
        public bool Active { get => Selected; set => Selected = value; }
    }

    /// <summary>Page showing a tab's controls.</summary>
    public class UltraTabPageControl : TabPage
    {
        public UltraTab Tab { get; internal set; }
    }

    /// <summary>Controls shown on every tab (kept aside: the pages hold their own controls).</summary>
    public class UltraTabSharedControlsPage : Panel { }

    /// <summary>The tabs of an UltraTabControl; the control's pages follow its order and visibility.</summary>
    public class UltraTabsCollection : Collection<UltraTab>
    {
        readonly UltraTabControl owner;
        internal UltraTabsCollection(UltraTabControl owner) { this.owner = owner; }
        /// <summary>The tab control these tabs belong to.</summary>
        public UltraTabControl TabControl => owner;
        public UltraTab this[string key] { get { foreach (var tab in this) if (tab.Key == key) return tab; return null; } }
        public UltraTab Add(string key, string text) { var tab = new UltraTab(key, text); Add(tab); return tab; }
        public void AddRange(UltraTab[] tabs) { foreach (var tab in tabs) Add(tab); }
        public bool Exists(string key) => this[key] != null;
        protected override void InsertItem(int index, UltraTab item) { item.Control = owner; base.InsertItem(index, item); owner.Rebuild(); }
        protected override void RemoveItem(int index) { this[index].Control = null; base.RemoveItem(index); owner.Rebuild(); }
        protected override void ClearItems() { base.ClearItems(); owner.Rebuild(); }
    }

    public class SharedControlsCollection : List<Control>
    {
        readonly Action changed;
        internal SharedControlsCollection(Action changed) { this.changed = changed; }
        public new void Add(Control control) { base.Add(control); changed(); }
        public new void AddRange(IEnumerable<Control> controls) { base.AddRange(controls); changed(); }
    }

    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab previousSelectedTab, UltraTab tab) { PreviousSelectedTab = previousSelectedTab; Tab = tab; }
        public UltraTab PreviousSelectedTab { get; }
        public UltraTab Tab { get; }
    }
    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    /// <summary>Tab control whose pages are the TabPages of its Tabs; switching raises SelectedTabChanged.</summary>
    /// <summary>Infragistics' base of the tab controls: code casts to it to reach Tabs and SelectedTab.</summary>
    public abstract class UltraTabControlBase : TabControl
    {
        public abstract UltraTabsCollection Tabs { get; }
        public new abstract UltraTab SelectedTab { get; set; }
    }

    public partial class UltraTabControl : UltraTabControlBase, ISupportInitialize
    {
        UltraTab previous; bool rebuilding;
        public UltraTabControl() { tabs = new UltraTabsCollection(this); SharedControls = new SharedControlsCollection(ShowShared); }
        readonly UltraTabsCollection tabs;
        public override UltraTabsCollection Tabs => tabs;
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        public Appearance SelectedTabAppearance { get; set; } = new Appearance();
        public Appearance TabHeaderAreaAppearance { get; set; } = new Appearance();
        /// <summary>Controls shown on every tab: they move to the page of the selected tab.</summary>
        public SharedControlsCollection SharedControls { get; }
        public DefaultableBoolean UseHotTracking { get => HotTrack ? DefaultableBoolean.True : DefaultableBoolean.False; set => HotTrack = value == DefaultableBoolean.True; }
        /// <summary>
        /// UseFlatMode, AllowTabMoving, TabOrientation and TextOrientation are only stored. Tabs
        /// stay where the TabControl puts them and cannot be dragged, whereas Infragistics applies
        /// these settings.
        /// </summary>
        public DefaultableBoolean UseFlatMode { get; set; }
        public bool AllowTabMoving { get; set; }
        internal void ShowShared() { if (((TabControl)this).SelectedTab != null) foreach (var control in SharedControls) ((TabControl)this).SelectedTab.Controls.Add(control); }
        public Infragistics.Win.UltraWinTabs.TabOrientation TabOrientation { get; set; }
        public Infragistics.Win.UltraWinTabs.TextOrientation TextOrientation { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public override UltraTab SelectedTab { get => (((TabControl)this).SelectedTab as UltraTabPageControl)?.Tab; set { if (value?.TabPage != null) ((TabControl)this).SelectedTab = value.TabPage; } }
        public UltraTab ActiveTab { get => SelectedTab; set => SelectedTab = value; }
        public event SelectedTabChangedEventHandler SelectedTabChanged;
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            ShowShared();
            if (rebuilding) return;
            var tab = SelectedTab; SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(previous, tab)); previous = tab;
        }
        protected override Control.ControlCollection CreateControlsInstance() => new PageCollection(this);
        /// <summary>Shows the pages of the visible tabs, in the order of Tabs.</summary>
        internal void Rebuild()
        {
            var pages = new List<TabPage>();
            foreach (var tab in Tabs)
            {
                if (tab.TabPage == null) tab.TabPage = new UltraTabPageControl();
                if (tab.Visible) pages.Add(tab.TabPage);
            }
            rebuilding = true; var selected = SelectedTab;
            TabPages.Clear(); TabPages.AddRange(pages.ToArray());
            if (selected != null && selected.Visible) SelectedTab = selected;
            rebuilding = false; previous = SelectedTab;
        }
        class PageCollection : ControlCollection
        {
            readonly UltraTabControl owner;
            public PageCollection(UltraTabControl owner) : base(owner) { this.owner = owner; }
            public override void Add(Control value) { if (value is TabPage) base.Add(value); else if (value is UltraTabSharedControlsPage shared) owner.SharedControlsPage = shared; }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>An entry of an explorer bar group.</summary>
    public class UltraExplorerBarItem
    {
        public UltraExplorerBarItem() { }
        public UltraExplorerBarItem(string key) { Key = key; }
        public string Key { get; set; }
        /// <summary>
        /// Changing Text or Visible after the item is in a bar does not redraw it. The tree is
        /// rebuilt only when items or groups are added, removed or cleared and in EndInit, whereas
        /// Infragistics shows the change at once.
        /// </summary>
        public string Text { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public UltraExplorerBarGroup Group { get; internal set; }
    }

    /// <summary>A group of items.</summary>
    public partial class UltraExplorerBarGroup
    {
        public UltraExplorerBarGroup() { Items = new UltraExplorerBarItemsCollection(this); }
        public UltraExplorerBarGroup(string key) : this() { Key = key; }
        public string Key { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        /// <summary>
        /// Setting Expanded after the group is in a bar leaves its node as it is until the next
        /// rebuild; Infragistics expands or collapses the group at once.
        /// </summary>
        public bool Expanded { get; set; } = true;
        public UltraExplorerBarItemsCollection Items { get; }
        internal UltraExplorerBar Bar;
    }

    public class UltraExplorerBarItemsCollection : Collection<UltraExplorerBarItem>
    {
        readonly UltraExplorerBarGroup group;
        internal UltraExplorerBarItemsCollection(UltraExplorerBarGroup group) { this.group = group; }
        public UltraExplorerBarItem this[string key] { get { foreach (var item in this) if (item.Key == key) return item; return null; } }
        public UltraExplorerBarItem Add(string key, string text) { var item = new UltraExplorerBarItem(key) { Text = text }; Add(item); return item; }
        public void AddRange(UltraExplorerBarItem[] items) { foreach (var item in items) Add(item); }
        protected override void InsertItem(int index, UltraExplorerBarItem item) { item.Group = group; base.InsertItem(index, item); group.Bar?.Rebuild(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); group.Bar?.Rebuild(); }
        protected override void ClearItems() { base.ClearItems(); group.Bar?.Rebuild(); }
    }

    public class UltraExplorerBarGroupsCollection : Collection<UltraExplorerBarGroup>
    {
        readonly UltraExplorerBar bar;
        internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar) { this.bar = bar; }
        public UltraExplorerBarGroup this[string key] { get { foreach (var group in this) if (group.Key == key) return group; return null; } }
        public UltraExplorerBarGroup Add(string key, string text) { var group = new UltraExplorerBarGroup(key) { Text = text }; Add(group); return group; }
        public void AddRange(UltraExplorerBarGroup[] groups) { foreach (var group in groups) Add(group); }
        protected override void InsertItem(int index, UltraExplorerBarGroup item) { item.Bar = bar; base.InsertItem(index, item); bar.Rebuild(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); bar.Rebuild(); }
        protected override void ClearItems() { base.ClearItems(); bar.Rebuild(); }
    }

    public class ItemEventArgs : EventArgs { public ItemEventArgs(UltraExplorerBarItem item) { Item = item; } public UltraExplorerBarItem Item { get; } }
    public delegate void ItemClickEventHandler(object sender, ItemEventArgs e);

    /// <summary>Explorer bar drawn as a tree: groups with their items; clicking an item raises ItemClick.</summary>
    public partial class UltraExplorerBar : TreeView, ISupportInitialize
    {
        public UltraExplorerBar() { Groups = new UltraExplorerBarGroupsCollection(this); ShowRootLines = false; }
        public UltraExplorerBarGroupsCollection Groups { get; }
        public UltraExplorerBarItem ActiveItem { get; set; }
        public event ItemClickEventHandler ItemClick;
        internal void Rebuild()
        {
            BeginUpdate(); base.Nodes.Clear();
            foreach (var group in Groups)
            {
                if (!group.Visible) continue;
                var groupNode = base.Nodes.Add(group.Key, group.Text); groupNode.Tag = group;
                foreach (var item in group.Items) if (item.Visible) groupNode.Nodes.Add(item.Key, item.Text).Tag = item;
                if (group.Expanded) groupNode.Expand();
            }
            EndUpdate();
        }
        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            if (e.Node.Tag is UltraExplorerBarItem item) PerformClick(item);
        }
        /// <summary>Makes the item active and raises ItemClick for it.</summary>
        public void PerformClick(UltraExplorerBarItem item) { ActiveItem = item; ItemClick?.Invoke(this, new ItemEventArgs(item)); }
        public void BeginInit() { }
        public void EndInit() { Rebuild(); }
    }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelStyle { Text, AutoStatusText, Progress, ControlContainer, Date, Time, Button, StateButton, CursorPosition, KeyState, InsertKeyState, MDIList, Marquee, Control }
    public enum PanelSizingMode { Default, Fixed, Automatic, Spring, Adjustable }

    /// <summary>A panel of the status bar: text, a date/time, or a hosted control.</summary>
    public partial class UltraStatusPanel
    {
        string text; PanelStyle style; Control control; int width; PanelSizingMode sizingMode; bool visible = true;
        internal UltraStatusBar Bar;
        public UltraStatusPanel() { }
        public UltraStatusPanel(string key) { Key = key; }
        public string Key { get; set; }
        public object Tag { get; set; }
        public string Text { get => text; set { text = value; Bar?.Rebuild(); } }
        public PanelStyle Style { get => style; set { style = value; Bar?.Rebuild(); } }
        public Control Control { get => control; set { control = value; Bar?.Rebuild(); } }
        public int Width { get => width; set { width = value; Bar?.Rebuild(); } }
        public PanelSizingMode SizingMode { get => sizingMode; set { sizingMode = value; Bar?.Rebuild(); } }
        public bool Visible { get => visible; set { visible = value; Bar?.Rebuild(); } }
        public Appearance Appearance { get; set; } = new Appearance();
        internal ToolStripItem CreateItem()
        {
            if ((style == PanelStyle.ControlContainer || style == PanelStyle.Control) && control != null) return Finish(new ToolStripControlHost(control) { AutoSize = width == 0 });
            // Date and Time are read once, when the bar is rebuilt, and do not advance afterwards;
            // the Infragistics panels keep showing the current date and time.
            string shown = style == PanelStyle.Date ? DateTime.Today.ToShortDateString() : style == PanelStyle.Time ? DateTime.Now.ToShortTimeString() : text;
            // Other styles, such as Progress or Button, show as a plain text label; Infragistics
            // draws a progress bar or a button for them.
            var label = new ToolStripStatusLabel(shown) { Spring = sizingMode == PanelSizingMode.Spring, TextAlign = ContentAlignment.MiddleLeft };
            if (width > 0 && sizingMode != PanelSizingMode.Spring && sizingMode != PanelSizingMode.Automatic) { label.AutoSize = false; label.Width = width; }
            return Finish(label);
        }
    }

    public class UltraStatusPanelsCollection : Collection<UltraStatusPanel>
    {
        readonly UltraStatusBar bar;
        internal UltraStatusPanelsCollection(UltraStatusBar bar) { this.bar = bar; }
        public UltraStatusPanel this[string key] { get { foreach (var panel in this) if (panel.Key == key) return panel; return null; } }
        public UltraStatusPanel Add(string key) => Add(key, PanelStyle.Text);
        public UltraStatusPanel Add(string key, PanelStyle style) { var panel = new UltraStatusPanel(key) { Style = style }; Add(panel); return panel; }
        public void AddRange(UltraStatusPanel[] panels) { foreach (var panel in panels) Add(panel); }
        public bool Exists(string key) => this[key] != null;
        protected override void InsertItem(int index, UltraStatusPanel item) { item.Bar = bar; base.InsertItem(index, item); bar.Rebuild(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); bar.Rebuild(); }
        protected override void ClearItems() { base.ClearItems(); bar.Rebuild(); }
    }

    /// <summary>Status strip showing one item per visible panel.</summary>
    public partial class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        public UltraStatusBar() { Panels = new UltraStatusPanelsCollection(this); }
        public UltraStatusPanelsCollection Panels { get; }
        public Appearance Appearance { get; set; } = new Appearance();
        public UIElementBorderStyle BorderStyle { get; set; }
        internal void Rebuild()
        {
            SuspendLayout(); Items.Clear();
            foreach (var panel in Panels) if (panel.Visible) Items.Add(panel.CreateItem());
            ResumeLayout();
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
