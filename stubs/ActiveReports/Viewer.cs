// Stand-in for DataDynamics ActiveReports (not served): the report viewer, a WinForms control that
// shows the pages of its Document one under another, drawn by Page.Draw.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataDynamics.ActiveReports.Viewer
{
	public enum ViewType { Normal, Continuous, MultiPage }

	/// <summary>
	/// These settings are only stored here. The stub lays every page out top to bottom whatever
	/// ViewType, CurrentPage or the page grid hold, whereas the ActiveReports viewer switches
	/// between single-page, continuous and multi-page views.
	/// </summary>
	public class ReportViewer
	{
		public int CurrentPage { get; set; }
		public int MultiplePageCols { get; set; }
		public int MultiplePageRows { get; set; }
		public ViewType ViewType { get; set; }
	}

	public class TableOfContents
	{
		public string Text { get; set; }
		public int Width { get; set; }
		public bool Visible { get; set; }
	}

	public class Toolbar
	{
		public Font Font { get; set; }
		public bool Visible { get; set; } = true;
	}

	public class Viewer : UserControl
	{
		private DataDynamics.ActiveReports.Document.Document document;
		private readonly FlowLayoutPanel pagesPanel = new FlowLayoutPanel();

		public Viewer()
		{
			pagesPanel.Dock = DockStyle.Fill;
			pagesPanel.AutoScroll = true;
			pagesPanel.FlowDirection = FlowDirection.TopDown;
			pagesPanel.WrapContents = false;
			Controls.Add(pagesPanel);
		}

		public ReportViewer ReportViewer { get; } = new ReportViewer();
		public TableOfContents TableOfContents { get; } = new TableOfContents();
		public Toolbar Toolbar { get; } = new Toolbar();
		public int TabTitleLength { get; set; }

		public DataDynamics.ActiveReports.Document.Document Document
		{
			get { return document; }
			set
			{
				if (document != null) document.PagesChanged -= DocumentPagesChanged;
				document = value;
				if (document != null) document.PagesChanged += DocumentPagesChanged;
				ShowPages();
			}
		}

		private void DocumentPagesChanged(object sender, EventArgs e) { ShowPages(); }

		private void ShowPages()
		{
			pagesPanel.Controls.Clear();
			if (document == null) return;
			foreach (DataDynamics.ActiveReports.Document.Page page in document.Pages)
			{
				Bitmap bitmap = new Bitmap((int)(page.Width * 96), (int)(page.Height * 96));
				using (Graphics graphics = Graphics.FromImage(bitmap)) page.Draw(graphics, 96);
				pagesPanel.Controls.Add(new PictureBox { Image = bitmap, Size = bitmap.Size, BorderStyle = BorderStyle.FixedSingle });
			}
		}
	}
}
