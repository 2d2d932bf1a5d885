// Stand-in for Infragistics.Win.UltraWinGrid, written from the callers. UltraGrid is a DataGridView showing
// band 0 of its DataSource (a DataSet without DataMember shows its first table); bands, columns, rows and
// cells are read from the bound list itself (child bands from its relations), so rows, cell values, tags and
// appearances are there whether or not the grid is on screen. Cell values are written to the bound item;
// unbound columns keep theirs in the row. The DataGridView events are raised again as the Infragistics ones.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public enum AllowAddNew { Default, No, Yes, FixedAddRowOnTop, FixedAddRowOnBottom, TemplateOnTop, TemplateOnBottom, TemplateOnTopWithTabRepeat, TemplateOnBottomWithTabRepeat, TabRepeat }
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum ChildRow { First, Last }
    public enum UpdateMode { OnRowChange, OnCellChange, OnUpdate, OnRowChangeOrLostFocus, OnCellChangeOrLostFocus }
    public enum RowUpdateCancelAction { CancelUpdate, RetainDataAndActivation }
    public enum ViewStyle { SingleBand, MultiBand }
    public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }
    public enum CellClickAction { Default, Edit, RowSelect, CellSelect, EditAndSelectText }
    public enum SelectType { Default, None, Single, Extended, ExtendedAutoDrag, SingleAutoDrag }
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
    public enum RowSelectorNumberStyle { None, DataRowIndex, RowIndex, VisibleIndex, ListIndex }
    public enum AllowRowSummaries { Default, False, True, BasedOnDataType, SingleSummary, SingleSummaryBasedOnDataType }
    public enum ColumnStyle { Default, Edit, EditButton, CheckBox, TriStateCheckBox, DropDown, DropDownList, DropDownValidate, Button, DropDownCalendar, Date, DateWithoutDropDown, Time, DateTime, Currency, Integer, Double, URL, Image, IntegerWithSpin }
    public enum RowSizing { Default, Fixed, Free, AutoFixed, AutoFree, Synchronized }
    public enum SupportDataErrorInfo { None, RowsOnly, CellsOnly, RowsAndCells }
    [Flags] public enum PropertyCategories { None = 0, AppearanceCollection = 1, Bands = 2, ColScrollRegions = 4, General = 8, Groups = 16, RowScrollRegions = 32, SortedColumns = 64, UnboundColumns = 128, ValueLists = 256, Summaries = 512, ColumnFilters = 1024, All = 2047 }
    public enum RefreshRow { RefreshDisplay, FireInitializeRow, ReloadData }
    public enum UltraGridAction { AddNewRow, EnterEditMode, ExitEditMode, CommitRow, UndoCell, UndoRow, DeleteRows, NextCell, PrevCell, NextCellByTab, PrevCellByTab, NextRow, PrevRow, AboveRow, BelowRow, NextRowFromEdit, PrevRowFromEdit, FirstRowInGrid, LastRowInGrid, FirstCellInRow, LastCellInRow, CloseCellEmbeddableElement, EnterEditModeAndDropdown, ToggleCheckbox }

    /// <summary>Defaults for the rows, cells and headers of the grid or of a band; the behaviour ones steer the grid.</summary>
    public partial class UltraGridOverride
    {
        AllowAddNew allowAddNew; DefaultableBoolean allowDelete, allowUpdate, rowSelectors; CellClickAction cellClickAction; SelectType selectTypeRow;
        internal Action Changed;
        public AllowAddNew AllowAddNew { get => allowAddNew; set { allowAddNew = value; Changed?.Invoke(); } }
        public DefaultableBoolean AllowDelete { get => allowDelete; set { allowDelete = value; Changed?.Invoke(); } }
        public DefaultableBoolean AllowUpdate { get => allowUpdate; set { allowUpdate = value; Changed?.Invoke(); } }
        public DefaultableBoolean RowSelectors { get => rowSelectors; set { rowSelectors = value; Changed?.Invoke(); } }
        public CellClickAction CellClickAction { get => cellClickAction; set { cellClickAction = value; Changed?.Invoke(); } }
        public SelectType SelectTypeRow { get => selectTypeRow; set { selectTypeRow = value; Changed?.Invoke(); } }
        SupportDataErrorInfo supportDataErrorInfo;
        /// <summary>Whether the grid shows the IDataErrorInfo errors of the bound rows and of their cells.</summary>
        public SupportDataErrorInfo SupportDataErrorInfo { get => supportDataErrorInfo; set { supportDataErrorInfo = value; Changed?.Invoke(); } }
        /// <summary>
        /// These settings, down to DefaultRowHeight, are only kept: of them, only CellAppearance
        /// (of the layout and of a band) and the layout's RowAppearance are painted, by
        /// OnCellFormatting, while in Infragistics they steer cell and column selection, summaries,
        /// filtering, row sizing, row numbers, padding and the look of alternate, active, selected
        /// and header rows.
        /// </summary>
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public AllowRowSummaries AllowRowSummaries { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public RowSizing RowSizing { get; set; }
        public RowSelectorNumberStyle RowSelectorNumberStyle { get; set; }
        public Appearance CellAppearance { get; set; } = new Appearance();
        public Appearance RowAppearance { get; set; } = new Appearance();
        public Appearance RowAlternateAppearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public Appearance ActiveRowAppearance { get; set; } = new Appearance();
        public Appearance ActiveCellAppearance { get; set; } = new Appearance();
        public Appearance SelectedRowAppearance { get; set; } = new Appearance();
        public Appearance RowSelectorAppearance { get; set; } = new Appearance();
        public Appearance SummaryFooterAppearance { get; set; } = new Appearance();
        public Appearance SummaryValueAppearance { get; set; } = new Appearance();
        public int CellPadding { get; set; }
        public int DefaultRowHeight { get; set; }
    }

    public partial class GroupByBox
    {
        /// <summary>
        /// The group-by box is never shown by this stub, whatever these settings say; in
        /// Infragistics it is the area above the rows where columns are dragged to group by them.
        /// </summary>
        public bool Hidden { get; set; }
        public string Prompt { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance PromptAppearance { get; set; } = new Appearance();
        public Appearance BandLabelAppearance { get; set; } = new Appearance();
    }

    /// <summary>The grid's layout: bands, defaults and looks; Save/Load keep the column settings of each band.</summary>
    public partial class UltraGridLayout
    {
        AutoFitStyle autoFitStyle;
        public UltraGridLayout() : this(null) { }
        // A grid's layout always holds band 0: unbound columns can be added to it before the grid is bound.
        internal UltraGridLayout(UltraGridBase grid) { Grid = grid; Bands = new BandsCollection(); if (grid != null) { Override.Changed = grid.ApplyBehaviour; Bands.List.Add(new UltraGridBand(grid, null, string.Empty)); } }
        public UltraGridBase Grid { get; }
        public BandsCollection Bands { get; }
        /// <summary>Save writes every column setting anyway, so this flag only records the request.</summary>
        public bool ForceSerialization { get; set; }
        public RowsCollection Rows => Grid?.Rows;
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance CaptionAppearance { get; set; } = new Appearance();
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        /// <summary>
        /// View style, fixed headers, border style and scroll regions are only stored: this stub
        /// always shows band 0 alone as one flat list, where Infragistics shows child bands nested
        /// under their parent rows.
        /// </summary>
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        /// <summary>
        /// ExtendLastColumn maps to None here, so the last column is not widened; in Infragistics
        /// it stretches the last column to fill the grid.
        /// </summary>
        public AutoFitStyle AutoFitStyle { get => autoFitStyle; set { autoFitStyle = value; if (Grid != null) Grid.AutoSizeColumnsMode = value == AutoFitStyle.ResizeAllColumns ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; } }
        public bool AutoFitColumns { get => AutoFitStyle == AutoFitStyle.ResizeAllColumns; set => AutoFitStyle = value ? AutoFitStyle.ResizeAllColumns : AutoFitStyle.None; }
        public bool UseFixedHeaders { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public Dictionary<string, ValueList> ValueLists { get; } = new Dictionary<string, ValueList>();

        public void Save(string fileName) { using (var stream = File.Create(fileName)) Save(stream); }
        /// <summary>
        /// The categories are ignored here: every column setting is written, where Infragistics
        /// saves only the categories named.
        /// </summary>
        public void Save(Stream stream, PropertyCategories categories) => Save(stream);
        /// <summary>
        /// As with Save, the categories are ignored and every saved column setting is applied.
        /// </summary>
        public void Load(Stream stream, PropertyCategories categories) => Load(stream);
        /// <summary>Takes the column settings of another layout.</summary>
        public void Load(UltraGridLayout layout, PropertyCategories categories) { var stream = new MemoryStream(); layout.Save(stream); stream.Position = 0; Load(stream); }
        /// <summary>Writes, per band and column: key, hidden, width, caption, format, position and whether it is bound.</summary>
        public void Save(Stream stream)
        {
            var writer = new StreamWriter(stream);
            foreach (var band in Bands)
                foreach (var column in band.Columns)
                    writer.WriteLine(string.Join("\t", Uri.EscapeDataString(band.Key ?? ""), Uri.EscapeDataString(column.Key), column.Hidden, column.Width,
                        Uri.EscapeDataString(column.Header.Caption ?? ""), Uri.EscapeDataString(column.Format ?? ""), column.Header.VisiblePosition, column.IsBound));
            writer.Flush();
        }
        public void Load(string fileName) { using (var stream = File.OpenRead(fileName)) Load(stream); }
        /// <summary>Applies saved column settings to the bands of the same key; saved unbound columns are added.</summary>
        public void Load(Stream stream)
        {
            var reader = new StreamReader(stream); string line;
            while ((line = reader.ReadLine()) != null)
            {
                string[] part = line.Split('\t');
                if (part.Length < 8) continue;
                UltraGridBand band = Bands[Uri.UnescapeDataString(part[0])] ?? (Bands.Count > 0 ? Bands[0] : null);
                if (band == null) continue;
                string key = Uri.UnescapeDataString(part[1]);
                UltraGridColumn column = band.Columns.Exists(key) ? band.Columns[key] : part[7] == bool.FalseString ? band.Columns.Add(key) : null;
                if (column == null) continue;
                column.Hidden = bool.Parse(part[2]); column.Width = int.Parse(part[3]);
                column.Header.Caption = Uri.UnescapeDataString(part[4]); column.Format = Uri.UnescapeDataString(part[5]).Length == 0 ? null : Uri.UnescapeDataString(part[5]);
                column.Header.VisiblePosition = int.Parse(part[6]);
            }
            Grid?.SyncColumns();
        }
    }

    public class LayoutsCollection : List<UltraGridLayout> { public UltraGridLayout Add() { var layout = new UltraGridLayout(); Add(layout); return layout; } }

    public partial class BandsCollection : IEnumerable<UltraGridBand>
    {
        internal readonly List<UltraGridBand> List = new List<UltraGridBand>();
        public int Count => List.Count;
        public UltraGridBand this[int index] => List[index];
        public UltraGridBand this[string key] => List.Find(band => band.Key == key);
        public IEnumerator<UltraGridBand> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A level of the data: band 0 is the bound list, each child band a relation of its parent's rows.</summary>
    public partial class UltraGridBand
    {
        internal UltraGridBand(UltraGridBase grid, UltraGridBand parent, string key) { Grid = grid; ParentBand = parent; Key = key; Columns = new ColumnsCollection(this); }
        public UltraGridBase Grid { get; }
        public string Key { get; }
        public UltraGridBand ParentBand { get; }
        public int Index => Grid.DisplayLayout.Bands.List.IndexOf(this);
        public ColumnsCollection Columns { get; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        /// <summary>
        /// Summaries are only kept: no summary row is drawn, while Infragistics shows each
        /// summary's value under its column.
        /// </summary>
        public SummarySettingsCollection Summaries { get; } = new SummarySettingsCollection();
        /// <summary>
        /// Hidden, ColHeadersVisible and ColHeaderLines are only stored; band 0 is always shown
        /// with one line of headers, whereas in Infragistics they hide the band or its headers.
        /// </summary>
        public bool Hidden { get; set; }
        public bool ColHeadersVisible { get; set; } = true;
        public int ColHeaderLines { get; set; } = 1;
        public UltraGridLayout Layout => Grid.DisplayLayout;
        public SortedColumnsCollection SortedColumns => sorted ?? (sorted = new SortedColumnsCollection(this));
        SortedColumnsCollection sorted;
        internal List<UltraGridBand> ChildBands => Grid.DisplayLayout.Bands.List.FindAll(band => band.ParentBand == this);
        /// <summary>Adds a row to this band's list (band 0) and makes it the active row.</summary>
        public UltraGridRow AddNew()
        {
            // Only band 0 can take new rows in this stub; Infragistics can add rows to a child
            // band as well.
            if (Index != 0) throw new NotSupportedException("AddNew on a child band");
            var insert = new BeforeRowInsertEventArgs(this, null);
            Grid.RaiseBeforeRowInsert(insert);
            if (insert.Cancel) return null;
            // Mono's DataGridView fails when a list adds an item while its own new-row template is shown:
            // the template is put away for the add.
            bool template = Grid.AllowUserToAddRows; Grid.AllowUserToAddRows = false;
            object item;
            try { item = ((IBindingList)Grid.List).AddNew(); } finally { Grid.AllowUserToAddRows = template; }
            Grid.AddedRow = (item as DataRowView)?.Row;
            UltraGridRow row = Grid.RowFor(this, item, null);
            // The new row is already the active one when AfterRowInsert comes (handlers fill ActiveRow's cells).
            row.Activate();
            Grid.RaiseAfterRowInsert(row);
            return row;
        }
    }

    public partial class ColumnHeader : HeaderBase
    {
        string caption; int visiblePosition = -1; readonly UltraGridColumn column;
        internal ColumnHeader(UltraGridColumn column) { this.column = column; }
        public UltraGridColumn Column => column;
        public string Caption { get => caption ?? column.Key; set { caption = value; column.Sync(); } }
        public int VisiblePosition { get => visiblePosition < 0 ? column.Index : visiblePosition; set { visiblePosition = value; column.Band.Grid.SyncColumns(); } }
        public AppearanceBase Appearance { get; set; } = new Appearance();
        /// <summary>
        /// Tool tip and fixed header are only stored here; in Infragistics the header shows the tip
        /// and a fixed column stays in place while scrolling.
        /// </summary>
        public string ToolTipText { get; set; }
        public bool Fixed { get; set; }
    }

    /// <summary>A column of a band: bound to a property of the rows, or unbound (values kept in the rows).</summary>
    public partial class UltraGridColumn : Infragistics.Shared.KeyedSubObjectBase
    {
        bool hidden; int width; string format; Activation activation; internal PropertyDescriptor Property;
        internal UltraGridColumn(UltraGridBand band, string key, PropertyDescriptor property) { Band = band; Key = key; Property = property; Header = new ColumnHeader(this); }
        public UltraGridBand Band { get; internal set; }
        public override string Key { get; }
        public int Index => Band.Columns.List.IndexOf(this);
        public bool IsBound => Property != null;
        /// <summary>Compares two cells of the column when its rows are sorted; kept for the grid's sort, which orders bound columns only.</summary>
        public IComparer SortComparer { get; set; }
        public Type DataType { get => Property?.PropertyType ?? dataType ?? typeof(string); set => dataType = value; }
        Type dataType;
        public ColumnHeader Header { get; }
        public bool Hidden { get => hidden; set { hidden = value; Sync(); } }
        public int Width { get => width > 0 || View == null ? width : View.Width; set { width = value; Sync(); } }
        public string Format { get => format; set { format = value; Band.Grid.Invalidate(); } }
        public IFormatProvider FormatInfo { get; set; }
        public Activation CellActivation { get => activation; set { activation = value; Sync(); } }
        public Appearance CellAppearance { get; set; } = new Appearance();
        public Appearance CellButtonAppearance { get; set; } = new Appearance();
        /// <summary>
        /// Style only matters for Button and EditButton, whose content clicks raise
        /// ClickCellButton; this stub draws no check boxes, drop-downs, calendars or buttons for it
        /// as Infragistics does, and a ValueList only supplies display text, with no drop-down to
        /// pick from.
        /// </summary>
        public ColumnStyle Style { get; set; }
        public object ValueList { get; set; }
        public Control EditorControl { get; set; }
        public CellClickAction CellClickAction { get; set; }
        /// <summary>
        /// MaskInput, NullText aside, MaxLength, MinWidth, MaxWidth, TabStop and DefaultCellValue
        /// are only stored: the stub applies no mask, length limit, width bounds, tab skipping or
        /// default value to new rows, as Infragistics does.
        /// </summary>
        public string MaskInput { get; set; }
        public string NullText { get; set; }
        public object DefaultCellValue { get; set; }
        public int MaxLength { get; set; }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public bool TabStop { get; set; } = true;
        public object Tag { get; set; }
        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
        public Infragistics.Win.UltraWinMaskedEdit.MaskMode MaskDataMode { get; set; }
        public EmbeddableEditorBase Editor { get; set; }
        public DefaultableBoolean CellMultiLine { get => cellMultiLine; set { cellMultiLine = value; if (View != null) View.DefaultCellStyle.WrapMode = value == DefaultableBoolean.True ? DataGridViewTriState.True : DataGridViewTriState.NotSet; } }
        DefaultableBoolean cellMultiLine;
        /// <summary>
        /// Always false here, as this stub never groups rows; in Infragistics it is true for a
        /// column the rows are grouped by.
        /// </summary>
        public bool IsGroupByColumn => false;
        public AllowRowSummaries AllowRowSummaries { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        /// <summary>
        /// Only band 0 columns have a DataGridView column, so settings of child-band columns change
        /// nothing on screen.
        /// </summary>
        internal DataGridViewColumn View => Band.Index == 0 && Band.Grid.Columns.Contains(Key) ? Band.Grid.Columns[Key] : null;
        /// <summary>Pushes hidden, width, caption and read-only onto the shown column.</summary>
        internal void Sync()
        {
            DataGridViewColumn view = View;
            if (view == null) return;
            view.Visible = !hidden; view.HeaderText = Header.Caption; if (width > 0) view.Width = width;
            view.ReadOnly = activation != Activation.AllowEdit;
        }
        /// <summary>The text shown for a value: the value list's display text, else the value formatted with Format.</summary>
        internal string Display(object value)
        {
            if (value == null || value is DBNull) return NullText ?? string.Empty;
            if (ValueList is ValueList list) { var item = list.FindByDataValue(value); if (item != null) return item.DisplayText; }
            return format != null && value is IFormattable formattable ? formattable.ToString(format, FormatInfo ?? CultureInfo.CurrentCulture) : Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        readonly UltraGridBand band; internal readonly List<UltraGridColumn> List = new List<UltraGridColumn>();
        internal ColumnsCollection(UltraGridBand band) { this.band = band; }
        public int Count => List.Count;
        public UltraGridColumn this[int index] => List[index];
        public UltraGridColumn this[string key] => List.Find(column => string.Equals(column.Key, key, StringComparison.OrdinalIgnoreCase)) ?? throw new ArgumentException("Key not found: " + key, nameof(key));
        public UltraGridColumn this[UltraGridColumn column] => column;
        public bool Exists(string key) => List.Exists(column => string.Equals(column.Key, key, StringComparison.OrdinalIgnoreCase));
        public int IndexOf(UltraGridColumn column) => List.IndexOf(column);
        public int IndexOf(string key) => List.FindIndex(column => string.Equals(column.Key, key, StringComparison.OrdinalIgnoreCase));
        public UltraGridColumn Add(string key) => Insert(List.Count, key);
        public UltraGridColumn Add(string key, string caption) { var column = Add(key); column.Header.Caption = caption; return column; }
        /// <summary>Adds an unbound column (shown as an extra grid column on band 0); a key the band has is refused.</summary>
        public UltraGridColumn Insert(int index, string key)
        {
            if (Exists(key)) throw new ArgumentException("Key already exists: " + key, nameof(key));
            var column = new UltraGridColumn(band, key, null);
            List.Insert(index, column);
            if (band.Index == 0 && !band.Grid.Columns.Contains(key)) band.Grid.Columns.Add(new DataGridViewTextBoxColumn { Name = key, HeaderText = key });
            band.Grid.SyncColumns();
            return column;
        }
        public void Remove(string key) { var column = this[key]; List.Remove(column); if (column.View != null && !column.IsBound) band.Grid.Columns.Remove(column.View); }
        public void ClearUnbound() { foreach (var column in List.FindAll(c => !c.IsBound)) Remove(column.Key); }
        internal void Add(UltraGridColumn column) => List.Add(column);
        public IEnumerator<UltraGridColumn> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The rows of a band under one parent, read live from the bound list.</summary>
    public partial class RowsCollection : IEnumerable<UltraGridRow>
    {
        readonly Func<IList> source; readonly UltraGridRow parent;
        internal RowsCollection(UltraGridBand band, Func<IList> source, UltraGridRow parent) { Band = band; this.source = source; this.parent = parent; }
        public UltraGridBand Band { get; }
        /// <summary>The data rows only: Mono's DataGridView adds a pending item to a DataView when its new-row template
        /// is entered; the real grid's template row is not among the rows (a row from Band.AddNew is).</summary>
        internal IList List
        {
            get
            {
                IList list = Band == null ? null : source();
                if (list == null || !Band.Grid.Pending(list)) return list;
                var rows = new ArrayList(list); rows.RemoveAt(rows.Count - 1); return rows;
            }
        }
        public int Count => List?.Count ?? 0;
        public UltraGridRow this[int index] => Band.Grid.RowFor(Band, List[index], parent);
        public void Refresh(RefreshRow action) { if (action == RefreshRow.FireInitializeRow) foreach (var row in this) Band.Grid.RaiseInitializeRow(row, true); else Band?.Grid.Invalidate(); }
        public IEnumerator<UltraGridRow> GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The columns a band is sorted by; on band 0 the grid shows the rows in that order.</summary>
    public class SortedColumnsCollection : IEnumerable<UltraGridColumn>
    {
        readonly UltraGridBand band; readonly List<UltraGridColumn> list = new List<UltraGridColumn>();
        internal SortedColumnsCollection(UltraGridBand band) { this.band = band; }
        public int Count => list.Count;
        public UltraGridColumn this[int index] => list[index];
        public void Add(string key, bool descending) => Add(band.Columns[key], descending);
        /// <summary>Sorts by the column; the grid shows no group-by rows, so grouping leaves the rows sorted only.</summary>
        public void Add(string key, bool descending, bool groupBy) => Add(band.Columns[key], descending);
        public void Add(UltraGridColumn column, bool descending)
        {
            list.Remove(column); list.Add(column);
            // The rows are the bound list's: an unbound column (values kept beside the list) is recorded as sorted only.
            if (column.View != null && column.IsBound) band.Grid.Sort(column.View, descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
        }
        public void Clear() => list.Clear();
        public bool Contains(UltraGridColumn column) => list.Contains(column);
        public IEnumerator<UltraGridColumn> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class UltraGridChildBand
    {
        internal UltraGridChildBand(UltraGridBand band, RowsCollection rows) { Band = band; Rows = rows; }
        public UltraGridBand Band { get; }
        public RowsCollection Rows { get; }
    }

    public class ChildBandsCollection : IEnumerable<UltraGridChildBand>
    {
        readonly List<UltraGridChildBand> list;
        internal ChildBandsCollection(List<UltraGridChildBand> list) { this.list = list; }
        public int Count => list.Count;
        public UltraGridChildBand this[int index] => list[index];
        public UltraGridChildBand this[string key] => list.Find(child => child.Band.Key == key);
        public IEnumerator<UltraGridChildBand> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A row: its bound item (ListObject), its cells, and the values of unbound columns.</summary>
    public partial class UltraGridRow : Infragistics.Shared.SubObjectBase
    {
        internal readonly Dictionary<UltraGridColumn, UltraGridCell> CellCache = new Dictionary<UltraGridColumn, UltraGridCell>();
        internal readonly Dictionary<string, object> Unbound = new Dictionary<string, object>();
        Appearance appearance;
        internal UltraGridRow(UltraGridBand band, object listObject, UltraGridRow parentRow) { Band = band; ListObject = listObject; ParentRow = parentRow; Cells = new CellsCollection(this); }
        public UltraGridBand Band { get; }
        public object ListObject { get; }
        public UltraGridRow ParentRow { get; }
        public CellsCollection Cells { get; }
        /// <summary>
        /// Every row is a plain data row in this stub, since it makes no group-by rows as
        /// Infragistics does.
        /// </summary>
        public bool IsDataRow => true;
        public bool IsGroupByRow => false;
        public bool IsAddRow => ListObject is DataRowView view && view.IsNew;
        public Appearance Appearance { get => appearance ?? (appearance = new Appearance()); set { appearance = value; Band.Grid.Invalidate(); } }
        internal RowsCollection Siblings => ParentRow == null ? Band.Grid.Rows : ParentRow.ChildBands[Band.Key].Rows;
        /// <summary>Position of the row among its band's rows under the same parent.</summary>
        public int Index { get { var list = Siblings.List; object key = UltraGridBase.Identity(ListObject); for (int i = 0; i < list.Count; i++) if (ReferenceEquals(UltraGridBase.Identity(list[i]), key)) return i; return -1; } }
        public int ListIndex => Index;
        /// <summary>
        /// VisibleIndex is the same as Index here, so hidden rows still count; in Infragistics
        /// hidden and filtered-out rows are skipped.
        /// </summary>
        public int VisibleIndex => Index;
        internal DataGridViewRow View { get { int index = Band.Index == 0 ? Index : -1; return index >= 0 && index < Band.Grid.RowCount ? Band.Grid.GridRows[index] : null; } }
        public bool Selected { get => View?.Selected ?? false; set { if (View != null) View.Selected = value; } }
        /// <summary>
        /// Hidden and Height act only on band 0 rows: a child row has no DataGridView row, so it
        /// reads as not hidden with height 0 and ignores writes.
        /// </summary>
        public bool Hidden { get => View != null && !View.Visible; set { if (View != null) { if (value) Band.Grid.LeaveRow(View); View.Visible = !value; } } }
        /// <summary>
        /// Only stored: child rows are never shown by this stub, so expanding changes nothing,
        /// unlike Infragistics, which shows the child rows under an expanded row.
        /// </summary>
        public bool Expanded { get; set; }
        /// <summary>
        /// Always false, as this stub filters no rows.
        /// </summary>
        public bool IsFilteredOut => false;
        public int Height { get => View?.Height ?? 0; set { if (View != null) View.Height = value; } }
        public bool IsActiveRow => Band.Grid.ActiveRow == this;
        public ChildBandsCollection ChildBands
        {
            get
            {
                var list = new List<UltraGridChildBand>();
                foreach (var band in Band.ChildBands) { UltraGridBand child = band; list.Add(new UltraGridChildBand(child, new RowsCollection(child, () => Band.Grid.ChildList(this, child), this))); }
                return new ChildBandsCollection(list);
            }
        }
        public bool HasChild() { foreach (var child in ChildBands) if (child.Rows.Count > 0) return true; return false; }
        public void Activate() => Band.Grid.ActiveRow = this;
        public void PerformAutoSize() { if (View != null) Band.Grid.AutoResizeRow(View.Index); }
        public void Refresh() => Band.Grid.Invalidate();
        public void Refresh(RefreshRow action) { if (action == RefreshRow.FireInitializeRow) Band.Grid.RaiseInitializeRow(this, true); else Refresh(); }
        /// <summary>Commits the row's pending edit to its list.</summary>
        public bool Update() { (ListObject as IEditableObject)?.EndEdit(); return true; }
        public void CancelUpdate() => (ListObject as IEditableObject)?.CancelEdit();
        public bool Delete() => Delete(true);
        /// <summary>Deletes the row from its list after BeforeRowsDeleted (asking the user when displayPrompt stays on).</summary>
        public bool Delete(bool displayPrompt) => Band.Grid.DeleteRows(new[] { this }, displayPrompt);
        public object GetCellValue(UltraGridColumn column) => Cells[column].Value;
    }

    public class CellsCollection : IEnumerable<UltraGridCell>
    {
        readonly UltraGridRow row;
        internal CellsCollection(UltraGridRow row) { this.row = row; }
        public int Count => row.Band.Columns.Count;
        public UltraGridCell this[int index] => this[row.Band.Columns[index]];
        public UltraGridCell this[string key] => this[row.Band.Columns[key]];
        public UltraGridCell this[UltraGridColumn column] { get { if (!row.CellCache.TryGetValue(column, out var cell)) row.CellCache[column] = cell = new UltraGridCell(row, column); return cell; } }
        public bool Exists(string key) => row.Band.Columns.Exists(key);
        public IEnumerator<UltraGridCell> GetEnumerator() { foreach (var column in row.Band.Columns) yield return this[column]; }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A cell: reads and writes its row's bound item (or the row's unbound value).</summary>
    public partial class UltraGridCell
    {
        Appearance appearance;
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { Row = row; Column = column; }
        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get; }
        public UltraGridBand Band => Row.Band;
        public object Tag { get; set; }
        public Activation Activation { get; set; }
        public bool Hidden { get; set; }
        public Appearance Appearance { get => appearance ?? (appearance = new Appearance()); set { appearance = value; Row.Band.Grid.Invalidate(); } }
        internal bool HasAppearance => appearance != null;
        public object OriginalValue => Row.ListObject is DataRowView view && view.Row.HasVersion(DataRowVersion.Original) && Column.IsBound ? view.Row[Column.Key, DataRowVersion.Original] : Value;
        /// <summary>The cell's value; setting it converts to the column's type and raises BeforeCellUpdate/AfterCellUpdate.</summary>
        public object Value
        {
            get
            {
                if (!Column.IsBound) return Row.Unbound.TryGetValue(Column.Key, out var value) ? value : null;
                return Row.ListObject is DataRowView view ? view.Row[Column.Key] : Column.Property.GetValue(Row.ListObject);
            }
            set
            {
                object converted = value;
                if (value == null && Row.ListObject is DataRowView) converted = DBNull.Value;
                else if (value != null && !(value is DBNull) && Column.IsBound && !Column.DataType.IsInstanceOfType(value) && value is IConvertible)
                    converted = Convert.ChangeType(value, System.Nullable.GetUnderlyingType(Column.DataType) ?? Column.DataType, CultureInfo.CurrentCulture);
                var before = new BeforeCellUpdateEventArgs(this, converted);
                Row.Band.Grid.RaiseBeforeCellUpdate(before);
                if (before.Cancel) return;
                if (!Column.IsBound) Row.Unbound[Column.Key] = converted;
                else if (Row.ListObject is DataRowView view) view.Row[Column.Key] = converted;
                else Column.Property.SetValue(Row.ListObject, converted);
                // The open editor shows the new value (ending the edit keeps it); Mono's RefreshEdit focuses the editor, so the
                // focus goes back where it was (a cell being left would otherwise drop its focused editor, and the form bounce
                // the focus through its first control).
                if (IsInEditMode) { Control focused = Row.Band.Grid.FindForm()?.ActiveControl; Row.Band.Grid.RefreshEdit(); focused?.Focus(); }
                Row.Band.Grid.Invalidate();
                Row.Band.Grid.RaiseAfterCellUpdate(this);
            }
        }
        /// <summary>The text shown: while the cell is edited, the editor's text (not yet its value).</summary>
        public string Text => IsInEditMode && Row.Band.Grid.EditingControl is Control editor ? editor.Text : Column.Display(Value);
        public bool Selected { get => View?.Selected ?? false; set { if (View != null) View.Selected = value; } }
        public bool IsInEditMode => Row.Band.Grid.IsCurrentCellInEditMode && Row.Band.Grid.CurrentCell == View;
        internal DataGridViewCell View => Row.View != null && Column.View != null ? Row.View.Cells[Column.View.Index] : null;
        public void Activate() => Row.Band.Grid.ActiveCell = this;
        public void SelectAll() => (Row.Band.Grid.EditingControl as TextBoxBase)?.SelectAll();
        public void Refresh() => Row.Band.Grid.Invalidate();
    }

    public class SummarySettings
    {
        public string Key { get; set; }
        public SummaryType SummaryType { get; set; }
        public UltraGridColumn SourceColumn { get; set; }
        public string DisplayFormat { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public IFormatProvider DisplayFormatProvider { get; set; }
        public SummaryPosition SummaryPosition { get; set; }
        /// <summary>The column under which the summary shows (with SummaryPosition.UseSummaryPositionColumn).</summary>
        public UltraGridColumn SummaryPositionColumn { get; set; }
    }
    public enum SummaryType { Average, Count, Maximum, Minimum, Sum, Custom, Formula }
    public class SummarySettingsCollection : List<SummarySettings>
    {
        public SummarySettings Add(SummaryType type, UltraGridColumn column) { var summary = new SummarySettings { SummaryType = type, SourceColumn = column, Key = column?.Key }; Add(summary); return summary; }
        public SummarySettings Add(string key, SummaryType type, UltraGridColumn column) { var summary = Add(type, column); summary.Key = key; return summary; }
        /// <summary>
        /// The calculator is ignored here, so a Custom summary computes nothing; Infragistics calls
        /// it to work out the value.
        /// </summary>
        public SummarySettings Add(SummaryType type, ICustomSummaryCalculator calculator, UltraGridColumn column, SummaryPosition position, UltraGridColumn positionColumn) { var summary = Add(type, column); summary.SummaryPosition = position; summary.SummaryPositionColumn = positionColumn; return summary; }
    }

    /// <summary>What is selected: rows and cells of the grid.</summary>
    public class Selected
    {
        readonly UltraGridBase grid;
        internal Selected(UltraGridBase grid) { this.grid = grid; }
        public SelectedRowsCollection Rows
        {
            get
            {
                var rows = new SelectedRowsCollection(grid);
                foreach (DataGridViewRow view in grid.SelectedRows) if (view.Index < grid.Rows.Count) rows.List.Add(grid.Rows[view.Index]);
                rows.List.Sort((a, b) => a.Index.CompareTo(b.Index));
                return rows;
            }
        }
        public List<UltraGridCell> Cells
        {
            get
            {
                var cells = new List<UltraGridCell>();
                foreach (DataGridViewCell view in grid.SelectedCells)
                    if (view.RowIndex < grid.Rows.Count && grid.DisplayLayout.Bands.Count > 0 && grid.DisplayLayout.Bands[0].Columns.Exists(grid.Columns[view.ColumnIndex].Name))
                        cells.Add(grid.Rows[view.RowIndex].Cells[grid.Columns[view.ColumnIndex].Name]);
                return cells;
            }
        }
        /// <summary>
        /// A plain list, not tied to what is selected on screen; in Infragistics it holds the
        /// selected columns.
        /// </summary>
        public List<UltraGridColumn> Columns { get; } = new List<UltraGridColumn>();
    }

    public class SelectedRowsCollection : IEnumerable<UltraGridRow>
    {
        readonly UltraGridBase grid; internal readonly List<UltraGridRow> List = new List<UltraGridRow>();
        internal SelectedRowsCollection(UltraGridBase grid) { this.grid = grid; }
        public int Count => List.Count;
        /// <summary>A copy of the selected rows, for loops that delete them.</summary>
        public object[] All => List.ToArray();
        public UltraGridRow this[int index] => List[index];
        public void Add(UltraGridRow row) { row.Selected = true; List.Add(row); }
        public void AddRange(UltraGridRow[] rows) { foreach (var row in rows) Add(row); }
        public void Clear() { grid.ClearSelection(); List.Clear(); }
        public IEnumerator<UltraGridRow> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class InitializeLayoutEventArgs : EventArgs { internal InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; } public UltraGridLayout Layout { get; } }
    public class InitializeRowEventArgs : EventArgs { internal InitializeRowEventArgs(UltraGridRow row, bool again) { Row = row; ReInitialize = again; } public UltraGridRow Row { get; } public bool ReInitialize { get; } }
    public class CellEventArgs : EventArgs { public CellEventArgs(UltraGridCell cell) { Cell = cell; } public UltraGridCell Cell { get; } }
    public class CancelableCellEventArgs : CancelEventArgs { public CancelableCellEventArgs(UltraGridCell cell) { Cell = cell; } public UltraGridCell Cell { get; } }
    public class BeforeCellUpdateEventArgs : CancelableCellEventArgs { public BeforeCellUpdateEventArgs(UltraGridCell cell, object newValue) : base(cell) { NewValue = newValue; } public object NewValue { get; } }
    public class RowEventArgs : EventArgs { public RowEventArgs(UltraGridRow row) { Row = row; } public UltraGridRow Row { get; } }
    public class CancelableRowEventArgs : CancelEventArgs { public CancelableRowEventArgs(UltraGridRow row) { Row = row; } public UltraGridRow Row { get; } }
    public class DoubleClickRowEventArgs : EventArgs { public DoubleClickRowEventArgs(UltraGridRow row) { Row = row; } public UltraGridRow Row { get; } }
    public class DoubleClickCellEventArgs : EventArgs { public DoubleClickCellEventArgs(UltraGridCell cell) { Cell = cell; } public UltraGridCell Cell { get; } }
    public class BeforeRowInsertEventArgs : CancelEventArgs { public BeforeRowInsertEventArgs(UltraGridBand band, UltraGridRow parentRow) { Band = band; ParentRow = parentRow; } public UltraGridBand Band { get; } public UltraGridRow ParentRow { get; } }
    public class BeforeRowsDeletedEventArgs : CancelEventArgs { public BeforeRowsDeletedEventArgs(UltraGridRow[] rows, bool displayPromptMsg) { Rows = rows; DisplayPromptMsg = displayPromptMsg; } public UltraGridRow[] Rows { get; } public bool DisplayPromptMsg { get; set; } }
    /// <summary>
    /// Neither flag is ever set here, so both read false, even when Escape cancels the edit;
    /// Infragistics sets CancellingEditOperation in that case.
    /// </summary>
    public class BeforeExitEditModeEventArgs : CancelEventArgs { public bool CancellingEditOperation { get; internal set; } public bool ForceExit { get; internal set; } }
    public class AfterSelectChangeEventArgs : EventArgs { public AfterSelectChangeEventArgs(Type type) { Type = type; } public Type Type { get; } }
    public class BandEventArgs : EventArgs { public BandEventArgs(UltraGridBand band) { Band = band; } public UltraGridBand Band { get; } }
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);
    public delegate void BeforeCellUpdateEventHandler(object sender, BeforeCellUpdateEventArgs e);
    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public delegate void CancelableRowEventHandler(object sender, CancelableRowEventArgs e);
    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);
    public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);
    public delegate void BeforeRowInsertEventHandler(object sender, BeforeRowInsertEventArgs e);
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);
    public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);
    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
    public delegate void BandEventHandler(object sender, BandEventArgs e);

    /// <summary>The part of the grid drawing a cell.</summary>
    public class CellUIElement : UIElement
    {
        public CellUIElement(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
        public override object GetContext(Type type) => type == typeof(UltraGridCell) ? Cell : type == typeof(UltraGridRow) ? Cell.Row : type == typeof(UltraGridColumn) ? (object)Cell.Column : null;
    }

    /// <summary>The grid itself (see the file comment).</summary>
    public partial class UltraGridBase : DataGridView, ISupportInitialize
    {
        object dataSource; string dataMember; IBindingList watched; UltraGridRow lastActive;
        readonly Dictionary<object, UltraGridRow> rows = new Dictionary<object, UltraGridRow>(new ByReference());
        public UltraGridBase() { DisplayLayout = new UltraGridLayout(this); Selected = new Selected(this); }
        public UltraGridLayout DisplayLayout { get; }
        public Selected Selected { get; }
        public RowsCollection Rows => new RowsCollection(DisplayLayout.Bands.Count > 0 ? DisplayLayout.Bands[0] : null, () => List, null);
        internal DataGridViewRowCollection GridRows => base.Rows;
        /// <summary>The active row may be hidden: the current cell moves to another visible row first (a DataGridView refuses to hide its current row).</summary>
        internal void LeaveRow(DataGridViewRow view)
        {
            if (CurrentCell == null || CurrentCell.RowIndex != view.Index) return;
            foreach (DataGridViewRow other in base.Rows) if (other != view && other.Visible) foreach (DataGridViewCell cell in other.Cells) if (cell.Visible) { CurrentCell = cell; return; }
        }
        internal DataRow AddedRow { get; set; }
        /// <summary>Whether the list ends with the item Mono's DataGridView adds when its new-row template is entered (not one from Band.AddNew).</summary>
        internal bool Pending(IList list) => list is DataView view && view.Count > 0 && view[view.Count - 1].IsNew && view[view.Count - 1].Row != AddedRow;
        /// <summary>
        /// Update mode, cancel action, exit-on-leave and the theming switches are only stored;
        /// commits follow the DataGridView's own rules, not the chosen UpdateMode as in
        /// Infragistics.
        /// </summary>
        public UpdateMode UpdateMode { get; set; }
        public RowUpdateCancelAction RowUpdateCancelAction { get; set; }
        public bool ExitEditModeOnLeave { get; set; } = true;
        public bool SupportThemes { get; set; }
        public bool UseAppStyling { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public LayoutsCollection Layouts { get; } = new LayoutsCollection();
        /// <summary>
        /// Only layout is suspended, so the grid still repaints between the calls; Infragistics
        /// stops painting until EndUpdate.
        /// </summary>
        public void BeginUpdate() => SuspendLayout();
        public void EndUpdate() { ResumeLayout(); Invalidate(); }
        /// <summary>Prints the visible columns of the rows as a text table, after the print dialog.</summary>
        public void Print()
        {
            // Only band 0's visible columns are printed, as plain text without appearances or
            // child rows, where Infragistics prints the grid as it looks.
            using (var document = new System.Drawing.Printing.PrintDocument())
            using (var dialog = new PrintDialog { Document = document })
            {
                var lines = new List<string>(); int next = 0;
                var shown = DisplayLayout.Bands.Count == 0 ? new List<UltraGridColumn>() : new List<UltraGridColumn>(DisplayLayout.Bands[0].Columns).FindAll(c => !c.Hidden);
                lines.Add(string.Join("\t", shown.ConvertAll(c => c.Header.Caption)));
                foreach (var row in Rows) lines.Add(string.Join("\t", shown.ConvertAll(c => row.Cells[c].Text)));
                document.PrintPage += (sender, e) =>
                {
                    float y = e.MarginBounds.Top;
                    while (next < lines.Count && y + Font.Height <= e.MarginBounds.Bottom) { e.Graphics.DrawString(lines[next++], Font, Brushes.Black, e.MarginBounds.Left, y); y += Font.Height; }
                    e.HasMorePages = next < lines.Count;
                };
                if (dialog.ShowDialog(this) == DialogResult.OK) document.Print();
            }
        }
        public new object DataSource { get => dataSource; set { dataSource = value; Bind(); } }
        public new string DataMember { get => dataMember; set { dataMember = value; Bind(); } }
        public void SetDataBinding(object dataSource, string dataMember) { this.dataSource = dataSource; this.dataMember = dataMember; Bind(); }
        public void DataBind() => Bind();
        /// <summary>The list band 0 shows (a table's DefaultView for a DataSet or DataTable); the grid's rows are bound to this same list.</summary>
        internal IList List => dataSource is DataSet set ? set.Tables[Member]?.DefaultView : dataSource is DataTable table ? table.DefaultView : dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember ?? string.Empty) as IList;
        string Member => string.IsNullOrEmpty(dataMember) && dataSource is DataSet set && set.Tables.Count > 0 ? set.Tables[0].TableName : dataMember ?? string.Empty;

        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;
        public event CellEventHandler AfterCellUpdate, CellChange, ClickCellButton, ClickCell;
        public event BeforeCellUpdateEventHandler BeforeCellUpdate;
        public event RowEventHandler AfterRowInsert, AfterRowUpdate;
        public event CancelableRowEventHandler BeforeRowUpdate;
        public event DoubleClickRowEventHandler DoubleClickRow;
        public event DoubleClickCellEventHandler DoubleClickCell;
        public event BeforeRowInsertEventHandler BeforeRowInsert;
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
        public event BeforeExitEditModeEventHandler BeforeExitEditMode;
        public event AfterSelectChangeEventHandler AfterSelectChange;
        public event BandEventHandler AfterSortChange;
        public event EventHandler AfterEnterEditMode, AfterExitEditMode, AfterRowActivate, AfterCellActivate, AfterRowsDeleted;
        public event UIElementEventHandler MouseEnterElement, MouseLeaveElement;

        internal static object Identity(object item) => item is DataRowView view ? view.Row : item;
        /// <summary>Rows are the list's objects: an item is found by reference, not by its own Equals.</summary>
        sealed class ByReference : IEqualityComparer<object> { bool IEqualityComparer<object>.Equals(object a, object b) => ReferenceEquals(a, b); public int GetHashCode(object item) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(item); }
        internal UltraGridRow RowFor(UltraGridBand band, object item, UltraGridRow parent)
        {
            object key = Identity(item);
            if (!rows.TryGetValue(key, out var row) || row.Band != band) rows[key] = row = new UltraGridRow(band, item, parent);
            return row;
        }
        internal IList ChildList(UltraGridRow row, UltraGridBand band) => row.ListObject is DataRowView view ? view.CreateChildView(band.Key) : TypeDescriptor.GetProperties(row.ListObject)[band.Key]?.GetValue(row.ListObject) as IList;

        /// <summary>Reads the bands and columns of the data source (keeping the settings of columns already known) and raises InitializeLayout and InitializeRow.</summary>
        void Bind()
        {
            if (watched != null) watched.ListChanged -= OnListChanged;
            var old = new List<UltraGridBand>(DisplayLayout.Bands.List);
            DisplayLayout.Bands.List.Clear(); rows.Clear();
            IList list = List;
            DataTable table = dataSource is DataSet set ? set.Tables[Member] : dataSource as DataTable;
            // A list's band is named as Infragistics names it: the list's own name (ITypedList), else its item type's
            // (a BindingSource's by its inner list: Mono's BindingSource names an empty list "Object").
            if (list != null) AddBand(null, table?.TableName ?? (Member.Length == 0 ? ListName(dataSource is BindingSource bindingSource ? bindingSource.List : dataSource) : Member), table, list, old);
            else DisplayLayout.Bands.List.Add(old.Find(b => b.ParentBand == null) ?? new UltraGridBand(this, null, Member));
            base.DataMember = string.Empty; base.DataSource = list;
            watched = List as IBindingList; if (watched != null) watched.ListChanged += OnListChanged;
            SyncColumns(); ApplyBehaviour();
            if (list != null) InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));
            // InitializeRow is raised only for band 0 rows at binding; child rows get none until
            // something refreshes them, while Infragistics raises it for child rows too as they
            // are loaded.
            if (InitializeRow != null) foreach (var row in Rows) RaiseInitializeRow(row, false);
            lastActive = null; // as in Infragistics, no row of a freshly bound list is active yet: the first activation is reported
        }
        // As .NET names a typed list by its indexer's type (Mono's ListBindingHelper takes its first item's type).
        static string ListName(object list) =>
            !(list is ITypedList) && list?.GetType().GetProperty("Item", new[] { typeof(int) })?.PropertyType is Type type && type != typeof(object) ? type.Name : ListBindingHelper.GetListName(list, null);
        // list: the bound list, or the item type of a child band's lists.
        void AddBand(UltraGridBand parent, string key, DataTable table, object list, List<UltraGridBand> old)
        {
            UltraGridBand previous = old.Find(b => b.Key == key && (b.ParentBand?.Key) == (parent?.Key));
            var band = new UltraGridBand(this, parent, key);
            DisplayLayout.Bands.List.Add(band);
            var children = new List<PropertyDescriptor>();
            foreach (PropertyDescriptor property in table != null ? ((ITypedList)table.DefaultView).GetItemProperties(null) : list is Type type ? TypeDescriptor.GetProperties(type) : ListBindingHelper.GetListItemProperties(list))
            {
                // A list-typed property of the objects gives a child band named as the property (not again under a band of that name).
                if (typeof(IList).IsAssignableFrom(property.PropertyType) && property.PropertyType != typeof(byte[])) { if (table == null && ItemType(property.PropertyType) != null && !Ancestor(band, property.Name)) children.Add(property); continue; }
                UltraGridColumn kept = previous != null && previous.Columns.Exists(property.Name) ? previous.Columns[property.Name] : null;
                if (kept != null) { kept.Property = property; kept.Band = band; band.Columns.Add(kept); } else band.Columns.Add(new UltraGridColumn(band, property.Name, property));
            }
            if (previous != null) foreach (var column in previous.Columns) if (!column.IsBound) { column.Band = band; band.Columns.Add(column); if (band.Index == 0 && !Columns.Contains(column.Key)) Columns.Add(new DataGridViewTextBoxColumn { Name = column.Key, HeaderText = column.Header.Caption }); }
            if (table != null) foreach (DataRelation relation in table.ChildRelations) AddBand(band, relation.RelationName, relation.ChildTable, relation.ChildTable.DefaultView, old);
            foreach (var child in children) AddBand(band, child.Name, null, ItemType(child.PropertyType), old);
        }
        static Type ItemType(Type list) => list.GetProperty("Item", new[] { typeof(int) })?.PropertyType is Type item && item != typeof(object) ? item : null;
        static bool Ancestor(UltraGridBand band, string key) { for (; band != null; band = band.ParentBand) if (band.Key == key) return true; return false; }
        // Mono leaves a current cell whose row a list reset has already removed or rebuilt without its cells: there is no
        // cell left to leave.
        protected override void OnCellLeave(DataGridViewCellEventArgs e)
        {
            try { base.OnCellLeave(e); } catch (ArgumentOutOfRangeException) { }
        }
        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded && e.NewIndex < Rows.Count) RaiseInitializeRow(Rows[e.NewIndex], false);
            else if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < Rows.Count) RaiseInitializeRow(Rows[e.NewIndex], true);
        }

        /// <summary>Shows band 0's columns in their order with their hidden/width/caption settings.</summary>
        internal void SyncColumns()
        {
            if (DisplayLayout.Bands.Count == 0) return;
            var columns = new List<UltraGridColumn>(DisplayLayout.Bands[0].Columns);
            columns.Sort((a, b) => a.Header.VisiblePosition != b.Header.VisiblePosition ? a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition) : a.Index.CompareTo(b.Index));
            int position = 0;
            foreach (var column in columns) { column.Sync(); if (column.View != null) column.View.DisplayIndex = Math.Min(position++, base.Columns.Count - 1); }
        }
        /// <summary>Turns the layout's add/delete/update/selection defaults into the grid's own switches.</summary>
        internal void ApplyBehaviour()
        {
            UltraGridOverride layout = DisplayLayout.Override, band = DisplayLayout.Bands.Count > 0 ? DisplayLayout.Bands[0].Override : new UltraGridOverride();
            AllowAddNew add = band.AllowAddNew != AllowAddNew.Default ? band.AllowAddNew : layout.AllowAddNew;
            AllowUserToAddRows = add != AllowAddNew.Default && add != AllowAddNew.No && watched != null && watched.AllowNew;
            AllowUserToDeleteRows = (band.AllowDelete != DefaultableBoolean.Default ? band.AllowDelete : layout.AllowDelete) != DefaultableBoolean.False;
            ReadOnly = (band.AllowUpdate != DefaultableBoolean.Default ? band.AllowUpdate : layout.AllowUpdate) == DefaultableBoolean.False;
            // RowSelectors, SelectTypeRow and SupportDataErrorInfo are read from the layout only,
            // so a band's Override values for them are ignored; Infragistics lets a band's
            // Override win, as done here for the other settings.
            RowHeadersVisible = layout.RowSelectors != DefaultableBoolean.False;
            CellClickAction click = band.CellClickAction != CellClickAction.Default ? band.CellClickAction : layout.CellClickAction;
            SelectionMode = click == CellClickAction.RowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
            MultiSelect = layout.SelectTypeRow != SelectType.Single && layout.SelectTypeRow != SelectType.None;
            ShowRowErrors = layout.SupportDataErrorInfo == SupportDataErrorInfo.RowsOnly || layout.SupportDataErrorInfo == SupportDataErrorInfo.RowsAndCells;
            ShowCellErrors = layout.SupportDataErrorInfo == SupportDataErrorInfo.CellsOnly || layout.SupportDataErrorInfo == SupportDataErrorInfo.RowsAndCells;
        }
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e) { base.OnDataBindingComplete(e); SyncColumns(); }

        UltraGridRow RowAt(int index) => index >= 0 && index < Rows.Count ? Rows[index] : null;
        UltraGridCell CellAt(int column, int row)
        {
            UltraGridRow found = RowAt(row);
            return found == null || column < 0 || !found.Band.Columns.Exists(base.Columns[column].Name) ? null : found.Cells[base.Columns[column].Name];
        }
        public UltraGridRow ActiveRow
        {
            get => CurrentCell == null ? null : RowAt(CurrentCell.RowIndex);
            // A row of a rebound list may stand where the current cell already is: it is activated all the same.
            set { var view = value?.View; if (view == null) return; foreach (DataGridViewCell cell in view.Cells) if (cell.Visible) { if (CurrentCell == cell) RowActivated(EventArgs.Empty); else CurrentCell = cell; return; } }
        }
        public UltraGridCell ActiveCell { get => CurrentCell == null ? null : CellAt(CurrentCell.ColumnIndex, CurrentCell.RowIndex); set { var view = value?.View; if (view != null) CurrentCell = view; } }
        public UltraGridRow GetRow(ChildRow which) => Rows.Count == 0 ? null : Rows[which == ChildRow.First ? 0 : Rows.Count - 1];
        /// <summary>Commits the edits to the list; the new-row template's item, entered and left untouched, is no row to save and stays uncommitted.</summary>
        public void UpdateData() { bool template = Pending(List) && CurrentCell?.RowIndex == NewRowIndex && !IsCurrentCellDirty; EndEdit(); if (BindingContext != null && List != null && !template) BindingContext[List].EndCurrentEdit(); }

        /// <summary>Does what the action names: add, edit, commit, undo, delete or move the active cell.</summary>
        public bool PerformAction(UltraGridAction action) => PerformAction(action, false, false);
        public bool PerformAction(UltraGridAction action, bool shift, bool control)
        {
            // The shift and control flags are ignored: moves never extend the selection, as they
            // do in Infragistics.
            int row = CurrentCell?.RowIndex ?? -1, column = CurrentCell?.ColumnIndex ?? -1;
            switch (action)
            {
                case UltraGridAction.AddNewRow: return DisplayLayout.Bands.Count > 0 && DisplayLayout.Bands[0].AddNew() != null;
                // The grid takes the focus before editing (Mono's BeginEdit focuses its new editor midway, and the Leave of the control losing it may reload the list).
                case UltraGridAction.EnterEditMode: case UltraGridAction.EnterEditModeAndDropdown: if (CurrentCell != null) Focus(); return CurrentCell != null && BeginEdit(true);
                case UltraGridAction.ExitEditMode: case UltraGridAction.CloseCellEmbeddableElement: return EndEdit();
                case UltraGridAction.CommitRow: UpdateData(); return true;
                // Both undo actions cancel only the current cell's edit through the DataGridView;
                // Infragistics UndoRow restores all the row's changes.
                case UltraGridAction.UndoCell: case UltraGridAction.UndoRow: return CancelEdit();
                case UltraGridAction.DeleteRows: return DeleteRows(new List<UltraGridRow>(Selected.Rows).ToArray(), true);
                case UltraGridAction.NextCell: case UltraGridAction.NextCellByTab: return Move(row, column + 1);
                case UltraGridAction.PrevCell: case UltraGridAction.PrevCellByTab: return Move(row, column - 1);
                case UltraGridAction.NextRow: case UltraGridAction.BelowRow: case UltraGridAction.NextRowFromEdit: return Move(row + 1, column);
                case UltraGridAction.PrevRow: case UltraGridAction.AboveRow: case UltraGridAction.PrevRowFromEdit: return Move(row - 1, column);
                case UltraGridAction.FirstRowInGrid: return Move(0, Math.Max(column, 0));
                case UltraGridAction.LastRowInGrid: return Move(Rows.Count - 1, Math.Max(column, 0));
                case UltraGridAction.FirstCellInRow: return Move(row, 0);
                case UltraGridAction.LastCellInRow: return Move(row, base.Columns.Count - 1);
            }
            return false;
        }
        bool Move(int row, int column)
        {
            if (row < 0 || row >= base.Rows.Count || column < 0 || column >= base.Columns.Count || !base.Columns[column].Visible) return false;
            CurrentCell = this[column, row]; return true;
        }
        internal bool DeleteRows(UltraGridRow[] doomed, bool displayPrompt)
        {
            var before = new BeforeRowsDeletedEventArgs(doomed, displayPrompt);
            BeforeRowsDeleted?.Invoke(this, before);
            if (before.Cancel || doomed.Length == 0) return false;
            // The prompt's wording is fixed in this stub; Infragistics takes it from its own
            // resource strings.
            if (before.DisplayPromptMsg && MessageBox.Show(this, "Ha seleccionado " + doomed.Length + " fila(s) para borrar. ¿Desea borrarlas?", "Borrar filas", MessageBoxButtons.YesNo) != DialogResult.Yes) return false;
            foreach (var row in doomed) { if (row.ListObject is DataRowView view) view.Delete(); else row.Siblings.List.Remove(row.ListObject); rows.Remove(Identity(row.ListObject)); }
            AfterRowsDeleted?.Invoke(this, EventArgs.Empty);
            return true;
        }

        internal void RaiseInitializeRow(UltraGridRow row, bool again) => InitializeRow?.Invoke(this, new InitializeRowEventArgs(row, again));
        internal void RaiseBeforeRowInsert(BeforeRowInsertEventArgs e) => BeforeRowInsert?.Invoke(this, e);
        internal void RaiseAfterRowInsert(UltraGridRow row) => AfterRowInsert?.Invoke(this, new RowEventArgs(row));
        internal void RaiseBeforeCellUpdate(BeforeCellUpdateEventArgs e) => BeforeCellUpdate?.Invoke(this, e);
        internal void RaiseAfterCellUpdate(UltraGridCell cell) => AfterCellUpdate?.Invoke(this, new CellEventArgs(cell));

        /// <summary>Shows unbound values, value list texts, column formats and the layout/column/row/cell appearances.</summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            UltraGridCell cell = CellAt(e.ColumnIndex, e.RowIndex);
            if (cell == null) return;
            UltraGridColumn column = cell.Column;
            if (cell.Hidden || !column.IsBound || column.ValueList != null || column.Format != null) { e.Value = cell.Hidden ? string.Empty : cell.Text; e.FormattingApplied = true; }
            Paint(e.CellStyle, DisplayLayout.Override.CellAppearance, column.Band.Override.CellAppearance, column.CellAppearance, DisplayLayout.Override.RowAppearance, cell.Row.Appearance, cell.HasAppearance ? cell.Appearance : null);
        }
        /// <summary>A cell holding an image (Mono shows an Image property in a text column) draws the image, fitted to the cell.</summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.RowIndex < 0 || e.ColumnIndex < 0 || !(e.Value is Image image)) return;
            e.PaintBackground(e.ClipBounds, false);
            float scale = Math.Min((float)e.CellBounds.Width / image.Width, (float)e.CellBounds.Height / image.Height);
            e.Graphics.DrawImage(image, e.CellBounds.X, e.CellBounds.Y, image.Width * scale, image.Height * scale);
            e.Handled = true;
        }
        static void Paint(DataGridViewCellStyle style, params Appearance[] appearances)
        {
            foreach (var appearance in appearances)
            {
                if (appearance == null) continue;
                if (!appearance.BackColor.IsEmpty) style.BackColor = appearance.BackColor;
                if (!appearance.ForeColor.IsEmpty) style.ForeColor = appearance.ForeColor;
                var alignment = Appearance.Alignment(appearance.TextHAlign, appearance.TextVAlign);
                if (alignment != null) style.Alignment = (DataGridViewContentAlignment)alignment.Value;
                if (style.Font != null) style.Font = appearance.FontData.ToFont(style.Font);
            }
        }
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            UltraGridCell cell = CellAt(e.ColumnIndex, e.RowIndex);
            if (cell == null) return;
            if (!cell.Column.IsBound) cell.Row.Unbound[cell.Column.Key] = this[e.ColumnIndex, e.RowIndex].Value;
            RaiseAfterCellUpdate(cell);
        }
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            base.OnCellValidating(e);
            UltraGridCell cell = CellAt(e.ColumnIndex, e.RowIndex);
            if (cell == null || !IsCurrentCellInEditMode) return;
            var exit = new BeforeExitEditModeEventArgs();
            BeforeExitEditMode?.Invoke(this, exit);
            if (exit.Cancel) { e.Cancel = true; return; }
            if (!IsCurrentCellDirty) return;
            var before = new BeforeCellUpdateEventArgs(cell, e.FormattedValue);
            RaiseBeforeCellUpdate(before);
            e.Cancel = before.Cancel;
        }
        protected override void OnCurrentCellDirtyStateChanged(EventArgs e) { base.OnCurrentCellDirtyStateChanged(e); var cell = ActiveCell; if (cell != null && IsCurrentCellDirty) CellChange?.Invoke(this, new CellEventArgs(cell)); }
        /// <summary>The grid takes the focus from its editor before the current cell moves, as a DataGridView does: Mono removes the focused editor first, and the form then hands the focus to its first control and back (that control is entered and left).</summary>
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            if (EditingControl != null && EditingControl.ContainsFocus) Focus();
            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }
        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            AfterCellActivate?.Invoke(this, e);
            RowActivated(e);
        }
        void RowActivated(EventArgs e) { var row = ActiveRow; if (row != lastActive) { lastActive = row; if (row != null) AfterRowActivate?.Invoke(this, e); } }
        /// <summary>
        /// The type is always that of a row, even when cells are selected; Infragistics reports the
        /// type of what was selected.
        /// </summary>
        protected override void OnSelectionChanged(EventArgs e) { base.OnSelectionChanged(e); AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs(typeof(UltraGridRow))); }
        protected override void OnCellClick(DataGridViewCellEventArgs e) { base.OnCellClick(e); var cell = CellAt(e.ColumnIndex, e.RowIndex); if (cell != null) ClickCell?.Invoke(this, new CellEventArgs(cell)); }
        protected override void OnCellContentClick(DataGridViewCellEventArgs e) { base.OnCellContentClick(e); var cell = CellAt(e.ColumnIndex, e.RowIndex); if (cell != null && (cell.Column.Style == ColumnStyle.Button || cell.Column.Style == ColumnStyle.EditButton)) ClickCellButton?.Invoke(this, new CellEventArgs(cell)); }
        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            var row = RowAt(e.RowIndex); if (row == null) return;
            DoubleClickRow?.Invoke(this, new DoubleClickRowEventArgs(row));
            var cell = CellAt(e.ColumnIndex, e.RowIndex); if (cell != null) DoubleClickCell?.Invoke(this, new DoubleClickCellEventArgs(cell));
        }
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
            var cell = CellAt(e.ColumnIndex, e.RowIndex);
            // ActivateOnly, NoEdit and Disabled all act alike here (no editing, but the cell can
            // still be made current and selected), whereas Infragistics does not let a Disabled
            // cell be activated.
            if (cell != null && (cell.Activation != Activation.AllowEdit || cell.Column.CellActivation != Activation.AllowEdit)) e.Cancel = true;
            else AfterEnterEditMode?.Invoke(this, e);
        }
        protected override void OnCellEndEdit(DataGridViewCellEventArgs e) { base.OnCellEndEdit(e); AfterExitEditMode?.Invoke(this, e); }
        protected override void OnUserDeletingRow(DataGridViewRowCancelEventArgs e)
        {
            base.OnUserDeletingRow(e);
            var row = RowAt(e.Row.Index); if (row == null) return;
            var before = new BeforeRowsDeletedEventArgs(new[] { row }, false);
            BeforeRowsDeleted?.Invoke(this, before); e.Cancel = before.Cancel;
        }
        protected override void OnUserDeletedRow(DataGridViewRowEventArgs e) { base.OnUserDeletedRow(e); AfterRowsDeleted?.Invoke(this, e); }
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            // Mono moves onto the template row while a list it shows is refilled (its position follows the added item
            // before the row for it exists) or loses the item of its last row (before that row goes): that is no user
            // adding a row, and no item is added for it.
            if (List != null && List.Count != RowCount - 1) return;
            base.OnUserAddedRow(e);
            var row = RowAt(e.Row.Index - 1); if (row != null) AfterRowInsert?.Invoke(this, new RowEventArgs(row));
        }
        protected override void OnRowValidating(DataGridViewCellCancelEventArgs e)
        {
            base.OnRowValidating(e);
            var row = RowAt(e.RowIndex);
            if (row != null && BeforeRowDeactivate != null) { var leave = new CancelEventArgs(); BeforeRowDeactivate(this, leave); if (leave.Cancel) { e.Cancel = true; return; } }
            if (row == null || !(row.ListObject is DataRowView view) || !view.IsEdit) return;
            var before = new CancelableRowEventArgs(row); BeforeRowUpdate?.Invoke(this, before); e.Cancel = before.Cancel;
        }
        /// <summary>
        /// Raised each time a row passes validation, even with nothing changed; Infragistics raises
        /// AfterRowUpdate only once a row's changes are committed.
        /// </summary>
        protected override void OnRowValidated(DataGridViewCellEventArgs e) { base.OnRowValidated(e); var row = RowAt(e.RowIndex); if (row != null) AfterRowUpdate?.Invoke(this, new RowEventArgs(row)); }
        protected override void OnCellMouseEnter(DataGridViewCellEventArgs e) { base.OnCellMouseEnter(e); var cell = CellAt(e.ColumnIndex, e.RowIndex); if (cell != null) MouseEnterElement?.Invoke(this, new UIElementEventArgs(new CellUIElement(cell))); }
        protected override void OnCellMouseLeave(DataGridViewCellEventArgs e) { base.OnCellMouseLeave(e); var cell = CellAt(e.ColumnIndex, e.RowIndex); if (cell != null) MouseLeaveElement?.Invoke(this, new UIElementEventArgs(new CellUIElement(cell))); }
        protected override void OnSorted(EventArgs e) { base.OnSorted(e); if (DisplayLayout.Bands.Count > 0) AfterSortChange?.Invoke(this, new BandEventArgs(DisplayLayout.Bands[0])); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The grid (see UltraGridBase).</summary>
    public class UltraGrid : UltraGridBase { }
}

namespace Infragistics.Shared
{
    /// <summary>Base of the grid's rows: the caller's own object kept with the row.</summary>
    public abstract class SubObjectBase
    {
        public object Tag { get; set; }
    }

    /// <summary>A sub-object with a key (a grid column): code casts to it to read the key.</summary>
    public abstract class KeyedSubObjectBase : SubObjectBase
    {
        public abstract string Key { get; }
    }
}
