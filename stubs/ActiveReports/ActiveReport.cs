// Stand-in for DataDynamics ActiveReports (not served): the report class the code calls. Run()
// really runs the report over its DataSource (ReportStart, DataInitialize, FetchData, group breaks,
// each section's Format event, field binding and summaries) and lays the sections out on the
// pages of its Document. LoadLayout reads an .rpx layout (sections and controls, sizes in twips).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;
using DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports
{
	public class ActiveReport : Component, ISupportInitialize
	{
		public class FetchEventArgs : EventArgs
		{
			public bool EOF { get; set; }
		}

		public delegate void FetchEventHandler(object sender, FetchEventArgs eArgs);

		private readonly SectionCollection sections = new SectionCollection();
		private readonly FieldCollection fields = new FieldCollection();
		private readonly PageSettings pageSettings = new PageSettings();
		private readonly DDCssLib.StyleSheet styleSheet = new DDCssLib.StyleSheet();
		private readonly DataDynamics.ActiveReports.Document.Document document = new DataDynamics.ActiveReports.Document.Document("ARNet Document");
		private Page page;
		private float y;
		private bool pageHasBody;
		private bool pageBreakPending;
		private readonly List<Section> openGroups = new List<Section>();
		private readonly List<KeyValuePair<PageItem, TextBox>> pageCountItems = new List<KeyValuePair<PageItem, TextBox>>();

		public event EventHandler ReportStart;
		public event EventHandler ReportEnd;
		public event EventHandler DataInitialize;
		public event EventHandler PageStart;
		public event EventHandler PageEnd;
		public event FetchEventHandler FetchData;

		public object DataSource { get; set; }
		public string DataMember { get; set; }
		public Image Watermark { get; set; }
		public PictureAlignment WatermarkAlignment { get; set; }
		public SizeModes WatermarkSizeMode { get; set; }
		public float PrintWidth { get; set; } = 6.5F;
		public bool MasterReport { get; set; }
		public int PageNumber { get; private set; }
		public SectionCollection Sections { get { return sections; } }
		public FieldCollection Fields { get { return fields; } }
		public PageSettings PageSettings { get { return pageSettings; } }
		public DDCssLib.StyleSheet StyleSheet { get { return styleSheet; } }
		public DataDynamics.ActiveReports.Document.Document Document { get { return document; } }

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }

		/// <summary>The library's own licence key: the stand-in needs none.</summary>
		public void SetLicense(string licenseKey) { }

		public void Run() { Run(false); }

		public void Run(bool syncDocument)
		{
			// The same Document is filled again, so a viewer already showing it shows the new pages.
			document.Pages.Clear();
			PageNumber = 0;
			page = null;
			openGroups.Clear();
			pageCountItems.Clear();
			pageBreakPending = false;
			ReportStart?.Invoke(this, EventArgs.Empty);
			IList rows = Rows();
			if (rows != null && rows.Count > 0)
				foreach (DataColumn column in ((DataRowView)rows[0]).Row.Table.Columns)
					if (fields[column.ColumnName] == null) fields.Add(column.ColumnName);
			DataInitialize?.Invoke(this, EventArgs.Empty);
			foreach (Section section in sections) section.ResetSummaries();
			StartPage();
			Print(sections.Find(SectionType.ReportHeader));
			List<Section> headers = sections.FindAll(SectionType.GroupHeader);
			object[] keys = new object[headers.Count];
			int index = 0;
			bool first = true;
			while (true)
			{
				FetchEventArgs eArgs = new FetchEventArgs();
				if (rows != null)
				{
					eArgs.EOF = index >= rows.Count;
					if (!eArgs.EOF)
						foreach (DataColumn column in ((DataRowView)rows[index]).Row.Table.Columns)
							fields[column.ColumnName].Value = ((DataRowView)rows[index]).Row[column];
					index++;
				}
				else eArgs.EOF = !first || FetchData != null;
				FetchData?.Invoke(this, eArgs);
				if (eArgs.EOF) break;
				// A group breaks when its field changes; every inner group breaks with it.
				int level = headers.Count;
				for (int g = 0; g < headers.Count; g++)
				{
					object key = fields.ValueOf(((GroupHeader)headers[g]).DataField);
					if (first || !Equals(key, keys[g])) { level = g; break; }
				}
				if (!first) CloseGroups(level);
				for (int g = level; g < headers.Count; g++)
				{
					keys[g] = fields.ValueOf(((GroupHeader)headers[g]).DataField);
					foreach (Section section in sections)
						section.ResetSummaries(headers[g].Name, section == headers[g] || section == PairedFooter(g));
					OpenGroup(headers[g]);
				}
				foreach (Section section in sections) section.Accumulate(fields);
				Section detail = sections.Find(SectionType.Detail);
				Print(detail);
				first = false;
			}
			if (!first) CloseGroups(0);
			Print(sections.Find(SectionType.ReportFooter));
			EndPage();
			// The page count is known only now: it goes into every page that shows it.
			foreach (KeyValuePair<PageItem, TextBox> item in pageCountItems)
				item.Key.Text = item.Value.FormatValue(document.Pages.Count);
			document.OnPagesChanged();
			ReportEnd?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>The rows of the bound table, or null when the report is unbound.</summary>
		private IList Rows()
		{
			object source = DataSource;
			if (source is DataSet)
			{
				DataSet dataSet = (DataSet)source;
				source = string.IsNullOrEmpty(DataMember) ? (dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null) : dataSet.Tables[DataMember];
			}
			if (source is DataTable) return ((DataTable)source).DefaultView;
			if (source is DataView) return (DataView)source;
			return null;
		}

		private void OpenGroup(Section header)
		{
			Print(header);
			openGroups.Add(header);
		}

		private void CloseGroups(int level)
		{
			List<Section> headers = sections.FindAll(SectionType.GroupHeader);
			for (int g = headers.Count - 1; g >= level; g--)
			{
				openGroups.Remove(headers[g]);
				Print(PairedFooter(g));
			}
		}

		/// <summary>Footers stand in reverse order of their headers: the innermost footer first.</summary>
		private Section PairedFooter(int group)
		{
			List<Section> footers = sections.FindAll(SectionType.GroupFooter);
			int footer = sections.FindAll(SectionType.GroupHeader).Count - 1 - group;
			return footer >= 0 && footer < footers.Count ? footers[footer] : null;
		}

		private float PageHeight
		{
			get { return pageSettings.Orientation == PageOrientation.Landscape ? pageSettings.PaperWidth : pageSettings.PaperHeight; }
		}

		private float PageWidth
		{
			get { return pageSettings.Orientation == PageOrientation.Landscape ? pageSettings.PaperHeight : pageSettings.PaperWidth; }
		}

		private float Bottom
		{
			get
			{
				Section footer = sections.Find(SectionType.PageFooter);
				return PageHeight - pageSettings.Margins.Bottom - (footer != null && footer.Visible ? footer.Height : 0);
			}
		}

		private void StartPage()
		{
			PageNumber++;
			// Only the Watermark image is handed to the page; WatermarkAlignment and
			// WatermarkSizeMode are never read, unlike ActiveReports, which places and sizes the
			// watermark by them.
			page = new Page(PageWidth, PageHeight) { Watermark = Watermark };
			document.Pages.Add(page);
			y = pageSettings.Margins.Top;
			pageHasBody = false;
			PageStart?.Invoke(this, EventArgs.Empty);
			Print(sections.Find(SectionType.PageHeader));
		}

		private void EndPage()
		{
			Section footer = sections.Find(SectionType.PageFooter);
			if (footer != null)
			{
				y = Bottom;
				Print(footer, false);
			}
			PageEnd?.Invoke(this, EventArgs.Empty);
		}

		private void NewPageBreak()
		{
			EndPage();
			StartPage();
			// Group headers marked to repeat are printed again at the top of the new page.
			foreach (Section header in openGroups.ToArray())
				if (((GroupHeader)header).RepeatStyle != RepeatStyle.None) Print(header);
			pageHasBody = false;
		}

		private void Print(Section section) { Print(section, true); }

		private void Print(Section section, bool breakPage)
		{
			if (section == null) return;
			section.Bind(fields, PageNumber);
			section.OnFormat();
			if (!section.Visible) return;
			section.OnBeforePrint();
			// The section always takes its set Height: CanGrow on its controls is never consulted,
			// unlike ActiveReports, where a control that grows makes its section taller.
			float height = section.Height;
			// What the section shows is taken now, before a page break can run other sections' events.
			List<KeyValuePair<PageItem, ARControl>> items = new List<KeyValuePair<PageItem, ARControl>>();
			foreach (ARControl control in section.Controls)
				if (control.Visible) items.Add(new KeyValuePair<PageItem, ARControl>(control.ToPageItem(pageSettings.Margins.Left, 0), control));
			// A body section starts a new page when asked to (NewPage) or when it does not fit.
			if (breakPage && pageHasBody && (pageBreakPending || section.NewPage == NewPage.Before || y + height > Bottom + 0.0001F))
				NewPageBreak();
			if (breakPage) pageBreakPending = false;
			foreach (KeyValuePair<PageItem, ARControl> entry in items)
			{
				PageItem item = entry.Key.MovedBy(0, y);
				page.Items.Add(item);
				TextBox textBox = entry.Value as TextBox;
				if (textBox != null && (textBox.SummaryType == SummaryType.PageCount || textBox.SummaryType == SummaryType.ReportPageCount))
					pageCountItems.Add(new KeyValuePair<PageItem, TextBox>(item, textBox));
				SubReport subReport = entry.Value as SubReport;
				if (subReport != null && subReport.Report != null)
				{
					// The subreport runs on its own and its first page is laid inside this section.
					subReport.Report.Run();
					// Pages of the subreport after the first are dropped and the parent section
					// does not grow to hold it, unlike ActiveReports, where the whole subreport
					// output flows on within the parent.
					if (subReport.Report.Document.Pages.Count > 0)
						foreach (PageItem inner in subReport.Report.Document.Pages[0].Items)
							page.Items.Add(inner.MovedBy(item.Left - subReport.Report.PageSettings.Margins.Left, item.Top - subReport.Report.PageSettings.Margins.Top));
				}
			}
			y += height;
			if (breakPage)
			{
				pageHasBody = true;
				pageBreakPending = section.NewPage == NewPage.After;
			}
			section.OnAfterPrint();
		}

		public void LoadLayout(Type type, string resourceName)
		{
			using (Stream stream = type.Assembly.GetManifestResourceStream(resourceName))
			{
				if (stream == null) throw new ReportException("Layout resource not found: " + resourceName);
				LoadLayout(stream);
			}
		}

		public void LoadLayout(string fileName)
		{
			using (Stream stream = File.OpenRead(fileName)) LoadLayout(stream);
		}

		/// <summary>Reads an .rpx layout: the page settings, each section and its controls.</summary>
		public void LoadLayout(Stream stream)
		{
			XmlDocument xml = new XmlDocument();
			xml.Load(stream);
			XmlElement root = xml.DocumentElement;
			PrintWidth = Twips(root, "PrintWidth", PrintWidth);
			XmlElement settings = (XmlElement)root.SelectSingleNode("PageSettings");
			if (settings != null)
			{
				pageSettings.Margins.Left = Twips(settings, "LeftMargin", pageSettings.Margins.Left);
				pageSettings.Margins.Right = Twips(settings, "RightMargin", pageSettings.Margins.Right);
				pageSettings.Margins.Top = Twips(settings, "TopMargin", pageSettings.Margins.Top);
				pageSettings.Margins.Bottom = Twips(settings, "BottomMargin", pageSettings.Margins.Bottom);
				pageSettings.PaperWidth = Twips(settings, "PaperWidth", pageSettings.PaperWidth);
				pageSettings.PaperHeight = Twips(settings, "PaperHeight", pageSettings.PaperHeight);
			}
			sections.Clear();
			foreach (XmlElement element in root.SelectNodes("Sections/Section"))
			{
				Section section = Section.Create((SectionType)Enum.Parse(typeof(SectionType), element.GetAttribute("Type")));
				section.Name = element.GetAttribute("Name");
				section.Height = Twips(element, "Height", section.Height);
				if (section is GroupHeader) ((GroupHeader)section).DataField = element.GetAttribute("DataField");
				// Each control gets only its position, size, DataField, Style and what its own
				// Load reads; fonts, colours and alignment stay at their defaults, as do the page
				// Orientation and each section's other settings, whereas ActiveReports restores
				// the properties the .rpx stores.
				foreach (XmlElement item in element.SelectNodes("Control"))
				{
					ARControl control = ARControl.Create(item.GetAttribute("Type"));
					control.Name = item.GetAttribute("Name");
					control.Left = Twips(item, "Left", 0);
					control.Top = Twips(item, "Top", 0);
					control.Width = Twips(item, "Width", 0);
					control.Height = Twips(item, "Height", 0);
					control.DataField = item.GetAttribute("DataField");
					if (item.HasAttribute("Style")) control.Style = item.GetAttribute("Style");
					control.Load(item);
					section.Controls.Add(control);
				}
				sections.Add(section);
			}
		}

		public void SaveLayout(string fileName)
		{
			using (Stream stream = File.Create(fileName)) SaveLayout(stream);
		}

		/// <summary>Writes the layout as .rpx (UTF-16): page settings, sections and their controls.</summary>
		public void SaveLayout(Stream stream)
		{
			XmlDocument xml = new XmlDocument();
			XmlElement root = xml.CreateElement("ActiveReportsLayout");
			xml.AppendChild(root);
			root.SetAttribute("Version", "3.1");
			SetTwips(root, "PrintWidth", PrintWidth);
			XmlElement list = xml.CreateElement("Sections");
			root.AppendChild(list);
			foreach (Section section in sections)
			{
				XmlElement element = xml.CreateElement("Section");
				list.AppendChild(element);
				element.SetAttribute("Type", section.Type.ToString());
				element.SetAttribute("Name", section.Name);
				SetTwips(element, "Height", section.Height);
				if (section is GroupHeader) element.SetAttribute("DataField", ((GroupHeader)section).DataField);
				// Only these attributes and what each control's Save adds are written, so fonts,
				// colours, alignment and page orientation do not survive a save and reload, unlike
				// ActiveReports, which stores them in the .rpx.
				foreach (ARControl control in section.Controls)
				{
					XmlElement item = xml.CreateElement("Control");
					element.AppendChild(item);
					item.SetAttribute("Type", control.TypeName);
					item.SetAttribute("Name", control.Name);
					SetTwips(item, "Left", control.Left);
					SetTwips(item, "Top", control.Top);
					SetTwips(item, "Width", control.Width);
					SetTwips(item, "Height", control.Height);
					if (!string.IsNullOrEmpty(control.DataField)) item.SetAttribute("DataField", control.DataField);
					if (!string.IsNullOrEmpty(control.Style)) item.SetAttribute("Style", control.Style);
					control.Save(item);
				}
			}
			XmlElement settings = xml.CreateElement("PageSettings");
			root.AppendChild(settings);
			SetTwips(settings, "LeftMargin", pageSettings.Margins.Left);
			SetTwips(settings, "RightMargin", pageSettings.Margins.Right);
			SetTwips(settings, "TopMargin", pageSettings.Margins.Top);
			SetTwips(settings, "BottomMargin", pageSettings.Margins.Bottom);
			SetTwips(settings, "PaperWidth", pageSettings.PaperWidth);
			SetTwips(settings, "PaperHeight", pageSettings.PaperHeight);
			using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = System.Text.Encoding.Unicode, Indent = true, CloseOutput = false }))
				xml.Save(writer);
		}

		internal static void SetTwips(XmlElement element, string name, float inches)
		{
			element.SetAttribute(name, Math.Round(inches * 1440F).ToString(CultureInfo.InvariantCulture));
		}

		internal static float Twips(XmlElement element, string name, float fallback)
		{
			return element.HasAttribute(name) ? float.Parse(element.GetAttribute(name), CultureInfo.InvariantCulture) / 1440F : fallback;
		}
	}

	public class ActiveReport3 : ActiveReport
	{
	}

	public class ReportException : Exception
	{
		public ReportException(string message) : base(message) { }
	}

	public class Field
	{
		public Field(string name) { Name = name; }
		public string Name { get; private set; }
		public object Value { get; set; }
	}

	public class FieldCollection : IEnumerable
	{
		private readonly List<Field> fields = new List<Field>();

		public Field this[string name]
		{
			get { return fields.Find(field => string.Equals(field.Name, name, StringComparison.OrdinalIgnoreCase)); }
		}

		public Field this[int index] { get { return fields[index]; } }
		public int Count { get { return fields.Count; } }

		public Field Add(string name)
		{
			Field field = new Field(name);
			fields.Add(field);
			return field;
		}

		public void Clear() { fields.Clear(); }

		internal object ValueOf(string name)
		{
			Field field = string.IsNullOrEmpty(name) ? null : this[name];
			return field == null ? null : field.Value;
		}

		public IEnumerator GetEnumerator() { return fields.GetEnumerator(); }
	}

	public class Margins
	{
		public float Left { get; set; } = 1F;
		public float Right { get; set; } = 1F;
		public float Top { get; set; } = 1F;
		public float Bottom { get; set; } = 1F;
	}

	public class PageSettings
	{
		private System.Drawing.Printing.PaperKind paperKind = System.Drawing.Printing.PaperKind.Letter;

		public Margins Margins { get; } = new Margins();
		public float PaperWidth { get; set; } = 8.5F;
		public float PaperHeight { get; set; } = 11F;
		public PageOrientation Orientation { get; set; }
		public System.Drawing.Printing.Duplex Duplex { get; set; }

		public System.Drawing.Printing.PaperKind PaperKind
		{
			get { return paperKind; }
			set
			{
				paperKind = value;
				switch (value)
				{
					case System.Drawing.Printing.PaperKind.A4: PaperWidth = 8.27F; PaperHeight = 11.69F; break;
					case System.Drawing.Printing.PaperKind.A3: PaperWidth = 11.69F; PaperHeight = 16.54F; break;
					case System.Drawing.Printing.PaperKind.Legal: PaperWidth = 8.5F; PaperHeight = 14F; break;
					case System.Drawing.Printing.PaperKind.Letter: PaperWidth = 8.5F; PaperHeight = 11F; break;
				}
			}
		}
	}
}
