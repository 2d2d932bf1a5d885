// Stand-in for Infragistics.Win.UltraWinToolbars, written from the callers: the manager keeps one tool per
// key (its Tools) and draws its toolbars, ribbon tabs and menus as WinForms ToolStrips in its dock areas (or
// its DockWithinContainer); clicking raises ToolClick, changing a combo/colour ToolValueChanged, the gallery
// GalleryToolItemClick/GalleryToolActiveItemChange, always with the manager's own tool of that key.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Keeps the manager's tools, looked up by key, while toolbars, menus, ribbon groups and tool
    /// areas hold placements that Root maps back to the manager's tool of the same key. It draws
    /// them as WinForms ToolStrip, MenuStrip and drop-down items instead of the library's own drawn
    /// toolbars and ribbon. Render throws away the previous strips and each root tool's Items, then
    /// builds a strip for each ribbon tab (when the ribbon is visible) and for each visible
    /// toolbar. It places each strip in the dock area of its position or in DockWithinContainer,
    /// and BeginInit holds drawing back until EndInit. A tool's SharedProps setters call Refresh,
    /// which rewrites every item that tool has drawn. User actions reach the manager's Raise
    /// methods, which skip any event the EventManager has switched off.
    /// </summary>
    public enum DockedPosition { Top, Bottom, Left, Right, Floating }
    public enum ToolDisplayStyle { Default, DefaultForToolType, ImageOnlyOnToolbars, TextOnlyAlways, TextOnlyInMenus, ImageAndText, ImageOnly = ImageOnlyOnToolbars, ImageOnlyOnMenus = 6 }
    public enum StateButtonToolbarDisplayStyle { Glyph, IconAndText, Default }
    public enum StateButtonMenuDisplayStyle { DisplayCheckmark, DisplayToolImage }
    public enum RibbonToolSize { Default, ImageOnly, Small, Normal, Medium, Large }
    public enum RibbonGroupToolLayoutDirection { Default, TopToBottom, LeftToRight }
    public enum LabelMenuDisplayStyle { Default, Caption, IconAndDescription }
    public enum ItemStyle { Default, ImageOnly, TextOnly, ImageAndText, TextPictureRight, TextPictureBelow }
    public enum DropDownArrowStyle { Default, None, Standard, SplitButton, Segmented, DoubleBar }
    public enum MiniToolbarAutoShow { Default, Disabled }
    public enum ToolbarStyle { Default, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007, WindowsVista, Professional }
    public enum ToolbarEventIds { ToolClick, ToolValueChanged, GalleryToolItemClick, GalleryToolActiveItemChange, BeforeToolDropdown, AfterToolCloseup }

    public class AppearancesSmall { public Appearance Appearance { get; set; } = new Appearance(); }

    /// <summary>Properties shared by every instance of a tool key.</summary>
    public class SharedProps
    {
        string caption; bool enabled = true, visible = true; readonly ToolBase tool;
        internal SharedProps(ToolBase tool) { this.tool = tool; }
        public string Caption { get => caption; set { caption = value; tool.Refresh(); } }
        public bool Enabled { get => enabled; set { enabled = value; tool.Refresh(); } }
        public bool Visible { get => visible; set { visible = value; tool.Refresh(); } }
        public string ToolTipText { get; set; }
        public string CustomizerCaption { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// Kept but never read: Show always sets both the caption and the image, while the library
        /// uses the display style to choose text, image or both.
        /// </summary>
        public ToolDisplayStyle DisplayStyle { get; set; }
        /// <summary>
        /// Only kept here: pressing the key does not click the tool, while in the library a tool's
        /// shortcut activates it as a click would.
        /// </summary>
        public Shortcut Shortcut { get; set; }
        public int Width { get; set; }
        public bool ShowInCustomizer { get; set; } = true;
        public AppearancesSmall AppearancesSmall { get; } = new AppearancesSmall();
        public AppearancesSmall AppearancesLarge { get; } = new AppearancesSmall();
    }

    /// <summary>Properties of one placement of a tool.</summary>
    public class InstanceProps
    {
        public string ButtonGroup { get; set; }
        public bool IsFirstInGroup { get; set; }
        public int Width { get; set; }
        public string Caption { get; set; }
        public ToolDisplayStyle DisplayStyle { get; set; }
        public RibbonToolSize MinimumSizeOnRibbon { get; set; }
        public RibbonToolSize PreferredSizeOnRibbon { get; set; }
        public AppearancesSmall AppearancesSmall { get; } = new AppearancesSmall();
    }

    /// <summary>A tool: its placements on toolbars refer to the manager's tool of the same Key.</summary>
    public class ToolBase
    {
        internal readonly List<ToolStripItem> Items = new List<ToolStripItem>();
        public ToolBase(string key) { Key = key; SharedProps = new SharedProps(this); }
        public string Key { get; }
        public object Tag { get; set; }
        public SharedProps SharedProps { get; }
        public InstanceProps InstanceProps { get; } = new InstanceProps();
        /// <summary>The control a container tool shows (a popup container drops it down).</summary>
        public virtual Control Control { get; set; }
        public UltraToolbarsManager ToolbarsManager { get; internal set; }
        public bool EnabledResolved => SharedProps.Enabled;
        internal string Caption => SharedProps.Caption ?? Key;
        internal UltraToolbarsManager Manager => ToolbarsManager;
        internal virtual void Clicked() => Manager?.RaiseToolClick(this, null);
        internal virtual ToolStripItem Create() { var button = new ToolStripButton(); button.Click += (sender, e) => Clicked(); return button; }
        internal ToolStripItem Render() { var item = Create(); Items.Add(item); Show(item); item.MouseEnter += (sender, e) => Manager?.RaiseMouseEnterElement(this); return item; }
        internal void Refresh() { foreach (var item in Items) Show(item); }
        internal virtual void Show(ToolStripItem item)
        {
            item.Text = Caption; item.Enabled = SharedProps.Enabled; item.Visible = SharedProps.Visible; item.ToolTipText = SharedProps.ToolTipText;
            // Only an Image object is shown. An Appearance.Image given as an index into the
            // manager's ImageListSmall is ignored here, while the library looks it up in that
            // list.
            if (SharedProps.AppearancesSmall.Appearance.Image is Image image) item.Image = image;
        }
    }

    public class ButtonTool : ToolBase { public ButtonTool(string key) : base(key) { } }
    public class LabelTool : ToolBase { public LabelTool(string key) : base(key) { } internal override ToolStripItem Create() => new ToolStripLabel(); }

    /// <summary>Button that stays down; in an option set only one is down at a time.</summary>
    public class StateButtonTool : ToolBase
    {
        bool isChecked;
        public StateButtonTool(string key) : base(key) { }
        public StateButtonTool(string key, string optionSetKey) : base(key) { OptionSetKey = optionSetKey; }
        public string OptionSetKey { get; set; }
        public StateButtonToolbarDisplayStyle ToolbarDisplayStyle { get; set; }
        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }
        public bool Checked
        {
            get => isChecked;
            set
            {
                isChecked = value; Refresh();
                if (value && OptionSetKey != null && Manager != null)
                    foreach (var tool in Manager.Tools) if (tool != this && tool is StateButtonTool other && other.OptionSetKey == OptionSetKey && other.isChecked) { other.isChecked = false; other.Refresh(); }
            }
        }
        internal override void Clicked()
        {
            OptionSet set = OptionSetKey == null ? null : Manager?.OptionSets[OptionSetKey];
            if (!(isChecked && set != null && !set.AllowAllUp)) Checked = !isChecked;
            base.Clicked();
        }
        internal override void Show(ToolStripItem item)
        {
            base.Show(item);
            if (item is ToolStripButton button) button.Checked = isChecked; else if (item is ToolStripMenuItem entry) entry.Checked = isChecked;
        }
    }

    /// <summary>Drop-down list of a ValueList; choosing raises ToolValueChanged.</summary>
    public partial class ComboBoxTool : ToolBase
    {
        int selectedIndex = -1; string text;
        public ComboBoxTool(string key) : base(key) { }
        public ValueList ValueList { get; set; } = new ValueList();
        public DropDownStyle DropDownStyle { get; set; }
        public int SelectedIndex { get => selectedIndex; set { if (selectedIndex == value) return; selectedIndex = value; text = null; Refresh(); Manager?.RaiseToolValueChanged(this); } }
        public ValueListItem SelectedItem { get => selectedIndex >= 0 && selectedIndex < Entries.Count ? Entries[selectedIndex] : null; set => SelectedIndex = value == null ? -1 : Entries.IndexOf(value); }
        public object Value { get => SelectedItem != null ? SelectedItem.DataValue : text; set { var item = ValueList.FindByDataValue(value); if (item != null) SelectedItem = item; else Text = Convert.ToString(value); } }
        public string Text
        {
            get => SelectedItem?.DisplayText ?? text;
            set { var item = ValueList.FindByDisplayText(value); if (item != null) SelectedItem = item; else { selectedIndex = -1; text = value; Refresh(); Manager?.RaiseToolValueChanged(this); } }
        }
        internal virtual IList<ValueListItem> Entries => ValueList.ValueListItems;
        internal override ToolStripItem Create()
        {
            var combo = new ToolStripComboBox();
            combo.SelectedIndexChanged += (sender, e) => { if (combo.Tag == null) SelectedIndex = combo.SelectedIndex; };
            return combo;
        }
        internal override void Show(ToolStripItem item)
        {
            var combo = (ToolStripComboBox)item; combo.Tag = this;
            combo.Enabled = SharedProps.Enabled; combo.Visible = SharedProps.Visible;
            if (combo.Items.Count != Entries.Count) { combo.Items.Clear(); foreach (var entry in Entries) combo.Items.Add(entry.DisplayText); }
            if (selectedIndex >= 0) combo.SelectedIndex = selectedIndex; else combo.Text = text ?? string.Empty;
            combo.Tag = null;
        }
    }

    /// <summary>Combo of the installed font names.</summary>
    public class FontListTool : ComboBoxTool
    {
        List<ValueListItem> fonts;
        public FontListTool(string key) : base(key) { }
        internal override IList<ValueListItem> Entries
        {
            get { if (fonts == null) { fonts = new List<ValueListItem>(); foreach (var family in FontFamily.Families) fonts.Add(new ValueListItem(family.Name, family.Name)); } return fonts; }
        }
    }

    public class TextBoxTool : ToolBase
    {
        string text;
        public TextBoxTool(string key) : base(key) { }
        public string Text { get => text; set { text = value; Refresh(); } }
        /// <summary>Colours and font of the text box (the forms copy the company box's one to the title boxes).</summary>
        public AppearanceBase EditAppearance { get; set; } = new Appearance();
        internal override ToolStripItem Create() { var box = new ToolStripTextBox(); box.TextChanged += (sender, e) => { text = box.Text; Manager?.RaiseToolValueChanged(this); }; return box; }
        internal override void Show(ToolStripItem item) { item.Enabled = SharedProps.Enabled; item.Visible = SharedProps.Visible; if (item.Text != (text ?? "")) item.Text = text ?? ""; if (item is ToolStripTextBox box) EditAppearance?.ApplyTo(box.TextBox); }
    }

    /// <summary>Colour button: opens the colour dialog; a chosen colour raises ToolValueChanged.</summary>
    public class PopupColorPickerTool : ToolBase
    {
        public PopupColorPickerTool(string key) : base(key) { }
        public Color SelectedColor { get; set; }
        public Color ReplaceableColor { get; set; }
        public bool Checked { get; set; }
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        /// <summary>
        /// Clicking opens the standard WinForms colour dialog, while the library's tool drops down
        /// a colour palette instead.
        /// </summary>
        internal override ToolStripItem Create()
        {
            var button = new ToolStripButton();
            button.Click += (sender, e) =>
            {
                using (var dialog = new ColorDialog { Color = SelectedColor })
                    if (dialog.ShowDialog() == DialogResult.OK) { SelectedColor = dialog.Color; Checked = true; Manager?.RaiseToolValueChanged(this); }
                Manager?.RaiseToolClick(this, null);
            };
            return button;
        }
    }

    public class GalleryToolItem
    {
        public GalleryToolItem(string key) { Key = key; }
        public string Key { get; }
        public object Tag { get; set; }
        public string Title { get; set; }
        public string ToolTipText { get; set; }
    }

    public class GalleryToolItemsCollection : Collection<GalleryToolItem>
    {
        public GalleryToolItem this[string key] { get { foreach (var item in this) if (item.Key == key) return item; return null; } }
        public void AddRange(GalleryToolItem[] items) { foreach (var item in items) Add(item); }
    }

    /// <summary>Drop-down of gallery items: pointing at one raises GalleryToolActiveItemChange, clicking GalleryToolItemClick.</summary>
    public class PopupGalleryTool : ToolBase
    {
        public PopupGalleryTool(string key) : base(key) { }
        public GalleryToolItemsCollection Items { get; } = new GalleryToolItemsCollection();
        public GalleryToolItemsCollection ItemsInternal => Items;
        public GalleryToolItem SelectedItem { get; set; }
        public string SelectedItemKey { get => SelectedItem?.Key; set => SelectedItem = Items[value]; }
        public ItemStyle ItemStyle { get; set; }
        public int PreferredDropDownColumns { get; set; }
        internal override ToolStripItem Create()
        {
            var button = new ToolStripDropDownButton();
            button.DropDownOpening += (sender, e) =>
            {
                button.DropDownItems.Clear();
                foreach (var galleryItem in Items)
                {
                    var entry = new ToolStripMenuItem(galleryItem.Title ?? galleryItem.ToolTipText ?? galleryItem.Key) { Checked = galleryItem == SelectedItem };
                    GalleryToolItem chosen = galleryItem;
                    entry.MouseEnter += (s, a) => Manager?.RaiseGalleryEvent(ToolbarEventIds.GalleryToolActiveItemChange, this, chosen);
                    entry.MouseLeave += (s, a) => Manager?.RaiseGalleryEvent(ToolbarEventIds.GalleryToolActiveItemChange, this, null);
                    entry.Click += (s, a) => { SelectedItem = chosen; Manager?.RaiseGalleryEvent(ToolbarEventIds.GalleryToolItemClick, this, chosen); };
                    button.DropDownItems.Add(entry);
                }
            };
            return button;
        }
    }

    public class ListToolItem
    {
        public ListToolItem(string key) { Key = key; }
        public string Key { get; set; }
        public string Text { get; set; }
        public object Value { get; set; }
    }

    /// <summary>List of entries in a drop-down; clicking one makes it the SelectedItem and raises ToolClick.</summary>
    public class ListTool : ToolBase
    {
        public ListTool(string key) : base(key) { }
        public List<ListToolItem> ListToolItems { get; } = new List<ListToolItem>();
        public List<ListToolItem> ListToolItemsInternal => ListToolItems;
        public ListToolItem SelectedItem { get; set; }
        public int SelectedItemIndex { get => ListToolItems.IndexOf(SelectedItem); set => SelectedItem = value < 0 ? null : ListToolItems[value]; }
        internal override ToolStripItem Create()
        {
            var button = new ToolStripDropDownButton();
            button.DropDownOpening += (sender, e) =>
            {
                button.DropDownItems.Clear();
                foreach (var listItem in ListToolItems)
                {
                    ListToolItem chosen = listItem;
                    button.DropDownItems.Add(listItem.Text ?? listItem.Key, null, (s, a) => { SelectedItem = chosen; Manager?.RaiseToolClick(this, chosen); });
                }
            };
            return button;
        }
    }

    /// <summary>Menu or drop-down button of its own Tools.</summary>
    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { Tools = new ToolsCollection(null); }
        public ToolsCollection Tools { get; }
        public PopupMenuSettings Settings { get; } = new PopupMenuSettings();
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        internal override ToolStripItem Create()
        {
            var button = new ToolStripDropDownButton();
            // Setting Cancel in BeforeToolDropdown does not stop the drop-down here, because the
            // flag is never read after the event. In the library, cancelling keeps the menu
            // closed.
            button.DropDownOpening += (sender, e) => { Manager?.RaiseBeforeToolDropdown(this); button.DropDownItems.Clear(); foreach (var tool in Tools) button.DropDownItems.Add(Manager.Root(tool).RenderInMenu()); };
            return button;
        }
    }

    public class ControlContainerTool : ToolBase
    {
        public ControlContainerTool(string key) : base(key) { }
        public string ControlName { get; set; }
        public override Control Control { get; set; }
        internal override ToolStripItem Create() => Control == null ? new ToolStripLabel() : (ToolStripItem)new ToolStripControlHost(Control);
    }

    /// <summary>Tools of the manager, a toolbar, a menu or a ribbon group, looked up by index or Key.</summary>
    public class ToolsCollection : Collection<ToolBase>
    {
        internal UltraToolbarsManager manager; // a toolbar's tools get it when the toolbar joins a manager
        internal ToolsCollection(UltraToolbarsManager manager) { this.manager = manager; }
        public ToolBase this[string key] { get { foreach (var tool in this) if (tool.Key == key) return tool; throw new KeyNotFoundException(key); } }
        public bool Exists(string key) { foreach (var tool in this) if (tool.Key == key) return true; return false; }
        public void AddRange(ToolBase[] tools) { foreach (var tool in tools) Add(tool); }
        public ToolBase GetItem(int index) => this[index];
        public ToolBase AddTool(string key) { foreach (var tool in manager.Tools) if (tool.Key == key) { Add(tool); return tool; } throw new KeyNotFoundException(key); }
        public void AddToolRange(string[] keys) { foreach (var key in keys) AddTool(key); }
        protected override void InsertItem(int index, ToolBase item) { if (manager != null) item.ToolbarsManager = manager; base.InsertItem(index, item); }
    }

    /// <summary>A toolbar: a ToolStrip of its tools (a MenuStrip for the main menu bar).</summary>
    /// <summary>What toolbars share: their tools.</summary>
    public abstract class UltraToolbarBase
    {
        public abstract ToolsCollection Tools { get; }
    }

    public partial class UltraToolbar : UltraToolbarBase
    {
        public UltraToolbar(string key) { Key = key; Tools = new ToolsCollection(null); }
        public string Key { get; }
        public string Text { get; set; }
        public override ToolsCollection Tools { get; }
        /// <summary>The tools placed on this toolbar itself (the same collection as Tools).</summary>
        public ToolsCollection NonInheritedTools => Tools;
        public DockedPosition DockedPosition { get; set; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public bool IsMainMenuBar { get; set; }
        public bool Visible { get; set; } = true;
        public bool IsStockToolbar { get; set; }
        public Point FloatingLocation { get; set; }
        public Size FloatingSize { get; set; }
    }

    public class UltraToolbarsCollection : Collection<UltraToolbar>
    {
        public UltraToolbar this[string key] { get { foreach (var toolbar in this) if (string.Equals(toolbar.Key, key, StringComparison.OrdinalIgnoreCase)) return toolbar; return null; } } // keys match in any case, as the library's
        public void AddRange(UltraToolbar[] toolbars) { foreach (var toolbar in toolbars) Add(toolbar); }
        internal UltraToolbarsManager Manager;
        protected override void InsertItem(int index, UltraToolbar item) { item.Tools.manager = Manager; base.InsertItem(index, item); }
    }

    public class OptionSet
    {
        public OptionSet(string key) { Key = key; }
        public string Key { get; }
        public bool AllowAllUp { get; set; } = true;
    }

    public class OptionSetCollection : Collection<OptionSet>
    {
        public OptionSet this[string key] { get { foreach (var set in this) if (set.Key == key) return set; return null; } }
        public void AddRange(OptionSet[] sets) { foreach (var set in sets) Add(set); }
    }

    public class RibbonGroup
    {
        public RibbonGroup(string key) { Key = key; Tools = new ToolsCollection(null); }
        public string Key { get; }
        public string Caption { get; set; }
        public ToolsCollection Tools { get; }
        public RibbonGroupToolLayoutDirection LayoutDirection { get; set; }
        public RibbonToolSize PreferredToolSize { get; set; }
    }

    public class RibbonGroupCollection : Collection<RibbonGroup> { public void AddRange(RibbonGroup[] groups) { foreach (var group in groups) Add(group); } }

    public class RibbonTab
    {
        public RibbonTab(string key) { Key = key; }
        public string Key { get; }
        public string Caption { get; set; }
        public string KeyTip { get; set; }
        public RibbonGroupCollection Groups { get; } = new RibbonGroupCollection();
    }

    public class RibbonTabCollection : Collection<RibbonTab> { public void AddRange(RibbonTab[] tabs) { foreach (var tab in tabs) Add(tab); } }

    public class ToolAreaSettings { public LabelMenuDisplayStyle LabelDisplayStyle { get; set; } public DefaultableBoolean ShowIconArea { get; set; } }

    /// <summary>A list of tool placements (quick access toolbar, application menu areas, mini toolbar).</summary>
    public class ToolArea
    {
        public ToolsCollection NonInheritedTools { get; } = new ToolsCollection(null);
        public ToolsCollection Tools => NonInheritedTools;
        public ToolAreaSettings Settings { get; } = new ToolAreaSettings();
    }

    public class ApplicationMenu
    {
        public string KeyTip { get; set; }
        public ToolArea ToolAreaLeft { get; } = new ToolArea();
        public ToolArea ToolAreaRight { get; } = new ToolArea();
    }

    public class MiniToolbar : ToolArea
    {
        public MiniToolbarAutoShow AutoShow { get; set; }
        public int ToolRowCount { get; set; }
    }

    /// <summary>The ribbon: drawn as one tool strip per tab, groups split by separators, after the quick access tools.</summary>
    public class Ribbon
    {
        public RibbonTabCollection NonInheritedRibbonTabs { get; } = new RibbonTabCollection();
        public RibbonTabCollection Tabs => NonInheritedRibbonTabs;
        public ToolArea QuickAccessToolbar { get; } = new ToolArea();
        public ToolArea TabItemToolbar { get; } = new ToolArea();
        /// <summary>
        /// The application menu's tool areas, TabItemToolbar and the manager's MiniToolbar are kept
        /// but never drawn by Render, unlike the library, which shows them with the ribbon.
        /// </summary>
        public ApplicationMenu ApplicationMenu { get; } = new ApplicationMenu();
        public bool Visible { get; set; }
        public bool IsMinimized { get; set; }
        public string Caption { get; set; }
    }

    /// <summary>Turns the manager's events on and off.</summary>
    public class EventManager
    {
        readonly HashSet<ToolbarEventIds> disabled = new HashSet<ToolbarEventIds>();
        public void SetEnabled(ToolbarEventIds id, bool enabled) { if (enabled) disabled.Remove(id); else disabled.Add(id); }
        public bool IsEnabled(ToolbarEventIds id) => !disabled.Contains(id);
        public bool AllEventsEnabled { get => disabled.Count == 0; set { if (value) disabled.Clear(); else foreach (ToolbarEventIds id in Enum.GetValues(typeof(ToolbarEventIds))) disabled.Add(id); } }
    }

    public class ToolEventArgs : EventArgs { public ToolEventArgs(ToolBase tool) { Tool = tool; } public ToolBase Tool { get; } }
    public class ToolClickEventArgs : ToolEventArgs { public ToolClickEventArgs(ToolBase tool, ListToolItem listToolItem) : base(tool) { ListToolItem = listToolItem; } public ListToolItem ListToolItem { get; } }
    public class GalleryToolItemEventArgs : EventArgs
    {
        public GalleryToolItemEventArgs(PopupGalleryTool galleryTool, GalleryToolItem item) { GalleryTool = galleryTool; Item = item; }
        public PopupGalleryTool GalleryTool { get; }
        public GalleryToolItem Item { get; }
    }
    public delegate void ToolEventHandler(object sender, ToolEventArgs e);
    /// <summary>Raised before a menu tool drops its tools down, so they can be enabled for the moment.</summary>
    public class BeforeToolDropdownEventArgs : ToolEventArgs { public BeforeToolDropdownEventArgs(ToolBase tool) : base(tool) { } public bool Cancel { get; set; } }
    public delegate void BeforeToolDropdownEventHandler(object sender, BeforeToolDropdownEventArgs e);
    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
    public delegate void GalleryToolItemEventHandler(object sender, GalleryToolItemEventArgs e);

    /// <summary>Area of a form edge that holds the manager's tool strips.</summary>
    public class UltraToolbarsDockArea : Panel
    {
        DockedPosition position; UltraToolbarsManager manager;
        public DockedPosition DockedPosition { get => position; set { position = value; Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right; } }
        public UltraToolbarsManager ToolbarsManager { get => manager; set { manager = value; value?.DockAreas.Add(this); value?.Render(); } }
    }

    /// <summary>Keeps the tools, toolbars and ribbon, draws them as tool strips and raises the tool events.</summary>
    public partial class UltraToolbarsManager : Component, ISupportInitialize
    {
        bool initializing, visible = true; readonly List<ToolStrip> strips = new List<ToolStrip>();
        internal readonly List<UltraToolbarsDockArea> DockAreas = new List<UltraToolbarsDockArea>();
        public UltraToolbarsManager() { Tools = new ToolsCollection(this); Toolbars.Manager = this; }
        public UltraToolbarsManager(IContainer container) : this() { container?.Add(this); }
        public ToolsCollection Tools { get; }
        public UltraToolbarsCollection Toolbars { get; } = new UltraToolbarsCollection();
        public OptionSetCollection OptionSets { get; } = new OptionSetCollection();
        public Ribbon Ribbon { get; } = new Ribbon();
        public MiniToolbar MiniToolbar { get; } = new MiniToolbar();
        public EventManager EventManager { get; } = new EventManager();
        public Control DockWithinContainer { get => container; set { container = value; Render(); } }
        Control container;
        public Type DockWithinContainerBaseType { get; set; }
        public int DesignerFlags { get; set; }
        public bool HideToolbars { get; set; }
        public ImageList ImageListSmall { get; set; }
        public ImageList ImageListLarge { get; set; }
        public bool Office2007UICompatibility { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public DefaultableBoolean ShowMenuShadows { get; set; }
        /// <summary>
        /// Style, ShowMenuShadows, Office2007UICompatibility and ShowFullMenusDelay are only kept.
        /// The strips take the WinForms look, while the library applies these settings to its
        /// drawing.
        /// </summary>
        public ToolbarStyle Style { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public bool Visible { get => visible; set { visible = value; foreach (var strip in strips) strip.Visible = value; } }
        public event ToolClickEventHandler ToolClick;
        public event ToolEventHandler ToolValueChanged;
        public event GalleryToolItemEventHandler GalleryToolItemClick, GalleryToolActiveItemChange;

        internal void RaiseToolClick(ToolBase tool, ListToolItem item) { if (EventManager.IsEnabled(ToolbarEventIds.ToolClick)) ToolClick?.Invoke(this, new ToolClickEventArgs(tool, item)); }
        public event BeforeToolDropdownEventHandler BeforeToolDropdown;
        internal void RaiseBeforeToolDropdown(ToolBase tool) { if (EventManager.IsEnabled(ToolbarEventIds.BeforeToolDropdown)) BeforeToolDropdown?.Invoke(this, new BeforeToolDropdownEventArgs(tool)); }
        internal void RaiseToolValueChanged(ToolBase tool) { if (EventManager.IsEnabled(ToolbarEventIds.ToolValueChanged)) { ToolValueChanged?.Invoke(this, new ToolEventArgs(tool)); (tool as ComboBoxTool)?.RaiseOwnValueChanged(this); } }
        internal void RaiseGalleryEvent(ToolbarEventIds id, PopupGalleryTool tool, GalleryToolItem item)
        {
            if (!EventManager.IsEnabled(id)) return;
            (id == ToolbarEventIds.GalleryToolItemClick ? GalleryToolItemClick : GalleryToolActiveItemChange)?.Invoke(this, new GalleryToolItemEventArgs(tool, item));
        }
        /// <summary>Clicks a tool as the user would: the manager's tool of that key raises its events.</summary>
        public void PerformClick(string key)
        {
            var tool = Tools[key];
            tool.Clicked();
        }

        internal ToolBase Root(ToolBase placed) { foreach (var tool in Tools) if (tool.Key == placed.Key) return tool; placed.ToolbarsManager = this; return placed; }

        /// <summary>Draws the ribbon and toolbars as tool strips in the dock areas (or the container).</summary>
        internal void Render()
        {
            if (initializing) return;
            foreach (var strip in strips) { strip.Parent?.Controls.Remove(strip); strip.Dispose(); }
            strips.Clear(); foreach (var tool in Tools) tool.Items.Clear();
            if (Ribbon.Visible)
                foreach (var tab in Ribbon.Tabs)
                {
                    // Every ribbon tab becomes its own strip, shown at once one under another, and
                    // each strip repeats the quick access tools. The library instead shows one
                    // tab's groups at a time under tab headers.
                    var strip = new ToolStrip { Text = tab.Caption, Dock = DockStyle.Top, Visible = visible };
                    foreach (var tool in Ribbon.QuickAccessToolbar.Tools) strip.Items.Add(Root(tool).Render());
                    foreach (var group in tab.Groups)
                    {
                        if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                        foreach (var tool in group.Tools) strip.Items.Add(Root(tool).Render());
                    }
                    Place(strip, DockedPosition.Top);
                }
            if (!HideToolbars)
                foreach (var toolbar in Toolbars)
                {
                    if (!toolbar.Visible) continue;
                    var strip = toolbar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
                    strip.Text = toolbar.Text; strip.Visible = visible;
                    foreach (var tool in toolbar.Tools)
                    {
                        var root = Root(tool);
                        if (tool.InstanceProps.IsFirstInGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                        strip.Items.Add(toolbar.IsMainMenuBar ? root.RenderInMenu() : root.Render());
                    }
                    Place(strip, toolbar.DockedPosition);
                }
        }
        void Place(ToolStrip strip, DockedPosition position)
        {
            Control host = DockAreas.Find(area => area.DockedPosition == position) ?? (Control)DockWithinContainer;
            if (host == null) return;
            // A Floating toolbar is docked at the top of DockWithinContainer here (or of an area
            // whose DockedPosition is Floating), ignoring FloatingLocation and FloatingSize.
            // Strips also follow collection order, not DockedRow or DockedColumn, unlike the
            // library.
            strip.Dock = position == DockedPosition.Bottom ? DockStyle.Bottom : position == DockedPosition.Left ? DockStyle.Left : position == DockedPosition.Right ? DockStyle.Right : DockStyle.Top;
            strips.Add(strip); host.Controls.Add(strip);
            if (host is UltraToolbarsDockArea area)
            {
                int size = 0; foreach (Control control in area.Controls) size += position == DockedPosition.Top || position == DockedPosition.Bottom ? control.Height : control.Width;
                if (position == DockedPosition.Top || position == DockedPosition.Bottom) area.Height = size; else area.Width = size;
            }
        }
        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Render(); }
    }

    internal static class ToolMenus
    {
        /// <summary>The tool as a menu entry: a menu keeps its own tools as sub-entries.</summary>
        internal static ToolStripItem RenderInMenu(this ToolBase tool)
        {
            if (!(tool is PopupMenuTool) && !(tool is ButtonTool) && !(tool is StateButtonTool)) return tool.Render();
            var entry = new ToolStripMenuItem(); tool.Items.Add(entry); tool.Show(entry);
            if (tool is PopupMenuTool menu)
            {
                entry.DropDownOpening += (sender, e) => { tool.Manager?.RaiseBeforeToolDropdown(menu); entry.DropDownItems.Clear(); foreach (var child in menu.Tools) entry.DropDownItems.Add(tool.Manager.Root(child).RenderInMenu()); };
                entry.DropDownItems.Add(new ToolStripSeparator());
            }
            else entry.Click += (sender, e) => tool.Clicked();
            return entry;
        }
    }
}
