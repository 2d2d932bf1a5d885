/*
 * Implements the wizard step where the user chooses a chart type and previews the data gathered in
 * the previous step. On ShowStep the form copies the DataSet from the step named "frmPaso3". It
 * then fills the combo with chart-type enum names, styles the chart, applies the stored type,
 * binds table 0 and selects the matching combo item. Picking another item parses its enum name
 * back into a ChartType, stores it and rebinds. The chart's InvalidDataReceived event counts
 * failed renders in iContador, and ValidateStep refuses to leave the step while that count is
 * nonzero. BindData resets the count before each bind.
 */
namespace QuameTia {
	#region Using Directives

	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;

	using Infragistics.Win;
	using Infragistics.UltraChart.Resources;
	using Infragistics.Win.UltraWinChart;
	using Infragistics.Win.UltraWinEditors;
	using Infragistics.UltraChart.Core.Layers;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Resources.Appearance;
	using Infragistics.UltraChart.Core;
	using Infragistics.UltraChart.Shared.Styles;
	using Infragistics.UltraChart.Shared.Events;
	using Infragistics.UltraChart.Shared;
	using Infragistics.Shared;

	#endregion // Using Directives

	/// <summary>
	/// Wizard step built on DorvoLia.BaseStep. The Wizard lookup and the ShowStep and ValidateStep
	/// events that drive this class come from that base.
	/// </summary>
	public class frmPaso4 : DorvoLia.BaseStep {
		/// <summary>
		/// Source data for the preview. BindData reads only Tables[0]. Each ShowStep replaces this
		/// with the DataSet held by the frmPaso3 step.
		/// </summary>
		private System.Data.DataSet dataSet;
		private Infragistics.UltraChart.Shared.Styles.ChartType tipo;
		/// <summary>
		/// Chart type restored each time the step is shown. Until the combo handler writes it, it
		/// holds the enum's default value of 0.
		/// </summary>
		private Infragistics.UltraChart.Shared.Styles.ChartType grafico;
		/// <summary>
		/// Number of InvalidDataReceived events raised since the last BindData call. Any value
		/// above 0 makes ValidateStep cancel navigation.
		/// </summary>
		private int iContador;
		private System.ComponentModel.IContainer components;
		 public WelriTor.ZalvovexLabel objLabelTipoGrafico;
		public WelriTor.ZalvovexComboEditor ObjComboBoxTipoGrafico;
		public WelriTor.ZalvovexWinChart objWinchartTipoGrafico;

		/// <summary>
		/// Last chart type chosen in the combo. Because ShowStep reapplies it, returning to this
		/// step restores the earlier choice.
		/// </summary>
		public Infragistics.UltraChart.Shared.Styles.ChartType objChartTypeGrafico {
			get {
				return grafico;
			}
			set {
				grafico = value;
			}
		}
		public Infragistics.UltraChart.Shared.Styles.ChartType objChartTypeTipo {
			get {
				return tipo;
			}
			set {
				tipo = value;
			}
		}
		/// <summary>
		/// DataSet used for binding. A null value, or a set with no tables, makes the Tables[0]
		/// access in BindData throw.
		/// </summary>
		public System.Data.DataSet objDataSetDatos {
			get {
				return dataSet;
			}
			set {
				dataSet = value;
			}
		}
		/// <summary>
		/// Designer constructor: builds the controls only, with no screen background colour and no
		/// data.
		/// </summary>
		public frmPaso4() {
			InitializeComponent();
		}

		/// <summary>
		/// Sets the screen background colour and an initial DataSet. That DataSet is replaced by
		/// frmPaso3's as soon as the step is shown.
		/// </summary>
		public frmPaso4(System.Data.DataSet objDataSet) {
			InitializeComponent();
			this.BackColor = IxraRex.Imagenes.GetColorFondoPantalla();
			objDataSetDatos = objDataSet;
		}
		/// <summary>
		/// The order matters here. The data is fetched before BindData needs it, and the list is
		/// rebuilt before SeleccionGrafico searches it. PersonalizarGrafico runs before ChartType
		/// is assigned, so its pie and bar checks see the chart's previous type rather than the
		/// stored one.
		/// </summary>
		private void frmPaso4_ShowStep(object sender, DorvoLia.ShowStepEventArgs e) {
			// The "as" cast yields null if the step is missing or of another class, and the next
			// line would then throw NullReferenceException.
			frmPaso3 objFrmPaso3 = Wizard.GetStep("frmPaso3") as frmPaso3;
			objDataSetDatos = objFrmPaso3.objDataSetDatos;
			GenerarListaGraficos();
			PersonalizarGrafico();
			objWinchartTipoGrafico.ChartType = objChartTypeGrafico;
			BindData(objChartTypeGrafico.ToString());
			SeleccionGrafico(objChartTypeGrafico.ToString());
			// These settings come after BindData, so they override the designer's Near alignment
			// and the SeriesLabels.Visible = false set in PersonalizarGrafico.
			objWinchartTipoGrafico.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Center;			
			objWinchartTipoGrafico.Axis.X.Labels.ItemFormat = AxisItemLabelFormat.Values;
			objWinchartTipoGrafico.Axis.X.Labels.SeriesLabels.Visible = true;
		}

		/// <summary>
		/// Rebuilds the combo from every ChartType enum name except the excluded ones. The data
		/// value is the bare enum name, and the display text is that name with a "3D - " or "2D - "
		/// prefix. For example, "PieChart3D" is shown as "3D - PieChart3D" and "Stack3DBarChart"
		/// also gets "3D - ", because each name is matched on the substring "3D" anywhere in it.
		/// </summary>
		private void GenerarListaGraficos(){			
			ObjComboBoxTipoGrafico.Items.Clear();
			string[] sTipoGraficos = Enum.GetNames(typeof(Infragistics.UltraChart.Shared.Styles.ChartType));
			string sChartType = string.Empty;
			foreach(string sTipoGrafico in sTipoGraficos) {
				if (sTipoGrafico.IndexOf("3D")!=-1) {
					sChartType = "3D - " + sTipoGrafico;
				} else {
					sChartType = "2D - " + sTipoGrafico;
				}			
				// The excluded names are compared after Trim and ToUpper, so the check ignores
				// case. Every item that is added keeps the exact enum name as its DataValue, which
				// lets Enum.Parse in the combo handler round-trip it.
				if (!sTipoGrafico.Trim().ToUpper().Equals("BOXCHART") &&
					!sTipoGrafico.Trim().ToUpper().Equals("CANDLECHART") &&
					!sTipoGrafico.Trim().ToUpper().Equals("BUBBLECHART") &&
					!sTipoGrafico.Trim().ToUpper().Equals("COMPOSITE") && 
					!sTipoGrafico.Trim().ToUpper().Equals("GANTTCHART") &&
					!sTipoGrafico.Trim().ToUpper().Equals("STEPAREACHART") && 
					!sTipoGrafico.Trim().ToUpper().Equals("STEPLINECHART") &&
					!sTipoGrafico.Trim().ToUpper().Equals("BUBBLECHART3D")) {
					ObjComboBoxTipoGrafico.Items.Add(sTipoGrafico,sChartType);
				}
			}
		}

		/// <summary>
		/// Sets the tooltip, background, axis extents and the custom-skin colour model, then builds
		/// five gradient paint elements. Each one runs backward-diagonal from a darker fill to a
		/// lighter stop colour with a transparent stroke.
		/// </summary>
		private void PersonalizarGrafico(){
			objWinchartTipoGrafico.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
			objWinchartTipoGrafico.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
			objWinchartTipoGrafico.ColorDeFondo = Color.White;
			objWinchartTipoGrafico.Axis.X.Extent = 100;			
			objWinchartTipoGrafico.Axis.X.Labels.ItemFormat = AxisItemLabelFormat.Values;
			objWinchartTipoGrafico.Axis.X.Labels.SeriesLabels.Visible = false;
			objWinchartTipoGrafico.Axis.Y.Extent = 60;						
			objWinchartTipoGrafico.Tooltips.HighlightDataPoint = false;						
			// AlphaLevel 150 of 255 draws the fills at about 59% opacity.
			objWinchartTipoGrafico.ColorModel.AlphaLevel = 150; 
			objWinchartTipoGrafico.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomSkin;			
			objWinchartTipoGrafico.ColorModel.Skin.ApplyRowWise = false;
			Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement2 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement3 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement4 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement5 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			paintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.Gradient;
			paintElement1.Fill = System.Drawing.Color.FromArgb(108, 162, 36);			
			paintElement1.FillGradientStyle = Infragistics.UltraChart.Shared.Styles.GradientStyle.BackwardDiagonal;
			paintElement1.FillStopColor = System.Drawing.Color.FromArgb(148, 244, 17);
			paintElement1.Stroke = System.Drawing.Color.Transparent;			

			paintElement2.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.Gradient;
			paintElement2.Fill = System.Drawing.Color.FromArgb(7, 108, 176);
			paintElement2.FillGradientStyle = Infragistics.UltraChart.Shared.Styles.GradientStyle.BackwardDiagonal;
			paintElement2.FillStopColor = System.Drawing.Color.FromArgb(53, 200, 255);
			paintElement2.Stroke = Color.Transparent;

			paintElement3.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.Gradient;
			paintElement3.Fill = System.Drawing.Color.FromArgb(215, 0, 5);
			paintElement3.FillGradientStyle = Infragistics.UltraChart.Shared.Styles.GradientStyle.BackwardDiagonal;
			paintElement3.FillStopColor = System.Drawing.Color.FromArgb(254, 117, 16);
			paintElement3.Stroke = Color.Transparent;

			paintElement4.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.Gradient;
			paintElement4.Fill = System.Drawing.Color.FromArgb(230, 190, 2);
			paintElement4.FillGradientStyle = Infragistics.UltraChart.Shared.Styles.GradientStyle.BackwardDiagonal;
			paintElement4.FillStopColor = System.Drawing.Color.FromArgb(255, 255, 81);
			paintElement4.Stroke = Color.Transparent;

			paintElement5.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.Gradient;
			paintElement5.Fill = System.Drawing.Color.FromArgb(252, 122, 10);
			paintElement5.FillGradientStyle = Infragistics.UltraChart.Shared.Styles.GradientStyle.BackwardDiagonal;
			paintElement5.FillStopColor = System.Drawing.Color.FromArgb(255, 208, 66);
			paintElement5.Stroke = Color.Transparent;
			// Pie charts, 2D or 3D, skip adding the five-element skin. They then draw with
			// whatever paint elements the skin already holds.
			if (objWinchartTipoGrafico.ChartType != Infragistics.UltraChart.Shared.Styles.ChartType.PieChart && objWinchartTipoGrafico.ChartType != Infragistics.UltraChart.Shared.Styles.ChartType.PieChart3D) {																	 
				objWinchartTipoGrafico.ColorModel.Skin.PEs.AddRange(
					new Infragistics.UltraChart.Resources.Appearance.PaintElement[] {
																						paintElement1,paintElement2,paintElement3,paintElement4,paintElement5
																					});
			}
			// Bar charts are horizontal, so their value axis is X; every other type formats Y
			// instead. The format "#,#00.##" turns 1234.5 into "1,234.5" and 7 into "07". BindData
			// later resets every axis's TickmarkStyle to Smart, so on the ShowStep path only the
			// label format from this block survives.
			if (objWinchartTipoGrafico.ChartType != Infragistics.UltraChart.Shared.Styles.ChartType.BarChart && objWinchartTipoGrafico.ChartType != Infragistics.UltraChart.Shared.Styles.ChartType.BarChart3D) {
				objWinchartTipoGrafico.Axis.Y.TickmarkStyle = AxisTickStyle.Percentage;												
				objWinchartTipoGrafico.Axis.Y.Labels.ItemFormat = AxisItemLabelFormat.Percentage;
				objWinchartTipoGrafico.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:#,#00.##>";
			}else {
				objWinchartTipoGrafico.Axis.X.TickmarkStyle = AxisTickStyle.Percentage;												
				objWinchartTipoGrafico.Axis.X.Labels.ItemFormat = AxisItemLabelFormat.Percentage;
				objWinchartTipoGrafico.Axis.X.Labels.ItemFormatString = "<DATA_VALUE:#,#00.##>";
			}   
		}

		/// <summary>
		/// Runs when the combo value changes. The null check covers the moment the list has been
		/// cleared and nothing is selected. The parsed type is stored in objChartTypeGrafico, and
		/// the data is rebound so the preview and iContador match the new type.
		/// </summary>
		private void zalvovexComboEditor1_ValueChanged(object sender, System.EventArgs e) {
			if (ObjComboBoxTipoGrafico.SelectedItem != null) {
				objWinchartTipoGrafico.ChartType = (Infragistics.UltraChart.Shared.Styles.ChartType)System.Enum.Parse(typeof(Infragistics.UltraChart.Shared.Styles.ChartType),ObjComboBoxTipoGrafico.SelectedItem.DataValue.ToString());
				objChartTypeGrafico = objWinchartTipoGrafico.ChartType;
				BindData(ObjComboBoxTipoGrafico.SelectedItem.DataValue.ToString());
			}
		}

		/// <summary>
		/// Selects the combo item whose DataValue equals the given enum name exactly,
		/// case-sensitively. If no item matches, for example because the type was excluded from the
		/// list, the selection is left as it was. Setting SelectedItem can raise ValueChanged and
		/// so trigger another bind.
		/// </summary>
		private void SeleccionGrafico(string pTipoGrafico) {
			foreach (ValueListItem vl in ObjComboBoxTipoGrafico.Items) {
				if (vl.DataValue.Equals(pTipoGrafico)) {
					ObjComboBoxTipoGrafico.SelectedItem = vl;
				}
			}			
		}
		
		/// <summary>
		/// Sets iContador to 0 first, so validation counts only failures from this bind. It then
		/// gives all six axes Smart tick marks, square end caps and 1-pixel lines, and hides the
		/// four titles. Next it switches on the type name: each listed case points the chart at
		/// Tables[0] and calls DataBind, some after layout tweaks. A name with no case leaves the
		/// chart's existing data source unbound and the count at 0.
		/// </summary>
		private void BindData(string sTipoChart) {		
			iContador = 0;			
			objWinchartTipoGrafico.Tooltips.HighlightDataPoint = false;
			objWinchartTipoGrafico.Axis.X.TickmarkStyle = AxisTickStyle.Smart;
			objWinchartTipoGrafico.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
			objWinchartTipoGrafico.Axis.Z.TickmarkStyle = AxisTickStyle.Smart;
			objWinchartTipoGrafico.Axis.X2.TickmarkStyle = AxisTickStyle.Smart;
			objWinchartTipoGrafico.Axis.Y2.TickmarkStyle = AxisTickStyle.Smart;
			objWinchartTipoGrafico.Axis.Z2.TickmarkStyle = AxisTickStyle.Smart;
						
			objWinchartTipoGrafico.Axis.X.LineEndCapStyle = LineCapStyle.Square;
			objWinchartTipoGrafico.Axis.Y.LineEndCapStyle = LineCapStyle.Square;
			objWinchartTipoGrafico.Axis.Z.LineEndCapStyle = LineCapStyle.Square;
			objWinchartTipoGrafico.Axis.X2.LineEndCapStyle = LineCapStyle.Square;
			objWinchartTipoGrafico.Axis.Y2.LineEndCapStyle = LineCapStyle.Square;
			objWinchartTipoGrafico.Axis.Z2.LineEndCapStyle = LineCapStyle.Square;
			
			objWinchartTipoGrafico.Axis.X.LineThickness = 1;
			objWinchartTipoGrafico.Axis.Y.LineThickness = 1;
			objWinchartTipoGrafico.Axis.Z.LineThickness = 1;
			objWinchartTipoGrafico.Axis.X2.LineThickness = 1;
			objWinchartTipoGrafico.Axis.Y2.LineThickness = 1;
			objWinchartTipoGrafico.Axis.Z2.LineThickness = 1;

			objWinchartTipoGrafico.TitleBottom.Visible = false;
			objWinchartTipoGrafico.TitleTop.Visible = false;
			objWinchartTipoGrafico.TitleLeft.Visible = false;
			objWinchartTipoGrafico.TitleRight.Visible = false;

			// Only a few cases differ from a plain bind. ColumnChart narrows the Y extent to 30
			// and uses percentage ticks on X. BarChart narrows Y to 30, HeatMapChart sets Y to 40,
			// AreaChart uses percentage ticks on X, and ColumnLineChart uses them on both X and
			// X2.
			switch (sTipoChart) {
				case "ColumnChart":	{					
					// This extent overrides the 60 set in PersonalizarGrafico for this type.
					objWinchartTipoGrafico.Axis.Y.Extent = 30;	
					objWinchartTipoGrafico.Axis.X.TickmarkStyle = AxisTickStyle.Percentage;
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "BarChart": {
					objWinchartTipoGrafico.Axis.Y.Extent = 30;
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "AreaChart": {
					objWinchartTipoGrafico.Axis.X.TickmarkStyle = AxisTickStyle.Percentage;
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();					
				}
					break;
				case "LineChart": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();					
				}
					break;
				case "PieChart": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();					
				}
					break;
				case "BubbleChart": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();					
				}
					break;				
				case "ScatterChart": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "HeatMapChart": {
					objWinchartTipoGrafico.Axis.Y.Extent = 40;	
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "BarChart3D": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "ColumnChart3D": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "AreaChart3D": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "LineChart3D": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "HeatMapChart3D": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;									
				case "PieChart3D": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "CandleChart": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}	
					break;
				case "StackBarChart": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "StackColumnChart": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "Stack3DColumnChart": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "Stack3DBarChart": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "RadarChart": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "DoughnutChart": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "SplineChart": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "SplineAreaChart": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;					
				case "ColumnLineChart": {	
					objWinchartTipoGrafico.Axis.X.TickmarkStyle = AxisTickStyle.Percentage;
					objWinchartTipoGrafico.Axis.X2.TickmarkStyle = AxisTickStyle.Percentage;
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "ScatterLineChart": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "PolarChart": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;		
				case "ParetoChart": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "StackAreaChart": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "StackLineChart": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "StackSplineChart": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "StackSplineAreaChart": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "DoughnutChart3D": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "CylinderStackColumnChart3D": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "CylinderStackBarChart3D": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "CylinderColumnChart3D": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "CylinderBarChart3D": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "BoxChart": {				
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
				case "ProbablityChart": {
					objWinchartTipoGrafico.Data.DataSource = objDataSetDatos.Tables[0];
					objWinchartTipoGrafico.Data.DataBind();
				}
					break;
			}
		}		
		
		/// <summary>
		/// Raised by the chart when the bound table cannot be drawn as the current type. The chart
		/// shows the message text in red at 8 points, in the font family of the left title. The
		/// counter increment is what later blocks ValidateStep.
		/// </summary>
		private void objWinchartTipoGrafico_InvalidDataReceived(object sender, ChartDataInvalidEventArgs e) {
			//esto se lanza si grafico no puede mostrar la info.seleccionadas
			e.Text = "Debe existir alguna columna numérica o el tipo de gráfico no soporta la información seleccionada";					
			e.LabelStyle.Font = new Font(objWinchartTipoGrafico.TitleLeft.Font.FontFamily, 8.0F);			
			e.LabelStyle.FontColor = Color.Red;
			iContador++;
		}

		/// <summary>
		/// Runs when the wizard tries to leave the step. For example, if a type whose bind raised
		/// InvalidDataReceived once leaves iContador at 1, a stop message appears and e.Cancel
		/// keeps the user here. Choosing another type reruns BindData and clears the count.
		/// </summary>
		private void frmPaso4_ValidateStep(object sender, System.ComponentModel.CancelEventArgs e) {
			if (iContador > 0) {
				Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Debe seleccionar un gráfico valido","Aviso",Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK,Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Stop); 
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Disposes the designer's component container only on explicit disposal, then lets the
		/// base step release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent() {
			Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			this.ObjComboBoxTipoGrafico = new WelriTor.ZalvovexComboEditor();
			this.objLabelTipoGrafico = new WelriTor.ZalvovexLabel();
			this.objWinchartTipoGrafico = new WelriTor.ZalvovexWinChart();
			((System.ComponentModel.ISupportInitialize)(this.ObjComboBoxTipoGrafico)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objWinchartTipoGrafico)).BeginInit();
			this.SuspendLayout();
			// 
			// Description
			// 
			this.Description.Size = new System.Drawing.Size(774, 72);
			this.Description.Text = "Selección de Tipo de Gráfico";
			// 
			// ObjComboBoxTipoGrafico
			// 
			this.ObjComboBoxTipoGrafico.Clave = false;
			this.ObjComboBoxTipoGrafico.ColorDeFondo = System.Drawing.Color.Empty;
			this.ObjComboBoxTipoGrafico.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.ObjComboBoxTipoGrafico.Location = new System.Drawing.Point(113, 3);
			this.ObjComboBoxTipoGrafico.ModificableDiseño = true;
			this.ObjComboBoxTipoGrafico.ModificableHabilitado = true;
			this.ObjComboBoxTipoGrafico.ModificableVisible = true;
			this.ObjComboBoxTipoGrafico.Name = "ObjComboBoxTipoGrafico";
			this.ObjComboBoxTipoGrafico.ZalvovexVisible = true;
			this.ObjComboBoxTipoGrafico.Size = new System.Drawing.Size(144, 21);
			this.ObjComboBoxTipoGrafico.SoloLectura = false;
			this.ObjComboBoxTipoGrafico.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			this.ObjComboBoxTipoGrafico.TabIndex = 1;
			this.ObjComboBoxTipoGrafico.ValueChanged += new System.EventHandler(this.zalvovexComboEditor1_ValueChanged);
			// 
			// objLabelTipoGrafico
			// 
			this.objLabelTipoGrafico.Clave = false;
			this.objLabelTipoGrafico.ColorDeFondo = System.Drawing.Color.Empty;
			this.objLabelTipoGrafico.Location = new System.Drawing.Point(22, 3);
			this.objLabelTipoGrafico.ModificableDiseño = true;
			this.objLabelTipoGrafico.ModificableHabilitado = true;
			this.objLabelTipoGrafico.ModificableVisible = true;
			this.objLabelTipoGrafico.Name = "objLabelTipoGrafico";
			this.objLabelTipoGrafico.ZalvovexVisible = true;
			this.objLabelTipoGrafico.Size = new System.Drawing.Size(85, 21);
			this.objLabelTipoGrafico.SoloLectura = false;
			this.objLabelTipoGrafico.TabIndex = 2;
			this.objLabelTipoGrafico.Text = "Tipo de Gráfico";
			// 
			// objWinchartTipoGrafico
			// 
			this.objWinchartTipoGrafico.AutoSize = true;
			this.objWinchartTipoGrafico.Axis.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(248)), ((byte)(220)));
			paintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.Solid;
			paintElement1.Fill = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(248)), ((byte)(220)));
			this.objWinchartTipoGrafico.Axis.PE = paintElement1;
			this.objWinchartTipoGrafico.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objWinchartTipoGrafico.Axis.X.Labels.ItemFormatString = "";
			this.objWinchartTipoGrafico.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objWinchartTipoGrafico.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Center;
			this.objWinchartTipoGrafico.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objWinchartTipoGrafico.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objWinchartTipoGrafico.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objWinchartTipoGrafico.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objWinchartTipoGrafico.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objWinchartTipoGrafico.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objWinchartTipoGrafico.Axis.X.MajorGridLines.Visible = true;
			this.objWinchartTipoGrafico.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objWinchartTipoGrafico.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objWinchartTipoGrafico.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objWinchartTipoGrafico.Axis.X.MinorGridLines.Visible = false;
			this.objWinchartTipoGrafico.Axis.X.Visible = true;
			this.objWinchartTipoGrafico.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objWinchartTipoGrafico.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.objWinchartTipoGrafico.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objWinchartTipoGrafico.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objWinchartTipoGrafico.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objWinchartTipoGrafico.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objWinchartTipoGrafico.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objWinchartTipoGrafico.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objWinchartTipoGrafico.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objWinchartTipoGrafico.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objWinchartTipoGrafico.Axis.X2.MajorGridLines.Visible = true;
			this.objWinchartTipoGrafico.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objWinchartTipoGrafico.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objWinchartTipoGrafico.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objWinchartTipoGrafico.Axis.X2.MinorGridLines.Visible = false;
			this.objWinchartTipoGrafico.Axis.X2.Visible = false;
			this.objWinchartTipoGrafico.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.objWinchartTipoGrafico.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
			this.objWinchartTipoGrafico.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objWinchartTipoGrafico.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.objWinchartTipoGrafico.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objWinchartTipoGrafico.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objWinchartTipoGrafico.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objWinchartTipoGrafico.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objWinchartTipoGrafico.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objWinchartTipoGrafico.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objWinchartTipoGrafico.Axis.Y.MajorGridLines.Visible = true;
			this.objWinchartTipoGrafico.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objWinchartTipoGrafico.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objWinchartTipoGrafico.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objWinchartTipoGrafico.Axis.Y.MinorGridLines.Visible = false;
			this.objWinchartTipoGrafico.Axis.Y.Visible = true;
			this.objWinchartTipoGrafico.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objWinchartTipoGrafico.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
			this.objWinchartTipoGrafico.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objWinchartTipoGrafico.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objWinchartTipoGrafico.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objWinchartTipoGrafico.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objWinchartTipoGrafico.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objWinchartTipoGrafico.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objWinchartTipoGrafico.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objWinchartTipoGrafico.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objWinchartTipoGrafico.Axis.Y2.MajorGridLines.Visible = true;
			this.objWinchartTipoGrafico.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objWinchartTipoGrafico.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objWinchartTipoGrafico.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objWinchartTipoGrafico.Axis.Y2.MinorGridLines.Visible = false;
			this.objWinchartTipoGrafico.Axis.Y2.Visible = false;
			this.objWinchartTipoGrafico.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objWinchartTipoGrafico.Axis.Z.Labels.ItemFormatString = "";
			this.objWinchartTipoGrafico.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objWinchartTipoGrafico.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objWinchartTipoGrafico.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objWinchartTipoGrafico.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objWinchartTipoGrafico.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objWinchartTipoGrafico.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objWinchartTipoGrafico.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objWinchartTipoGrafico.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objWinchartTipoGrafico.Axis.Z.MajorGridLines.Visible = true;
			this.objWinchartTipoGrafico.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objWinchartTipoGrafico.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objWinchartTipoGrafico.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objWinchartTipoGrafico.Axis.Z.MinorGridLines.Visible = false;
			this.objWinchartTipoGrafico.Axis.Z.Visible = false;
			this.objWinchartTipoGrafico.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objWinchartTipoGrafico.Axis.Z2.Labels.ItemFormatString = "";
			this.objWinchartTipoGrafico.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objWinchartTipoGrafico.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objWinchartTipoGrafico.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objWinchartTipoGrafico.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objWinchartTipoGrafico.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objWinchartTipoGrafico.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.objWinchartTipoGrafico.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objWinchartTipoGrafico.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objWinchartTipoGrafico.Axis.Z2.MajorGridLines.Visible = true;
			this.objWinchartTipoGrafico.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.objWinchartTipoGrafico.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objWinchartTipoGrafico.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objWinchartTipoGrafico.Axis.Z2.MinorGridLines.Visible = false;
			this.objWinchartTipoGrafico.Axis.Z2.Visible = false;
			this.objWinchartTipoGrafico.BackColor = System.Drawing.Color.Empty;
			this.objWinchartTipoGrafico.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.objWinchartTipoGrafico.Border.CornerRadius = 10;
			this.objWinchartTipoGrafico.ColorDeFondo = System.Drawing.Color.Empty;
			this.objWinchartTipoGrafico.ColorModel.AlphaLevel = ((byte)(150));
			this.objWinchartTipoGrafico.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomSkin;
			this.objWinchartTipoGrafico.Location = new System.Drawing.Point(22, 34);
			this.objWinchartTipoGrafico.Name = "objWinchartTipoGrafico";
			this.objWinchartTipoGrafico.ObjZalvovexChartClass = null;
			this.objWinchartTipoGrafico.ZalvovexVisible = true;
			this.objWinchartTipoGrafico.Size = new System.Drawing.Size(563, 261);
			this.objWinchartTipoGrafico.SoloLectura = false;
			this.objWinchartTipoGrafico.TabIndex = 3;
			this.objWinchartTipoGrafico.InvalidDataReceived += new Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventHandler(this.objWinchartTipoGrafico_InvalidDataReceived);
			// 
			// frmPaso4
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.objLabelTipoGrafico);
			this.Controls.Add(this.ObjComboBoxTipoGrafico);
			this.Controls.Add(this.objWinchartTipoGrafico);
			this.Name = "frmPaso4";
			this.NextStep = "frmPaso5";
			this.PreviousStep = "frmPaso3";
			this.Size = new System.Drawing.Size(610, 310);
			this.StepDescription = "Selección de Tipo de Gráfico";
			this.StepTitle = "Selección de Tipo de Gráfico";
			this.ShowStep += new DorvoLia.ShowStepEventHandler(this.frmPaso4_ShowStep);
			this.ValidateStep += new System.ComponentModel.CancelEventHandler(this.frmPaso4_ValidateStep);
			this.Controls.SetChildIndex(this.objWinchartTipoGrafico, 0);
			this.Controls.SetChildIndex(this.ObjComboBoxTipoGrafico, 0);
			this.Controls.SetChildIndex(this.objLabelTipoGrafico, 0);
			this.Controls.SetChildIndex(this.Description, 0);
			((System.ComponentModel.ISupportInitialize)(this.ObjComboBoxTipoGrafico)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objWinchartTipoGrafico)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
