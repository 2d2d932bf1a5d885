// Stand-in for Infragistics.Documents (the report engine) and the grid's document exporter, written from the
// callers (QuameTia's Form1): a report of sections, each a header and footer of text runs around an exported
// grid table; Generate lays the table rows out on Letter pages (in points), which draw on any Graphics.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Documents.Report.Projection;
using Infragistics.Documents.Report.Section;
using Infragistics.Documents.Report.Text;

namespace Infragistics.Documents.Graphics
{
    public class Font
    {
        public Font(string name, float size) { Name = name; Size = size; }
        public string Name { get; }
        public float Size { get; }
        /// <summary>Sized in pixels: the page draws with one pixel per point (see ProjectionPage.Draw).</summary>
        internal System.Drawing.Font ToGdi() => new System.Drawing.Font(Name, Size, GraphicsUnit.Pixel);
    }
    public class Brush { internal Brush(Color color) { Color = color; } internal Color Color { get; } }
    public static class Brushes
    {
        public static Brush Black { get; } = new Brush(Color.Black);
        public static Brush Blue { get; } = new Brush(Color.Blue);
        public static Brush Crimson { get; } = new Brush(Color.Crimson);
        public static Brush White { get; } = new Brush(Color.White);
    }
    /// <summary>Draws on a GDI+ surface, in points.</summary>
    public class Graphics
    {
        readonly Stack<System.Drawing.Drawing2D.GraphicsState> states = new Stack<System.Drawing.Drawing2D.GraphicsState>();
        public Graphics(System.Drawing.Graphics target) { Target = target; }
        internal System.Drawing.Graphics Target { get; }
        public void SaveState() => states.Push(Target.Save());
        public void RestoreState() { if (states.Count > 0) Target.Restore(states.Pop()); }
        public void Translate(float x, float y) => Target.TranslateTransform(x * Target.DpiX / 72, y * Target.DpiY / 72);
        public void Scale(float x, float y) => Target.ScaleTransform(x, y);
    }
}

namespace Infragistics.Documents.Report
{
    using Infragistics.Documents.Graphics;

    public enum Alignment { Left, Center, Right, Top, Middle, Bottom }
    public class Background { public Background(Brush brush) { Brush = brush; } public Brush Brush { get; } }
    public abstract class Height { }
    public class RelativeHeight : Height { public RelativeHeight(float percent) { Percent = percent; } public float Percent { get; } }
    public class Paddings { public float All { get; set; } }

    /// <summary>A report: its sections are laid out on pages by Generate.</summary>
    public class Report
    {
        internal const float PageWidth = 612, PageHeight = 792, Margin = 36, RowHeight = 14;
        readonly List<ReportSection> sections = new List<ReportSection>();
        public ISection AddSection() { var section = new ReportSection(this); sections.Add(section); return section; }
        public IProjectionPageCollection Generate()
        {
            var pages = new ProjectionPageCollection();
            foreach (var section in sections) section.Paginate(pages);
            return pages;
        }
    }

    internal class ReportSection : ISection
    {
        internal ReportBand Header, Footer;
        internal readonly List<string[]> Rows = new List<string[]>();
        internal ReportSection(Report parent) { Parent = parent; }
        public Report Parent { get; }
        public ISectionHeader AddHeader() => Header = new ReportBand();
        public ISectionFooter AddFooter() => Footer = new ReportBand();
        /// <summary>The table rows (the first holds the captions) fill the space between header and footer, page after page.</summary>
        internal void Paginate(ProjectionPageCollection pages)
        {
            float top = Report.Margin + (Header?.Height ?? 0), bottom = Report.PageHeight - Report.Margin - (Footer?.Height ?? 0);
            int perPage = Math.Max(1, (int)((bottom - top) / Report.RowHeight) - 1);
            int first = pages.Count;
            for (int row = 1; row < Math.Max(Rows.Count, 2) || pages.Count == first; row += perPage)
            {
                var page = new ProjectionPage();
                if (Header != null) page.Bands.Add(Tuple.Create(Header, Report.Margin));
                var body = new List<string[]>();
                if (Rows.Count > 0) body.Add(Rows[0]);
                for (int i = row; i < Math.Min(row + perPage, Rows.Count); i++) body.Add(Rows[i]);
                page.Table = body;
                page.TableTop = top;
                pages.Add(page);
            }
            for (int i = first; i < pages.Count; i++)
                if (Footer != null && (Footer.Repeat || i == pages.Count - 1))
                    ((ProjectionPage)pages[i]).Bands.Add(Tuple.Create(Footer, Report.PageHeight - Report.Margin - Footer.Height));
        }
    }

    internal class ReportBand : ISectionHeader, ISectionFooter
    {
        internal readonly List<ReportText> Texts = new List<ReportText>();
        public float Height { get; set; }
        public bool Repeat { get; set; }
        public IText AddText(float x, float y) { var text = new ReportText(x, y); Texts.Add(text); return text; }
    }

    internal class ReportText : IText
    {
        internal readonly List<Tuple<string, Style>> Runs = new List<Tuple<string, Style>>();
        internal ReportText(float x, float y) { X = x; Y = y; }
        internal float X, Y;
        public Paddings Paddings { get; } = new Paddings();
        public TextAlignment Alignment { get; set; } = new TextAlignment(Infragistics.Documents.Report.Alignment.Left, Infragistics.Documents.Report.Alignment.Top);
        public Height Height { get; set; }
        public Background Background { get; set; }
        public void AddContent(string text) => AddContent(text, null);
        public void AddContent(string text, Style style) => Runs.Add(Tuple.Create(text, style));
        public void AddLineBreak() => Runs.Add(Tuple.Create<string, Style>(null, null));
        /// <summary>The text's lines, each with the style of its first run.</summary>
        internal IEnumerable<Tuple<string, Style>> Lines()
        {
            string line = string.Empty; Style style = null;
            foreach (var run in Runs)
            {
                if (run.Item1 == null) { yield return Tuple.Create(line, style); line = string.Empty; style = null; continue; }
                line += run.Item1; style = style ?? run.Item2;
            }
            if (line.Length > 0) yield return Tuple.Create(line, style);
        }
    }
}

namespace Infragistics.Documents.Report.Section
{
    using Infragistics.Documents.Report.Text;
    public interface ISection { Report Parent { get; } ISectionHeader AddHeader(); ISectionFooter AddFooter(); }
    public interface ISectionHeader { float Height { get; set; } IText AddText(float x, float y); }
    public interface ISectionFooter { float Height { get; set; } bool Repeat { get; set; } IText AddText(float x, float y); }
}

namespace Infragistics.Documents.Report.Text
{
    using Infragistics.Documents.Graphics;
    public class Style { public Style(Font font, Brush brush) { Font = font; Brush = brush; } public Font Font { get; } public Brush Brush { get; } }
    public class TextAlignment { public TextAlignment(Alignment horizontal, Alignment vertical) { Horizontal = horizontal; Vertical = vertical; } public Alignment Horizontal { get; } public Alignment Vertical { get; } }
    public interface IText
    {
        Paddings Paddings { get; }
        TextAlignment Alignment { get; set; }
        Height Height { get; set; }
        Background Background { get; set; }
        void AddContent(string text);
        void AddContent(string text, Style style);
        void AddLineBreak();
    }
}

namespace Infragistics.Documents.Report.Projection
{
    public interface IProjectionPage { float Width { get; } float Height { get; } void Draw(Infragistics.Documents.Graphics.Graphics graphics); }
    public interface IProjectionPageCollection { int Count { get; } IProjectionPage this[int index] { get; } }

    internal class ProjectionPageCollection : List<IProjectionPage>, IProjectionPageCollection { }

    /// <summary>A laid-out page: its header/footer bands at their top, and the table rows.</summary>
    internal class ProjectionPage : IProjectionPage
    {
        internal readonly List<Tuple<ReportBand, float>> Bands = new List<Tuple<ReportBand, float>>();
        internal List<string[]> Table = new List<string[]>();
        internal float TableTop;
        public float Width => Report.PageWidth;
        public float Height => Report.PageHeight;
        public void Draw(Infragistics.Documents.Graphics.Graphics graphics)
        {
            var g = graphics.Target;
            // Points are drawn as pixels scaled by dpi/72 (libgdiplus clips text laid out in point units).
            g.PageUnit = GraphicsUnit.Pixel;
            g.ScaleTransform(g.DpiX / 72f, g.DpiY / 72f);
            foreach (var band in Bands)
                foreach (var text in band.Item1.Texts)
                {
                    float bandHeight = text.Height is RelativeHeight relative ? band.Item1.Height * relative.Percent / 100 : band.Item1.Height;
                    var box = new RectangleF(Report.Margin + text.X, band.Item2 + text.Y, Report.PageWidth - 2 * Report.Margin - text.X, Math.Max(bandHeight - text.Y, 1));
                    if (text.Background != null) using (var fill = new SolidBrush(text.Background.Brush.Color)) g.FillRectangle(fill, box);
                    box.Inflate(-text.Paddings.All, -text.Paddings.All);
                    var format = new StringFormat { Alignment = Near(text.Alignment.Horizontal), LineAlignment = Near(text.Alignment.Vertical) };
                    foreach (var line in text.Lines())
                        using (var font = (line.Item2?.Font ?? new Infragistics.Documents.Graphics.Font("Arial", 10)).ToGdi())
                        using (var brush = new SolidBrush(line.Item2?.Brush.Color ?? Color.Black))
                        {
                            g.DrawString(line.Item1, font, brush, box, format);
                            box.Y += font.GetHeight(g); box.Height = Math.Max(box.Height - font.GetHeight(g), 1);
                        }
                }
            if (Table.Count == 0) return;
            float width = (Report.PageWidth - 2 * Report.Margin) / Math.Max(1, Table[0].Length), y = TableTop;
            using (var font = new System.Drawing.Font("Arial", 8, GraphicsUnit.Pixel))
                foreach (var row in Table)
                {
                    for (int c = 0; c < row.Length; c++)
                    {
                        var cell = new RectangleF(Report.Margin + c * width, y, width, Report.RowHeight);
                        g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                        g.DrawString(row[c], font, System.Drawing.Brushes.Black, cell);
                    }
                    y += Report.RowHeight;
                }
        }
        static StringAlignment Near(Alignment alignment) =>
            alignment == Alignment.Center || alignment == Alignment.Middle ? StringAlignment.Center : alignment == Alignment.Right || alignment == Alignment.Bottom ? StringAlignment.Far : StringAlignment.Near;
    }
}

namespace Infragistics.Win.UltraWinGrid.DocumentExport
{
    using Infragistics.Documents.Report;

    /// <summary>Exports a grid to a report section: a table of the visible columns' captions and the rows' cell texts.</summary>
    public class UltraGridDocumentExporter : Component
    {
        public UltraGridDocumentExporter() { }
        public UltraGridDocumentExporter(IContainer container) { container?.Add(this); }
        /// <summary>The report the sections go into; a new one is made when none is set.</summary>
        public Report Report { get; set; }
        /// <summary>
        /// Only band 0's visible columns and the grid's visible top-level rows are exported here,
        /// as plain cell text, with no child bands and none of the grid's appearances, unlike
        /// Infragistics' exporter, which also writes child bands and styles the cells.
        /// </summary>
        public ISection Export(UltraGridBase grid)
        {
            var section = (ReportSection)(Report ?? new Report()).AddSection();
            if (grid.DisplayLayout.Bands.Count == 0) return section;
            var columns = new List<UltraGridColumn>();
            foreach (var column in grid.DisplayLayout.Bands[0].Columns) if (!column.Hidden) columns.Add(column);
            section.Rows.Add(columns.ConvertAll(column => column.Header.Caption).ToArray());
            foreach (var row in grid.Rows)
                if (!row.Hidden) section.Rows.Add(columns.ConvertAll(column => row.Cells[column].Text).ToArray());
            return section;
        }
    }
}

namespace Infragistics.Win.Printing
{
    public class PrintingEventArgs : CancelEventArgs { }
    public delegate void PrintingEventHandler(object sender, PrintingEventArgs e);

    /// <summary>The print document the preview dialog shows.</summary>
    public class UltraPrintDocument : System.Drawing.Printing.PrintDocument { }

    public partial class UltraPrintPreviewDialog
    {
        System.Drawing.Printing.PrintDocument hooked;
        public Infragistics.Win.UltraWinToolbars.ToolbarStyle Style { get; set; }
        /// <summary>Raised when the user sends the previewed document to the printer; Cancel stops the printing.</summary>
        public event PrintingEventHandler Printing;
        protected override void OnShown(EventArgs e)
        {
            if (hooked != null) hooked.BeginPrint -= DocumentBeginPrint;
            hooked = Document;
            if (hooked != null) hooked.BeginPrint += DocumentBeginPrint;
            base.OnShown(e);
        }
        void DocumentBeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            if (e.PrintAction != System.Drawing.Printing.PrintAction.PrintToPrinter) return;
            var printing = new PrintingEventArgs();
            Printing?.Invoke(this, printing);
            e.Cancel = printing.Cancel;
        }
    }
}
