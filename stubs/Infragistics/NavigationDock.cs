// Stand-in for the Infragistics members the ORATHOR main menu (005 FormMenuPrincipal) uses, written from
// that caller: the explorer bar as an Outlook navigation pane (one group selected at a time, its container
// control shown under the group headers, GroupClick raised, the layout saved and loaded as XML), the dock
// manager and its docking areas/windows as plain panels of the form (panes keep their settings; there are no
// pin buttons, so the pane-button events are never raised), the tabbed MDI manager (the children stay MDI
// children of its form) and the status panels' enabling, tooltip and marquee settings.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum UltraExplorerBarStyle { Default, ExplorerBar, Listbar, OutlookNavigationPane, Toolbox, VisualStudio2005Toolbox }
    public enum GroupStyle { Default, ControlContainer, LargeImages, LargeImagesWithText, SmallImagesWithText, LargeImagesOnlyWithToolTip }
    public enum SeparatorStyle { Default, None, Standard, Always }

    /// <summary>The control a ControlContainer group shows when it is selected.</summary>
    public class UltraExplorerBarContainerControl : Panel { }

    public class GroupAppearances { public Appearance HeaderAppearance { get; set; } = new Appearance(); }
    public class GroupSettings
    {
        public GroupStyle Style { get; set; }
        public GroupAppearances AppearancesSmall { get; } = new GroupAppearances();
    }
    public class ItemSettings { public SeparatorStyle SeparatorStyle { get; set; } }

    public class GroupEventArgs : EventArgs { public GroupEventArgs(UltraExplorerBarGroup group) { Group = group; } public UltraExplorerBarGroup Group { get; } }
    public delegate void GroupClickEventHandler(object sender, GroupEventArgs e);
    public class CancelableNavigationContextMenuInitializingEventArgs : CancelEventArgs { }
    public delegate void NavigationContextMenuInitializingEventHandler(object sender, CancelableNavigationContextMenuInitializingEventArgs e);

    /// <summary>The element drawing the explorer bar; Control is the bar.</summary>
    public class UltraExplorerBarUIElement { internal UltraExplorerBarUIElement(Control control) { Control = control; } public Control Control { get; } }

    public partial class UltraExplorerBarGroup
    {
        UltraExplorerBarContainerControl container;
        public GroupSettings Settings { get; } = new GroupSettings();
        public ItemSettings ItemSettings { get; } = new ItemSettings();
        /// <summary>The control this group shows when selected; it is hidden until then.</summary>
        public UltraExplorerBarContainerControl Container { get => container; set { container = value; if (value != null) value.Visible = false; Bar?.ShowSelected(); } }
        public bool Selected { get => Bar != null && Bar.SelectedGroup == this; set { if (value && Bar != null) Bar.SelectedGroup = this; } }
    }

    public partial class UltraExplorerBar
    {
        UltraExplorerBarGroup selectedGroup; CancelEventHandler contextOpening;
        public UltraExplorerBarStyle Style { get; set; }
        public int ColumnCount { get; set; }
        public event GroupClickEventHandler GroupClick;
        /// <summary>Raised before the bar's context menu opens; cancelling keeps it closed.</summary>
        public event NavigationContextMenuInitializingEventHandler NavigationContextMenuInitializing;
        public UltraExplorerBarUIElement UIElement => new UltraExplorerBarUIElement(this);

        /// <summary>The group whose container is shown; selecting a group hides the others' containers.</summary>
        public UltraExplorerBarGroup SelectedGroup
        {
            get => selectedGroup;
            set
            {
                selectedGroup = value;
                foreach (TreeNode node in base.Nodes) if (node.Tag == value && SelectedNode != node) { SelectedNode = node; return; }
                ShowSelected();
            }
        }

        /// <summary>The group whose header is at the point, or null.</summary>
        public UltraExplorerBarGroup GroupFromPoint(Point point) => GetNodeAt(point)?.Tag as UltraExplorerBarGroup ?? (GetNodeAt(point)?.Tag as UltraExplorerBarItem)?.Group;

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (e.Node.Tag is UltraExplorerBarGroup group)
            {
                selectedGroup = group;
                ShowSelected();
                GroupClick?.Invoke(this, new GroupEventArgs(group));
            }
        }
        protected override void OnResize(EventArgs e) { base.OnResize(e); ShowSelected(); }
        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            if (ContextMenuStrip != null)
            {
                if (contextOpening == null) contextOpening = (sender, opening) => { var args = new CancelableNavigationContextMenuInitializingEventArgs(); NavigationContextMenuInitializing?.Invoke(this, args); };
                ContextMenuStrip.Opening -= contextOpening; ContextMenuStrip.Opening += contextOpening;
            }
        }

        /// <summary>Shows the selected group's container under the group headers, filling the rest of the bar.</summary>
        internal void ShowSelected()
        {
            int top = 0;
            foreach (TreeNode node in base.Nodes) top = Math.Max(top, node.Bounds.Bottom);
            foreach (var group in Groups)
            {
                if (group.Container == null) continue;
                bool shown = group == selectedGroup && group.Visible;
                if (shown)
                {
                    if (group.Container.Parent != this) Controls.Add(group.Container);
                    group.Container.Bounds = new Rectangle(0, top, ClientSize.Width, Math.Max(0, ClientSize.Height - top));
                    group.Container.BringToFront();
                }
                group.Container.Visible = shown;
            }
        }

        /// <summary>Writes the groups (key, text, shown, position) as XML; LoadFromXml reads it back.</summary>
        public void SaveAsXml(Stream stream)
        {
            var document = new XmlDocument();
            XmlElement root = document.CreateElement("UltraExplorerBar"), groups = document.CreateElement("Groups");
            document.AppendChild(root); root.AppendChild(groups);
            for (int i = 0; i < Groups.Count; i++)
            {
                XmlElement group = document.CreateElement("a1", "UltraExplorerBarGroup", "urn:Infragistics.Win.UltraWinExplorerBar");
                foreach (var field in new[] { ("Key", Groups[i].Key), ("Text", Groups[i].Text), ("Visible", Groups[i].Visible ? "true" : "false"), ("Index", i.ToString()) })
                {
                    XmlElement element = document.CreateElement(field.Item1); element.InnerText = field.Item2 ?? ""; group.AppendChild(element);
                }
                groups.AppendChild(group);
            }
            document.Save(stream);
        }

        /// <summary>Gives the groups of the saved keys their saved text, visibility and order.</summary>
        public void LoadFromXml(Stream stream)
        {
            var document = new XmlDocument { XmlResolver = null };
            document.Load(stream);
            if (document.DocumentElement == null || document.DocumentElement.ChildNodes.Count == 0) return;
            var order = new List<UltraExplorerBarGroup>();
            foreach (XmlNode node in document.DocumentElement.ChildNodes[0].ChildNodes)
            {
                var group = Groups[node["Key"]?.InnerText ?? ""];
                if (group == null) continue;
                if (node["Text"] != null) group.Text = node["Text"].InnerText;
                if (node["Visible"] != null) group.Visible = node["Visible"].InnerText == "true";
                order.Add(group);
            }
            foreach (var group in Groups) if (!order.Contains(group)) order.Add(group);
            var kept = selectedGroup;
            Groups.Clear();
            Groups.AddRange(order.ToArray());
            SelectedGroup = kept;
        }

        public void SaveAsBinary(Stream stream) => SaveAsXml(stream);
        public void LoadFromBinary(Stream stream) => LoadFromXml(stream);
    }
}

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation { Floating, DockedLeft, DockedRight, DockedTop, DockedBottom }
    public enum ChildPaneStyle { VerticalSplit, HorizontalSplit, TabGroup, SlidingGroup }

    public abstract class DockablePaneBase
    {
        public string Text { get; set; }
        public Size Size { get; set; }
        public Guid Id { get; protected set; }
    }

    /// <summary>A pane holding one control of the form.</summary>
    public partial class DockableControlPane : DockablePaneBase
    {
        public DockableControlPane() { Id = Guid.NewGuid(); }
        public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex) { Id = id; }
        public Control Control { get; set; }
        public Size FlyoutSize { get; set; }
        public Rectangle OriginalControlBounds { get; set; }
    }

    public class DockablePanesCollection : Collection<DockablePaneBase> { public void AddRange(DockablePaneBase[] panes) { foreach (var pane in panes) Add(pane); } }

    /// <summary>An area of the form that groups panes.</summary>
    public partial class DockAreaPane : DockablePaneBase
    {
        public DockAreaPane(DockedLocation location, Guid id) { DockedLocation = location; Id = id; }
        public DockedLocation DockedLocation { get; set; }
        public ChildPaneStyle ChildPaneStyle { get; set; }
        public DockablePanesCollection Panes { get; } = new DockablePanesCollection();
    }

    public class DockAreasCollection : Collection<DockAreaPane> { public void AddRange(DockAreaPane[] areas) { foreach (var area in areas) Add(area); } }

    public class PaneButtonEventArgs : EventArgs { public DockablePaneBase Pane { get; set; } }
    public class CancelablePaneButtonEventArgs : CancelEventArgs { public DockablePaneBase Pane { get; set; } }
    public delegate void PaneButtonEventHandler(object sender, PaneButtonEventArgs e);
    public delegate void CancelablePaneButtonEventHandler(object sender, CancelablePaneButtonEventArgs e);

    /// <summary>Keeps the form's dock areas and panes.</summary>
    public partial class UltraDockManager : Component, ISupportInitialize
    {
        public UltraDockManager() { }
        public UltraDockManager(IContainer container) { container?.Add(this); }
        public DockAreasCollection DockAreas { get; } = new DockAreasCollection();
        public Control HostControl { get; set; }
        public bool ShowCloseButton { get; set; } = true;
        public event CancelablePaneButtonEventHandler BeforePaneButtonClick;
        public event PaneButtonEventHandler AfterPaneButtonClick;
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The form's panel that docks the pane windows.</summary>
    public class WindowDockingArea : Panel { public UltraDockManager Owner { get; set; } }
    /// <summary>The window showing one pane's control.</summary>
    public class DockableWindow : Panel { public UltraDockManager Owner { get; set; } }
    /// <summary>The strip that holds the tabs of unpinned panes.</summary>
    public class UnpinnedTabArea : Panel { public UltraDockManager Owner { get; set; } }
    /// <summary>The flyout that shows an unpinned pane: hidden until a pane is opened in it.</summary>
    public class AutoHideControl : Panel { public AutoHideControl() { Visible = false; } public UltraDockManager Owner { get; set; } }
}

namespace Infragistics.Win.UltraWinTabbedMdi
{
    /// <summary>Tabs for the MDI children of its form; the children stay MDI children of that form.</summary>
    public class UltraTabbedMdiManager : Component, ISupportInitialize
    {
        Form mdiParent;
        public UltraTabbedMdiManager() { }
        public UltraTabbedMdiManager(IContainer container) { container?.Add(this); }
        public Form MdiParent { get => mdiParent; set { mdiParent = value; if (value != null) value.IsMdiContainer = true; } }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinTree
{
    public class SelectEventArgs : EventArgs { public SelectEventArgs(UltraTreeNode node) { NewSelections = new List<UltraTreeNode> { node }; } public List<UltraTreeNode> NewSelections { get; } }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum Direction { Left, Right }
    public class MarqueeInfo { public Direction MarqueeDirection { get; set; } }

    public partial class UltraStatusPanel
    {
        bool enabled = true; string toolTipText;
        public bool Enabled { get => enabled; set { enabled = value; Bar?.Rebuild(); } }
        public string ToolTipText { get => toolTipText; set { toolTipText = value; Bar?.Rebuild(); } }
        public MarqueeInfo MarqueeInfo { get; } = new MarqueeInfo();
        ToolStripItem Finish(ToolStripItem item) { item.Enabled = enabled; item.ToolTipText = toolTipText; return item; }
    }
}
