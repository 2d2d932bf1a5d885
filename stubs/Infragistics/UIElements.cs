// Stand-in for the Infragistics UI-element tree and grid scroll regions, written from the callers (grid creation
// filters drawing one header row above the data): elements are plain rectangles with children; the grid, a
// DataGridView, draws its own headers, so a creation filter set on it is kept but never asked to build elements.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>Lets code add or replace the elements a control creates for its drawing.</summary>
    public interface IUIElementCreationFilter
    {
        void AfterCreateChildElements(UIElement parent);
        bool BeforeCreateChildElements(UIElement parent);
    }

    public class UIElementsCollection : List<UIElement> { }

    public partial class UIElement
    {
        public UIElement() { }
        public UIElement(UIElement parent) { Parent = parent; }
        public UIElement Parent { get; }
        public Rectangle Rect { get; set; }
        public object PrimaryContext { get; set; }
        public UIElementsCollection ChildElements { get; } = new UIElementsCollection();
        /// <summary>The nearest element of the type among this element and its parents, or null.</summary>
        public UIElement GetAncestor(Type type)
        {
            for (UIElement element = this; element != null; element = element.Parent)
                if (type.IsInstanceOfType(element)) return element;
            return null;
        }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    using Infragistics.Win;

    public enum BandOrigin { PreRowArea, RowSelector, RowCellArea }
    public enum VisibleRelation { First, Last, Next, Previous }

    /// <summary>A header of the grid (a column's header).</summary>
    public abstract class HeaderBase
    {
        public abstract int Height { get; }
    }

    public partial class ColumnHeader
    {
        public override int Height => Column.Band.Grid.ColumnHeadersHeight;
    }

    public class HeaderUIElement : UIElement { public HeaderUIElement(UIElement parent) : base(parent) { } }
    public class DataAreaUIElement : UIElement { public DataAreaUIElement(UIElement parent) : base(parent) { } }

    public class BandHeadersUIElement : UIElement
    {
        public BandHeadersUIElement(UIElement parent, UltraGridBand band, bool groupByRowHeader, RowsCollection rows) : base(parent) { Band = band; Rows = rows; }
        public UltraGridBand Band { get; }
        public RowsCollection Rows { get; }
    }

    public class RowColRegionIntersectionUIElement : UIElement
    {
        public RowColRegionIntersectionUIElement(UIElement parent, RowScrollRegion rowScrollRegion, ColScrollRegion colScrollRegion) : base(parent) { RowScrollRegion = rowScrollRegion; ColScrollRegion = colScrollRegion; }
        public RowScrollRegion RowScrollRegion { get; }
        public ColScrollRegion ColScrollRegion { get; }
    }

    /// <summary>The grid's horizontal scrolling: Position is how far its columns are scrolled.</summary>
    public class ColScrollRegion
    {
        readonly UltraGridBase grid;
        internal ColScrollRegion(UltraGridBase grid) { this.grid = grid; }
        public int Position => grid.HorizontalScrollingOffset;
    }

    /// <summary>The grid's vertical scrolling: FirstRow is the first row shown.</summary>
    public class RowScrollRegion
    {
        readonly UltraGridBase grid;
        internal RowScrollRegion(UltraGridBase grid) { this.grid = grid; }
        public UltraGridRow FirstRow => grid.FirstDisplayedScrollingRowIndex < 0 || grid.FirstDisplayedScrollingRowIndex >= grid.Rows.Count ? null : grid.Rows[grid.FirstDisplayedScrollingRowIndex];
        /// <summary>Scrolls the rows by a line or a page, or to the top or bottom.</summary>
        public void Scroll(RowScrollAction action)
        {
            int count = grid.Rows.Count, first = Math.Max(0, grid.FirstDisplayedScrollingRowIndex), page = Math.Max(1, grid.DisplayedRowCount(false));
            if (count == 0) return;
            int target = action == RowScrollAction.LineUp ? first - 1 : action == RowScrollAction.LineDown ? first + 1 : action == RowScrollAction.PageUp ? first - page
                : action == RowScrollAction.PageDown ? first + page : action == RowScrollAction.Top ? 0 : count - 1;
            grid.FirstDisplayedScrollingRowIndex = Math.Max(0, Math.Min(count - 1, target));
        }
    }

    public partial class UltraGridBase
    {
        public IUIElementCreationFilter CreationFilter { get; set; }
        public ColScrollRegion ActiveColScrollRegion => new ColScrollRegion(this);
        public RowScrollRegion ActiveRowScrollRegion => new RowScrollRegion(this);
    }

    public partial class UltraGridBand
    {
        internal List<UltraGridColumn> VisibleColumns()
        {
            List<UltraGridColumn> visible = Columns.List.FindAll(column => !column.Hidden);
            visible.Sort((a, b) => a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition));
            return visible;
        }
        public UltraGridColumn GetFirstVisibleCol(ColScrollRegion colScrollRegion, bool includeNonActivable) { List<UltraGridColumn> visible = VisibleColumns(); return visible.Count == 0 ? null : visible[0]; }
        /// <summary>Left edge of a part of the band's rows: the row selector starts at 0, the cells after it.</summary>
        public int GetOrigin(BandOrigin origin) => origin == BandOrigin.RowCellArea && Grid.RowHeadersVisible ? Grid.RowHeadersWidth : 0;
        /// <summary>Width of the band's rows from the part given to their right edge.</summary>
        public int GetExtent(BandOrigin origin)
        {
            int extent = 0;
            foreach (UltraGridColumn column in VisibleColumns()) extent += column.Extent;
            return extent + (origin != BandOrigin.RowCellArea && Grid.RowHeadersVisible ? Grid.RowHeadersWidth : 0);
        }
    }

    public partial class UltraGridColumn
    {
        public UltraGridLayout Layout => Band.Layout;
        public int Extent => Width;
        public UltraGridColumn GetRelatedVisibleColumn(VisibleRelation relation)
        {
            List<UltraGridColumn> visible = Band.VisibleColumns();
            int index = visible.IndexOf(this);
            switch (relation)
            {
                case VisibleRelation.First: return visible.Count == 0 ? null : visible[0];
                case VisibleRelation.Last: return visible.Count == 0 ? null : visible[visible.Count - 1];
                case VisibleRelation.Next: return index >= 0 && index + 1 < visible.Count ? visible[index + 1] : null;
                default: return index > 0 ? visible[index - 1] : null;
            }
        }
    }

    public partial class UltraGridRow
    {
        int rowSpacingBefore;
        /// <summary>Space above the row: the shown row grows by it.</summary>
        public int RowSpacingBefore
        {
            get => rowSpacingBefore;
            set { DataGridViewRowHeight(value - rowSpacingBefore); rowSpacingBefore = value; }
        }
        void DataGridViewRowHeight(int change) { var view = View; if (view != null && view.Height + change > 0) view.Height += change; }
    }
}
