/*
 * Lays out a wizard step's five formatting tabs, each with option controls beside chart previews;
 * the data-label tab starts hidden.
 */
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Resources.Appearance;

namespace QuameTia
{
	public partial class frmPaso4 : DorvoLia.BaseStep
	{
		/// <summary>
		/// All six charts share one PaintElement instance for their axis fill.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexChartTitulo = new WelriTor.ZalvovexWinChart();
			this.objZalvovexChartFinal = new WelriTor.ZalvovexWinChart();
			this.objGroupBoxTitulo = new Infragistics.Win.Misc.UltraGroupBox();
			this.objFilaPorColumnas = new System.Windows.Forms.CheckBox();
			this.objChkIncioIntervalo = new System.Windows.Forms.CheckBox();
			this.objTxtIntervalos = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.objComboBoxTamanio = new System.Windows.Forms.ComboBox();
			this.objComboBoxAlineacion = new WelriTor.ZalvovexComboEditor();
			this.objTxtHorizontal = new System.Windows.Forms.TextBox();
			this.objTxtTitulo = new System.Windows.Forms.TextBox();
			this.objTxtVertical = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexChartLeyenda = new WelriTor.ZalvovexWinChart();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.objZalvovexComboBoxPosicion = new WelriTor.ZalvovexComboEditor();
			this.label7 = new System.Windows.Forms.Label();
			this.objChkMostrarLeyenda = new System.Windows.Forms.CheckBox();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexChartRotuloDatos = new WelriTor.ZalvovexWinChart();
			this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
			this.checkBox4 = new System.Windows.Forms.CheckBox();
			this.checkBox5 = new System.Windows.Forms.CheckBox();
			this.checkBox6 = new System.Windows.Forms.CheckBox();
			this.checkBox7 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objControlChart3D = new WelriTor.ZalvovexWinChart();
			this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
			this.lblX = new System.Windows.Forms.Label();
			this.objTackBarZ = new System.Windows.Forms.TrackBar();
			this.label8 = new System.Windows.Forms.Label();
			this.lblZ = new System.Windows.Forms.Label();
			this.lblY = new System.Windows.Forms.Label();
			this.objTackBarY = new System.Windows.Forms.TrackBar();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.objTackBarX = new System.Windows.Forms.TrackBar();
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objControlChart = new WelriTor.ZalvovexWinChart();
			this.ultraGroupBox5 = new Infragistics.Win.Misc.UltraGroupBox();
			this.objChk3D = new System.Windows.Forms.CheckBox();
			this.objChkShadow = new System.Windows.Forms.CheckBox();
			this.objChkTexture = new System.Windows.Forms.CheckBox();
			this.objChkGradient = new System.Windows.Forms.CheckBox();
			this.objZalvovexTabFormato = new WelriTor.ZalvovexTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.zalvovexTabControl2 = new WelriTor.ZalvovexTabControl();
			this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexChartTitulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexChartFinal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objGroupBoxTitulo)).BeginInit();
			this.objGroupBoxTitulo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objComboBoxAlineacion)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexChartLeyenda)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboBoxPosicion)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexChartRotuloDatos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
			this.ultraGroupBox3.SuspendLayout();
			this.ultraTabPageControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objControlChart3D)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
			this.ultraGroupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objTackBarZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objTackBarY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objTackBarX)).BeginInit();
			this.ultraTabPageControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objControlChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).BeginInit();
			this.ultraGroupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabFormato)).BeginInit();
			this.objZalvovexTabFormato.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexTabControl2)).BeginInit();
			this.SuspendLayout();
			// 
			// Description
			// 
			this.Description.Size = new System.Drawing.Size(594, 72);
			this.Description.Text = "Personalizar Grafico";
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.objZalvovexChartTitulo);
			this.ultraTabPageControl1.Controls.Add(this.objZalvovexChartFinal);
			this.ultraTabPageControl1.Controls.Add(this.objGroupBoxTitulo);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(595, 273);
			// 
			// objZalvovexChartTitulo
			// 
			this.objZalvovexChartTitulo.AutoSize = true;
			this.objZalvovexChartTitulo.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
			paintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
			paintElement1.Fill = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
			this.objZalvovexChartTitulo.Axis.PE = paintElement1;
			this.objZalvovexChartTitulo.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartTitulo.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.objZalvovexChartTitulo.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartTitulo.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartTitulo.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartTitulo.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartTitulo.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartTitulo.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartTitulo.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartTitulo.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartTitulo.Axis.X.MajorGridLines.Visible = true;
			this.objZalvovexChartTitulo.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartTitulo.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartTitulo.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartTitulo.Axis.X.MinorGridLines.Visible = false;
			this.objZalvovexChartTitulo.Axis.X.Visible = true;
			this.objZalvovexChartTitulo.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartTitulo.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.objZalvovexChartTitulo.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartTitulo.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartTitulo.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartTitulo.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartTitulo.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartTitulo.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartTitulo.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartTitulo.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartTitulo.Axis.X2.MajorGridLines.Visible = true;
			this.objZalvovexChartTitulo.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartTitulo.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartTitulo.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartTitulo.Axis.X2.MinorGridLines.Visible = false;
			this.objZalvovexChartTitulo.Axis.X2.Visible = false;
			this.objZalvovexChartTitulo.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.objZalvovexChartTitulo.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
			this.objZalvovexChartTitulo.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartTitulo.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.objZalvovexChartTitulo.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartTitulo.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartTitulo.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartTitulo.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartTitulo.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartTitulo.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartTitulo.Axis.Y.MajorGridLines.Visible = true;
			this.objZalvovexChartTitulo.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartTitulo.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartTitulo.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartTitulo.Axis.Y.MinorGridLines.Visible = false;
			this.objZalvovexChartTitulo.Axis.Y.Visible = true;
			this.objZalvovexChartTitulo.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartTitulo.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
			this.objZalvovexChartTitulo.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartTitulo.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartTitulo.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartTitulo.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartTitulo.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartTitulo.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartTitulo.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartTitulo.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartTitulo.Axis.Y2.MajorGridLines.Visible = true;
			this.objZalvovexChartTitulo.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartTitulo.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartTitulo.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartTitulo.Axis.Y2.MinorGridLines.Visible = false;
			this.objZalvovexChartTitulo.Axis.Y2.Visible = false;
			this.objZalvovexChartTitulo.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartTitulo.Axis.Z.Labels.ItemFormatString = "";
			this.objZalvovexChartTitulo.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartTitulo.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartTitulo.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartTitulo.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartTitulo.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartTitulo.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartTitulo.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartTitulo.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartTitulo.Axis.Z.MajorGridLines.Visible = true;
			this.objZalvovexChartTitulo.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartTitulo.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartTitulo.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartTitulo.Axis.Z.MinorGridLines.Visible = false;
			this.objZalvovexChartTitulo.Axis.Z.Visible = false;
			this.objZalvovexChartTitulo.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartTitulo.Axis.Z2.Labels.ItemFormatString = "";
			this.objZalvovexChartTitulo.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartTitulo.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartTitulo.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartTitulo.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartTitulo.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartTitulo.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartTitulo.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartTitulo.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartTitulo.Axis.Z2.MajorGridLines.Visible = true;
			this.objZalvovexChartTitulo.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartTitulo.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartTitulo.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartTitulo.Axis.Z2.MinorGridLines.Visible = false;
			this.objZalvovexChartTitulo.Axis.Z2.Visible = false;
			this.objZalvovexChartTitulo.BackColor = System.Drawing.Color.Empty;
			this.objZalvovexChartTitulo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.objZalvovexChartTitulo.Border.CornerRadius = 10;
			this.objZalvovexChartTitulo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexChartTitulo.ColorModel.AlphaLevel = ((byte)(150));
			this.objZalvovexChartTitulo.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
			this.objZalvovexChartTitulo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objZalvovexChartTitulo.Location = new System.Drawing.Point(209, 0);
			this.objZalvovexChartTitulo.Name = "objZalvovexChartTitulo";
			this.objZalvovexChartTitulo.ObjZalvovexChartClass = null;
			this.objZalvovexChartTitulo.ZalvovexVisible = true;
			this.objZalvovexChartTitulo.Size = new System.Drawing.Size(386, 273);
			this.objZalvovexChartTitulo.SoloLectura = false;
			this.objZalvovexChartTitulo.TabIndex = 3;
			// 
			// objZalvovexChartFinal
			// 
			this.objZalvovexChartFinal.AutoSize = true;
			this.objZalvovexChartFinal.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
			this.objZalvovexChartFinal.Axis.PE = paintElement1;
			this.objZalvovexChartFinal.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartFinal.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.objZalvovexChartFinal.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartFinal.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartFinal.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartFinal.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartFinal.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartFinal.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartFinal.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartFinal.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartFinal.Axis.X.MajorGridLines.Visible = true;
			this.objZalvovexChartFinal.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartFinal.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartFinal.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartFinal.Axis.X.MinorGridLines.Visible = false;
			this.objZalvovexChartFinal.Axis.X.Visible = true;
			this.objZalvovexChartFinal.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartFinal.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.objZalvovexChartFinal.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartFinal.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartFinal.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartFinal.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartFinal.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartFinal.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartFinal.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartFinal.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartFinal.Axis.X2.MajorGridLines.Visible = true;
			this.objZalvovexChartFinal.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartFinal.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartFinal.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartFinal.Axis.X2.MinorGridLines.Visible = false;
			this.objZalvovexChartFinal.Axis.X2.Visible = false;
			this.objZalvovexChartFinal.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.objZalvovexChartFinal.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
			this.objZalvovexChartFinal.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartFinal.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.objZalvovexChartFinal.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartFinal.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartFinal.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartFinal.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartFinal.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartFinal.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartFinal.Axis.Y.MajorGridLines.Visible = true;
			this.objZalvovexChartFinal.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartFinal.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartFinal.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartFinal.Axis.Y.MinorGridLines.Visible = false;
			this.objZalvovexChartFinal.Axis.Y.Visible = true;
			this.objZalvovexChartFinal.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartFinal.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
			this.objZalvovexChartFinal.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartFinal.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartFinal.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartFinal.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartFinal.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartFinal.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartFinal.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartFinal.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartFinal.Axis.Y2.MajorGridLines.Visible = true;
			this.objZalvovexChartFinal.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartFinal.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartFinal.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartFinal.Axis.Y2.MinorGridLines.Visible = false;
			this.objZalvovexChartFinal.Axis.Y2.Visible = false;
			this.objZalvovexChartFinal.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartFinal.Axis.Z.Labels.ItemFormatString = "";
			this.objZalvovexChartFinal.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartFinal.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartFinal.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartFinal.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartFinal.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartFinal.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartFinal.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartFinal.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartFinal.Axis.Z.MajorGridLines.Visible = true;
			this.objZalvovexChartFinal.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartFinal.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartFinal.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartFinal.Axis.Z.MinorGridLines.Visible = false;
			this.objZalvovexChartFinal.Axis.Z.Visible = false;
			this.objZalvovexChartFinal.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartFinal.Axis.Z2.Labels.ItemFormatString = "";
			this.objZalvovexChartFinal.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartFinal.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartFinal.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartFinal.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartFinal.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartFinal.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartFinal.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartFinal.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartFinal.Axis.Z2.MajorGridLines.Visible = true;
			this.objZalvovexChartFinal.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartFinal.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartFinal.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartFinal.Axis.Z2.MinorGridLines.Visible = false;
			this.objZalvovexChartFinal.Axis.Z2.Visible = false;
			this.objZalvovexChartFinal.BackColor = System.Drawing.Color.Empty;
			this.objZalvovexChartFinal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.objZalvovexChartFinal.Border.CornerRadius = 10;
			this.objZalvovexChartFinal.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexChartFinal.ColorModel.AlphaLevel = ((byte)(150));
			this.objZalvovexChartFinal.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
			this.objZalvovexChartFinal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objZalvovexChartFinal.Location = new System.Drawing.Point(209, 0);
			this.objZalvovexChartFinal.Name = "objZalvovexChartFinal";
			this.objZalvovexChartFinal.ObjZalvovexChartClass = null;
			this.objZalvovexChartFinal.ZalvovexVisible = true;
			this.objZalvovexChartFinal.Size = new System.Drawing.Size(386, 273);
			this.objZalvovexChartFinal.SoloLectura = false;
			this.objZalvovexChartFinal.TabIndex = 3;
			// 
			// objGroupBoxTitulo
			// 
			this.objGroupBoxTitulo.Controls.Add(this.objFilaPorColumnas);
			this.objGroupBoxTitulo.Controls.Add(this.objChkIncioIntervalo);
			this.objGroupBoxTitulo.Controls.Add(this.objTxtIntervalos);
			this.objGroupBoxTitulo.Controls.Add(this.label2);
			this.objGroupBoxTitulo.Controls.Add(this.objComboBoxTamanio);
			this.objGroupBoxTitulo.Controls.Add(this.objComboBoxAlineacion);
			this.objGroupBoxTitulo.Controls.Add(this.objTxtHorizontal);
			this.objGroupBoxTitulo.Controls.Add(this.objTxtTitulo);
			this.objGroupBoxTitulo.Controls.Add(this.objTxtVertical);
			this.objGroupBoxTitulo.Controls.Add(this.label6);
			this.objGroupBoxTitulo.Controls.Add(this.label5);
			this.objGroupBoxTitulo.Controls.Add(this.label4);
			this.objGroupBoxTitulo.Controls.Add(this.label3);
			this.objGroupBoxTitulo.Controls.Add(this.label1);
			this.objGroupBoxTitulo.Dock = System.Windows.Forms.DockStyle.Left;
			this.objGroupBoxTitulo.Location = new System.Drawing.Point(0, 0);
			this.objGroupBoxTitulo.Name = "objGroupBoxTitulo";
			this.objGroupBoxTitulo.Size = new System.Drawing.Size(209, 273);
			this.objGroupBoxTitulo.TabIndex = 8;
			this.objGroupBoxTitulo.Text = "Titulo del chart";
			// 
			// objFilaPorColumnas
			// 
			this.objFilaPorColumnas.Location = new System.Drawing.Point(9, 204);
			this.objFilaPorColumnas.Name = "objFilaPorColumnas";
			this.objFilaPorColumnas.Size = new System.Drawing.Size(152, 20);
			this.objFilaPorColumnas.TabIndex = 7;
			this.objFilaPorColumnas.Text = "Serie en Columnas";
			this.objFilaPorColumnas.CheckedChanged += new System.EventHandler(this.objFilaPorColumnas_CheckedChanged);
			// 
			// objChkIncioIntervalo
			// 
			this.objChkIncioIntervalo.Checked = true;
			this.objChkIncioIntervalo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.objChkIncioIntervalo.Location = new System.Drawing.Point(9, 181);
			this.objChkIncioIntervalo.Name = "objChkIncioIntervalo";
			this.objChkIncioIntervalo.Size = new System.Drawing.Size(152, 20);
			this.objChkIncioIntervalo.TabIndex = 6;
			this.objChkIncioIntervalo.Text = "Inciar en Cero Intervalo";
			this.objChkIncioIntervalo.CheckedChanged += new System.EventHandler(this.objChkIncioIntervalo_CheckedChanged);
			// 
			// objTxtIntervalos
			// 
			this.objTxtIntervalos.Location = new System.Drawing.Point(92, 155);
			this.objTxtIntervalos.Name = "objTxtIntervalos";
			this.objTxtIntervalos.Size = new System.Drawing.Size(101, 20);
			this.objTxtIntervalos.TabIndex = 5;
			this.objTxtIntervalos.Validated += new System.EventHandler(this.objTxtIntervalos_Validated);
			this.objTxtIntervalos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.objTxtIntervalos_KeyPress);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(6, 161);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 14);
			this.label2.TabIndex = 6;
			this.label2.Text = "Intervalo";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// objComboBoxTamanio
			// 
			this.objComboBoxTamanio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.objComboBoxTamanio.Items.AddRange(new object[] {
            "8",
            "10",
            "12",
            "14",
            "16"});
			this.objComboBoxTamanio.Location = new System.Drawing.Point(92, 128);
			this.objComboBoxTamanio.Name = "objComboBoxTamanio";
			this.objComboBoxTamanio.Size = new System.Drawing.Size(101, 21);
			this.objComboBoxTamanio.TabIndex = 4;
			this.objComboBoxTamanio.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
			// 
			// objComboBoxAlineacion
			// 
			this.objComboBoxAlineacion.Clave = false;
			this.objComboBoxAlineacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objComboBoxAlineacion.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.objComboBoxAlineacion.Location = new System.Drawing.Point(92, 102);
			this.objComboBoxAlineacion.ModificableDiseño = true;
			this.objComboBoxAlineacion.ModificableHabilitado = true;
			this.objComboBoxAlineacion.ModificableVisible = true;
			this.objComboBoxAlineacion.Name = "objComboBoxAlineacion";
			this.objComboBoxAlineacion.ZalvovexVisible = true;
			this.objComboBoxAlineacion.Size = new System.Drawing.Size(101, 21);
			this.objComboBoxAlineacion.SoloLectura = false;
			this.objComboBoxAlineacion.TabIndex = 3;
			this.objComboBoxAlineacion.ValueChanged += new System.EventHandler(this.comboBox1_ValueChanged);
			// 
			// objTxtHorizontal
			// 
			this.objTxtHorizontal.Location = new System.Drawing.Point(94, 77);
			this.objTxtHorizontal.Name = "objTxtHorizontal";
			this.objTxtHorizontal.Size = new System.Drawing.Size(101, 20);
			this.objTxtHorizontal.TabIndex = 9;
			this.objTxtHorizontal.Validating += new System.ComponentModel.CancelEventHandler(this.textBox4_Validating);
			// 
			// objTxtTitulo
			// 
			this.objTxtTitulo.AcceptsTab = true;
			this.objTxtTitulo.Location = new System.Drawing.Point(94, 27);
			this.objTxtTitulo.Name = "objTxtTitulo";
			this.objTxtTitulo.Size = new System.Drawing.Size(101, 20);
			this.objTxtTitulo.TabIndex = 0;
			this.objTxtTitulo.Validating += new System.ComponentModel.CancelEventHandler(this.objTxtTitulo_Validating);
			// 
			// objTxtVertical
			// 
			this.objTxtVertical.Location = new System.Drawing.Point(94, 52);
			this.objTxtVertical.Name = "objTxtVertical";
			this.objTxtVertical.Size = new System.Drawing.Size(101, 20);
			this.objTxtVertical.TabIndex = 1;
			this.objTxtVertical.Validating += new System.ComponentModel.CancelEventHandler(this.objTxtVertical_Validating);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(6, 134);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 14);
			this.label6.TabIndex = 5;
			this.label6.Text = "Tamaño";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(6, 107);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 14);
			this.label5.TabIndex = 4;
			this.label5.Text = "Alineación";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 81);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(84, 13);
			this.label4.TabIndex = 3;
			this.label4.Text = "Texto Horizontal";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(6, 27);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 14);
			this.label3.TabIndex = 2;
			this.label3.Text = "Título";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 54);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "Texto  Vertical";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.objZalvovexChartLeyenda);
			this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox2);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(595, 273);
			// 
			// objZalvovexChartLeyenda
			// 
			this.objZalvovexChartLeyenda.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
			this.objZalvovexChartLeyenda.Axis.PE = paintElement1;
			this.objZalvovexChartLeyenda.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartLeyenda.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.objZalvovexChartLeyenda.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartLeyenda.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartLeyenda.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartLeyenda.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartLeyenda.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartLeyenda.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartLeyenda.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartLeyenda.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartLeyenda.Axis.X.MajorGridLines.Visible = true;
			this.objZalvovexChartLeyenda.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartLeyenda.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartLeyenda.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartLeyenda.Axis.X.MinorGridLines.Visible = false;
			this.objZalvovexChartLeyenda.Axis.X.Visible = true;
			this.objZalvovexChartLeyenda.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartLeyenda.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.objZalvovexChartLeyenda.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartLeyenda.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartLeyenda.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartLeyenda.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartLeyenda.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartLeyenda.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartLeyenda.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartLeyenda.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartLeyenda.Axis.X2.MajorGridLines.Visible = true;
			this.objZalvovexChartLeyenda.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartLeyenda.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartLeyenda.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartLeyenda.Axis.X2.MinorGridLines.Visible = false;
			this.objZalvovexChartLeyenda.Axis.X2.Visible = false;
			this.objZalvovexChartLeyenda.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.objZalvovexChartLeyenda.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
			this.objZalvovexChartLeyenda.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartLeyenda.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.objZalvovexChartLeyenda.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartLeyenda.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartLeyenda.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartLeyenda.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartLeyenda.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartLeyenda.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartLeyenda.Axis.Y.MajorGridLines.Visible = true;
			this.objZalvovexChartLeyenda.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartLeyenda.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartLeyenda.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartLeyenda.Axis.Y.MinorGridLines.Visible = false;
			this.objZalvovexChartLeyenda.Axis.Y.Visible = true;
			this.objZalvovexChartLeyenda.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartLeyenda.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
			this.objZalvovexChartLeyenda.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartLeyenda.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartLeyenda.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartLeyenda.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartLeyenda.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartLeyenda.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartLeyenda.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartLeyenda.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartLeyenda.Axis.Y2.MajorGridLines.Visible = true;
			this.objZalvovexChartLeyenda.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartLeyenda.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartLeyenda.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartLeyenda.Axis.Y2.MinorGridLines.Visible = false;
			this.objZalvovexChartLeyenda.Axis.Y2.Visible = false;
			this.objZalvovexChartLeyenda.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartLeyenda.Axis.Z.Labels.ItemFormatString = "";
			this.objZalvovexChartLeyenda.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartLeyenda.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartLeyenda.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartLeyenda.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartLeyenda.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartLeyenda.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartLeyenda.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartLeyenda.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartLeyenda.Axis.Z.MajorGridLines.Visible = true;
			this.objZalvovexChartLeyenda.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartLeyenda.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartLeyenda.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartLeyenda.Axis.Z.MinorGridLines.Visible = false;
			this.objZalvovexChartLeyenda.Axis.Z.Visible = false;
			this.objZalvovexChartLeyenda.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartLeyenda.Axis.Z2.Labels.ItemFormatString = "";
			this.objZalvovexChartLeyenda.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartLeyenda.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartLeyenda.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartLeyenda.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartLeyenda.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartLeyenda.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartLeyenda.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartLeyenda.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartLeyenda.Axis.Z2.MajorGridLines.Visible = true;
			this.objZalvovexChartLeyenda.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartLeyenda.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartLeyenda.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartLeyenda.Axis.Z2.MinorGridLines.Visible = false;
			this.objZalvovexChartLeyenda.Axis.Z2.Visible = false;
			this.objZalvovexChartLeyenda.BackColor = System.Drawing.Color.Empty;
			this.objZalvovexChartLeyenda.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.objZalvovexChartLeyenda.Border.CornerRadius = 10;
			this.objZalvovexChartLeyenda.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexChartLeyenda.ColorModel.AlphaLevel = ((byte)(150));
			this.objZalvovexChartLeyenda.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
			this.objZalvovexChartLeyenda.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objZalvovexChartLeyenda.Location = new System.Drawing.Point(201, 0);
			this.objZalvovexChartLeyenda.Name = "objZalvovexChartLeyenda";
			this.objZalvovexChartLeyenda.ObjZalvovexChartClass = null;
			this.objZalvovexChartLeyenda.ZalvovexVisible = true;
			this.objZalvovexChartLeyenda.Size = new System.Drawing.Size(394, 273);
			this.objZalvovexChartLeyenda.SoloLectura = false;
			this.objZalvovexChartLeyenda.TabIndex = 3;
			// 
			// ultraGroupBox2
			// 
			this.ultraGroupBox2.Controls.Add(this.objZalvovexComboBoxPosicion);
			this.ultraGroupBox2.Controls.Add(this.label7);
			this.ultraGroupBox2.Controls.Add(this.objChkMostrarLeyenda);
			this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Left;
			this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			this.ultraGroupBox2.Size = new System.Drawing.Size(201, 273);
			this.ultraGroupBox2.TabIndex = 8;
			this.ultraGroupBox2.Text = "Posición de Leyenda";
			// 
			// objZalvovexComboBoxPosicion
			// 
			this.objZalvovexComboBoxPosicion.Clave = false;
			this.objZalvovexComboBoxPosicion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboBoxPosicion.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.objZalvovexComboBoxPosicion.Location = new System.Drawing.Point(62, 52);
			this.objZalvovexComboBoxPosicion.ModificableDiseño = true;
			this.objZalvovexComboBoxPosicion.ModificableHabilitado = true;
			this.objZalvovexComboBoxPosicion.ModificableVisible = true;
			this.objZalvovexComboBoxPosicion.Name = "objZalvovexComboBoxPosicion";
			this.objZalvovexComboBoxPosicion.ZalvovexVisible = true;
			this.objZalvovexComboBoxPosicion.Size = new System.Drawing.Size(122, 21);
			this.objZalvovexComboBoxPosicion.SoloLectura = false;
			this.objZalvovexComboBoxPosicion.TabIndex = 1;
			this.objZalvovexComboBoxPosicion.ValueChanged += new System.EventHandler(this.comboBox3_ValueChanged);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(12, 56);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(68, 14);
			this.label7.TabIndex = 1;
			this.label7.Text = "Posición";
			// 
			// objChkMostrarLeyenda
			// 
			this.objChkMostrarLeyenda.Location = new System.Drawing.Point(12, 24);
			this.objChkMostrarLeyenda.Name = "objChkMostrarLeyenda";
			this.objChkMostrarLeyenda.Size = new System.Drawing.Size(146, 24);
			this.objChkMostrarLeyenda.TabIndex = 0;
			this.objChkMostrarLeyenda.Text = "Mostrar Leyenda";
			this.objChkMostrarLeyenda.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.objZalvovexChartRotuloDatos);
			this.ultraTabPageControl3.Controls.Add(this.ultraGroupBox3);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(595, 273);
			// 
			// objZalvovexChartRotuloDatos
			// 
			this.objZalvovexChartRotuloDatos.AutoSize = true;
			this.objZalvovexChartRotuloDatos.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
			this.objZalvovexChartRotuloDatos.Axis.PE = paintElement1;
			this.objZalvovexChartRotuloDatos.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartRotuloDatos.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.objZalvovexChartRotuloDatos.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartRotuloDatos.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartRotuloDatos.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartRotuloDatos.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartRotuloDatos.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartRotuloDatos.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartRotuloDatos.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartRotuloDatos.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartRotuloDatos.Axis.X.MajorGridLines.Visible = true;
			this.objZalvovexChartRotuloDatos.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartRotuloDatos.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartRotuloDatos.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartRotuloDatos.Axis.X.MinorGridLines.Visible = false;
			this.objZalvovexChartRotuloDatos.Axis.X.Visible = true;
			this.objZalvovexChartRotuloDatos.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartRotuloDatos.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.objZalvovexChartRotuloDatos.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartRotuloDatos.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartRotuloDatos.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartRotuloDatos.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartRotuloDatos.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartRotuloDatos.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartRotuloDatos.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartRotuloDatos.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartRotuloDatos.Axis.X2.MajorGridLines.Visible = true;
			this.objZalvovexChartRotuloDatos.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartRotuloDatos.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartRotuloDatos.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartRotuloDatos.Axis.X2.MinorGridLines.Visible = false;
			this.objZalvovexChartRotuloDatos.Axis.X2.Visible = false;
			this.objZalvovexChartRotuloDatos.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.objZalvovexChartRotuloDatos.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
			this.objZalvovexChartRotuloDatos.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartRotuloDatos.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.objZalvovexChartRotuloDatos.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartRotuloDatos.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartRotuloDatos.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartRotuloDatos.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartRotuloDatos.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartRotuloDatos.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartRotuloDatos.Axis.Y.MajorGridLines.Visible = true;
			this.objZalvovexChartRotuloDatos.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartRotuloDatos.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartRotuloDatos.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartRotuloDatos.Axis.Y.MinorGridLines.Visible = false;
			this.objZalvovexChartRotuloDatos.Axis.Y.Visible = true;
			this.objZalvovexChartRotuloDatos.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartRotuloDatos.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
			this.objZalvovexChartRotuloDatos.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartRotuloDatos.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartRotuloDatos.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartRotuloDatos.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartRotuloDatos.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartRotuloDatos.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartRotuloDatos.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartRotuloDatos.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartRotuloDatos.Axis.Y2.MajorGridLines.Visible = true;
			this.objZalvovexChartRotuloDatos.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartRotuloDatos.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartRotuloDatos.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartRotuloDatos.Axis.Y2.MinorGridLines.Visible = false;
			this.objZalvovexChartRotuloDatos.Axis.Y2.Visible = false;
			this.objZalvovexChartRotuloDatos.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartRotuloDatos.Axis.Z.Labels.ItemFormatString = "";
			this.objZalvovexChartRotuloDatos.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartRotuloDatos.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartRotuloDatos.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartRotuloDatos.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartRotuloDatos.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartRotuloDatos.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartRotuloDatos.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartRotuloDatos.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartRotuloDatos.Axis.Z.MajorGridLines.Visible = true;
			this.objZalvovexChartRotuloDatos.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartRotuloDatos.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartRotuloDatos.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartRotuloDatos.Axis.Z.MinorGridLines.Visible = false;
			this.objZalvovexChartRotuloDatos.Axis.Z.Visible = false;
			this.objZalvovexChartRotuloDatos.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartRotuloDatos.Axis.Z2.Labels.ItemFormatString = "";
			this.objZalvovexChartRotuloDatos.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChartRotuloDatos.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChartRotuloDatos.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChartRotuloDatos.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartRotuloDatos.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChartRotuloDatos.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartRotuloDatos.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChartRotuloDatos.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartRotuloDatos.Axis.Z2.MajorGridLines.Visible = true;
			this.objZalvovexChartRotuloDatos.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objZalvovexChartRotuloDatos.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChartRotuloDatos.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChartRotuloDatos.Axis.Z2.MinorGridLines.Visible = false;
			this.objZalvovexChartRotuloDatos.Axis.Z2.Visible = false;
			this.objZalvovexChartRotuloDatos.BackColor = System.Drawing.Color.Empty;
			this.objZalvovexChartRotuloDatos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.objZalvovexChartRotuloDatos.Border.CornerRadius = 10;
			this.objZalvovexChartRotuloDatos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexChartRotuloDatos.ColorModel.AlphaLevel = ((byte)(150));
			this.objZalvovexChartRotuloDatos.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
			this.objZalvovexChartRotuloDatos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objZalvovexChartRotuloDatos.Location = new System.Drawing.Point(196, 0);
			this.objZalvovexChartRotuloDatos.Name = "objZalvovexChartRotuloDatos";
			this.objZalvovexChartRotuloDatos.ObjZalvovexChartClass = null;
			this.objZalvovexChartRotuloDatos.ZalvovexVisible = true;
			this.objZalvovexChartRotuloDatos.Size = new System.Drawing.Size(399, 273);
			this.objZalvovexChartRotuloDatos.SoloLectura = false;
			this.objZalvovexChartRotuloDatos.TabIndex = 3;
			// 
			// ultraGroupBox3
			// 
			this.ultraGroupBox3.Controls.Add(this.checkBox4);
			this.ultraGroupBox3.Controls.Add(this.checkBox5);
			this.ultraGroupBox3.Controls.Add(this.checkBox6);
			this.ultraGroupBox3.Controls.Add(this.checkBox7);
			this.ultraGroupBox3.Controls.Add(this.checkBox2);
			this.ultraGroupBox3.Controls.Add(this.checkBox3);
			this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Left;
			this.ultraGroupBox3.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox3.Name = "ultraGroupBox3";
			this.ultraGroupBox3.Size = new System.Drawing.Size(196, 273);
			this.ultraGroupBox3.TabIndex = 7;
			this.ultraGroupBox3.Text = "Datos";
			// 
			// checkBox4
			// 
			this.checkBox4.Location = new System.Drawing.Point(16, 134);
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.Size = new System.Drawing.Size(174, 24);
			this.checkBox4.TabIndex = 7;
			this.checkBox4.Text = "Y Axis Menor Gridlines";
			this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
			// 
			// checkBox5
			// 
			this.checkBox5.Location = new System.Drawing.Point(16, 110);
			this.checkBox5.Name = "checkBox5";
			this.checkBox5.Size = new System.Drawing.Size(174, 24);
			this.checkBox5.TabIndex = 6;
			this.checkBox5.Text = "Y Axis Mayor Gridlines";
			this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
			// 
			// checkBox6
			// 
			this.checkBox6.Location = new System.Drawing.Point(16, 86);
			this.checkBox6.Name = "checkBox6";
			this.checkBox6.Size = new System.Drawing.Size(174, 24);
			this.checkBox6.TabIndex = 5;
			this.checkBox6.Text = "X Axis Menor Gridlines";
			this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
			// 
			// checkBox7
			// 
			this.checkBox7.Location = new System.Drawing.Point(16, 62);
			this.checkBox7.Name = "checkBox7";
			this.checkBox7.Size = new System.Drawing.Size(174, 24);
			this.checkBox7.TabIndex = 4;
			this.checkBox7.Text = "X Axis Mayor Gridlines";
			this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
			// 
			// checkBox2
			// 
			this.checkBox2.Checked = true;
			this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox2.Location = new System.Drawing.Point(16, 42);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(176, 24);
			this.checkBox2.TabIndex = 1;
			this.checkBox2.Text = "Axis Y Visible";
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			// 
			// checkBox3
			// 
			this.checkBox3.Checked = true;
			this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox3.Location = new System.Drawing.Point(16, 24);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(176, 24);
			this.checkBox3.TabIndex = 0;
			this.checkBox3.Text = "Axis X Visible";
			this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.objControlChart3D);
			this.ultraTabPageControl4.Controls.Add(this.ultraGroupBox4);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(595, 273);
			// 
			// objControlChart3D
			// 
			this.objControlChart3D.AutoSize = true;
			this.objControlChart3D.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
			this.objControlChart3D.Axis.PE = paintElement1;
			this.objControlChart3D.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objControlChart3D.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.objControlChart3D.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objControlChart3D.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objControlChart3D.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objControlChart3D.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart3D.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart3D.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart3D.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objControlChart3D.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart3D.Axis.X.MajorGridLines.Visible = true;
			this.objControlChart3D.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart3D.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objControlChart3D.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart3D.Axis.X.MinorGridLines.Visible = false;
			this.objControlChart3D.Axis.X.Visible = true;
			this.objControlChart3D.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objControlChart3D.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.objControlChart3D.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objControlChart3D.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objControlChart3D.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objControlChart3D.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart3D.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart3D.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart3D.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objControlChart3D.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart3D.Axis.X2.MajorGridLines.Visible = true;
			this.objControlChart3D.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart3D.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objControlChart3D.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart3D.Axis.X2.MinorGridLines.Visible = false;
			this.objControlChart3D.Axis.X2.Visible = false;
			this.objControlChart3D.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.objControlChart3D.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
			this.objControlChart3D.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objControlChart3D.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.objControlChart3D.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objControlChart3D.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart3D.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart3D.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart3D.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objControlChart3D.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart3D.Axis.Y.MajorGridLines.Visible = true;
			this.objControlChart3D.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart3D.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objControlChart3D.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart3D.Axis.Y.MinorGridLines.Visible = false;
			this.objControlChart3D.Axis.Y.Visible = true;
			this.objControlChart3D.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objControlChart3D.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
			this.objControlChart3D.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objControlChart3D.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objControlChart3D.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objControlChart3D.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart3D.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart3D.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart3D.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objControlChart3D.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart3D.Axis.Y2.MajorGridLines.Visible = true;
			this.objControlChart3D.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart3D.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objControlChart3D.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart3D.Axis.Y2.MinorGridLines.Visible = false;
			this.objControlChart3D.Axis.Y2.Visible = false;
			this.objControlChart3D.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objControlChart3D.Axis.Z.Labels.ItemFormatString = "";
			this.objControlChart3D.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objControlChart3D.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objControlChart3D.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objControlChart3D.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart3D.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart3D.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart3D.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objControlChart3D.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart3D.Axis.Z.MajorGridLines.Visible = true;
			this.objControlChart3D.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart3D.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objControlChart3D.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart3D.Axis.Z.MinorGridLines.Visible = false;
			this.objControlChart3D.Axis.Z.Visible = false;
			this.objControlChart3D.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objControlChart3D.Axis.Z2.Labels.ItemFormatString = "";
			this.objControlChart3D.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objControlChart3D.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objControlChart3D.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objControlChart3D.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart3D.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart3D.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart3D.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objControlChart3D.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart3D.Axis.Z2.MajorGridLines.Visible = true;
			this.objControlChart3D.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart3D.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objControlChart3D.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart3D.Axis.Z2.MinorGridLines.Visible = false;
			this.objControlChart3D.Axis.Z2.Visible = false;
			this.objControlChart3D.BackColor = System.Drawing.Color.Empty;
			this.objControlChart3D.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.objControlChart3D.Border.CornerRadius = 10;
			this.objControlChart3D.ColorDeFondo = System.Drawing.Color.Empty;
			this.objControlChart3D.ColorModel.AlphaLevel = ((byte)(150));
			this.objControlChart3D.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
			this.objControlChart3D.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objControlChart3D.Location = new System.Drawing.Point(183, 0);
			this.objControlChart3D.Name = "objControlChart3D";
			this.objControlChart3D.ObjZalvovexChartClass = null;
			this.objControlChart3D.ZalvovexVisible = true;
			this.objControlChart3D.Size = new System.Drawing.Size(412, 273);
			this.objControlChart3D.SoloLectura = false;
			this.objControlChart3D.TabIndex = 3;
			// 
			// ultraGroupBox4
			// 
			this.ultraGroupBox4.Controls.Add(this.lblX);
			this.ultraGroupBox4.Controls.Add(this.objTackBarZ);
			this.ultraGroupBox4.Controls.Add(this.label8);
			this.ultraGroupBox4.Controls.Add(this.lblZ);
			this.ultraGroupBox4.Controls.Add(this.lblY);
			this.ultraGroupBox4.Controls.Add(this.objTackBarY);
			this.ultraGroupBox4.Controls.Add(this.label9);
			this.ultraGroupBox4.Controls.Add(this.label10);
			this.ultraGroupBox4.Controls.Add(this.objTackBarX);
			this.ultraGroupBox4.Dock = System.Windows.Forms.DockStyle.Left;
			this.ultraGroupBox4.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox4.Name = "ultraGroupBox4";
			this.ultraGroupBox4.Size = new System.Drawing.Size(183, 273);
			this.ultraGroupBox4.TabIndex = 8;
			this.ultraGroupBox4.Text = "Axis Rotación";
			// 
			// lblX
			// 
			this.lblX.Location = new System.Drawing.Point(16, 176);
			this.lblX.Name = "lblX";
			this.lblX.Size = new System.Drawing.Size(120, 16);
			this.lblX.TabIndex = 11;
			this.lblX.Text = "X Axis Grados: {0}";
			// 
			// objTackBarZ
			// 
			this.objTackBarZ.Location = new System.Drawing.Point(16, 136);
			this.objTackBarZ.Maximum = 180;
			this.objTackBarZ.Minimum = -180;
			this.objTackBarZ.Name = "objTackBarZ";
			this.objTackBarZ.Size = new System.Drawing.Size(163, 42);
			this.objTackBarZ.TabIndex = 10;
			this.objTackBarZ.TickStyle = System.Windows.Forms.TickStyle.None;
			this.objTackBarZ.Scroll += new System.EventHandler(this.trackBar3_Scroll);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(16, 120);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(70, 13);
			this.label8.TabIndex = 9;
			this.label8.Text = "Rotación Z";
			// 
			// lblZ
			// 
			this.lblZ.Location = new System.Drawing.Point(16, 208);
			this.lblZ.Name = "lblZ";
			this.lblZ.Size = new System.Drawing.Size(120, 16);
			this.lblZ.TabIndex = 8;
			this.lblZ.Text = "Z Axis Grados: {0}";
			// 
			// lblY
			// 
			this.lblY.Location = new System.Drawing.Point(16, 192);
			this.lblY.Name = "lblY";
			this.lblY.Size = new System.Drawing.Size(120, 16);
			this.lblY.TabIndex = 7;
			this.lblY.Text = "Y Axis Grados: {0}";
			// 
			// objTackBarY
			// 
			this.objTackBarY.Location = new System.Drawing.Point(16, 88);
			this.objTackBarY.Maximum = 180;
			this.objTackBarY.Minimum = -180;
			this.objTackBarY.Name = "objTackBarY";
			this.objTackBarY.Size = new System.Drawing.Size(163, 42);
			this.objTackBarY.TabIndex = 5;
			this.objTackBarY.TickStyle = System.Windows.Forms.TickStyle.None;
			this.objTackBarY.Scroll += new System.EventHandler(this.trackBar2_Scroll);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(16, 72);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(70, 13);
			this.label9.TabIndex = 3;
			this.label9.Text = "Rotación Y";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(16, 24);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(70, 13);
			this.label10.TabIndex = 2;
			this.label10.Text = "Rotación X";
			// 
			// objTackBarX
			// 
			this.objTackBarX.Location = new System.Drawing.Point(16, 40);
			this.objTackBarX.Maximum = 180;
			this.objTackBarX.Minimum = -180;
			this.objTackBarX.Name = "objTackBarX";
			this.objTackBarX.Size = new System.Drawing.Size(163, 42);
			this.objTackBarX.TabIndex = 4;
			this.objTackBarX.TickStyle = System.Windows.Forms.TickStyle.None;
			this.objTackBarX.Scroll += new System.EventHandler(this.trackBar1_Scroll);
			// 
			// ultraTabPageControl5
			// 
			this.ultraTabPageControl5.Controls.Add(this.objControlChart);
			this.ultraTabPageControl5.Controls.Add(this.ultraGroupBox5);
			this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			this.ultraTabPageControl5.Size = new System.Drawing.Size(595, 273);
			// 
			// objControlChart
			// 
			this.objControlChart.AutoSize = true;
			this.objControlChart.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
			this.objControlChart.Axis.PE = paintElement1;
			this.objControlChart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objControlChart.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.objControlChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objControlChart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objControlChart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objControlChart.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objControlChart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart.Axis.X.MajorGridLines.Visible = true;
			this.objControlChart.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objControlChart.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart.Axis.X.MinorGridLines.Visible = false;
			this.objControlChart.Axis.X.Visible = true;
			this.objControlChart.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objControlChart.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.objControlChart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objControlChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objControlChart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objControlChart.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objControlChart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart.Axis.X2.MajorGridLines.Visible = true;
			this.objControlChart.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objControlChart.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart.Axis.X2.MinorGridLines.Visible = false;
			this.objControlChart.Axis.X2.Visible = false;
			this.objControlChart.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.objControlChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
			this.objControlChart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objControlChart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.objControlChart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objControlChart.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objControlChart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart.Axis.Y.MajorGridLines.Visible = true;
			this.objControlChart.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objControlChart.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart.Axis.Y.MinorGridLines.Visible = false;
			this.objControlChart.Axis.Y.Visible = true;
			this.objControlChart.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objControlChart.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
			this.objControlChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objControlChart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objControlChart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objControlChart.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objControlChart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart.Axis.Y2.MajorGridLines.Visible = true;
			this.objControlChart.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objControlChart.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart.Axis.Y2.MinorGridLines.Visible = false;
			this.objControlChart.Axis.Y2.Visible = false;
			this.objControlChart.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objControlChart.Axis.Z.Labels.ItemFormatString = "";
			this.objControlChart.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objControlChart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objControlChart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objControlChart.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objControlChart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart.Axis.Z.MajorGridLines.Visible = true;
			this.objControlChart.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objControlChart.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart.Axis.Z.MinorGridLines.Visible = false;
			this.objControlChart.Axis.Z.Visible = false;
			this.objControlChart.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objControlChart.Axis.Z2.Labels.ItemFormatString = "";
			this.objControlChart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objControlChart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objControlChart.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objControlChart.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objControlChart.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objControlChart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart.Axis.Z2.MajorGridLines.Visible = true;
			this.objControlChart.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objControlChart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objControlChart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objControlChart.Axis.Z2.MinorGridLines.Visible = false;
			this.objControlChart.Axis.Z2.Visible = false;
			this.objControlChart.BackColor = System.Drawing.Color.Empty;
			this.objControlChart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.objControlChart.Border.CornerRadius = 10;
			this.objControlChart.ColorDeFondo = System.Drawing.Color.Empty;
			this.objControlChart.ColorModel.AlphaLevel = ((byte)(150));
			this.objControlChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
			this.objControlChart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objControlChart.Location = new System.Drawing.Point(185, 0);
			this.objControlChart.Name = "objControlChart";
			this.objControlChart.ObjZalvovexChartClass = null;
			this.objControlChart.ZalvovexVisible = true;
			this.objControlChart.Size = new System.Drawing.Size(410, 273);
			this.objControlChart.SoloLectura = false;
			this.objControlChart.TabIndex = 3;
			// 
			// ultraGroupBox5
			// 
			this.ultraGroupBox5.Controls.Add(this.objChk3D);
			this.ultraGroupBox5.Controls.Add(this.objChkShadow);
			this.ultraGroupBox5.Controls.Add(this.objChkTexture);
			this.ultraGroupBox5.Controls.Add(this.objChkGradient);
			this.ultraGroupBox5.Dock = System.Windows.Forms.DockStyle.Left;
			this.ultraGroupBox5.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox5.Name = "ultraGroupBox5";
			this.ultraGroupBox5.Size = new System.Drawing.Size(185, 273);
			this.ultraGroupBox5.TabIndex = 7;
			this.ultraGroupBox5.Text = "Efecto de Gráfico";
			// 
			// objChk3D
			// 
			this.objChk3D.Checked = true;
			this.objChk3D.CheckState = System.Windows.Forms.CheckState.Checked;
			this.objChk3D.Location = new System.Drawing.Point(16, 80);
			this.objChk3D.Name = "objChk3D";
			this.objChk3D.Size = new System.Drawing.Size(130, 17);
			this.objChk3D.TabIndex = 2;
			this.objChk3D.Text = "Efecto 3D";
			this.objChk3D.CheckedChanged += new System.EventHandler(this.chk3D_CheckedChanged);
			// 
			// objChkShadow
			// 
			this.objChkShadow.Checked = true;
			this.objChkShadow.CheckState = System.Windows.Forms.CheckState.Checked;
			this.objChkShadow.Location = new System.Drawing.Point(16, 56);
			this.objChkShadow.Name = "objChkShadow";
			this.objChkShadow.Size = new System.Drawing.Size(152, 17);
			this.objChkShadow.TabIndex = 1;
			this.objChkShadow.Text = "Efecto de Sombra";
			this.objChkShadow.CheckedChanged += new System.EventHandler(this.chkShadow_CheckedChanged);
			// 
			// objChkTexture
			// 
			this.objChkTexture.Location = new System.Drawing.Point(16, 32);
			this.objChkTexture.Name = "objChkTexture";
			this.objChkTexture.Size = new System.Drawing.Size(152, 17);
			this.objChkTexture.TabIndex = 0;
			this.objChkTexture.Text = "Efecto Textura";
			this.objChkTexture.CheckedChanged += new System.EventHandler(this.chkTexture_CheckedChanged);
			// 
			// objChkGradient
			// 
			this.objChkGradient.Checked = true;
			this.objChkGradient.CheckState = System.Windows.Forms.CheckState.Checked;
			this.objChkGradient.Location = new System.Drawing.Point(16, 104);
			this.objChkGradient.Name = "objChkGradient";
			this.objChkGradient.Size = new System.Drawing.Size(160, 17);
			this.objChkGradient.TabIndex = 3;
			this.objChkGradient.Text = "Efecto de Pendiente";
			this.objChkGradient.CheckedChanged += new System.EventHandler(this.chkGradient_CheckedChanged);
			// 
			// objZalvovexTabFormato
			// 
			this.objZalvovexTabFormato.Clave = false;
			this.objZalvovexTabFormato.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTabFormato.Controls.Add(this.ultraTabSharedControlsPage1);
			this.objZalvovexTabFormato.Controls.Add(this.ultraTabPageControl1);
			this.objZalvovexTabFormato.Controls.Add(this.ultraTabPageControl2);
			this.objZalvovexTabFormato.Controls.Add(this.ultraTabPageControl3);
			this.objZalvovexTabFormato.Controls.Add(this.ultraTabPageControl4);
			this.objZalvovexTabFormato.Controls.Add(this.ultraTabPageControl5);
			this.objZalvovexTabFormato.Location = new System.Drawing.Point(3, 3);
			this.objZalvovexTabFormato.ModificableDiseño = true;
			this.objZalvovexTabFormato.ModificableHabilitado = true;
			this.objZalvovexTabFormato.ModificableVisible = true;
			this.objZalvovexTabFormato.Name = "objZalvovexTabFormato";
			this.objZalvovexTabFormato.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.objZalvovexTabFormato.ZalvovexVisible = true;
			this.objZalvovexTabFormato.Size = new System.Drawing.Size(599, 299);
			this.objZalvovexTabFormato.SoloLectura = false;
			this.objZalvovexTabFormato.TabIndex = 1;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Título";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Leyenda";
			ultraTab3.TabPage = this.ultraTabPageControl3;
			ultraTab3.Text = "Rótulo de Datos";
			ultraTab3.Visible = false;
			ultraTab4.TabPage = this.ultraTabPageControl4;
			ultraTab4.Text = "Gráficos 3D";
			ultraTab5.TabPage = this.ultraTabPageControl5;
			ultraTab5.Text = "Efectos";
			this.objZalvovexTabFormato.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(595, 273);
			// 
			// zalvovexTabControl2
			// 
			this.zalvovexTabControl2.Clave = false;
			this.zalvovexTabControl2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexTabControl2.Location = new System.Drawing.Point(0, 0);
			this.zalvovexTabControl2.ModificableDiseño = true;
			this.zalvovexTabControl2.ModificableHabilitado = true;
			this.zalvovexTabControl2.ModificableVisible = true;
			this.zalvovexTabControl2.Name = "zalvovexTabControl2";
			this.zalvovexTabControl2.SharedControlsPage = this.ultraTabSharedControlsPage2;
			this.zalvovexTabControl2.ZalvovexVisible = true;
			this.zalvovexTabControl2.Size = new System.Drawing.Size(200, 100);
			this.zalvovexTabControl2.SoloLectura = false;
			this.zalvovexTabControl2.TabIndex = 0;
			// 
			// ultraTabSharedControlsPage2
			// 
			this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(2, 21);
			this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
			this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(196, 77);
			// 
			// frmPaso4
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.objZalvovexTabFormato);
			this.Name = "frmPaso4";
			this.NextStep = "frmPaso5";
			this.PreviousStep = "frmPaso3";
			this.Size = new System.Drawing.Size(610, 310);
			this.StepDescription = "Personalizar Grafico";
			this.StepTitle = "Opciones de Presentación";
			this.Load += new System.EventHandler(this.frmPaso4_Load);
			this.ShowStep += new DorvoLia.ShowStepEventHandler(this.frmPaso4_ShowStep);
			this.ValidateStep += new System.ComponentModel.CancelEventHandler(this.frmPaso4_ValidateStep);
			this.Controls.SetChildIndex(this.objZalvovexTabFormato, 0);
			this.Controls.SetChildIndex(this.Description, 0);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexChartTitulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexChartFinal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objGroupBoxTitulo)).EndInit();
			this.objGroupBoxTitulo.ResumeLayout(false);
			this.objGroupBoxTitulo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objComboBoxAlineacion)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexChartLeyenda)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
			this.ultraGroupBox2.ResumeLayout(false);
			this.ultraGroupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboBoxPosicion)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			this.ultraTabPageControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexChartRotuloDatos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
			this.ultraGroupBox3.ResumeLayout(false);
			this.ultraTabPageControl4.ResumeLayout(false);
			this.ultraTabPageControl4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objControlChart3D)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
			this.ultraGroupBox4.ResumeLayout(false);
			this.ultraGroupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objTackBarZ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objTackBarY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objTackBarX)).EndInit();
			this.ultraTabPageControl5.ResumeLayout(false);
			this.ultraTabPageControl5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objControlChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).EndInit();
			this.ultraGroupBox5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabFormato)).EndInit();
			this.objZalvovexTabFormato.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.zalvovexTabControl2)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
