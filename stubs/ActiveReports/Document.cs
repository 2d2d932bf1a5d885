// Stand-in for DataDynamics ActiveReports (not served): the Document a report run produces, a list
// of pages, each holding what its sections printed (texts with their place, lines, boxes,
// pictures). A page draws itself with System.Drawing for the viewer, the printer and the TIFF export, and
// gives its text line by line for the other exports.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DataDynamics.ActiveReports.Document
{
	public enum PageOrientation { Default, Portrait, Landscape }

	public enum PageItemKind { Text, Line, Rectangle, Picture }

	public class Document : IDisposable
	{
		public Document(string name)
		{
			Name = name;
			Pages = new PagesCollection();
		}

		public string Name { get; set; }
		public PagesCollection Pages { get; private set; }

		internal event EventHandler PagesChanged;

		internal void OnPagesChanged() { PagesChanged?.Invoke(this, EventArgs.Empty); }

		public void Dispose() { Pages.Clear(); }

		private Printer printer;
		/// <summary>The printer the pages go to (a PrintDocument: its PrinterSettings choose the printer).</summary>
		public Printer Printer { get { return printer ?? (printer = new Printer(this)); } }

		/// <summary>Sends every page to the printer; the dialogs the real library offers are not shown.</summary>
		public bool Print(bool showPrintDialog, bool showPrintProgressDialog)
		{
			if (Pages.Count == 0) return false;
			Printer.Print();
			return true;
		}
	}

	/// <summary>Prints the pages of a Document one per sheet, drawn by Page.Draw.</summary>
	public class Printer : System.Drawing.Printing.PrintDocument
	{
		private readonly Document document;
		private int next;
		internal Printer(Document document) { this.document = document; }
		protected override void OnBeginPrint(System.Drawing.Printing.PrintEventArgs e) { next = 0; base.OnBeginPrint(e); }
		protected override void OnPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
		{
			e.Graphics.PageUnit = GraphicsUnit.Display;
			document.Pages[next++].Draw(e.Graphics, 100);
			e.HasMorePages = next < document.Pages.Count;
			base.OnPrintPage(e);
		}
	}

	public class PagesCollection : IEnumerable
	{
		private readonly List<Page> pages = new List<Page>();

		public Page this[int index] { get { return pages[index]; } }
		public int Count { get { return pages.Count; } }

		public void Add(Page page) { pages.Add(page); }
		public void Clear() { pages.Clear(); }

		public IEnumerator GetEnumerator() { return pages.GetEnumerator(); }
	}

	public class Page
	{
		public Page(float width, float height)
		{
			Width = width;
			Height = height;
			Items = new List<PageItem>();
		}

		public float Width { get; private set; }
		public float Height { get; private set; }
		public Image Watermark { get; set; }
		public List<PageItem> Items { get; private set; }

		/// <summary>The texts of the page, one line per row of items, left to right.</summary>
		public string[] TextLines()
		{
			return Items.Where(item => item.Kind == PageItemKind.Text && !string.IsNullOrEmpty(item.Text))
				.GroupBy(item => Math.Round(item.Top, 2))
				.OrderBy(row => row.Key)
				.Select(row => string.Join("\t", row.OrderBy(item => item.Left).Select(item => item.Text)))
				.ToArray();
		}

		/// <summary>Draws the page at the given resolution (dots per inch).</summary>
		public void Draw(Graphics graphics, float dpi)
		{
			graphics.Clear(Color.White);
			if (Watermark != null) graphics.DrawImage(Watermark, 0, 0, Width * dpi, Height * dpi);
			foreach (PageItem item in Items)
			{
				RectangleF bounds = new RectangleF(item.Left * dpi, item.Top * dpi, item.Width * dpi, item.Height * dpi);
				switch (item.Kind)
				{
					case PageItemKind.Line:
						using (Pen pen = new Pen(item.ForeColor)) graphics.DrawLine(pen, bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
						break;
					case PageItemKind.Picture:
						if (item.Image != null) graphics.DrawImage(item.Image, bounds);
						break;
					case PageItemKind.Rectangle:
						if (item.BackColor.A > 0)
							using (Brush brush = new SolidBrush(item.BackColor)) graphics.FillRectangle(brush, bounds);
						using (Pen pen = new Pen(item.ForeColor)) graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width, bounds.Height);
						break;
					default:
						if (item.BackColor.A > 0)
							using (Brush brush = new SolidBrush(item.BackColor)) graphics.FillRectangle(brush, bounds);
						using (Font font = item.CreateFont(dpi / 72F))
						using (Brush brush = new SolidBrush(item.ForeColor))
						using (StringFormat format = new StringFormat())
						{
							string align = item.Alignment != TextAlignment.Left ? item.Alignment.ToString() : item.StyleValue("text-align") ?? "";
							format.Alignment = align.Equals("Right", StringComparison.OrdinalIgnoreCase) ? StringAlignment.Far
								: align.Equals("Center", StringComparison.OrdinalIgnoreCase) ? StringAlignment.Center : StringAlignment.Near;
							graphics.DrawString(item.Text ?? "", font, brush, bounds, format);
						}
						break;
				}
			}
		}
	}

	/// <summary>One thing printed on a page; places and sizes in inches from the page corner.</summary>
	public class PageItem
	{
		public PageItem(PageItemKind kind, float left, float top, float width, float height)
		{
			Kind = kind;
			Left = left;
			Top = top;
			Width = width;
			Height = height;
		}

		public PageItemKind Kind { get; set; }
		public float Left { get; private set; }
		public float Top { get; private set; }
		public float Width { get; private set; }
		public float Height { get; private set; }
		public string Text { get; set; }
		public string Style { get; set; }
		public Font Font { get; set; }
		public Color ForeColor { get; set; } = Color.Black;
		public Color BackColor { get; set; } = Color.Transparent;
		public TextAlignment Alignment { get; set; }
		public Image Image { get; set; }
		public Border Border { get; set; }

		internal PageItem MovedBy(float left, float top)
		{
			PageItem item = (PageItem)MemberwiseClone();
			item.Left += left;
			item.Top += top;
			return item;
		}

		/// <summary>The value of one property of the CSS-like style, e.g. "font-size" of "font-size: 9pt; ".</summary>
		internal string StyleValue(string name)
		{
			foreach (string rule in (Style ?? "").Split(';'))
			{
				int colon = rule.IndexOf(':');
				if (colon > 0 && rule.Substring(0, colon).Trim().Equals(name, StringComparison.OrdinalIgnoreCase))
					return rule.Substring(colon + 1).Trim();
			}
			return null;
		}

		internal float FontSize
		{
			get
			{
				if (Font != null) return Font.SizeInPoints;
				string size = StyleValue("font-size");
				float points;
				return size != null && float.TryParse(size.Replace("pt", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out points) ? points : 10F;
			}
		}

		internal Font CreateFont(float scale)
		{
			bool bold = (Font != null && Font.Bold) || "bold".Equals(StyleValue("font-weight"), StringComparison.OrdinalIgnoreCase);
			return new Font(FontFamily.GenericSansSerif, Math.Max(1F, FontSize * scale), bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
		}
	}
}
