// Stand-in for DataDynamics ActiveReports (not served): the report controls (Label, TextBox, Line,
// Shape, Picture, SubReport). Sizes are in inches. A TextBox shows its field's value through its
// OutputFormat and keeps its summary (a sum over its group, page run or report); each control hands
// the page what it shows when its section is printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Xml;
using DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports
{
	public enum BorderLineStyle { None, Solid }

	public enum LineStyle { Solid, Dash, Dot, DashDot, DashDotDot }

	public enum ShapeType { Rectangle, Ellipse, RoundRect }

	public enum SizeModes { Clip, Stretch }

	public enum PictureAlignment { TopLeft, Center }

	public enum TextAlignment { Left, Right, Center }

	public enum SummaryType { None, GrandTotal, SubTotal, PageCount, ReportPageCount }

	public enum SummaryRunning { None, Group, All }

	public class Border
	{
		public BorderLineStyle TopStyle { get; set; }
		public BorderLineStyle BottomStyle { get; set; }
		public BorderLineStyle LeftStyle { get; set; }
		public BorderLineStyle RightStyle { get; set; }
		public Color TopColor { get; set; } = Color.Black;
		public Color BottomColor { get; set; } = Color.Black;
		public Color LeftColor { get; set; } = Color.Black;
		public Color RightColor { get; set; } = Color.Black;
	}

	public abstract class ARControl : System.ComponentModel.ISupportInitialize
	{
		public string Name { get; set; }
		public float Left { get; set; }
		public float Top { get; set; }
		public float Width { get; set; } = 1F;
		public float Height { get; set; } = 0.2F;
		public bool Visible { get; set; } = true;
		public object Tag { get; set; }
		public string DataField { get; set; }
		public string Style { get; set; } = "";
		public Border Border { get; } = new Border();

		public PointF Location
		{
			get { return new PointF(Left, Top); }
			set { Left = value.X; Top = value.Y; }
		}

		public SizeF Size
		{
			get { return new SizeF(Width, Height); }
			set { Width = value.Width; Height = value.Height; }
		}

		void System.ComponentModel.ISupportInitialize.BeginInit() { }
		void System.ComponentModel.ISupportInitialize.EndInit() { }

		internal abstract string TypeName { get; }

		internal static ARControl Create(string type)
		{
			switch (type)
			{
				case "AR.Field": return new TextBox();
				case "AR.Label": return new Label();
				case "AR.Line": return new Line();
				case "AR.Shape": return new Shape();
				case "AR.Image": return new Picture();
				case "AR.SubReport": return new SubReport();
				default: throw new ReportException("Unknown control type in layout: " + type);
			}
		}

		/// <summary>Reads the attributes of its own kind from an .rpx Control element.</summary>
		internal virtual void Load(XmlElement element) { }

		/// <summary>Writes the attributes of its own kind to an .rpx Control element.</summary>
		internal virtual void Save(XmlElement element) { }

		/// <summary>What this control shows, placed on the page at the section's origin.</summary>
		internal virtual PageItem ToPageItem(float left, float top)
		{
			return new PageItem(PageItemKind.Rectangle, left + Left, top + Top, Width, Height) { Style = Style, Border = Border };
		}
	}

	public class Label : ARControl
	{
		public string Text { get; set; } = "";
		public string HyperLink { get; set; }
		public bool MultiLine { get; set; } = true;
		public bool WordWrap { get; set; } = true;
		public TextAlignment Alignment { get; set; }
		public Color BackColor { get; set; } = Color.Transparent;
		public Color ForeColor { get; set; } = Color.Black;
		public Font Font { get; set; }
		public bool RightToLeft { get; set; }

		internal override string TypeName { get { return "AR.Label"; } }

		internal override void Load(XmlElement element)
		{
			Text = element.HasAttribute("Text") ? element.GetAttribute("Text") : element.GetAttribute("Caption");
		}

		internal override void Save(XmlElement element)
		{
			element.SetAttribute("Text", Text ?? "");
		}

		internal override PageItem ToPageItem(float left, float top)
		{
			PageItem item = base.ToPageItem(left, top);
			item.Kind = PageItemKind.Text;
			item.Text = Text;
			item.Font = Font;
			item.ForeColor = ForeColor;
			item.BackColor = BackColor;
			item.Alignment = Alignment;
			return item;
		}
	}

	public class TextBox : Label
	{
		private object value;
		private decimal sum;

		public string OutputFormat { get; set; }
		public bool CanGrow { get; set; } = true;
		public bool CanShrink { get; set; }
		public SummaryType SummaryType { get; set; }
		public SummaryRunning SummaryRunning { get; set; }
		public string SummaryGroup { get; set; }

		/// <summary>The value shown; setting it shows it through OutputFormat.</summary>
		public object Value
		{
			get { return value; }
			set { this.value = value; Text = FormatValue(value); }
		}

		internal override string TypeName { get { return "AR.Field"; } }

		internal override void Save(XmlElement element)
		{
			base.Save(element);
			if (!string.IsNullOrEmpty(OutputFormat)) element.SetAttribute("OutputFormat", OutputFormat);
			if (SummaryType == SummaryType.None) return;
			element.SetAttribute("SummaryType", SummaryType.ToString());
			element.SetAttribute("SummaryRunning", SummaryRunning.ToString());
			if (!string.IsNullOrEmpty(SummaryGroup)) element.SetAttribute("SummaryGroup", SummaryGroup);
		}

		internal override void Load(XmlElement element)
		{
			base.Load(element);
			if (element.HasAttribute("OutputFormat")) OutputFormat = element.GetAttribute("OutputFormat");
			if (element.HasAttribute("SummaryType")) SummaryType = (SummaryType)Enum.Parse(typeof(SummaryType), element.GetAttribute("SummaryType"));
			if (element.HasAttribute("SummaryRunning")) SummaryRunning = (SummaryRunning)Enum.Parse(typeof(SummaryRunning), element.GetAttribute("SummaryRunning"));
			if (element.HasAttribute("SummaryGroup")) SummaryGroup = element.GetAttribute("SummaryGroup");
		}

		internal string FormatValue(object data)
		{
			if (data == null || data is DBNull) return "";
			if (!string.IsNullOrEmpty(OutputFormat) && data is IFormattable)
				return ((IFormattable)data).ToString(OutputFormat, CultureInfo.CurrentCulture);
			return Convert.ToString(data, CultureInfo.CurrentCulture);
		}

		internal void ResetSummary() { sum = 0; }

		/// <summary>Adds a value to the sum; empty and non-numeric values add nothing.</summary>
		internal void Accumulate(object data)
		{
			decimal number;
			if (data != null && !(data is DBNull)
				&& decimal.TryParse(Convert.ToString(data, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out number))
				sum += number;
		}

		/// <summary>
		/// The result is always the plain sum; there is no SummaryFunc, unlike an ActiveReports
		/// TextBox, whose SummaryFunc can also make the summary a count, an average, a minimum or a
		/// maximum.
		/// </summary>
		internal object SummaryValue() { return sum; }
	}

	public class Line : ARControl
	{
		public float X1 { get; set; }
		public float Y1 { get; set; }
		public float X2 { get; set; }
		public float Y2 { get; set; }
		public float LineWeight { get; set; } = 1F;
		public LineStyle LineStyle { get; set; } = LineStyle.Solid;
		public Color LineColor { get; set; } = Color.Black;

		internal override string TypeName { get { return "AR.Line"; } }

		internal override void Save(XmlElement element)
		{
			ActiveReport.SetTwips(element, "X1", X1);
			ActiveReport.SetTwips(element, "Y1", Y1);
			ActiveReport.SetTwips(element, "X2", X2);
			ActiveReport.SetTwips(element, "Y2", Y2);
		}

		internal override void Load(XmlElement element)
		{
			X1 = ActiveReport.Twips(element, "X1", Left);
			Y1 = ActiveReport.Twips(element, "Y1", Top);
			X2 = ActiveReport.Twips(element, "X2", Left + Width);
			Y2 = ActiveReport.Twips(element, "Y2", Top);
		}

		internal override PageItem ToPageItem(float left, float top)
		{
			// LineWeight and LineStyle are not passed to the page item, so the page keeps neither
			// the line's thickness nor its dash pattern, both of which ActiveReports draws.
			return new PageItem(PageItemKind.Line, left + X1, top + Y1, X2 - X1, Y2 - Y1) { ForeColor = LineColor };
		}
	}

	public class Shape : ARControl
	{
		public new ShapeType Style { get; set; }
		public float RoundingRadius { get; set; }
		internal override string TypeName { get { return "AR.Shape"; } }
		public Color BackColor { get; set; } = Color.Transparent;
		public Color LineColor { get; set; } = Color.Black;
		public float LineWeight { get; set; } = 1F;
		public LineStyle LineStyle { get; set; } = LineStyle.Solid;

		internal override PageItem ToPageItem(float left, float top)
		{
			// The item stays the base rectangle and the ShapeType in Style is not passed on, so an
			// Ellipse or RoundRect comes out as a plain rectangle, unlike ActiveReports, which
			// draws the shape Style names; LineWeight and LineStyle are dropped as well.
			PageItem item = base.ToPageItem(left, top);
			item.BackColor = BackColor;
			item.ForeColor = LineColor;
			return item;
		}
	}

	public class Picture : ARControl
	{
		public Image Image { get; set; }
		public SizeModes SizeMode { get; set; }
		public PictureAlignment PictureAlignment { get; set; }
		internal override string TypeName { get { return "AR.Image"; } }
		public float LineWeight { get; set; } = 1F;

		/// <summary>The image as a stream of its file; null clears the image.</summary>
		public System.IO.Stream ImageData
		{
			set { Image = value == null ? null : Image.FromStream(value); }
		}
		public Color BackColor { get; set; } = Color.Transparent;
		public Color LineColor { get; set; } = Color.Black;

		internal override PageItem ToPageItem(float left, float top)
		{
			PageItem item = base.ToPageItem(left, top);
			item.Kind = PageItemKind.Picture;
			item.Image = Image;
			return item;
		}
	}

	public class SubReport : ARControl
	{
		public ActiveReport Report { get; set; }
		public string ReportName { get; set; }
		internal override string TypeName { get { return "AR.SubReport"; } }
		public bool CloseBorder { get; set; }
		public bool CanGrow { get; set; } = true;
		public bool CanShrink { get; set; }

		internal override PageItem ToPageItem(float left, float top)
		{
			return new PageItem(PageItemKind.Rectangle, left + Left, top + Top, Width, Height);
		}
	}

	public class ControlCollection : IEnumerable
	{
		private readonly List<ARControl> controls = new List<ARControl>();

		public ARControl this[int index] { get { return controls[index]; } }

		public ARControl this[string name]
		{
			get { return controls.Find(control => string.Equals(control.Name, name, StringComparison.OrdinalIgnoreCase)); }
		}

		public int Count { get { return controls.Count; } }

		public void Add(ARControl control) { controls.Add(control); }
		public void AddRange(ARControl[] range) { controls.AddRange(range); }
		public void Remove(ARControl control) { controls.Remove(control); }
		public void Clear() { controls.Clear(); }

		public IEnumerator GetEnumerator() { return controls.GetEnumerator(); }
	}
}
