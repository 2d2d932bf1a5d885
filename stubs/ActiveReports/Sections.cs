// Stand-in for DataDynamics ActiveReports (not served): report sections and their collection.
// A section binds its text boxes to the current fields, keeps their summaries and raises Format,
// BeforePrint and AfterPrint as the report lays it out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DataDynamics.ActiveReports
{
	/// <summary>
	/// Sections hold the report's controls and raise Format, BeforePrint and AfterPrint through
	/// their internal On methods; Bind fills each text box from its summary, the page number or its
	/// field, Accumulate feeds summary text boxes the current field values, and the two
	/// ResetSummaries overloads restart either all sums or only those of one group, while
	/// SectionCollection keeps the sections in report order and InsertGroupHF puts each new group
	/// header just before the detail and its footer just after it.
	/// </summary>
	internal enum SectionType { ReportHeader, ReportFooter, PageHeader, PageFooter, GroupHeader, GroupFooter, Detail }

	public enum NewPage { None, Before, After }

	public enum RepeatStyle { None, OnPage }

	public enum GroupKeepTogether { None, FirstDetail }

	public abstract class Section : Component
	{
		private readonly ControlCollection controls = new ControlCollection();

		public event EventHandler Format;
		public event EventHandler BeforePrint;
		public event EventHandler AfterPrint;

		internal abstract SectionType Type { get; }
		public string Name { get; set; }
		public float Height { get; set; } = 0.25F;
		public bool Visible { get; set; } = true;
		public bool CanGrow { get; set; } = true;
		public bool CanShrink { get; set; }
		public bool KeepTogether { get; set; }
		public NewPage NewPage { get; set; }
		public Color BackColor { get; set; } = Color.Transparent;
		public ControlCollection Controls { get { return controls; } }

		internal static Section Create(SectionType type)
		{
			switch (type)
			{
				case SectionType.ReportHeader: return new ReportHeader();
				case SectionType.ReportFooter: return new ReportFooter();
				case SectionType.PageHeader: return new PageHeader();
				case SectionType.PageFooter: return new PageFooter();
				case SectionType.GroupHeader: return new GroupHeader();
				case SectionType.GroupFooter: return new GroupFooter();
				default: return new Detail();
			}
		}

		internal void OnFormat() { Format?.Invoke(this, EventArgs.Empty); }
		internal void OnBeforePrint() { BeforePrint?.Invoke(this, EventArgs.Empty); }
		internal void OnAfterPrint() { AfterPrint?.Invoke(this, EventArgs.Empty); }

		/// <summary>Gives each bound text box the value of its field, or of its summary.</summary>
		internal void Bind(FieldCollection fields, int pageNumber)
		{
			foreach (ARControl control in controls)
			{
				TextBox textBox = control as TextBox;
				if (textBox == null) continue;
				if (textBox.SummaryType == SummaryType.PageCount || textBox.SummaryType == SummaryType.ReportPageCount)
					textBox.Value = pageNumber;
				else if (textBox.SummaryType != SummaryType.None)
					textBox.Value = textBox.SummaryValue();
				else if (!string.IsNullOrEmpty(textBox.DataField) && fields[textBox.DataField] != null)
					textBox.Value = fields[textBox.DataField].Value;
			}
		}

		internal void Accumulate(FieldCollection fields)
		{
			foreach (ARControl control in controls)
			{
				TextBox textBox = control as TextBox;
				if (textBox != null && textBox.SummaryType != SummaryType.None && !string.IsNullOrEmpty(textBox.DataField))
					textBox.Accumulate(fields.ValueOf(textBox.DataField));
			}
		}

		/// <summary>Starts again the sums of the whole report.</summary>
		internal void ResetSummaries()
		{
			foreach (ARControl control in controls)
				if (control is TextBox) ((TextBox)control).ResetSummary();
		}

		/// <summary>Starts again the subtotals of a group, named or (ownGroup) the one this section closes.</summary>
		internal void ResetSummaries(string group, bool ownGroup)
		{
			foreach (ARControl control in controls)
			{
				TextBox textBox = control as TextBox;
				if (textBox == null || textBox.SummaryRunning == SummaryRunning.All) continue;
				if (textBox.SummaryType != SummaryType.SubTotal && textBox.SummaryRunning != SummaryRunning.Group) continue;
				if (string.Equals(textBox.SummaryGroup, group, StringComparison.OrdinalIgnoreCase)
					|| (ownGroup && string.IsNullOrEmpty(textBox.SummaryGroup)))
					textBox.ResetSummary();
			}
		}
	}

	public class ReportHeader : Section { internal override SectionType Type { get { return SectionType.ReportHeader; } } }

	public class ReportFooter : Section { internal override SectionType Type { get { return SectionType.ReportFooter; } } }

	public class PageHeader : Section { internal override SectionType Type { get { return SectionType.PageHeader; } } }

	public class PageFooter : Section { internal override SectionType Type { get { return SectionType.PageFooter; } } }

	public class Detail : Section
	{
		internal override SectionType Type { get { return SectionType.Detail; } }
		public float ColumnSpacing { get; set; }
	}

	public class GroupHeader : Section
	{
		internal override SectionType Type { get { return SectionType.GroupHeader; } }
		public string DataField { get; set; }
		public RepeatStyle RepeatStyle { get; set; }
		public GroupKeepTogether GroupKeepTogether { get; set; }
	}

	public class GroupFooter : Section { internal override SectionType Type { get { return SectionType.GroupFooter; } } }

	/// <summary>The sections in report order: report header, page header, group headers, detail,
	/// group footers (innermost first), page footer, report footer.</summary>
	public class SectionCollection : IEnumerable
	{
		private readonly List<Section> sections = new List<Section>();

		public Section this[int index] { get { return sections[index]; } }

		public Section this[string name]
		{
			get { return sections.Find(section => string.Equals(section.Name, name, StringComparison.OrdinalIgnoreCase)); }
		}

		public int Count { get { return sections.Count; } }

		public void Add(Section section) { sections.Add(section); }

		public void Clear() { sections.Clear(); }

		/// <summary>Adds a group header and footer pair next to the detail, as the innermost group,
		/// named GroupHeaderN and GroupFooterN.</summary>
		public void InsertGroupHF()
		{
			int number = FindAll(SectionType.GroupHeader).Count + 1;
			Section header = Section.Create(SectionType.GroupHeader);
			header.Name = "GroupHeader" + number;
			Section footer = Section.Create(SectionType.GroupFooter);
			footer.Name = "GroupFooter" + number;
			int detail = sections.FindIndex(section => section.Type == SectionType.Detail);
			if (detail < 0) detail = sections.Count;
			sections.Insert(detail, header);
			sections.Insert(detail + 2, footer);
		}

		internal Section Find(SectionType type) { return sections.Find(section => section.Type == type); }

		internal List<Section> FindAll(SectionType type) { return sections.FindAll(section => section.Type == type); }

		public IEnumerator GetEnumerator() { return sections.GetEnumerator(); }
	}
}
