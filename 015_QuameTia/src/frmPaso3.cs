/*
 * Implements a wizard step where the user picks a chart type from a combo box and sees a preview
 * of the first table of a DataSet drawn in that type. Each time the step is shown,
 * frmPaso3_ShowStep takes the DataSet from the step registered as "frmPaso6", rebuilds the combo
 * list, adds gradient paint elements to the chart skin, binds the current TipoGrafico and selects
 * its combo item. Picking another item rebinds through the ValueChanged handler. BindData sets
 * iContador to zero, the chart's InvalidDataReceived handler increments it, and ValidateStep
 * refuses to leave the step while it is above zero. The counter therefore reflects only the most
 * recent bind.
 */
using System;
using System.ComponentModel;
using System.Data;
using WelriTor;
using DorvoLia;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using System.Drawing;
using IxraRex;
using Zalvovex.Interfaces.Util;


namespace QuameTia
{
    public class frmPaso3 : DorvoLia.BaseStep
    {
        /// <summary>
        /// Backing store for pDataSet; only Tables[0] is ever bound to the chart.
        /// </summary>
        private DataSet dataSet;
        private ChartType type;
        /// <summary>
        /// Chart type shown on entry and updated on every combo pick; until something sets it, it
        /// holds the enum's zero value.
        /// </summary>
        private ChartType tipoGrafico;

        /// <summary>
        /// Each item's DataValue is the bare ChartType name and its display text is that name with
        /// a "2D - " or "3D - " prefix, so code that reads a selection must use DataValue.
        /// </summary>
        public WelriTor.ZalvovexComboEditor ObjComboBoxTipoGrafico;
        public WelriTor.ZalvovexLabel objLabelTipoGrafico;
        public WelriTor.ZalvovexWinChart objWinchartTipoGrafico;

        /// <summary>
        /// The combo handler writes here after each pick, so the last chosen type stays readable
        /// through this property after the step is left.
        /// </summary>
        public ChartType TipoGrafico
        {
            get { return this.tipoGrafico; }
            set { this.tipoGrafico = value; }
        }

        public ChartType Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        /// <summary>
        /// Overwritten from the "frmPaso6" step on every ShowStep, so a value passed to the
        /// constructor lasts only until the step is first shown.
        /// </summary>
        public DataSet pDataSet
        {
            get { return this.dataSet; }
            set { this.dataSet = value; }
        }

        /// <summary>
        /// Number of invalid-data notices raised by the chart since the last BindData; zero means
        /// the last bind drew without complaint.
        /// </summary>
        private int iContador = 0;

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Leaves the background colour and the data set unset; both come later, the data set from
        /// ShowStep.
        /// </summary>
        public frmPaso3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The parameter shares its name with the property, so this.pDataSet is the property and
        /// pDataSet alone is the argument.
        /// </summary>
        public frmPaso3(DataSet pDataSet)
        {
            InitializeComponent();
            this.BackColor=Imagenes.GetColorFondoPantalla();
            this.pDataSet= pDataSet;
        }

        /// <summary>
        /// The order of steps matters: the data set must be loaded before BindData reads Tables[0],
        /// and the combo must be refilled before SeleccionGrafico searches it.
        /// </summary>
        void frmPaso3_ShowStep(object sender, ShowStepEventArgs e)
        {
           
            // If the "frmPaso6" step is not a frmPaso6, the as-cast gives null and the next line
            // throws.
            frmPaso6 ObjPaso6 = Wizard.GetStep("frmPaso6") as frmPaso6;
            this.pDataSet = ObjPaso6.ObjDataSet;
            GenerarListaGraficos();
            PersonalizarGrafico(); ;
            // The chart type is set here because BindData only adjusts axes and binds data and
            // never changes the type itself.
            objWinchartTipoGrafico.ChartType = TipoGrafico;
            BindData(TipoGrafico.ToString());
            // Matches by enum name, so a TipoGrafico that the combo excludes leaves the combo
            // without a selection even though the chart shows that type.
            SeleccionGrafico(TipoGrafico.ToString());
        }

        /// <summary>
        /// Clears the list first so that showing the step again does not add duplicate items.
        /// </summary>
        private void GenerarListaGraficos()
        {
            ObjComboBoxTipoGrafico.Items.Clear();
            // Obtener la descripción se los valores enumerados
            string[] objNevar = Enum.GetNames(typeof(ChartType));
            // Names containing "3D" anywhere get the 3D group: "PieChart" is shown as "2D -
            // PieChart", while "PieChart3D" and "Stack3DBarChart" both get "3D - ".
            string strGrupo = string.Empty;
            // Recorrer las descripciones de los valores de la enumeración para agregar valores a combo
            foreach (string objEnum in objNevar)
            {
                // The group label is computed before the exclusion test, so excluded names still
                // pass through this step but are never added.
                if (objEnum.IndexOf("3D") == -1)
                    strGrupo = "2D - " + objEnum;
                else
                    strGrupo = "3D - " + objEnum;

                // discriminar los gráficos que no estan soportados
                if (!objEnum.Trim().ToUpper().Equals("BOXCHART")
                    && !objEnum.Trim().ToUpper().Equals("CANDLECHART")
                    && !objEnum.Trim().ToUpper().Equals("BUBBLECHART")
                    && !objEnum.Trim().ToUpper().Equals("COMPOSITE")
                    && !objEnum.Trim().ToUpper().Equals("GANTTCHART")
                    && !objEnum.Trim().ToUpper().Equals("STEPAREACHART")
                    && !objEnum.Trim().ToUpper().Equals("STEPLINECHART")
                    && !objEnum.Trim().ToUpper().Equals("BUBBLECHART3D"))
                {
                    // The DataValue is the exact enum name, which later lets Enum.Parse in the
                    // ValueChanged handler convert it back without failing.
                    ObjComboBoxTipoGrafico.Items.Add(objEnum, strGrupo);
                }
            }
        }

        /// <summary>
        /// Builds five gradient paint elements. Each blends from Fill to FillStopColor along a
        /// backward diagonal and has a transparent stroke, and all are appended to the chart skin
        /// in one call.
        /// </summary>
        private void PersonalizarGrafico()
        {
            PaintElement peBlueGreen = new PaintElement();
            PaintElement peBlueAqua = new PaintElement();
            PaintElement peFireEngine = new PaintElement();
            PaintElement peYellow = new PaintElement();
            PaintElement peOrange = new PaintElement();

            peBlueGreen.ElementType = PaintElementType.Gradient;
            peBlueGreen.Fill = Color.FromArgb(108, 162, 36);
            peBlueGreen.FillGradientStyle = GradientStyle.BackwardDiagonal;
            peBlueGreen.FillStopColor = Color.FromArgb(148, 244, 17);
            peBlueGreen.Stroke = Color.Transparent;

            peBlueAqua.ElementType = PaintElementType.Gradient;
            peBlueAqua.Fill = Color.FromArgb(7, 108, 176);
            peBlueAqua.FillGradientStyle = GradientStyle.BackwardDiagonal;
            peBlueAqua.FillStopColor = Color.FromArgb(53, 200, 255);
            peBlueAqua.Stroke = Color.Transparent;

            peFireEngine.ElementType = PaintElementType.Gradient;
            peFireEngine.Fill = Color.FromArgb(215, 0, 5);
            peFireEngine.FillGradientStyle = GradientStyle.BackwardDiagonal;
            peFireEngine.FillStopColor = Color.FromArgb(254, 117, 16);
            peFireEngine.Stroke = Color.Transparent;

            peYellow.ElementType = PaintElementType.Gradient;
            peYellow.Fill = Color.FromArgb(230, 190, 2);
            peYellow.FillGradientStyle = GradientStyle.BackwardDiagonal;
            peYellow.FillStopColor = Color.FromArgb(255, 255, 81);
            peYellow.Stroke = Color.Transparent;

            peOrange.ElementType = PaintElementType.Gradient;
            peOrange.Fill = Color.FromArgb(252, 122, 10);
            peOrange.FillGradientStyle = GradientStyle.BackwardDiagonal;
            peOrange.FillStopColor = Color.FromArgb(255, 208, 66);
            peOrange.Stroke = Color.Transparent;

            // AddRange appends to the collection already on the skin; order here is the order of
            // the five entries.
            this.objWinchartTipoGrafico.ColorModel.Skin.PEs.AddRange(new PaintElement[] { peBlueGreen, peBlueAqua, peFireEngine, peYellow, peOrange });

            // Replaces the empty background colour set in InitializeComponent with white.
            objWinchartTipoGrafico.ColorDeFondo = Color.White;
           
        }

        /// <summary>
        /// The null check skips the moment the list is cleared or nothing is selected. Otherwise
        /// the handler sets the chart type, records it in TipoGrafico and rebinds, which also
        /// resets iContador.
        /// </summary>
        private void zalvovexComboEditor1_ValueChanged(object sender, EventArgs e)
        {
            if (ObjComboBoxTipoGrafico.SelectedItem != null)
            {
                // Parses DataValue rather than the display text, because the "2D - " and "3D - "
                // prefixes are not enum names.
                objWinchartTipoGrafico.ChartType = (ChartType)Enum.Parse(typeof(ChartType), ObjComboBoxTipoGrafico.SelectedItem.DataValue.ToString());
                TipoGrafico = objWinchartTipoGrafico.ChartType;
                BindData(ObjComboBoxTipoGrafico.SelectedItem.DataValue.ToString());
            }
        }


        /// <summary>
        /// Equality with the stored string is exact and case-sensitive. Since enum names are
        /// unique, at most one item matches, and the loop leaves the selection unchanged when none
        /// does.
        /// </summary>
        private void SeleccionGrafico(string pTipoGrafico)
        {
            foreach (Infragistics.Win.ValueListItem item in ObjComboBoxTipoGrafico.Items)
            {
                if (item.DataValue.Equals(pTipoGrafico))
                {
                    ObjComboBoxTipoGrafico.SelectedItem = item;
                    
                }
            }
        }


        /// <summary>
        /// Applies the styling shared by all types to all six axes and the four titles, then binds
        /// Tables[0] per case. A null data set or one with no tables makes the bind throw.
        /// </summary>
        private void BindData(string charttype)
        {
            // Reset before binding so that ValidateStep judges only the notices raised by this
            // bind.
            iContador = 0;
            this.objWinchartTipoGrafico.Tooltips.HighlightDataPoint = false;
            this.objWinchartTipoGrafico.Axis.X.TickmarkStyle = AxisTickStyle.Percentage;
            this.objWinchartTipoGrafico.Axis.Y.TickmarkStyle = AxisTickStyle.Percentage;
            this.objWinchartTipoGrafico.Axis.Z.TickmarkStyle = AxisTickStyle.Percentage;
            this.objWinchartTipoGrafico.Axis.X2.TickmarkStyle = AxisTickStyle.Percentage;
            this.objWinchartTipoGrafico.Axis.Y2.TickmarkStyle = AxisTickStyle.Percentage;
            this.objWinchartTipoGrafico.Axis.Z2.TickmarkStyle = AxisTickStyle.Percentage;

            this.objWinchartTipoGrafico.Axis.X.LineEndCapStyle = LineCapStyle.Round;
            this.objWinchartTipoGrafico.Axis.Y.LineEndCapStyle = LineCapStyle.Round;
            this.objWinchartTipoGrafico.Axis.Z.LineEndCapStyle = LineCapStyle.Round;
            this.objWinchartTipoGrafico.Axis.X2.LineEndCapStyle = LineCapStyle.Round;
            this.objWinchartTipoGrafico.Axis.Y2.LineEndCapStyle = LineCapStyle.Round;
            this.objWinchartTipoGrafico.Axis.Z2.LineEndCapStyle = LineCapStyle.Round;

            this.objWinchartTipoGrafico.Axis.X.LineThickness = 1;
            this.objWinchartTipoGrafico.Axis.Y.LineThickness = 1;
            this.objWinchartTipoGrafico.Axis.Z.LineThickness = 1;
            this.objWinchartTipoGrafico.Axis.X2.LineThickness = 1;
            this.objWinchartTipoGrafico.Axis.Y2.LineThickness = 1;
            this.objWinchartTipoGrafico.Axis.Z2.LineThickness = 1;

            this.objWinchartTipoGrafico.TitleBottom.Visible = false;
            this.objWinchartTipoGrafico.TitleTop.Visible = false;
            this.objWinchartTipoGrafico.TitleLeft.Visible = false;
            this.objWinchartTipoGrafico.TitleRight.Visible = false;

            // Matching is on the exact enum name string. A name with no case here gets the shared
            // styling but no bind, so the chart keeps whatever data source it had before.
            switch (charttype)
            {

                // Column charts widen the Y axis area to 30 and switch X ticks to Smart,
                // overriding the Percentage style set just above.
                case "ColumnChart":
                    this.objWinchartTipoGrafico.Axis.Y.Extent = 30;
                    this.objWinchartTipoGrafico.Axis.X.TickmarkStyle = AxisTickStyle.Smart;
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                // Bar charts only widen the Y axis area to 30, keeping Percentage ticks on X.
                case "BarChart":
                    this.objWinchartTipoGrafico.Axis.Y.Extent = 30;
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                // Area charts use Smart ticks on X without changing the axis extent.
                case "AreaChart":
                    this.objWinchartTipoGrafico.Axis.X.TickmarkStyle = AxisTickStyle.Smart;
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "LineChart":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "PieChart":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "BubbleChart":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "ScatterChart":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                // Heat maps get a wider Y axis area of 40 instead of the 30 used for column and
                // bar charts.
                case "HeatMapChart":
                    this.objWinchartTipoGrafico.Axis.Y.Extent = 40;
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "BarChart3D":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "ColumnChart3D":

                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "AreaChart3D":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "LineChart3D":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "HeatMapChart3D":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "PieChart3D":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                // The combo filters this name out, so this case runs only when TipoGrafico already
                // holds it on entry.
                case "CandleChart":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "StackBarChart":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "StackColumnChart":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "Stack3DColumnChart":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "Stack3DBarChart":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "RadarChart":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "DoughnutChart":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();

                    break;

                case "SplineChart":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "SplineAreaChart":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                // Switches both X and X2 ticks to Smart because this type can use the secondary X
                // axis.
                case "ColumnLineChart":
                    this.objWinchartTipoGrafico.Axis.X.TickmarkStyle = AxisTickStyle.Smart;
                    this.objWinchartTipoGrafico.Axis.X2.TickmarkStyle = AxisTickStyle.Smart;
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "ScatterLineChart":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "PolarChart":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "ParetoChart":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "StackAreaChart":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "StackLineChart":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "StackSplineChart":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "StackSplineAreaChart":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "DoughnutChart3D":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();

                    break;

                case "CylinderStackColumnChart3D":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "CylinderStackBarChart3D":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "CylinderColumnChart3D":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "CylinderBarChart3D":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                // Also filtered out of the combo, so this case is reached only through a preset
                // TipoGrafico.
                case "BoxChart":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;

                case "ProbabilityChart":
                    this.objWinchartTipoGrafico.Data.DataSource = pDataSet.Tables[0];
                    this.objWinchartTipoGrafico.Data.DataBind();
                    break;
            }
        }



        /// <summary>
        /// Replaces the chart's own message with a red, 8-point message in the left title's font
        /// family. Incrementing the counter is what makes ValidateStep block the step.
        /// </summary>
        private void objWinchartTipoGrafico_InvalidDataReceived(object sender, ChartDataInvalidEventArgs e)
        {
            e.Text = "Debe existir alguna columna numérica o el tipo de gráfico no soporta la información seleccionada";
            e.LabelStyle.Font = new Font(this.objWinchartTipoGrafico.TitleLeft.Font.FontFamily,8);
            e.LabelStyle.FontColor = System.Drawing.Color.Red;
            iContador += 1;
        }

        /// <summary>
        /// A warning is shown and leaving the step is cancelled if the last bind raised any
        /// invalid-data notice. A fresh valid pick rebinds and resets the counter, which lets the
        /// user continue.
        /// </summary>
        void frmPaso3_ValidateStep(object sender, CancelEventArgs e)
        {
            if (iContador > 0)
            {
                ZalvovexMessageBox.Show("Debe seleccionar un gráfico valido", "Aviso", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Releases the designer container when disposing, then defers to the base step.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the combo's ValueChanged, the chart's InvalidDataReceived, and the step's ShowStep
        /// and ValidateStep handlers, and sets NextStep to "frmPaso4" and PreviousStep to
        /// "frmPaso6". The combo uses DropDownList style with ascending sort, so only listed items
        /// can be chosen. The chart starts with only the X and Y axes visible and an alpha level of
        /// 150.
        /// </summary>
        private void InitializeComponent()
        {
            PaintElement peFondoEjes = new PaintElement();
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
            this.Description.Text = "Selección de Columnas a Mostrar";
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
            this.objWinchartTipoGrafico.Axis.BackColor = System.Drawing.Color.FromArgb(255, 248, 220);
            peFondoEjes.ElementType = PaintElementType.None;
            peFondoEjes.Fill = System.Drawing.Color.FromArgb(255, 248, 220);
            this.objWinchartTipoGrafico.Axis.PE = peFondoEjes;
            this.objWinchartTipoGrafico.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.objWinchartTipoGrafico.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.objWinchartTipoGrafico.Axis.X.Labels.Orientation = TextOrientation.Horizontal;
            this.objWinchartTipoGrafico.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.objWinchartTipoGrafico.Axis.X.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.objWinchartTipoGrafico.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.objWinchartTipoGrafico.Axis.X.Labels.SeriesLabels.Visible = false;
            this.objWinchartTipoGrafico.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.objWinchartTipoGrafico.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.objWinchartTipoGrafico.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.objWinchartTipoGrafico.Axis.X.MajorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.objWinchartTipoGrafico.Axis.X.MajorGridLines.Visible = true;
            this.objWinchartTipoGrafico.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.objWinchartTipoGrafico.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.objWinchartTipoGrafico.Axis.X.MinorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.objWinchartTipoGrafico.Axis.X.MinorGridLines.Visible = false;
            this.objWinchartTipoGrafico.Axis.X.Visible = true;
            this.objWinchartTipoGrafico.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.objWinchartTipoGrafico.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.objWinchartTipoGrafico.Axis.X2.Labels.Orientation = TextOrientation.Horizontal;
            this.objWinchartTipoGrafico.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.objWinchartTipoGrafico.Axis.X2.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.objWinchartTipoGrafico.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.objWinchartTipoGrafico.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.objWinchartTipoGrafico.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.objWinchartTipoGrafico.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.objWinchartTipoGrafico.Axis.X2.MajorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.objWinchartTipoGrafico.Axis.X2.MajorGridLines.Visible = true;
            this.objWinchartTipoGrafico.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.objWinchartTipoGrafico.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.objWinchartTipoGrafico.Axis.X2.MinorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.objWinchartTipoGrafico.Axis.X2.MinorGridLines.Visible = false;
            this.objWinchartTipoGrafico.Axis.X2.Visible = false;
            this.objWinchartTipoGrafico.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.objWinchartTipoGrafico.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.objWinchartTipoGrafico.Axis.Y.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.objWinchartTipoGrafico.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.objWinchartTipoGrafico.Axis.Y.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
            this.objWinchartTipoGrafico.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.objWinchartTipoGrafico.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.objWinchartTipoGrafico.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.objWinchartTipoGrafico.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.objWinchartTipoGrafico.Axis.Y.MajorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.objWinchartTipoGrafico.Axis.Y.MajorGridLines.Visible = true;
            this.objWinchartTipoGrafico.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.objWinchartTipoGrafico.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.objWinchartTipoGrafico.Axis.Y.MinorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.objWinchartTipoGrafico.Axis.Y.MinorGridLines.Visible = false;
            this.objWinchartTipoGrafico.Axis.Y.Visible = true;
            this.objWinchartTipoGrafico.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.objWinchartTipoGrafico.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.objWinchartTipoGrafico.Axis.Y2.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.objWinchartTipoGrafico.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.objWinchartTipoGrafico.Axis.Y2.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
            this.objWinchartTipoGrafico.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.objWinchartTipoGrafico.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.objWinchartTipoGrafico.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.objWinchartTipoGrafico.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.objWinchartTipoGrafico.Axis.Y2.MajorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.objWinchartTipoGrafico.Axis.Y2.MajorGridLines.Visible = true;
            this.objWinchartTipoGrafico.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.objWinchartTipoGrafico.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.objWinchartTipoGrafico.Axis.Y2.MinorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.objWinchartTipoGrafico.Axis.Y2.MinorGridLines.Visible = false;
            this.objWinchartTipoGrafico.Axis.Y2.Visible = false;
            this.objWinchartTipoGrafico.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.objWinchartTipoGrafico.Axis.Z.Labels.ItemFormatString = "";
            this.objWinchartTipoGrafico.Axis.Z.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.objWinchartTipoGrafico.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.objWinchartTipoGrafico.Axis.Z.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
            this.objWinchartTipoGrafico.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.objWinchartTipoGrafico.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.objWinchartTipoGrafico.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.objWinchartTipoGrafico.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.objWinchartTipoGrafico.Axis.Z.MajorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.objWinchartTipoGrafico.Axis.Z.MajorGridLines.Visible = true;
            this.objWinchartTipoGrafico.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.objWinchartTipoGrafico.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.objWinchartTipoGrafico.Axis.Z.MinorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.objWinchartTipoGrafico.Axis.Z.MinorGridLines.Visible = false;
            this.objWinchartTipoGrafico.Axis.Z.Visible = false;
            this.objWinchartTipoGrafico.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.objWinchartTipoGrafico.Axis.Z2.Labels.ItemFormatString = "";
            this.objWinchartTipoGrafico.Axis.Z2.Labels.Orientation = TextOrientation.Horizontal;
            this.objWinchartTipoGrafico.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.objWinchartTipoGrafico.Axis.Z2.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.objWinchartTipoGrafico.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.objWinchartTipoGrafico.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.objWinchartTipoGrafico.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.objWinchartTipoGrafico.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.objWinchartTipoGrafico.Axis.Z2.MajorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.objWinchartTipoGrafico.Axis.Z2.MajorGridLines.Visible = true;
            this.objWinchartTipoGrafico.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.objWinchartTipoGrafico.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.objWinchartTipoGrafico.Axis.Z2.MinorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.objWinchartTipoGrafico.Axis.Z2.MinorGridLines.Visible = false;
            this.objWinchartTipoGrafico.Axis.Z2.Visible = false;
            this.objWinchartTipoGrafico.BackColor = System.Drawing.Color.Empty;
            this.objWinchartTipoGrafico.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.objWinchartTipoGrafico.Border.CornerRadius = 10;
            this.objWinchartTipoGrafico.ColorDeFondo = System.Drawing.Color.Empty;
            this.objWinchartTipoGrafico.ColorModel.AlphaLevel = ((byte)(150));
            this.objWinchartTipoGrafico.ColorModel.ModelStyle = ColorModels.CustomLinear;
            this.objWinchartTipoGrafico.Location = new System.Drawing.Point(22, 34);
            this.objWinchartTipoGrafico.Name = "objWinchartTipoGrafico";
            this.objWinchartTipoGrafico.ObjZalvovexChartClass = null;
            this.objWinchartTipoGrafico.ZalvovexVisible = true;
            this.objWinchartTipoGrafico.Size = new System.Drawing.Size(563, 261);
            this.objWinchartTipoGrafico.SoloLectura = false;
            this.objWinchartTipoGrafico.TabIndex = 3;
            this.objWinchartTipoGrafico.InvalidDataReceived += new ChartDataInvalidEventHandler(this.objWinchartTipoGrafico_InvalidDataReceived);
            // 
            // frmPaso3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.objLabelTipoGrafico);
            this.Controls.Add(this.ObjComboBoxTipoGrafico);
            this.Controls.Add(this.objWinchartTipoGrafico);
            this.Name = "frmPaso3";
            this.NextStep = "frmPaso4";
            this.PreviousStep = "frmPaso6";
            this.Size = new System.Drawing.Size(610, 310);
            this.StepDescription = "Selección de Tipo de Gráfico";
            this.StepTitle = "Selección de Tipo de Gráfico";
            this.ShowStep += new DorvoLia.ShowStepEventHandler(this.frmPaso3_ShowStep);
            this.ValidateStep += new System.ComponentModel.CancelEventHandler(this.frmPaso3_ValidateStep);
            this.Controls.SetChildIndex(this.objWinchartTipoGrafico, 0);
            this.Controls.SetChildIndex(this.ObjComboBoxTipoGrafico, 0);
            this.Controls.SetChildIndex(this.objLabelTipoGrafico, 0);
            this.Controls.SetChildIndex(this.Description, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ObjComboBoxTipoGrafico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objWinchartTipoGrafico)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
    }
}
