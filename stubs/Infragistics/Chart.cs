// Stand-in for the Infragistics chart (UltraWinChart, UltraChart.*), written from the callers: a plain control
// keeping the chart's settings (axes, titles, legend, colours, effects) and its data source; no chart renderer
// is rebuilt, it paints its top title and the text for an empty chart.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Shared.Styles
{
    public enum ChartType { Stack3DColumnChart, Stack3DBarChart, SplineChart3D, SplineAreaChart3D, PyramidChart3D, PointChart3D, HeatMapChart3D, FunnelChart3D, CylinderStackColumnChart3D, CylinderStackBarChart3D, CylinderColumnChart3D, CylinderBarChart3D, ConeChart3D, BubbleChart3D, Bar3DChart, AreaChart, BarChart, ColumnChart, LineChart, PieChart, BubbleChart, ScatterChart, HeatMapChart, DoughnutChart, PyramidChart, ConeChart, FunnelChart, GanttChart, CandleChart, BoxChart, ParetoChart, PointChart, PolarChart, ProbabilityChart, RadarChart, SplineChart, SplineAreaChart, StepLineChart, StepAreaChart, StackAreaChart, StackBarChart, StackColumnChart, StackLineChart, StackSplineChart, StackSplineAreaChart, ScatterLineChart, ColumnLineChart, CylinderBarChart, CylinderColumnChart, CylinderStackBarChart, CylinderStackColumnChart, AreaChart3D, BarChart3D, ColumnChart3D, LineChart3D, PieChart3D, DoughnutChart3D, Stack, Composite }
    public enum LineDrawStyle { Solid, Dash, Dot, DashDot, DashDotDot }
    public enum TextOrientation { Horizontal, VerticalLeftFacing, VerticalRightFacing, Custom }
    public enum PaintElementType { None, Solid, Gradient, Hatch, Texture, Image, CustomBrush }
    public enum GradientStyle { None, Horizontal, Vertical, ForwardDiagonal, BackwardDiagonal, Circular, Elliptical }
    public enum AxisNumber { X_Axis, Y_Axis, Z_Axis, X2_Axis, Y2_Axis, Z2_Axis, X = X_Axis, Y = Y_Axis, Z = Z_Axis }
    public enum AxisTickStyle { Smart, Percentage, DataInterval }
    public enum AxisItemLabelFormat { None, ItemLabel, DataValue, Custom, Values, Percentage }
    public enum LegendLocation { Left, Right, Top, Bottom }
    public enum ColorModels { LinearRange, CustomLinear, CustomSkin, CustomRandom, PureRandom, Grayscale, Office2007Style }
    public enum LineCapStyle { Flat, Square, Round, Triangle, NoAnchor, SquareAnchor, RoundAnchor, DiamondAnchor, ArrowAnchor }
}

namespace Infragistics.UltraChart.Shared.Events
{
    public class LabelStyle { public System.Drawing.Font Font { get; set; } public System.Drawing.Color FontColor { get; set; } }
    public class ChartDataInvalidEventArgs : EventArgs { public string Text { get; set; } public bool Handled { get; set; } public LabelStyle LabelStyle { get; } = new LabelStyle(); }
    public class ChartScrollScaleEventArgs : EventArgs { public AxisNumber AxisNumber { get; set; } public double NewValue { get; set; } }
    public delegate void ChartDataInvalidEventHandler(object sender, ChartDataInvalidEventArgs e);
    public delegate void ChartScrollScaleEventHandler(object sender, ChartScrollScaleEventArgs e);
}

namespace Infragistics.UltraChart.Resources.Appearance
{
    public class PaintElement
    {
        public PaintElementType ElementType { get; set; }
        public Color Fill { get; set; }
        public Color FillStopColor { get; set; }
        public GradientStyle FillGradientStyle { get; set; }
        public byte FillOpacity { get; set; } = 255;
        public Color Stroke { get; set; }
        public int StrokeWidth { get; set; }
    }
    public class Effect { public bool Enabled { get; set; } = true; }
    public class GradientEffect : Effect { }
    public class ShadowEffect : Effect { }
    public class TextureEffect : Effect { }
    public class ThreeDEffect : Effect { }
    public class EffectsCollection : List<Effect> { }
    public class EffectsAppearance { public EffectsCollection Effects { get; } = new EffectsCollection(); }

    public class GridLinesAppearance { public byte AlphaLevel { get; set; } public Color Color { get; set; } public LineDrawStyle DrawStyle { get; set; } public bool Visible { get; set; } }
    public class SeriesLabelsAppearance { public StringAlignment HorizontalAlign { get; set; } public StringAlignment VerticalAlign { get; set; } public TextOrientation Orientation { get; set; } public bool Visible { get; set; } }
    public class AxisLabelsAppearance
    {
        public StringAlignment HorizontalAlign { get; set; }
        public StringAlignment VerticalAlign { get; set; }
        public TextOrientation Orientation { get; set; }
        public string ItemFormatString { get; set; }
        public AxisItemLabelFormat ItemFormat { get; set; }
        public SeriesLabelsAppearance SeriesLabels { get; } = new SeriesLabelsAppearance();
        public bool Visible { get; set; } = true;
    }
    public class ScrollScaleAppearance { public double Scale { get; set; } = 1; public double Scroll { get; set; } public bool Visible { get; set; } }
    public class AxisItem
    {
        public int Extent { get; set; }
        public AxisLabelsAppearance Labels { get; } = new AxisLabelsAppearance();
        public LineCapStyle LineEndCapStyle { get; set; }
        public int LineThickness { get; set; }
        public GridLinesAppearance MajorGridLines { get; } = new GridLinesAppearance();
        public GridLinesAppearance MinorGridLines { get; } = new GridLinesAppearance();
        public ScrollScaleAppearance ScrollScale { get; } = new ScrollScaleAppearance();
        public double TickmarkInterval { get; set; }
        public double TickmarkPercentage { get; set; }
        public AxisTickStyle TickmarkStyle { get; set; }
        public bool Visible { get; set; } = true;
    }
    public class AxisAppearance
    {
        public Color BackColor { get; set; }
        public PaintElement PE { get; set; } = new PaintElement();
        public AxisItem X { get; } = new AxisItem();
        public AxisItem X2 { get; } = new AxisItem();
        public AxisItem Y { get; } = new AxisItem();
        public AxisItem Y2 { get; } = new AxisItem();
        public AxisItem Z { get; } = new AxisItem();
        public AxisItem Z2 { get; } = new AxisItem();
    }
    public class TitleAppearance
    {
        public string Text { get; set; }
        public bool Visible { get; set; }
        public StringAlignment HorizontalAlign { get; set; }
        public Font Font { get; set; } = Control.DefaultFont;
        public Color FontColor { get; set; }
    }
    public class LegendAppearance { public Color BorderColor { get; set; } public LegendLocation Location { get; set; } public bool Visible { get; set; } }
    public class BorderAppearance { public int CornerRadius { get; set; } public Color Color { get; set; } public int Thickness { get; set; } }
    public class SkinAppearance { public bool ApplyRowWise { get; set; } public List<PaintElement> PEs { get; } = new List<PaintElement>(); }
    public class ColorAppearance { public byte AlphaLevel { get; set; } public ColorModels ModelStyle { get; set; } public SkinAppearance Skin { get; } = new SkinAppearance(); }
    public class TooltipsAppearance { public bool HighlightDataPoint { get; set; } public Color HighlightFillColor { get; set; } public Color HighlightOutlineColor { get; set; } }
    public class Transform3DAppearance { public float XRotation { get; set; } public float YRotation { get; set; } public float ZRotation { get; set; } }
    public class DataAppearance
    {
        internal Action Changed;
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public bool SwapRowsAndColumns { get; set; }
        public bool ZeroAligned { get; set; }
        /// <summary>
        /// Only raises Changed, which the owning chart sets to Invalidate, so binding in this stub
        /// just repaints; the Infragistics chart reads its data source again and redraws the
        /// series.
        /// </summary>
        public void DataBind() => Changed?.Invoke();
    }
    public class ChartLayerAppearance { public bool Visible { get; set; } = true; public AxisItem AxisX { get; set; } = new AxisItem(); public AxisItem AxisY { get; set; } = new AxisItem(); public string Key { get; set; } public ChartType ChartType { get; set; } }
    public class CompositeChartAppearance { public List<ChartLayerAppearance> ChartLayers { get; } = new List<ChartLayerAppearance>(); }
    public class ChartTypeAppearance { public int BarSpacing { get; set; } public int SeriesSpacing { get; set; } public bool ShowInPercentage { get; set; } public int RadiusFactor { get; set; } public int OthersCategoryPercent { get; set; } }
}

namespace Infragistics.Win.UltraWinChart
{
    using Infragistics.UltraChart.Shared.Events;

    public static class WinChartHelper { public enum PresetType { All, Appearance, Data } }

    /// <summary>Chart control: keeps its settings and data; paints only its background, top title and empty-chart text.</summary>
    public class UltraChart : Control, ISupportInitialize
    {
        public UltraChart() { Data.Changed = Invalidate; SetStyle(ControlStyles.ResizeRedraw, true); }
        public ChartType ChartType { get; set; }
        public AxisAppearance Axis { get; } = new AxisAppearance();
        public TitleAppearance TitleTop { get; } = new TitleAppearance { Visible = true };
        public TitleAppearance TitleBottom { get; } = new TitleAppearance();
        public TitleAppearance TitleLeft { get; } = new TitleAppearance();
        public TitleAppearance TitleRight { get; } = new TitleAppearance();
        public LegendAppearance Legend { get; } = new LegendAppearance();
        public BorderAppearance Border { get; } = new BorderAppearance();
        public ColorAppearance ColorModel { get; } = new ColorAppearance();
        public TooltipsAppearance Tooltips { get; } = new TooltipsAppearance();
        public Transform3DAppearance Transform3D { get; } = new Transform3DAppearance();
        public EffectsAppearance Effects { get; } = new EffectsAppearance();
        public DataAppearance Data { get; } = new DataAppearance();
        public CompositeChartAppearance CompositeChart { get; } = new CompositeChartAppearance();
        public ChartTypeAppearance BarChart { get; } = new ChartTypeAppearance();
        public ChartTypeAppearance Bar3DChart { get; } = new ChartTypeAppearance();
        public ChartTypeAppearance StackBarChart { get; } = new ChartTypeAppearance();
        public ChartTypeAppearance PieChart { get; } = new ChartTypeAppearance();
        public ChartTypeAppearance DoughnutChart { get; } = new ChartTypeAppearance();
        public string EmptyChartText { get; set; }
        public bool AutoSize { get; set; }
        public Image ScrollBarImage { get; set; }
        public object DataSource { get => Data.DataSource; set { Data.DataSource = value; Invalidate(); } }
        public string DataMember { get => Data.DataMember; set => Data.DataMember = value; }
        public void DataBind() => Data.DataBind();
        /// <summary>
        /// Never raised in this stub; the Infragistics chart raises InvalidDataReceived when the
        /// bound data cannot be shown as the chosen chart type.
        /// </summary>
        public event ChartDataInvalidEventHandler InvalidDataReceived;
        /// <summary>
        /// Never raised in this stub; the Infragistics chart raises them as the user scrolls or
        /// scales an axis.
        /// </summary>
        public event ChartScrollScaleEventHandler Scrolling, Scaling;
        /// <summary>Writes the chart's look to a file (only the title texts are kept by this stand-in).</summary>
        public void SavePreset(string fileName, string name, string description, WinChartHelper.PresetType type) { using (var file = System.IO.File.Create(fileName)) SavePreset(file, name, description, type); }
        public void SavePreset(System.IO.Stream stream, string name, string description, WinChartHelper.PresetType type)
        {
            var writer = new System.IO.StreamWriter(stream);
            foreach (var line in new[] { name, description, ChartType.ToString(), TitleTop.Text, TitleBottom.Text, TitleLeft.Text }) writer.WriteLine(line);
            writer.Flush();
        }
        /// <summary>Prints the chart as it is drawn on screen.</summary>
        public System.Drawing.Printing.PrintDocument PrintDocument
        {
            get
            {
                var document = new System.Drawing.Printing.PrintDocument();
                document.PrintPage += (sender, e) => { using (var bitmap = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1))) { DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height)); e.Graphics.DrawImage(bitmap, e.MarginBounds.Location); } };
                return document;
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var brush = new SolidBrush(ForeColor))
            {
                // The top title is drawn in the control's ForeColor, not in TitleTop.FontColor,
                // and no other title, axis, legend or series is drawn; the Infragistics chart
                // renders all of these.
                if (TitleTop.Visible && !string.IsNullOrEmpty(TitleTop.Text)) e.Graphics.DrawString(TitleTop.Text, TitleTop.Font ?? Font, brush, new RectangleF(0, 0, Width, Height), new StringFormat { Alignment = TitleTop.HorizontalAlign });
                if (DataSource == null && !string.IsNullOrEmpty(EmptyChartText)) e.Graphics.DrawString(EmptyChartText, Font, brush, new RectangleF(0, 0, Width, Height), new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
