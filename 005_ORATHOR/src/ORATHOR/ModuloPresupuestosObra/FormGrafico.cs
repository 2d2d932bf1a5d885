/*
 * Shows the rows of a caller-supplied DataSet as a chart and lets the user change its type,
 * visible parts, effects and Y-axis interval through a context menu. The caller sets the data set,
 * the three titles, the flags and the initial chart type before the form loads. On Load the form
 * translates its caption and top title, binds the first table to the chart and applies titles,
 * colours, scrolling and tick interval. It then builds the context menu, whose single click
 * handler branches on the caption of the clicked item. The four chart effects are always reached
 * by position, so the order in which they are added is relied on throughout.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ORATHOR.ModuloPresupuestosObra
{
	/// <summary>
	/// Hosts one chart control docked to fill the form; all state lives in the fields below and in
	/// that control.
	/// </summary>
	public class FormGrafico : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
        private System.ComponentModel.Container components;
        /// <summary>
        /// Only Tables[0] is ever read, and it must exist before Load because binding, scrolling
        /// and the interval all index it.
        /// </summary>
        private System.Data.DataSet objDataSetGrafico = null; 
        /// <summary>
        /// These captions double as the keys the menu handlers compare against, so changing a
        /// caption changes which branch runs.
        /// </summary>
        private const string sConstTipoGrafico = "Tipo Grafico"; 
        private const string sConstMostrarOcultar = "Mostrar / Ocultar";
        private const string sConstEfecto = "Efecto";
        private const string sConstEstablecerIntervalo = "Establecer Intervalo"; 
        private const string sConstLeyenda = "Leyenda";
        private const string sConstTitulo = "Titulo";
        private const string sConstScroll = "Scroll";
        private const string sConstTextura = "Textura";
        private const string sConstSombra = "Sombra";
        private const string sConst3D = "3D";
        private const string sConstPendiente = "Pendiente";
        /// <summary>
        /// The six chart-type captions are passed to Enum.Parse against ChartType, so each must
        /// spell an existing member name exactly or the click throws ArgumentException.
        /// </summary>
        private const string sConstBarChart = "BarChart";
        private const string sConstBarChart3D = "BarChart3D";
        private const string sConstColumnChart = "ColumnChart";
        private const string sConstColumnChart3D = "ColumnChart3D";
        private const string sConstLineChart = "LineChart";
        private const string sConstLineChart3D = "LineChart3D";

        private string titulo;
        private string tituloIzquierda;
        private string tituloInferior;
        /// <summary>
        /// Copied into the chart's ZeroAligned setting when the chart is initialised.
        /// </summary>
        private bool mostrarCero = true;
        private bool mostraLeyenda = true;
        /// <summary>
        /// When true, rows and columns of the data are swapped and the colour skin is applied
        /// row-wise.
        /// </summary>
        private bool columnasPorFila;
        private WelriTor.ZalvovexWinChart objZalvovexChart;
        /// <summary>
        /// Only sets the chart type at load; later choices from the menu change the chart directly
        /// and leave this field as it was.
        /// </summary>
        private Infragistics.UltraChart.Shared.Styles.ChartType tipoGrafico;	

        public bool MostraLeyenda
        {
            get
            {
                return mostraLeyenda;                               
            }
            set
            {
              
                mostraLeyenda = value;
            }
        }
       
        #region Propiedades
        /// <summary>
        /// Read only during Load and menu clicks; setting it afterwards does not rebind the chart.
        /// </summary>
        public System.Data.DataSet ObjDataSetGrafico
        {
            set
            {
                objDataSetGrafico = value;
            }
            get
            {
                return objDataSetGrafico;
            }
        }

        /// <summary>
        /// Must be non-null before Load, because initialisation calls Trim on it; an empty or blank
        /// value hides the top title.
        /// </summary>
        public string Titulo
        {
            set
            {
                titulo = value;
            }
            get
            {
                return titulo;
            }
        }

        /// <summary>
        /// Must be non-null before Load; a blank value hides the left title.
        /// </summary>
        public string TituloIzquierda
        {
            set
            {
                tituloIzquierda = value;
            }
            get
            {
                return tituloIzquierda;
            }
        }

        /// <summary>
        /// Must be non-null before Load; a blank value hides the bottom title.
        /// </summary>
        public string TituloInferior
        {
            set
            {
                tituloInferior = value;
            }
            get
            {
                return tituloInferior;
            }
        }

        public bool MostrarCero
        {
            set
            {
                mostrarCero = value;
            }
            get
            {
                return mostrarCero;
            }
        }
        
        public bool ColumnasPorFila
        {
            set
            {
                columnasPorFila = value;
            }
            get
            {
                return columnasPorFila;
            }
        }

        /// <summary>
        /// Applied as the chart type once, near the end of initialisation.
        /// </summary>
        public Infragistics.UltraChart.Shared.Styles.ChartType TipoGrafico
        {
            set
            {
                tipoGrafico = value;
            }
            get
            {
                return tipoGrafico;
            }
        }
        #endregion

        /// <summary>
        /// The designer code sets the caption first, so setScreenId has a caption to append to.
        /// </summary>
        public FormGrafico()
		{			
            InitializeComponent();
            setScreenId();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the chart and the form with fixed axis styles, label formats and colours, and
        /// hooks the Load and Closed handlers that drive the rest of the form.
        /// </summary>
        private void InitializeComponent()
        {
			Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			this.objZalvovexChart = new WelriTor.ZalvovexWinChart();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexChart)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexChart
			// 
			this.objZalvovexChart.AutoSize = true;
			this.objZalvovexChart.Axis.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(248)), ((System.Byte)(220)));
			paintElement.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
			paintElement.Fill = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(248)), ((System.Byte)(220)));
			this.objZalvovexChart.Axis.PE = paintElement;
			this.objZalvovexChart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChart.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.objZalvovexChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChart.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChart.Axis.X.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.objZalvovexChart.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChart.Axis.X.MajorGridLines.Visible = true;
			this.objZalvovexChart.Axis.X.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.objZalvovexChart.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChart.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChart.Axis.X.MinorGridLines.Visible = false;
			this.objZalvovexChart.Axis.X.Visible = true;
			this.objZalvovexChart.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChart.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.objZalvovexChart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChart.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChart.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChart.Axis.X2.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.objZalvovexChart.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChart.Axis.X2.MajorGridLines.Visible = true;
			this.objZalvovexChart.Axis.X2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.objZalvovexChart.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChart.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChart.Axis.X2.MinorGridLines.Visible = false;
			this.objZalvovexChart.Axis.X2.Visible = false;
			this.objZalvovexChart.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.objZalvovexChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
			this.objZalvovexChart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.objZalvovexChart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChart.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChart.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChart.Axis.Y.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.objZalvovexChart.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChart.Axis.Y.MajorGridLines.Visible = true;
			this.objZalvovexChart.Axis.Y.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.objZalvovexChart.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChart.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChart.Axis.Y.MinorGridLines.Visible = false;
			this.objZalvovexChart.Axis.Y.Visible = true;
			this.objZalvovexChart.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChart.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
			this.objZalvovexChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChart.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChart.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChart.Axis.Y2.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.objZalvovexChart.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChart.Axis.Y2.MajorGridLines.Visible = true;
			this.objZalvovexChart.Axis.Y2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.objZalvovexChart.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChart.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChart.Axis.Y2.MinorGridLines.Visible = false;
			this.objZalvovexChart.Axis.Y2.Visible = false;
			this.objZalvovexChart.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChart.Axis.Z.Labels.ItemFormatString = "";
			this.objZalvovexChart.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChart.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChart.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChart.Axis.Z.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.objZalvovexChart.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChart.Axis.Z.MajorGridLines.Visible = true;
			this.objZalvovexChart.Axis.Z.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.objZalvovexChart.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChart.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChart.Axis.Z.MinorGridLines.Visible = false;
			this.objZalvovexChart.Axis.Z.Visible = false;
			this.objZalvovexChart.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChart.Axis.Z2.Labels.ItemFormatString = "";
			this.objZalvovexChart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.objZalvovexChart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.objZalvovexChart.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.objZalvovexChart.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChart.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.objZalvovexChart.Axis.Z2.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.objZalvovexChart.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.objZalvovexChart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChart.Axis.Z2.MajorGridLines.Visible = true;
			this.objZalvovexChart.Axis.Z2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.objZalvovexChart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.objZalvovexChart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.objZalvovexChart.Axis.Z2.MinorGridLines.Visible = false;
			this.objZalvovexChart.Axis.Z2.Visible = false;
			this.objZalvovexChart.BackColor = System.Drawing.Color.Empty;
			this.objZalvovexChart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.objZalvovexChart.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexChart.ColorModel.AlphaLevel = ((System.Byte)(150));
			this.objZalvovexChart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objZalvovexChart.EmptyChartText = "";
			this.objZalvovexChart.Location = new System.Drawing.Point(0, 0);
			this.objZalvovexChart.Name = "objZalvovexChart";
			this.objZalvovexChart.ObjZalvovexChartClass = null;
			this.objZalvovexChart.ScrollBarImage = global::Orathor.Properties.Resources.TRADITIONAL;
			this.objZalvovexChart.ZalvovexVisible = true;
			this.objZalvovexChart.Size = new System.Drawing.Size(704, 542);
			this.objZalvovexChart.SoloLectura = false;
			this.objZalvovexChart.TabIndex = 12;
			// 
			// FormGrafico
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.AutoScrollMargin = new System.Drawing.Size(30, 30);
			this.AutoScrollMinSize = new System.Drawing.Size(200, 100);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(216)), ((System.Byte)(228)), ((System.Byte)(248)));
			this.ClientSize = new System.Drawing.Size(704, 542);
			this.Controls.Add(this.objZalvovexChart);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Name = "FormGrafico";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Generación de Gráficos";
			this.Closed += new System.EventHandler(this.FormActualizacion_Closed);
			this.Load += new System.EventHandler(this.FormActualizacion_Load);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexChart)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        private void InicializarGraficos()
        {
            // The new font keeps the current title font family and only changes the size to 13
            // points; it is assigned to the title further down.
            System.Drawing.Font fontTituloTop = new System.Drawing.Font(objZalvovexChart.TitleTop.Font.FontFamily, float.Parse("13"));

            Infragistics.UltraChart.Resources.Appearance.TextureEffect objTextureEffect = new Infragistics.UltraChart.Resources.Appearance.TextureEffect();
            Infragistics.UltraChart.Resources.Appearance.ShadowEffect objShadowEffect = new Infragistics.UltraChart.Resources.Appearance.ShadowEffect();
            Infragistics.UltraChart.Resources.Appearance.ThreeDEffect objThreeDEffect = new Infragistics.UltraChart.Resources.Appearance.ThreeDEffect();
            Infragistics.UltraChart.Resources.Appearance.GradientEffect objGradientEffect = new Infragistics.UltraChart.Resources.Appearance.GradientEffect();
            
            
            //Vincular el DATASET donde estan los datos a la grafica           
            objZalvovexChart.DataSource = objDataSetGrafico.Tables[0];
            // The chart takes its data only from the first table; a DataSet with no tables fails
            // here with an index error.
            objZalvovexChart.DataBind();

            //Creacion de efectos de textura, sombra, 3D y degradado

            objZalvovexChart.Effects.Effects.Add(objTextureEffect);
            // Together with the texture effect added just before, this order fixes the indices 0
            // texture, 1 shadow, 2 3D, 3 gradient that MarcarMenuItem and OptionClick use, so the
            // adds must not be reordered.
            objZalvovexChart.Effects.Effects.Add(objShadowEffect);
            objZalvovexChart.Effects.Effects.Add(objThreeDEffect);
            objZalvovexChart.Effects.Effects.Add(objGradientEffect);

            //Desactivar textura
            ((Infragistics.UltraChart.Resources.Appearance.Effect)this.objZalvovexChart.Effects.Effects[0]).Enabled = false;
        
            objZalvovexChart.TitleTop.Text = Titulo;
            // A title is shown only when it has non-blank text, so a whitespace-only title stays
            // hidden.
            objZalvovexChart.TitleTop.Visible = (!Titulo.Trim().Equals(string.Empty));
            objZalvovexChart.TitleTop.HorizontalAlign = StringAlignment.Center;

            objZalvovexChart.TitleLeft.Text = TituloIzquierda;
            objZalvovexChart.TitleLeft.Visible = (!TituloIzquierda.Trim().Equals(string.Empty));
            objZalvovexChart.TitleLeft.HorizontalAlign = StringAlignment.Center;

            objZalvovexChart.TitleBottom.Text = TituloInferior;
            objZalvovexChart.TitleBottom.Visible = (!TituloInferior.Trim().Equals(string.Empty));
            objZalvovexChart.TitleBottom.HorizontalAlign = StringAlignment.Center;

            // Gives hovered points a grey highlight colour and outline while leaving point
            // highlighting itself switched off.
            objZalvovexChart.Tooltips.HighlightFillColor = Color.DimGray;
            objZalvovexChart.Tooltips.HighlightOutlineColor = Color.DarkGray;
            objZalvovexChart.Tooltips.HighlightOutlineColor = Color.DarkGray;
            objZalvovexChart.Tooltips.HighlightDataPoint = false;

            // Sets the 13-point font built at the start on the top title.
            objZalvovexChart.TitleTop.Font = fontTituloTop;

            //mostrar en el eje x y eje y las líneas divisorias
            objZalvovexChart.Axis.X.Visible = true;
            objZalvovexChart.Axis.Y.Visible = true;

            //mostrar en el eje x y en el eje y las grillas
            objZalvovexChart.Axis.X.MajorGridLines.Visible = true;
            // Turns on both major and minor grid lines, including the minor ones the designer left
            // hidden.
            objZalvovexChart.Axis.Y.MajorGridLines.Visible = true;
            objZalvovexChart.Axis.Y.MinorGridLines.Visible = true;
            objZalvovexChart.Axis.X.MinorGridLines.Visible = true;
                        
            // Five gradient paint elements form the custom skin colours.
            Infragistics.UltraChart.Resources.Appearance.PaintElement pe1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.PaintElement pe2 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.PaintElement pe3 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.PaintElement pe4 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.PaintElement pe5 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();

            //cambia el color de cada uno de los mapas en la barra.
            if(!ColumnasPorFila)
            {
                // Both branches use the same transparency and custom skin; they differ only in
                // ApplyRowWise, which follows the same flag that later swaps rows and columns.
                objZalvovexChart.ColorModel.AlphaLevel = 150;
                objZalvovexChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomSkin;
                objZalvovexChart.ColorModel.Skin.ApplyRowWise = false;
            }
            else
            {
                objZalvovexChart.ColorModel.AlphaLevel = 150;
                objZalvovexChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomSkin;
                objZalvovexChart.ColorModel.Skin.ApplyRowWise = true;
            }

            // Each element fades horizontally from its Fill colour to its FillStopColor and has a
            // transparent stroke.
            pe1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.Gradient;
            pe1.Fill = System.Drawing.Color.FromArgb(108, 162, 36); 
            pe1.FillGradientStyle = Infragistics.UltraChart.Shared.Styles.GradientStyle.Horizontal;
            pe1.FillStopColor = System.Drawing.Color.FromArgb(148, 244, 17);
            pe1.Stroke = Color.Transparent;

            pe2.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.Gradient;
            pe2.Fill = System.Drawing.Color.FromArgb(7, 108, 176);
            pe2.FillGradientStyle = Infragistics.UltraChart.Shared.Styles.GradientStyle.Horizontal;
            pe2.FillStopColor = System.Drawing.Color.FromArgb(53, 200, 255); 
            pe2.Stroke = Color.Transparent;


            pe3.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.Gradient;
            pe3.Fill = System.Drawing.Color.FromArgb(215, 0, 5);
            pe3.FillGradientStyle = Infragistics.UltraChart.Shared.Styles.GradientStyle.Horizontal;
            pe3.FillStopColor = System.Drawing.Color.FromArgb(254, 117, 16); 
            pe3.Stroke = Color.Transparent;

            pe4.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.Gradient;
            pe4.Fill = System.Drawing.Color.FromArgb(230, 190, 2);
            pe4.FillGradientStyle = Infragistics.UltraChart.Shared.Styles.GradientStyle.Horizontal;
            pe4.FillStopColor = System.Drawing.Color.FromArgb(255, 255, 81); 
           pe4.Stroke = Color.Transparent;
 
            pe5.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.Gradient;
            pe5.Fill = System.Drawing.Color.FromArgb(252, 122, 10);
            pe5.FillGradientStyle = Infragistics.UltraChart.Shared.Styles.GradientStyle.Horizontal;
            pe5.FillStopColor = System.Drawing.Color.FromArgb(255, 208, 66); 
            pe5.Stroke = Color.Transparent;

            // AddRange appends all five elements in order to the skin's paint element list.
            objZalvovexChart.ColorModel.Skin.PEs.AddRange(new Infragistics.UltraChart.Resources.Appearance.PaintElement[] { pe1, pe2, pe3, pe4, pe5 });

            // The flags chosen by the caller are copied into the chart here; the legend sits on
            // the right with a white border.
            objZalvovexChart.Data.ZeroAligned = MostrarCero;
            objZalvovexChart.Data.SwapRowsAndColumns = ColumnasPorFila;
            objZalvovexChart.Legend.BorderColor = System.Drawing.Color.White;
            objZalvovexChart.Legend.Location = Infragistics.UltraChart.Shared.Styles.LegendLocation.Right;
            objZalvovexChart.Legend.Visible = MostraLeyenda;

            objZalvovexChart.ColorDeFondo = System.Drawing.Color.White;
            // Sets the X axis extent to 200 on every load, whatever the label lengths.
            objZalvovexChart.Axis.X.Extent = 200;
            // If the caller never set TipoGrafico, the chart receives the enum's default value.
            objZalvovexChart.ChartType = TipoGrafico;
            
            // The scale checks run in sequence and the last match wins. For example, 60 rows first
            // sets 0.75, then 0.50, and stops there because 60 is not above 70. With 20 rows or
            // fewer, the scrollbars stay as the designer left them.
            if (objDataSetGrafico.Tables[0].Rows.Count > 20)
            {
                objZalvovexChart.Axis.X.ScrollScale.Visible = true;
                objZalvovexChart.Axis.Y.ScrollScale.Visible = true;
                if (objDataSetGrafico.Tables[0].Rows.Count > 20)
                {
                    objZalvovexChart.Axis.X.ScrollScale.Scale = 0.75;
                    objZalvovexChart.Axis.Y.ScrollScale.Scale = 0.75;
                }
                if (objDataSetGrafico.Tables[0].Rows.Count > 50)
                {
                    objZalvovexChart.Axis.X.ScrollScale.Scale = 0.50;
                    objZalvovexChart.Axis.Y.ScrollScale.Scale = 0.50;
                }
                if (objDataSetGrafico.Tables[0].Rows.Count > 70)
                {
                    objZalvovexChart.Axis.X.ScrollScale.Scale = 0.25;
                    objZalvovexChart.Axis.Y.ScrollScale.Scale = 0.25;
                }
            }
            // Runs after the legend, titles, effects and scrollbars are set, because building the
            // menu reads their current state to tick the matching items.
            CrearContextMenu();
            objZalvovexChart.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            // Sets a Smart tick style with the interval derived from the data, then formats Y
            // labels with thousands separators and up to two decimals.
            objZalvovexChart.Axis.Y.TickmarkInterval = getCalcularIntervalo();
            objZalvovexChart.Axis.Y.Labels.ItemFormat = Infragistics.UltraChart.Shared.Styles.AxisItemLabelFormat.DataValue;
            objZalvovexChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:#,#00.##>";
        }

        /// <summary>
        /// Scans every cell of every column typed System.Decimal and keeps the largest value,
        /// starting from 0. Each cell is parsed through its string form, so a DBNull cell gives an
        /// empty string that double.Parse rejects with a FormatException. Columns of any other
        /// numeric type are ignored.
        /// </summary>
        private double getCalcularIntervalo()
        {
            double dblMayormedicion = 0;

            int iContador = 0;
            foreach (System.Data.DataRow objItemRow in objDataSetGrafico.Tables[0].Rows)
            {
                // The column position is reset for each row so it indexes the same cell as the
                // column being inspected.
                iContador = 0;
                foreach (System.Data.DataColumn objDataColumn in objDataSetGrafico.Tables[0].Columns)
                {
                    if (objDataColumn.DataType.ToString().ToUpper().Equals("SYSTEM.DECIMAL"))
                    {
                        if (double.Parse(objItemRow[iContador].ToString()) > dblMayormedicion)
                        {
                            dblMayormedicion = double.Parse(objItemRow[iContador].ToString());
                        }
                    }
                    iContador++;
                }
            }
            // The three guarded halvings divide a positive maximum by 8; for example 400 gives
            // 200, 100, then 50. If no decimal cell is above zero, the method returns 0.
            if (dblMayormedicion > 0)
            {
                dblMayormedicion = dblMayormedicion / 2;
            }
            if (dblMayormedicion > 0)
            {
                dblMayormedicion = dblMayormedicion / 2;
            }
            if (dblMayormedicion > 0)
            {
                dblMayormedicion = dblMayormedicion / 2;
            }
            return dblMayormedicion;
        }

        /// <summary>
        /// Translation must run first so that the chart's top title shows the translated Titulo.
        /// </summary>
        private void FormActualizacion_Load(object sender, System.EventArgs e)
        {
            TraducirTexto();
            InicializarGraficos();
        }

        private void FormActualizacion_Closed(object sender, System.EventArgs e)
        {
           
			// Passes the form's Name, "FormGrafico", to LiberarReferencia once the form has
			// closed.
			ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.LiberarReferencia(this.Name);
            
        }

        /// <summary>
        /// Assigns a translated fixed caption to the form and replaces Titulo with its translation.
        /// Titulo is later read by initialisation and by the Titulo menu toggle.
        /// </summary>
        private void TraducirTexto()
        {
            this.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Generación de Gráficos");
            this.Titulo = Zalvovex.WinForms.Util.Regionalizar.traducirTexto(this.Titulo);
        }

        /// <summary>
        /// Builds four top-level items: chart type, show or hide, effects and set interval. The
        /// first three get submenus and the last stays a leaf that OptionClick handles. The new
        /// menu then replaces any context menu the chart already had.
        /// </summary>
        private void CrearContextMenu()
        {
            System.Windows.Forms.ContextMenu objContextMenu = new System.Windows.Forms.ContextMenu();
            objContextMenu.MenuItems.Add(sConstTipoGrafico, new System.EventHandler(OptionClick));
            objContextMenu.MenuItems.Add(sConstMostrarOcultar, new System.EventHandler(OptionClick));
            objContextMenu.MenuItems.Add(sConstEfecto, new System.EventHandler(OptionClick));
            objContextMenu.MenuItems.Add(sConstEstablecerIntervalo, new System.EventHandler(OptionClick));

            IntroducirElementosMenuItem(objContextMenu.MenuItems[0]);
            IntroducirElementosMenuItem(objContextMenu.MenuItems[1]);
            IntroducirElementosMenuItem(objContextMenu.MenuItems[2]);

            // Ticks the legend, title and scroll items according to their current chart state.
            MarcarMenuItem(objContextMenu.MenuItems[1].MenuItems[0], objZalvovexChart);
            MarcarMenuItem(objContextMenu.MenuItems[1].MenuItems[1], objZalvovexChart);
            MarcarMenuItem(objContextMenu.MenuItems[1].MenuItems[2], objZalvovexChart);
            
            // Ticks shadow, 3D and gradient from effects 1 to 3. Texture is left unsynced; it
            // starts unticked, which matches the texture effect being disabled during
            // initialisation.
            MarcarMenuItem(objContextMenu.MenuItems[2].MenuItems[1],objZalvovexChart);
            MarcarMenuItem(objContextMenu.MenuItems[2].MenuItems[2], objZalvovexChart);
            MarcarMenuItem(objContextMenu.MenuItems[2].MenuItems[3], objZalvovexChart);
            objZalvovexChart.ContextMenu = objContextMenu;
        }


        /// <summary>
        /// Sets an item's check mark from the chart state its caption names. A caption that matches
        /// none of the six keys leaves the item untouched. The effect captions read Effects by the
        /// fixed indices 1 to 3.
        /// </summary>
        private void MarcarMenuItem(System.Windows.Forms.MenuItem objMenuItem, WelriTor.ZalvovexWinChart objZalvovexWinChart)
        {
            if (objMenuItem.Text.Equals(sConstLeyenda))
            {
                objMenuItem.Checked = objZalvovexChart.Legend.Visible;
            }
            
            if (objMenuItem.Text.Equals(sConstTitulo))
            {
                objMenuItem.Checked = objZalvovexChart.TitleTop.Visible;
            }
            
            if (objMenuItem.Text.Equals(sConstSombra))
            {
                objMenuItem.Checked = ((Infragistics.UltraChart.Resources.Appearance.Effect)this.objZalvovexChart.Effects.Effects[1]).Enabled;
            }
            
            if (objMenuItem.Text.Equals(sConst3D))
            {
                objMenuItem.Checked = ((Infragistics.UltraChart.Resources.Appearance.Effect)this.objZalvovexChart.Effects.Effects[2]).Enabled;
            }
            
            if (objMenuItem.Text.Equals(sConstPendiente))
            {
                objMenuItem.Checked = ((Infragistics.UltraChart.Resources.Appearance.Effect)this.objZalvovexChart.Effects.Effects[3]).Enabled;
            }
            
            if (objMenuItem.Text.Equals(sConstScroll))
            {
                objMenuItem.Checked = objZalvovexChart.Axis.X.ScrollScale.Visible;
            }
        }

        /// <summary>
        /// Fills a submenu from its parent's caption. The chart-type parent gets six types and the
        /// effects parent gets four effects. Any other caption falls to the else branch and gets
        /// the legend, title and scroll toggles, which is how the show or hide item is filled.
        /// </summary>
        private void IntroducirElementosMenuItem(System.Windows.Forms.MenuItem objMenuItem)
        {
                if (objMenuItem.Text.Equals(sConstTipoGrafico))
                {
                    objMenuItem.MenuItems.Add(sConstBarChart, new System.EventHandler(OptionClick));
                    objMenuItem.MenuItems.Add(sConstColumnChart, new System.EventHandler(OptionClick));
                    objMenuItem.MenuItems.Add(sConstLineChart, new System.EventHandler(OptionClick));
                    objMenuItem.MenuItems.Add(sConstBarChart3D, new System.EventHandler(OptionClick));
                    objMenuItem.MenuItems.Add(sConstColumnChart3D, new System.EventHandler(OptionClick));
                    objMenuItem.MenuItems.Add(sConstLineChart3D, new System.EventHandler(OptionClick));
                }
                else
                {
                    if (objMenuItem.Text.Equals(sConstEfecto))
                    {
                        objMenuItem.MenuItems.Add(sConstTextura, new System.EventHandler(OptionClick));
                        objMenuItem.MenuItems.Add(sConstSombra, new System.EventHandler(OptionClick));
                        objMenuItem.MenuItems.Add(sConst3D, new System.EventHandler(OptionClick));
                        objMenuItem.MenuItems.Add(sConstPendiente, new System.EventHandler(OptionClick));
                    }
                    else
                    {
                        objMenuItem.MenuItems.Add(sConstLeyenda, new System.EventHandler(OptionClick));
                        objMenuItem.MenuItems.Add(sConstTitulo, new System.EventHandler(OptionClick));
                        objMenuItem.MenuItems.Add(sConstScroll, new System.EventHandler(OptionClick));
                    }
                }
        }

        /// <summary>
        /// Handles every menu item by comparing the clicked caption with each key in turn; at most
        /// one branch matches because the captions differ.
        /// </summary>
        private void OptionClick(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MenuItem objMenuItem = new System.Windows.Forms.MenuItem();
            objMenuItem = ((System.Windows.Forms.MenuItem)sender);

            // Looks for "3D" anywhere in the caption, so BarChart3D, ColumnChart3D and LineChart3D
            // all give a non-negative index.
            int iContIndice = objMenuItem.Text.Trim().IndexOf(sConst3D);

            foreach (System.Windows.Forms.MenuItem menuItem in this.objZalvovexChart.ContextMenu.MenuItems)
            {
                // Choosing one of the 3D chart types hides the effects submenu and stops the loop.
                // The 3D effect item itself is excluded by its exact caption. Every other click
                // shows the effects submenu again.
                if( (iContIndice != -1) && (!objMenuItem.Text.Equals(sConst3D)) && (menuItem.Text.Trim().Equals(sConstEfecto)))
                {
                    menuItem.Visible = false;
                    break;
                }
                else
                {
                    if (menuItem.Text.Trim().Equals(sConstEfecto))
                    {
                        menuItem.Visible = true;
                    }
                }
            }

            // The caption string is parsed as a ChartType member name, which is why these captions
            // must match the enum exactly.
            if (objMenuItem.Text.Equals(sConstBarChart))
            {
                objZalvovexChart.ChartType = ((Infragistics.UltraChart.Shared.Styles.ChartType)Enum.Parse(typeof(Infragistics.UltraChart.Shared.Styles.ChartType), sConstBarChart));
            }
            
            if (objMenuItem.Text.Equals(sConstColumnChart))
            {
                objZalvovexChart.ChartType = ((Infragistics.UltraChart.Shared.Styles.ChartType)Enum.Parse(typeof(Infragistics.UltraChart.Shared.Styles.ChartType), sConstColumnChart));
            }
            
            if (objMenuItem.Text.Equals(sConstLineChart))
            {
                objZalvovexChart.ChartType = ((Infragistics.UltraChart.Shared.Styles.ChartType)Enum.Parse(typeof(Infragistics.UltraChart.Shared.Styles.ChartType), sConstLineChart));
            }

            if (objMenuItem.Text.Equals(sConstBarChart3D))
            {
                objZalvovexChart.ChartType = ((Infragistics.UltraChart.Shared.Styles.ChartType)Enum.Parse(typeof(Infragistics.UltraChart.Shared.Styles.ChartType), sConstBarChart3D));
            }
            
            if (objMenuItem.Text.Equals(sConstColumnChart3D))
            {
                objZalvovexChart.ChartType = ((Infragistics.UltraChart.Shared.Styles.ChartType)Enum.Parse(typeof(Infragistics.UltraChart.Shared.Styles.ChartType), sConstColumnChart3D));
            }
            
            if (objMenuItem.Text.Equals(sConstLineChart3D))
            {
                objZalvovexChart.ChartType = ((Infragistics.UltraChart.Shared.Styles.ChartType)Enum.Parse(typeof(Infragistics.UltraChart.Shared.Styles.ChartType), sConstLineChart3D));
            }

            if (objMenuItem.Text.Equals(sConstLeyenda))
            {
                // The check mark is set to the opposite of the current state before the state is
                // flipped, so both end up showing the new state.
                objMenuItem.Checked = !objZalvovexChart.Legend.Visible;
                objZalvovexChart.Legend.Visible = !objZalvovexChart.Legend.Visible;
            }

            if (objMenuItem.Text.Equals(sConstTitulo))
            {
                objMenuItem.Checked = !objZalvovexChart.TitleTop.Visible;
                // Showing the title again also restores its centring and the translated Titulo
                // text.
                objZalvovexChart.TitleTop.Visible = !objZalvovexChart.TitleTop.Visible;
                objZalvovexChart.TitleTop.HorizontalAlign = StringAlignment.Center;
                objZalvovexChart.TitleTop.Text = this.Titulo;
            }

            if (objMenuItem.Text.Equals(sConstTextura))
            {
                // Effect indices here must match the add order in InicializarGraficos: 0 texture,
                // 1 shadow, 2 3D, 3 gradient.
                objMenuItem.Checked = !((Infragistics.UltraChart.Resources.Appearance.Effect)this.objZalvovexChart.Effects.Effects[0]).Enabled;
                ((Infragistics.UltraChart.Resources.Appearance.Effect)this.objZalvovexChart.Effects.Effects[0]).Enabled = !((Infragistics.UltraChart.Resources.Appearance.Effect)this.objZalvovexChart.Effects.Effects[0]).Enabled;
            }

            if (objMenuItem.Text.Equals(sConstSombra))
            {
                objMenuItem.Checked = !((Infragistics.UltraChart.Resources.Appearance.Effect)this.objZalvovexChart.Effects.Effects[1]).Enabled;
                ((Infragistics.UltraChart.Resources.Appearance.Effect)this.objZalvovexChart.Effects.Effects[1]).Enabled = !((Infragistics.UltraChart.Resources.Appearance.Effect)this.objZalvovexChart.Effects.Effects[1]).Enabled;
            }
            
            if (objMenuItem.Text.Equals(sConst3D))
            {
                objMenuItem.Checked = !((Infragistics.UltraChart.Resources.Appearance.Effect)this.objZalvovexChart.Effects.Effects[2]).Enabled;
                ((Infragistics.UltraChart.Resources.Appearance.Effect)this.objZalvovexChart.Effects.Effects[2]).Enabled = !((Infragistics.UltraChart.Resources.Appearance.Effect)this.objZalvovexChart.Effects.Effects[2]).Enabled;
            }
            
            if (objMenuItem.Text.Equals(sConstPendiente))
            {
                objMenuItem.Checked = !((Infragistics.UltraChart.Resources.Appearance.Effect)this.objZalvovexChart.Effects.Effects[3]).Enabled;
                ((Infragistics.UltraChart.Resources.Appearance.Effect)this.objZalvovexChart.Effects.Effects[3]).Enabled = !((Infragistics.UltraChart.Resources.Appearance.Effect)this.objZalvovexChart.Effects.Effects[3]).Enabled;
            }
            
            if (objMenuItem.Text.Equals(sConstScroll))
            {
                // Both axes are flipped, but the check mark follows only the X axis.
                objZalvovexChart.Axis.X.ScrollScale.Visible = !objZalvovexChart.Axis.X.ScrollScale.Visible;
                objZalvovexChart.Axis.Y.ScrollScale.Visible = !objZalvovexChart.Axis.Y.ScrollScale.Visible;
                objMenuItem.Checked = objZalvovexChart.Axis.X.ScrollScale.Visible;
                
                if (objMenuItem.Checked)
                {
                    objZalvovexChart.Axis.X.ScrollScale.Visible = true;
                    objZalvovexChart.Axis.Y.ScrollScale.Visible = true;
                    // Fewer than 10 rows gives 0.90, 20 to 50 gives 0.75 and 51 to 75 gives 0.50.
                    // Anything else falls to 0.25, including 10 to 19 rows; for example, 15 rows
                    // passes neither range test and ends at 0.25. These thresholds differ from the
                    // ones used at load.
                    if (objDataSetGrafico.Tables[0].Rows.Count < 10)
                    {
                        objZalvovexChart.Axis.X.ScrollScale.Scale = 0.90;
                        objZalvovexChart.Axis.Y.ScrollScale.Scale = 0.90;
                    }
                    else
                    {
                        if ((objDataSetGrafico.Tables[0].Rows.Count >= 20) && (objDataSetGrafico.Tables[0].Rows.Count <= 50))
                        {
                            objZalvovexChart.Axis.X.ScrollScale.Scale = 0.75;
                            objZalvovexChart.Axis.Y.ScrollScale.Scale = 0.75;
                        }
                        else
                        {
                            if ((objDataSetGrafico.Tables[0].Rows.Count >= 50) && (objDataSetGrafico.Tables[0].Rows.Count <= 75))
                            {
                                objZalvovexChart.Axis.X.ScrollScale.Scale = 0.50;
                                objZalvovexChart.Axis.Y.ScrollScale.Scale = 0.50;
                            }
                            else
                            {
                                objZalvovexChart.Axis.X.ScrollScale.Scale = 0.25;
                                objZalvovexChart.Axis.Y.ScrollScale.Scale = 0.25;
                            }
                        }
                    }
                }
                else
                {
                    // Turning scrolling off resets the scale to 1 on both axes.
                    objZalvovexChart.Axis.X.ScrollScale.Scale = 1;
                    objZalvovexChart.Axis.Y.ScrollScale.Scale = 1;
                }
            }

            if (objMenuItem.Text.Equals(sConstEstablecerIntervalo))
            {
                string strIntervalo = Zalvovex.Interfaces.InputBox.InputBox.ShowInputBox(sConstEstablecerIntervalo, "NUMERICO");
                if (!strIntervalo.Trim().Equals(string.Empty))
                {
                    objZalvovexChart.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
                    objZalvovexChart.Axis.Y.TickmarkInterval = System.Convert.ToDouble(strIntervalo);
                    objZalvovexChart.Axis.Y.Labels.ItemFormat = Infragistics.UltraChart.Shared.Styles.AxisItemLabelFormat.DataValue;
                    objZalvovexChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:#,#00.##>";
                }
            }
        }

        /// <summary>
        /// Appends the text of a ScreenId built from two fixed codes to the current caption; each
        /// call appends again.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId objScreenId = new VelvoRia.WinForms.Util.ScreenId("12", "1200239");
            this.Text = this.Text + objScreenId.ToString();
        }

        /// <summary>
        /// Replaces the chart's invalid-data message with a fixed text in small green italic Arial.
        /// </summary>
        private void objZalvovexChart_InvalidDataReceived(object sender, Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventArgs e)
        {
            e.Text = "Necesita Cargar informacion";
            e.LabelStyle.Font = new System.Drawing.Font("Arial", 7f, FontStyle.Italic);
            e.LabelStyle.FontColor = System.Drawing.Color.Green;
        }
    }
}
