using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinTabControl;
using WelriTor;
using Zalvovex.Interfaces.InputBox;
using Zalvovex.Interfaces.Util;

namespace Zalvovex.Interfaces
{
    public class UsrGrafico : UserControl
    {
        #region Atributos y Propiedades estandar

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
        private const string sConstBarChart = "BarChart";
        private const string sConstBarChart3D = "BarChart3D";
        private const string sConstColumnChart = "ColumnChart";
        private const string sConstColumnChart3D = "ColumnChart3D";
        private const string sConstLineChart = "LineChart";
        private const string sConstLineChart3D = "LineChart3D";
        private const string sConstImprimir = "Imprimir";
        private const string sConstQuitarGrafico = "Quitar Grafico";

        #endregion Atributos y Propiedades estandar
        #region Atributos y Propiedades especificas

        #region Atributos especificos

        private bool mostrarCero = true;
        private bool mostraLeyenda = true;
        private DataTable objDataTable;
        private string titulo;
        private string tituloIzquierda;
        private string tituloInferior;
        private bool columnasPorFila;
        private ChartType tipoGrafico;
        private LegendLocation posicionLeyenda;
        private bool textura;
        private double intervalo;
        private float rotacionX;
        private float rotacionY;
        private float rotacionZ;
        private bool sombra;
        private bool tresD;

        #endregion Atributos especificos

        #region Propiedades especificas

        public float RotacionX
        {
            set { rotacionX = value; }
            get { return rotacionX; }
        }

        public float RotacionY
        {
            set { rotacionY = value; }
            get { return rotacionY; }
        }

        public float RotacionZ
        {
            set { rotacionZ = value; }
            get { return rotacionZ; }
        }

        public double Intervalo
        {
            set { intervalo = value; }
            get { return intervalo; }
        }

        public bool Textura
        {
            set { textura = value; }
            get { return textura; }
        }

        public bool Sombra
        {
            set { sombra = value; }
            get { return sombra; }
        }

        public bool TresD
        {
            set { tresD = value; }
            get { return tresD; }
        }

        private bool pendiente;

        public bool Pendiente
        {
            set { pendiente = value; }
            get { return pendiente; }
        }

        public LegendLocation PosicionLeyenda
        {
            set { posicionLeyenda = value; }
            get { return posicionLeyenda; }
        }

        public bool MostraLeyenda
        {
            get { return mostraLeyenda; }
            set { mostraLeyenda = value; }
        }

        public DataTable ObjDataTable
        {
            get { return objDataTable; }
            set { objDataTable = value; }
        }

        public string Titulo
        {
            get { return titulo; }
            set { titulo = value; }
        }

        public string TituloIzquierda
        {
            get { return tituloIzquierda; }
            set { tituloIzquierda = value; }
        }

        public string TituloInferior
        {
            get { return tituloInferior; }
            set { tituloInferior = value; }
        }

        public bool MostrarCero
        {
            get { return mostrarCero; }
            set { mostrarCero = value; }
        }

        public bool ColumnasPorFila
        {
            get { return columnasPorFila; }
            set { columnasPorFila = value; }
        }

        public ChartType TipoGrafico
        {
            get { return tipoGrafico; }
            set { tipoGrafico = value; }
        }

        #endregion Propiedades especificas

        #endregion Atributos y Propiedades especificas

        #region Controles

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PrintDialog printDialog1;
        private Infragistics.Win.Printing.UltraPrintPreviewDialog objUltraPrintPreviewDialog;
        private WelriTor.ZalvovexTabControl objTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage
            ultraTabSharedControlsPage1;
        public WelriTor.ZalvovexWinChart objZalvovexChart;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl
            ultraTabPageControl1;

        #endregion Controles
        #region Constructores

        public UsrGrafico()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zalvovex.Interfaces.UsrGrafico));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexChart = new WelriTor.ZalvovexWinChart();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.objUltraPrintPreviewDialog = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
            this.objTabControl = new WelriTor.ZalvovexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTabControl)).BeginInit();
            this.objTabControl.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexChart);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(714, 530);
            // 
            // objZalvovexChart
            // 
            this.objZalvovexChart.AutoSize = true;
            this.objZalvovexChart.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
            paintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            paintElement1.Fill = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
            this.objZalvovexChart.Axis.PE = paintElement1;
            this.objZalvovexChart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.objZalvovexChart.Axis.X.Labels.ItemFormatString = "";
            this.objZalvovexChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.objZalvovexChart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.objZalvovexChart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.objZalvovexChart.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.objZalvovexChart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.objZalvovexChart.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.objZalvovexChart.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.objZalvovexChart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.objZalvovexChart.Axis.X.MajorGridLines.Visible = true;
            this.objZalvovexChart.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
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
            this.objZalvovexChart.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.objZalvovexChart.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.objZalvovexChart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.objZalvovexChart.Axis.X2.MajorGridLines.Visible = true;
            this.objZalvovexChart.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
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
            this.objZalvovexChart.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.objZalvovexChart.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.objZalvovexChart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.objZalvovexChart.Axis.Y.MajorGridLines.Visible = true;
            this.objZalvovexChart.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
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
            this.objZalvovexChart.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.objZalvovexChart.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.objZalvovexChart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.objZalvovexChart.Axis.Y2.MajorGridLines.Visible = true;
            this.objZalvovexChart.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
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
            this.objZalvovexChart.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.objZalvovexChart.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Empty;
            this.objZalvovexChart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.objZalvovexChart.Axis.Z.MajorGridLines.Visible = false;
            this.objZalvovexChart.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.objZalvovexChart.Axis.Z.MinorGridLines.Color = System.Drawing.Color.Empty;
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
            this.objZalvovexChart.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.objZalvovexChart.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.objZalvovexChart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.objZalvovexChart.Axis.Z2.MajorGridLines.Visible = true;
            this.objZalvovexChart.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.objZalvovexChart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.objZalvovexChart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.objZalvovexChart.Axis.Z2.MinorGridLines.Visible = false;
            this.objZalvovexChart.Axis.Z2.Visible = false;
            this.objZalvovexChart.BackColor = System.Drawing.Color.Empty;
            this.objZalvovexChart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.objZalvovexChart.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexChart.ColorModel.AlphaLevel = ((byte)(150));
            this.objZalvovexChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objZalvovexChart.EmptyChartText = "";
            this.objZalvovexChart.Location = new System.Drawing.Point(0, 0);
            this.objZalvovexChart.Name = "objZalvovexChart";
            this.objZalvovexChart.ObjZalvovexChartClass = null;
            this.objZalvovexChart.ScrollBarImage = ((System.Drawing.Bitmap)(resources.GetObject("objZalvovexChart.ScrollBarImage")));
            this.objZalvovexChart.ZalvovexVisible = true;
            this.objZalvovexChart.Size = new System.Drawing.Size(714, 530);
            this.objZalvovexChart.SoloLectura = false;
            this.objZalvovexChart.TabIndex = 13;
            // 
            // ultraPrintPreviewDialog1
            // 
            this.objUltraPrintPreviewDialog.Name = "ultraPrintPreviewDialog1";
            // 
            // objTabControl
            // 
            this.objTabControl.AllowTabMoving = true;
            this.objTabControl.Clave = false;
            this.objTabControl.ColorDeFondo = System.Drawing.Color.Empty;
            this.objTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.objTabControl.Controls.Add(this.ultraTabPageControl1);
            this.objTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objTabControl.Location = new System.Drawing.Point(0, 0);
            this.objTabControl.ModificableDiseño = true;
            this.objTabControl.ModificableHabilitado = true;
            this.objTabControl.ModificableVisible = true;
            this.objTabControl.Name = "objTabControl";
            this.objTabControl.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.objZalvovexChart});
            this.objTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.objTabControl.ZalvovexVisible = true;
            this.objTabControl.Size = new System.Drawing.Size(718, 556);
            this.objTabControl.SoloLectura = false;
            this.objTabControl.TabIndex = 0;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Gráfico";
            this.objTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.objTabControl.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.objTabControl.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Controls.Add(this.objZalvovexChart);
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(714, 530);
            // 
            // UsrGrafico
            // 
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(30, 30);
            this.AutoScrollMinSize = new System.Drawing.Size(200, 100);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.objTabControl);
            this.Name = "UsrGrafico";
            this.Size = new System.Drawing.Size(718, 556);
            this.Load += new System.EventHandler(this.UsrGrafico_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTabControl)).EndInit();
            this.objTabControl.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.PerformLayout();
            this.ResumeLayout(false);
        }
        
        #endregion Constructores
        #region Eventos en Constructores

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Eventos en Constructores
        #region Metodos y Funciones de inicializar Grafico

        private void InicializarGraficos()
        {
            try
            {
                //Fuentes
                System.Drawing.Font objFont = new System.Drawing.Font(objZalvovexChart.TitleTop.Font.FontFamily, float.Parse("13"));

                //Efectos
                TextureEffect objEfectoTemplado = new TextureEffect();
                ShadowEffect EfectoSombra = new ShadowEffect();//Sombra
                ThreeDEffect Efecto3D = new ThreeDEffect();//3D
                GradientEffect miEfectoDegradado = new GradientEffect();//Pendiente

                ChartType chartType = TipoGrafico;

                objZalvovexChart.DataSource = objDataTable;
                objZalvovexChart.DataBind();

                //Inicializar los efectos 
                objZalvovexChart.Effects.Effects.Add(objEfectoTemplado);//Textura
                objZalvovexChart.Effects.Effects.Add(EfectoSombra);//Sombra
                objZalvovexChart.Effects.Effects.Add(Efecto3D);//3D
                objZalvovexChart.Effects.Effects.Add(miEfectoDegradado);//Pendiente

                objZalvovexChart.TitleTop.Text = Titulo;
                objZalvovexChart.TitleTop.Visible = ((Titulo ?? String.Empty).Trim().Equals(String.Empty)) ? false : true;
                objZalvovexChart.TitleTop.HorizontalAlign = StringAlignment.Center;

                objZalvovexChart.TitleLeft.Text = TituloIzquierda;
                objZalvovexChart.TitleLeft.Visible = ((TituloIzquierda ?? String.Empty).Trim().Equals(String.Empty)) ? false : true;
                objZalvovexChart.TitleLeft.HorizontalAlign = StringAlignment.Center;

                objZalvovexChart.TitleBottom.Text = TituloInferior;
                objZalvovexChart.TitleBottom.Visible = ((TituloInferior ?? String.Empty).Trim().Equals(String.Empty)) ? false : true;
                objZalvovexChart.TitleBottom.HorizontalAlign = StringAlignment.Center;

                objZalvovexChart.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
                objZalvovexChart.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
                objZalvovexChart.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
                objZalvovexChart.Tooltips.HighlightDataPoint = false;

                objZalvovexChart.TitleTop.Font = objFont;

                objZalvovexChart.Axis.X.Visible = true;
                objZalvovexChart.Axis.Y.Visible = true;

                objZalvovexChart.Axis.X.MajorGridLines.Visible = true;
                objZalvovexChart.Axis.Y.MajorGridLines.Visible = true;
                objZalvovexChart.Axis.Y.MinorGridLines.Visible = true;
                objZalvovexChart.Axis.X.MinorGridLines.Visible = true;

                PaintElement paintElement04 = new PaintElement();
                PaintElement paintElement06 = new PaintElement();
                PaintElement paintElement08 = new PaintElement();
                PaintElement paintElement010 = new PaintElement();
                PaintElement paintElement012 = new PaintElement();

                paintElement04.ElementType = PaintElementType.Gradient;
                paintElement04.Fill = System.Drawing.Color.FromArgb(108, 162, 36);
                paintElement04.FillGradientStyle = GradientStyle.ForwardDiagonal;
                paintElement04.FillStopColor = System.Drawing.Color.FromArgb(148, 244, 17);
                paintElement04.Stroke = System.Drawing.Color.Transparent;

                paintElement06.ElementType = PaintElementType.Gradient;
                paintElement06.Fill = System.Drawing.Color.FromArgb(7, 108, 176);
                paintElement06.FillGradientStyle = GradientStyle.ForwardDiagonal;
                paintElement06.FillStopColor = System.Drawing.Color.FromArgb(53, 200, 255);
                paintElement06.Stroke = System.Drawing.Color.Transparent;

                paintElement08.ElementType = PaintElementType.Gradient;
                paintElement08.Fill = System.Drawing.Color.FromArgb(215, 0, 5);
                paintElement08.FillGradientStyle = GradientStyle.ForwardDiagonal;
                paintElement08.FillStopColor = System.Drawing.Color.FromArgb(254, 117, 16);
                paintElement08.Stroke = System.Drawing.Color.Transparent;

                paintElement010.ElementType = PaintElementType.Gradient;
                paintElement010.Fill = System.Drawing.Color.FromArgb(230, 190, 2);
                paintElement010.FillGradientStyle = GradientStyle.ForwardDiagonal;
                paintElement010.FillStopColor = System.Drawing.Color.FromArgb(255, 255, 81);
                paintElement010.Stroke = System.Drawing.Color.Transparent;

                paintElement012.ElementType = PaintElementType.Gradient;
                paintElement012.Fill = System.Drawing.Color.FromArgb(252, 122, 10);
                paintElement012.FillGradientStyle = GradientStyle.ForwardDiagonal;
                paintElement012.FillStopColor = System.Drawing.Color.FromArgb(255, 208, 66);
                paintElement012.Stroke = System.Drawing.Color.Transparent;

                if (objZalvovexChart.ChartType != ChartType.PieChart && objZalvovexChart.ChartType != ChartType.DoughnutChart)
                {
                    objZalvovexChart.ColorModel.Skin.PEs.AddRange(new Infragistics.UltraChart.Resources.Appearance.PaintElement[]{
                    paintElement04,paintElement06,paintElement08,paintElement010,paintElement012});
                }

                objZalvovexChart.Data.ZeroAligned = MostrarCero;

                objZalvovexChart.Data.SwapRowsAndColumns = ColumnasPorFila;

                objZalvovexChart.Legend.BorderColor = System.Drawing.Color.White;
                objZalvovexChart.Legend.Location = LegendLocation.Top;
                objZalvovexChart.Legend.Visible = MostraLeyenda;

                objZalvovexChart.ColorDeFondo = System.Drawing.Color.White;

                objZalvovexChart.Axis.X.Extent = 100;
                objZalvovexChart.ChartType = TipoGrafico;

                if (objDataTable.Rows.Count > 20)
                {
                    objZalvovexChart.Axis.X.ScrollScale.Visible = true;
                    objZalvovexChart.Axis.Y.ScrollScale.Visible = true;

                    if (objDataTable.Rows.Count > 20)
                    {
                        objZalvovexChart.Axis.X.ScrollScale.Scale = 0.75;
                        objZalvovexChart.Axis.Y.ScrollScale.Scale = 0.75;
                    }
                    if (objDataTable.Rows.Count > 50)
                    {
                        objZalvovexChart.Axis.X.ScrollScale.Scale = 0.50;
                        objZalvovexChart.Axis.Y.ScrollScale.Scale = 0.50;
                    }
                    if (objDataTable.Rows.Count > 70)
                    {
                        objZalvovexChart.Axis.X.ScrollScale.Scale = 0.25;
                        objZalvovexChart.Axis.Y.ScrollScale.Scale = 0.25;
                    }
                }

                objZalvovexChart.Legend.Location = PosicionLeyenda;

                objZalvovexChart.Effects.Effects[0].Enabled = Textura;
                objZalvovexChart.Effects.Effects[1].Enabled = Sombra;
                objZalvovexChart.Effects.Effects[2].Enabled = TresD;
                objZalvovexChart.Effects.Effects[3].Enabled = Pendiente;

                objZalvovexChart.Transform3D.XRotation = RotacionX;
                objZalvovexChart.Transform3D.YRotation = RotacionY;
                objZalvovexChart.Transform3D.ZRotation = RotacionZ;

                if (objZalvovexChart.ChartType != ChartType.BarChart && objZalvovexChart.ChartType != ChartType.StackBarChart)
                {
                    objZalvovexChart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
                    objZalvovexChart.Axis.Y.TickmarkInterval = Intervalo;
                    objZalvovexChart.Axis.Y.Labels.ItemFormat = AxisItemLabelFormat.Custom;
                    objZalvovexChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:#,#00.##>";
                }
                else
                {
                    objZalvovexChart.Axis.X.TickmarkStyle = AxisTickStyle.Smart;
                    objZalvovexChart.Axis.X.TickmarkInterval = Intervalo;
                    objZalvovexChart.Axis.X.Labels.ItemFormat = AxisItemLabelFormat.Custom;
                    objZalvovexChart.Axis.X.Labels.ItemFormatString = "<DATA_VALUE:#,#00.##>";
                }

                if (objZalvovexChart.ChartType != ChartType.BarChart && objZalvovexChart.ChartType != ChartType.StackBarChart)
                {
                    if (!ColumnasPorFila)
                    {
                        objZalvovexChart.Axis.X.Labels.HorizontalAlign = StringAlignment.Center;
                        objZalvovexChart.Axis.X.Labels.ItemFormat = AxisItemLabelFormat.ItemLabel;
                        objZalvovexChart.Axis.X.Labels.SeriesLabels.Visible = true;
                        objZalvovexChart.Axis.X.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
                        objZalvovexChart.ColorModel.AlphaLevel = 150;
                        objZalvovexChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomSkin;
                        objZalvovexChart.ColorModel.Skin.ApplyRowWise = false;
                    }
                    else
                    {
                        objZalvovexChart.Axis.X.Labels.HorizontalAlign = StringAlignment.Center;
                        objZalvovexChart.Axis.X.Labels.ItemFormat = AxisItemLabelFormat.DataValue;
                        objZalvovexChart.Axis.X.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
                        objZalvovexChart.Axis.X.Labels.SeriesLabels.Visible = false;
                        objZalvovexChart.ColorModel.AlphaLevel = 150;
                        objZalvovexChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomSkin;
                        objZalvovexChart.ColorModel.Skin.ApplyRowWise = true;
                    }
                }

                CrearContextMenu();

            }
            catch
            {
            }

        }

        private double getCalcularIntervalo()
        {
            double dReturn = 0;
            int iConta = 0;
            foreach (DataRow drFila in objDataTable.Rows)
            {
                iConta = 0;
                foreach (DataColumn cColumn in objDataTable.Columns)
                {
                    if ((cColumn.DataType.ToString().ToUpper().Equals("SYSTEM.DECIMAL"))
                        && ((Double.Parse(drFila[iConta].ToString()) > dReturn)))
                    {
                        dReturn = Double.Parse(drFila[iConta].ToString());
                    }
                    iConta++;
                }
            }
            if (dReturn > 0) { dReturn /= 2; }
            if (dReturn > 0) { dReturn /= 2; }
            if (dReturn > 0) { dReturn /= 2; }
            return dReturn;
        }

        #region Metodos y Funciones del ContextMenu

        private void CrearContextMenu()
        {
            //Creacion del menu
            ContextMenu cmMenu = new ContextMenu();

            //Insercion del menu
            cmMenu.MenuItems.Add(UsrGrafico.sConstMostrarOcultar, new EventHandler(OptionClick));
            cmMenu.MenuItems.Add(UsrGrafico.sConstEfecto, new EventHandler(OptionClick));
            cmMenu.MenuItems.Add(UsrGrafico.sConstEstablecerIntervalo, new EventHandler(OptionClick));
            cmMenu.MenuItems.Add(UsrGrafico.sConstImprimir, new EventHandler(OptionClick));
            cmMenu.MenuItems.Add(UsrGrafico.sConstQuitarGrafico, new EventHandler(OptionClick));

            //Introducimos los elementos en cada menuitem del menu
            IntroducirElementosMenuItem(cmMenu.MenuItems[0]);
            IntroducirElementosMenuItem(cmMenu.MenuItems[1]);

            //Marcamos los menuitems que estan marcados
            MarcarMenuItem(cmMenu.MenuItems[0].MenuItems[0], objZalvovexChart);
            MarcarMenuItem(cmMenu.MenuItems[0].MenuItems[1], objZalvovexChart);
            MarcarMenuItem(cmMenu.MenuItems[0].MenuItems[2], objZalvovexChart);
            MarcarMenuItem(cmMenu.MenuItems[1].MenuItems[1], objZalvovexChart);
            MarcarMenuItem(cmMenu.MenuItems[1].MenuItems[2], objZalvovexChart);
            MarcarMenuItem(cmMenu.MenuItems[1].MenuItems[3], objZalvovexChart);

            //Insertar el menu Contextual al grafico
            objZalvovexChart.ContextMenu = cmMenu;
        }

        private void MarcarMenuItem(MenuItem objMenuItem, ZalvovexWinChart objZalvovexWinChart)
        {
            switch (objMenuItem.Text)
            {
                case UsrGrafico.sConstLeyenda:
                    objMenuItem.Checked = objZalvovexWinChart.Legend.Visible;
                    break;
                case UsrGrafico.sConstTitulo:
                    objMenuItem.Checked = objZalvovexWinChart.TitleTop.Visible;
                    break;
                case UsrGrafico.sConstSombra:
                    objMenuItem.Checked = objZalvovexWinChart.Effects.Effects[1].Enabled;
                    break;
                case UsrGrafico.sConst3D:
                    objMenuItem.Checked = objZalvovexWinChart.Effects.Effects[2].Enabled;
                    break;
                case UsrGrafico.sConstPendiente:
                    objMenuItem.Checked = objZalvovexWinChart.Effects.Effects[3].Enabled;
                    break;
                case UsrGrafico.sConstScroll:
                    objMenuItem.Checked = objZalvovexWinChart.Axis.X.ScrollScale.Visible;
                    break;
            }
        }

        private void IntroducirElementosMenuItem(MenuItem objMenuItem)
        {
            switch (objMenuItem.Text)
            {
                case UsrGrafico.sConstTipoGrafico:
                    objMenuItem.MenuItems.Add(UsrGrafico.sConstBarChart, new EventHandler(OptionClick));
                    objMenuItem.MenuItems.Add(UsrGrafico.sConstColumnChart, new EventHandler(OptionClick));
                    objMenuItem.MenuItems.Add(UsrGrafico.sConstLineChart, new EventHandler(OptionClick));
                    objMenuItem.MenuItems.Add(UsrGrafico.sConstBarChart3D, new EventHandler(OptionClick));
                    objMenuItem.MenuItems.Add(UsrGrafico.sConstColumnChart3D, new EventHandler(OptionClick));
                    objMenuItem.MenuItems.Add(UsrGrafico.sConstLineChart3D, new EventHandler(OptionClick));
                    break;
                case UsrGrafico.sConstEfecto:
                    objMenuItem.MenuItems.Add(UsrGrafico.sConstTextura, new EventHandler(OptionClick));
                    objMenuItem.MenuItems.Add(UsrGrafico.sConstSombra, new EventHandler(OptionClick));
                    objMenuItem.MenuItems.Add(UsrGrafico.sConst3D, new EventHandler(OptionClick));
                    objMenuItem.MenuItems.Add(UsrGrafico.sConstPendiente, new EventHandler(OptionClick));
                    break;
                case UsrGrafico.sConstMostrarOcultar:
                    objMenuItem.MenuItems.Add(UsrGrafico.sConstLeyenda, new EventHandler(OptionClick));
                    objMenuItem.MenuItems.Add(UsrGrafico.sConstTitulo, new EventHandler(OptionClick));
                    objMenuItem.MenuItems.Add(UsrGrafico.sConstScroll, new EventHandler(OptionClick));
                    break;
            }
        }

        private void OptionClick(object sender, EventArgs e)
        {
            MenuItem objMenuItem = new MenuItem();

            objMenuItem = (MenuItem)sender;
            int posicion3D = objMenuItem.Text.Trim().IndexOf(UsrGrafico.sConst3D);

            foreach (MenuItem objMenuItems in this.objZalvovexChart.ContextMenu.MenuItems)
            {

                if (posicion3D != -1 && !objMenuItem.Text.Equals(UsrGrafico.sConst3D) && objMenuItems.Text.Trim().Equals(UsrGrafico.sConstEfecto))
                {
                    objMenuItems.Visible = false;
                    break;
                }
                else if (objMenuItems.Text.Trim().Equals(UsrGrafico.sConstEfecto))
                {
                    objMenuItems.Visible = true;
                }
            }

            //Tipos de Grafico
            if (objMenuItem.Text.Equals(UsrGrafico.sConstBarChart))
            {
                objZalvovexChart.ChartType = (ChartType)Enum.Parse(typeof(ChartType),
                   UsrGrafico.sConstBarChart);
            }
            if (objMenuItem.Text.Equals(UsrGrafico.sConstColumnChart))
            {
                objZalvovexChart.ChartType = (ChartType)Enum.Parse(typeof(ChartType),
                   UsrGrafico.sConstColumnChart);
            }
            if (objMenuItem.Text.Equals(UsrGrafico.sConstLineChart))
            {
                objZalvovexChart.ChartType = (ChartType)Enum.Parse(typeof(ChartType),
                   UsrGrafico.sConstLineChart);
            }
            if (objMenuItem.Text.Equals(UsrGrafico.sConstBarChart3D))
            {
                objZalvovexChart.ChartType = (ChartType)Enum.Parse(typeof(ChartType),
                   UsrGrafico.sConstBarChart3D);
            }
            if (objMenuItem.Text.Equals(UsrGrafico.sConstColumnChart3D))
            {
                objZalvovexChart.ChartType = (ChartType)Enum.Parse(typeof(ChartType),
                   UsrGrafico.sConstColumnChart3D);
            }
            if (objMenuItem.Text.Equals(UsrGrafico.sConstLineChart3D))
            {
                objZalvovexChart.ChartType = (ChartType)Enum.Parse(typeof(ChartType),
                   UsrGrafico.sConstLineChart3D);
            }

            //Mostrar Cara Leyenda
            if (objMenuItem.Text.Equals(UsrGrafico.sConstLeyenda))
            {
                objMenuItem.Checked = (objZalvovexChart.Legend.Visible) ? false : true;
                objZalvovexChart.Legend.Visible = (objZalvovexChart.Legend.Visible) ? false : true;
            }

            //Mostrar Titulo
            if (objMenuItem.Text.Equals(UsrGrafico.sConstTitulo))
            {

                objMenuItem.Checked = (objZalvovexChart.TitleTop.Visible) ? false : true;
                objZalvovexChart.TitleTop.Visible = (objZalvovexChart.TitleTop.Visible) ? false : true;
                objZalvovexChart.TitleTop.HorizontalAlign = StringAlignment.Center;
                objZalvovexChart.TitleTop.Text = Titulo;
            }

            //Efecto - textura
            if (objMenuItem.Text.Equals(UsrGrafico.sConstTextura))
            {
                objMenuItem.Checked = (objZalvovexChart.Effects.Effects[0].Enabled) ? false : true;
                objZalvovexChart.Effects.Effects[0].Enabled = (objZalvovexChart.Effects.Effects[0].Enabled) ? false : true;
            }

            //Efecto - sombra
            if (objMenuItem.Text.Equals(UsrGrafico.sConstSombra))
            {
                objMenuItem.Checked = (objZalvovexChart.Effects.Effects[1].Enabled) ? false : true;
                objZalvovexChart.Effects.Effects[1].Enabled = (objZalvovexChart.Effects.Effects[1].Enabled) ? false : true;
            }

            // Efecto - 3D
            if (objMenuItem.Text.Equals(UsrGrafico.sConst3D))
            {
                objMenuItem.Checked = (objZalvovexChart.Effects.Effects[2].Enabled) ? false : true;
                objZalvovexChart.Effects.Effects[2].Enabled = (objZalvovexChart.Effects.Effects[2].Enabled) ? false : true;
            }

            //Efecto - Pendiente
            if (objMenuItem.Text.Equals(UsrGrafico.sConstPendiente))
            {
                objMenuItem.Checked = (objZalvovexChart.Effects.Effects[3].Enabled) ? false : true;
                objZalvovexChart.Effects.Effects[3].Enabled = (objZalvovexChart.Effects.Effects[3].Enabled) ? false : true;
            }

            //Scroll
            if (objMenuItem.Text.Equals(UsrGrafico.sConstScroll))
            {
                objZalvovexChart.Axis.X.ScrollScale.Visible = (objZalvovexChart.Axis.X.ScrollScale.Visible) ? false : true;
                objZalvovexChart.Axis.Y.ScrollScale.Visible = (objZalvovexChart.Axis.Y.ScrollScale.Visible) ? false : true;
                objMenuItem.Checked = objZalvovexChart.Axis.X.ScrollScale.Visible;
                if (objMenuItem.Checked == true)
                {
                    objZalvovexChart.Axis.X.ScrollScale.Visible = true;
                    objZalvovexChart.Axis.Y.ScrollScale.Visible = true;

                    if (objDataTable.Rows.Count < 10)
                    {
                        objZalvovexChart.Axis.X.ScrollScale.Scale = 0.9;
                        objZalvovexChart.Axis.Y.ScrollScale.Scale = 0.9;
                    }
                    else if (objDataTable.Rows.Count >= 20 && objDataTable.Rows.Count <= 50)
                    {
                        objZalvovexChart.Axis.X.ScrollScale.Scale = 0.75;
                        objZalvovexChart.Axis.Y.ScrollScale.Scale = 0.75;
                    }
                    else if (objDataTable.Rows.Count >= 50 && objDataTable.Rows.Count <= 75)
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
                else
                {
                    //Ajustar Scroll
                    objZalvovexChart.Axis.X.ScrollScale.Scale = 1.0;
                    objZalvovexChart.Axis.Y.ScrollScale.Scale = 1.0;
                }
            }

            //Establecer Intervalo
            if (objMenuItem.Text.Equals(UsrGrafico.sConstEstablecerIntervalo))
            {

                String sIntervalo = InputBox.InputBox.ShowInputBox(
                    UsrGrafico.sConstEstablecerIntervalo,
                    "NUMERICO");
                if (!sIntervalo.Trim().Equals(String.Empty))
                {
                    if (objZalvovexChart.ChartType != ChartType.BarChart && objZalvovexChart.ChartType != ChartType.StackBarChart)
                    {
                        objZalvovexChart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
                        objZalvovexChart.Axis.Y.TickmarkInterval = Convert.ToDouble(sIntervalo);
                        objZalvovexChart.Axis.Y.Labels.ItemFormat = AxisItemLabelFormat.Custom;
                        objZalvovexChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:#,#00.##>";
                    }
                    else
                    {
                        objZalvovexChart.Axis.X.TickmarkStyle = AxisTickStyle.Smart;
                        objZalvovexChart.Axis.X.TickmarkInterval = Convert.ToDouble(sIntervalo);
                        objZalvovexChart.Axis.X.Labels.ItemFormat = AxisItemLabelFormat.Custom;
                        objZalvovexChart.Axis.X.Labels.ItemFormatString = "<DATA_VALUE:#,#00.##>";
                    }

                }

            }

            if (objMenuItem.Text.Equals(UsrGrafico.sConstImprimir))
            {
                objUltraPrintPreviewDialog.Document = objZalvovexChart.PrintDocument;
                objUltraPrintPreviewDialog.ShowDialog();
            }

            if (objMenuItem.Text.Equals(UsrGrafico.sConstQuitarGrafico))
            {
                DialogResult res = ZalvovexMessageBox.Show("¿Desea quitar este gráfico del visor?",
                    "Quitar grafico", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);

                if (res == DialogResult.Yes)
                {
                    this.Tag = "Eliminar";
                    this.Dispose();
                }
            }

        }

        #endregion Metodos y Funciones del ContextMenu

        #endregion Metodos y Funciones de inicializar Grafico
        #region Eventos de pintar Grafico

        private void objZalvovexChart_InvalidDataReceived(object sender, Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventArgs e)
        {
            e.Text = "Necesita Cargar informacion";
            e.LabelStyle.Font = new System.Drawing.Font("Arial", 7, System.Drawing.FontStyle.Italic);
            e.LabelStyle.FontColor = System.Drawing.Color.Green;
        }

        private void objZalvovexChart_Scrolling(object sender, Infragistics.UltraChart.Shared.Events.ChartScrollScaleEventArgs e)
        {
            foreach (ChartLayerAppearance layer in this.objZalvovexChart.CompositeChart.ChartLayers)
            {
                if (layer.Visible)
                {
                    switch (e.AxisNumber)
                    {
                        case Infragistics.UltraChart.Shared.Styles.AxisNumber.X_Axis:
                            layer.AxisX.ScrollScale.Scroll = e.NewValue;
                            break;

                        case Infragistics.UltraChart.Shared.Styles.AxisNumber.Y_Axis:
                            layer.AxisY.ScrollScale.Scroll = e.NewValue;
                            break;
                    }
                }
            }
        }

        private void objZalvovexChart_Scaling(object sender, Infragistics.UltraChart.Shared.Events.ChartScrollScaleEventArgs e)
        {
            foreach (ChartLayerAppearance layer in this.objZalvovexChart.CompositeChart.ChartLayers)
            {
                if (layer.Visible)
                {
                    switch (e.AxisNumber)
                    {
                        case Infragistics.UltraChart.Shared.Styles.AxisNumber.X_Axis:
                            layer.AxisX.ScrollScale.Scale = e.NewValue;
                            break;

                        case Infragistics.UltraChart.Shared.Styles.AxisNumber.Y_Axis:
                            layer.AxisY.ScrollScale.Scale = e.NewValue;
                            break;
                    }
                }
            }
        }

        private void UsrGrafico_Load(object sender, EventArgs e)
        {
            InicializarGraficos();
        }


        #endregion Eventos de pintar Grafico

    }
}
