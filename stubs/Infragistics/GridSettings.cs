// Stand-in for the Infragistics grid, button and appearance settings that the search forms and the grid
// manager of 010_ZalvovexWinForms set (filter row, header clicks, scrolling, borders, text trimming), written
// from those callers. The scroll bars, column resets, band lookups and row walks act on the grid; the looks a
// DataGridView cannot show are kept as set. The grid has no filter row, so no row or cell is one.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum HeaderStyle { Default, Standard, XPThemed, WindowsXPCommand, WindowsVista }
    public enum TextTrimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath, NoneWithLineLimit, EllipsisWithoutCharacter, EllipsisRight = EllipsisCharacter }
    public enum GradientAlignment { Default, Element, Client, Form, Container }
    public enum ImageBackgroundStyle { Default, Centered, Stretched, Tiled }

    public partial class AppearanceBase
    {
        public TextTrimming TextTrimming { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }
    }
}

namespace Infragistics.Win.Misc
{
    public partial class UltraButton
    {
        Size imageSize;
        /// <summary>The size the button's image is drawn at; an image set later is scaled to it too.</summary>
        public Size ImageSize
        {
            get => imageSize;
            // Setting a size replaces Image with a new Bitmap scaled to it, so the image held
            // before is not kept; in Infragistics, ImageSize only sets the size the image is drawn
            // at and leaves Image unchanged.
            set { imageSize = value; if (Image != null && !value.IsEmpty && Image.Size != value) Image = new Bitmap(Image, value); }
        }
    }
}

namespace Infragistics.Win.UltraWinScrollBar
{
    public enum ScrollBarArrowStyle { Default, Standard, BothAtLeftTop, BothAtRightBottom, None }

    public partial class ScrollBarLook
    {
        public DefaultableBoolean ShowMinMaxButtons { get; set; }
        public ScrollBarArrowStyle ScrollBarArrowStyle { get; set; }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    using Infragistics.Win.UltraWinScrollBar;

    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, SortMultiForCurrentBand, ExternalSortSingle, ExternalSortMulti, SortMultiSelect }
    public enum FilterUIType { Default, HeaderIcons, FilterRow }
    public enum FilterEvaluationTrigger { Default, OnCellValueChange, OnEnterKey, OnEnterKeyOrLeaveCell, OnEnterKeyOrLeaveRow, OnLeaveCell, OnLeaveRow }
    public enum FilterOperatorLocation { Default, WithOperand, AboveOperand, Hidden }
    public enum FilterOperatorDefaultValue { Default, Equals, NotEquals, StartsWith, Contains, Like }
    public enum FilterClearButtonLocation { Default, Row, Cell, RowAndCell, Hidden }
    [Flags] public enum SpecialRowSeparator { Default = 0, None = 1, FilterRow = 2, TemplateAddRow = 4, FixedRows = 8, SummaryRow = 16, All = 30 }
    public enum RowSelectorHeaderStyle { Default, None, ExtendFirstColumn, SeparateElement, ColumnChooserButton, ColumnChooserButtonFixedSize }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum ScrollStyle { Default, Immediate, Deferred }
    public enum Scrollbars { Default, None, Horizontal, Vertical, Both, Automatic }
    public enum UseScrollWindow { None, OnlyColumnHeaders, VisibleRows, VerticalOnly, ScrollArea }
    public enum RowFilterMode { Default, AllRowsInBand, SiblingRowsOnly }
    public enum FixedHeaderIndicator { Default, Button, InSwapDropDown, None }
    public enum GridRowType { DataRow, GroupByRow }
    public enum ExcludeFromColumnChooser { Default, True, False }
    public enum Nullable { Automatic, Null, EmptyString, Nothing, Disallow }

    public partial class UltraGridOverride
    {
        public HeaderStyle HeaderStyle { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public FilterUIType FilterUIType { get; set; }
        public FilterEvaluationTrigger FilterEvaluationTrigger { get; set; }
        public FilterOperatorLocation FilterOperatorLocation { get; set; }
        public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
        public FilterClearButtonLocation FilterClearButtonLocation { get; set; }
        public string FilterRowPrompt { get; set; }
        public Appearance FilterRowAppearance { get; set; } = new Appearance();
        public Appearance FilterRowPromptAppearance { get; set; } = new Appearance();
        public SpecialRowSeparator SpecialRowSeparator { get; set; }
        public Appearance SpecialRowSeparatorAppearance { get; set; } = new Appearance();
        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public Appearance CardAreaAppearance { get; set; } = new Appearance();
        public Appearance GroupByRowAppearance { get; set; } = new Appearance();
        public Appearance TemplateAddRowAppearance { get; set; } = new Appearance();
        public RowFilterMode RowFilterMode { get; set; }
        public FixedHeaderIndicator FixedHeaderIndicator { get; set; }
    }

    public partial class GroupByBox
    {
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    public partial class UltraGridLayout
    {
        Scrollbars scrollbars;
        public DefaultableBoolean CaptionVisible { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        /// <summary>Which scroll bars the grid shows.</summary>
        public Scrollbars Scrollbars
        {
            get => scrollbars;
            set
            {
                scrollbars = value;
                if (Grid != null)
                    Grid.ScrollBars = value == Scrollbars.None ? ScrollBars.None : value == Scrollbars.Horizontal ? ScrollBars.Horizontal : value == Scrollbars.Vertical ? ScrollBars.Vertical : ScrollBars.Both;
            }
        }
        public int ColumnScrollbarSmallChange { get; set; }
        public UseScrollWindow UseScrollWindow { get; set; }
        public ScrollBarLook ScrollBarLook { get; } = new ScrollBarLook();
        public bool PriorityScrolling { get; set; }
        public int InterBandSpacing { get; set; }
    }

    public partial class BandsCollection
    {
        public bool Exists(string key) => List.Exists(band => band.Key == key);
    }

    public partial class UltraGridColumn
    {
        public ExcludeFromColumnChooser ExcludeFromColumnChooser { get; set; }
        public Nullable Nullable { get; set; }
        public DefaultableBoolean AllowGroupBy { get; set; }
        public char PromptChar { get; set; } = '_';

        /// <summary>Puts the column's own settings (shown or not, width, caption, format, editing, looks) back to their defaults.</summary>
        public void Reset()
        {
            hidden = false; width = 0; format = null; activation = Activation.AllowEdit;
            Header.Caption = null;
            CellAppearance = new Appearance(); CellButtonAppearance = new Appearance(); Header.Appearance = new Appearance();
            Style = ColumnStyle.Default; ValueList = null; EditorControl = null; Editor = null;
            MaskInput = null; NullText = null; MaxLength = 0; MinWidth = 0; MaxWidth = 0; PromptChar = '_';
            Nullable = Nullable.Automatic; AllowGroupBy = DefaultableBoolean.Default; ExcludeFromColumnChooser = ExcludeFromColumnChooser.Default;
            Sync();
        }
    }

    public partial class RowsCollection
    {
        /// <summary>Expands these rows, and with <paramref name="recursive"/> the rows of their child bands as well.</summary>
        public void ExpandAll(bool recursive)
        {
            foreach (var row in this)
            {
                row.Expanded = true;
                if (recursive) foreach (var child in row.ChildBands) child.Rows.ExpandAll(true);
            }
        }

        /// <summary>The data rows of these rows and of their descendants, only those of <paramref name="band"/> when one is given.</summary>
        public IEnumerable<UltraGridRow> GetRowEnumerator(GridRowType rowTypes, UltraGridBand band, UltraGridBand bandsToTraverse)
        {
            // Asking for GroupByRow yields no rows in this stub, unlike Infragistics, which
            // enumerates the group-by rows. bandsToTraverse is only passed down the recursion and
            // never limits which child bands are walked, whereas Infragistics uses it to choose
            // the bands to descend into.
            if (rowTypes != GridRowType.DataRow) yield break;
            foreach (var row in this)
            {
                if (band == null || row.Band == band) yield return row;
                foreach (var child in row.ChildBands)
                    foreach (var descendant in child.Rows.GetRowEnumerator(rowTypes, band, bandsToTraverse)) yield return descendant;
            }
        }
    }

    public partial class UltraGridRow
    {
        public bool IsFilterRow => false;
    }

    public partial class UltraGridCell
    {
        public bool IsFilterRowCell => false;
    }

    public partial class UltraGridBase
    {
        /// <summary>Raised before the active row is left; cancelling keeps it active.</summary>
        public event CancelEventHandler BeforeRowDeactivate;
        /// <summary>Forgets the band and column settings kept from earlier data sources: the next one starts afresh.</summary>
        public void ResetDisplayLayout()
        {
            DisplayLayout.Bands.List.Clear();
            DisplayLayout.Bands.List.Add(new UltraGridBand(this, null, string.Empty));
            if (DataSource == null) Columns.Clear();
        }
        public void ResetLayouts() => Layouts.Clear();
    }
}
