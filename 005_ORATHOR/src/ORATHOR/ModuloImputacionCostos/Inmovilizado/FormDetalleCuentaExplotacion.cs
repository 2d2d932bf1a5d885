/*
 * Shows every cost and income movement booked against one fixed-asset code within a date range,
 * plus a breakdown of that cost by rate type. The caller sets Codigo, Descripcion, FechaDesde and
 * FechaHasta first. On Load, on the refresh button and on F5, CargarInformacion fills one
 * fourteen-column DetalleCuenta table by importing rows from a series of static table queries. It
 * sums that table's COSTOS and INGRESOS into the totals editors, then builds a second table that
 * spreads the cost total over rate types in proportion to their income. InitializeForm then
 * recreates both grid wrappers against the new datasets, and the grids are refreshed.
 */
using System;
using System.Collections.Generic;
using Zalvovex.WinForms.Util;
using System.Windows.Forms;
using Zalvovex.BasesDatos;
using VelvoRia.LogicaNegocio;
using System.Data;
using System.Drawing;
using WelriTor;
using Infragistics.Win;
using ORATHOR.Comunicacion;
using VelvoRia.SQLOrathor.Tablas;

namespace ORATHOR.ModuloImputacionCostos.Inmovilizado
{
    /// <summary>
    /// Each reload replaces objDataSet and objDataSetCosto with new DataSet instances rather than
    /// updating the existing ones, so anything holding the old instances sees stale data.
    /// </summary>
    public class FormDetalleCuentaExplotacion : FormKey
    {
        /// <summary>
        /// Grid wrapper that binds objZalvovexWinGridMovimientoInmovilizado to objDataSet.
        /// InitializeForm creates a new instance on every reload.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridClassMovimientoInmovilizado;	
        /// <summary>
        /// Grid wrapper that binds the cost-by-rate grid on the second tab to objDataSetCosto. It
        /// is also recreated by InitializeForm on every reload.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridClassCostoVentaTarifa;	

        #region Controles

        private System.Windows.Forms.ErrorProvider objErrorProviderEmpresa;
        private System.Windows.Forms.ErrorProvider objErrorProviderEjercicio;
        private System.Windows.Forms.ErrorProvider objErrorProviderGridMovimientosInmovilizado;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosMovimientosInmovilizados;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridMovimientoInmovilizado;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxTotales;
        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexButton objZalvovexButtonImprimir;
        private WelriTor.ZalvovexButton objZalvovexButtonActualizar;
        private WelriTor.ZalvovexTabControl objZalvovexTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl objUltraTabPageTotales;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorIngreso;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorMargen;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorCosto;
        private WelriTor.ZalvovexLabel objZalvovexLabeMargen;
        private WelriTor.ZalvovexLabel objZalvovexLabelIngreso;
        private WelriTor.ZalvovexLabel objZalvovexLabelCosto;
        private WelriTor.ZalvovexLabel objZalvovexLabeProcentaje;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridCostoVentaTarifa;
        /// <summary>
        /// Movements dataset with a single DetalleCuenta table. It is null until the first load,
        /// which includes the moment the constructor's InitializeForm runs.
        /// </summary>
        private System.Data.DataSet objDataSet;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorPorcentaje;
        /// <summary>
        /// Cost-by-rate dataset built by GetDataSetTipoTarifa. Like objDataSet, it is null until
        /// the first load.
        /// </summary>
        private System.Data.DataSet objDataSetCosto;

        #endregion

        #region Variables Locales

        /// <summary>
        /// Fixed-asset code passed to every query and to the description lookup for amortisation
        /// rows. It must be set through Codigo before the form loads.
        /// </summary>
        string codigo = string.Empty;
        string descripcion = string.Empty;
        /// <summary>
        /// The range bounds are kept as text and parsed with Convert.ToDateTime under the current
        /// culture each time a query runs. An empty or unparsable value makes the load throw, and
        /// CargarInformacion then shows the error dialog.
        /// </summary>
        string fechaDesde = string.Empty;
        string fechaHasta = string.Empty;

        #endregion

        #region Propiedades

        public string Codigo
        {
            get { return codigo; }
            set { codigo = value; }
        }
        public string Descripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }
        /// <summary>
        /// FechaDesde and FechaHasta are also shown verbatim in the window title, so whatever
        /// format the caller supplies is what the user sees.
        /// </summary>
        public string FechaDesde
        {
            get { return fechaDesde; }
            set { fechaDesde = value; }
        }
        public string FechaHasta
        {
            get { return fechaHasta; }
            set { fechaHasta = value; }
        }
        #endregion

        #region Constructores

        /// <summary>
        /// Order here: designer setup, then button images and disabled totals editors, then
        /// InitializeForm, which builds both grid wrappers while the datasets are still null. No
        /// data is fetched until the Load event.
        /// </summary>
        public FormDetalleCuentaExplotacion()
        {
            InitializeComponent();

            PropiedadesIniciales();
            InitializeForm();

            //Regionalizar
            Regionalizar.recorrerControles(this, this.Text, DatosUser.Idioma);
        }
        #endregion

        #region Diseñador

        /// <summary>
        /// Disposing the designer's container also disposes the three error providers created with
        /// it, before the base form is disposed.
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
        /// Lays out the form. The movements grid sits in the upper group box. The lower group box
        /// holds a tab control with two tabs: TOTALES, holding four read-only editors for cost,
        /// income, margin and percentage, and COSTOVENTATARIFA, holding the cost-by-rate grid. The
        /// Imprimir button is created hidden. The Load, Closed and both button Click handlers are
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.objUltraTabPageTotales = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexCurrencyEditorPorcentaje = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabeProcentaje = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorIngreso = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorMargen = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorCosto = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabeMargen = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelIngreso = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelCosto = new WelriTor.ZalvovexLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexWinGridCostoVentaTarifa = new WelriTor.ZalvovexWinGrid();
            this.objErrorProviderEmpresa = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderEjercicio = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridMovimientosInmovilizado = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexGroupBoxDatosMovimientosInmovilizados = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGridMovimientoInmovilizado = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxTotales = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTabControl = new WelriTor.ZalvovexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.objZalvovexButtonImprimir = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonActualizar = new WelriTor.ZalvovexButton();
            this.objUltraTabPageTotales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorIngreso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMargen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorCosto)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCostoVentaTarifa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEjercicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridMovimientosInmovilizado)).BeginInit();
            this.objZalvovexGroupBoxDatosMovimientosInmovilizados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridMovimientoInmovilizado)).BeginInit();
            this.objZalvovexGroupBoxTotales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControl)).BeginInit();
            this.objZalvovexTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // objUltraTabPageTotales
            // 
            this.objUltraTabPageTotales.Controls.Add(this.objZalvovexCurrencyEditorPorcentaje);
            this.objUltraTabPageTotales.Controls.Add(this.objZalvovexLabeProcentaje);
            this.objUltraTabPageTotales.Controls.Add(this.objZalvovexCurrencyEditorIngreso);
            this.objUltraTabPageTotales.Controls.Add(this.objZalvovexCurrencyEditorMargen);
            this.objUltraTabPageTotales.Controls.Add(this.objZalvovexCurrencyEditorCosto);
            this.objUltraTabPageTotales.Controls.Add(this.objZalvovexLabeMargen);
            this.objUltraTabPageTotales.Controls.Add(this.objZalvovexLabelIngreso);
            this.objUltraTabPageTotales.Controls.Add(this.objZalvovexLabelCosto);
            this.objUltraTabPageTotales.Location = new System.Drawing.Point(2, 24);
            this.objUltraTabPageTotales.Name = "objUltraTabPageTotales";
            this.objUltraTabPageTotales.Size = new System.Drawing.Size(729, 107);
            // 
            // objZalvovexCurrencyEditorPorcentaje
            // 
            this.objZalvovexCurrencyEditorPorcentaje.AutoSize = false;
            this.objZalvovexCurrencyEditorPorcentaje.Clave = false;
            this.objZalvovexCurrencyEditorPorcentaje.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorPorcentaje.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)3;
            this.objZalvovexCurrencyEditorPorcentaje.Location = new System.Drawing.Point(526, 29);
            this.objZalvovexCurrencyEditorPorcentaje.MaskInput = "-nnnnnnnn.nnn";
            this.objZalvovexCurrencyEditorPorcentaje.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorPorcentaje.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorPorcentaje.ModificableVisible = true;
            this.objZalvovexCurrencyEditorPorcentaje.Name = "objZalvovexCurrencyEditorPorcentaje";
            this.objZalvovexCurrencyEditorPorcentaje.PromptChar = ' ';
            this.objZalvovexCurrencyEditorPorcentaje.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorPorcentaje.Size = new System.Drawing.Size(112, 21);
            this.objZalvovexCurrencyEditorPorcentaje.SoloLectura = false;
            this.objZalvovexCurrencyEditorPorcentaje.TabIndex = 24;
            this.objZalvovexCurrencyEditorPorcentaje.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexLabeProcentaje
            // 
            this.objZalvovexLabeProcentaje.Clave = false;
            this.objZalvovexLabeProcentaje.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabeProcentaje.Location = new System.Drawing.Point(498, 32);
            this.objZalvovexLabeProcentaje.ModificableDiseño = true;
            this.objZalvovexLabeProcentaje.ModificableHabilitado = true;
            this.objZalvovexLabeProcentaje.ModificableVisible = true;
            this.objZalvovexLabeProcentaje.Name = "objZalvovexLabeProcentaje";
            this.objZalvovexLabeProcentaje.ZalvovexVisible = true;
            this.objZalvovexLabeProcentaje.Size = new System.Drawing.Size(22, 18);
            this.objZalvovexLabeProcentaje.SoloLectura = false;
            this.objZalvovexLabeProcentaje.TabIndex = 23;
            this.objZalvovexLabeProcentaje.Text = "% :";
            // 
            // objZalvovexCurrencyEditorIngreso
            // 
            this.objZalvovexCurrencyEditorIngreso.AutoSize = false;
            this.objZalvovexCurrencyEditorIngreso.Clave = false;
            this.objZalvovexCurrencyEditorIngreso.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorIngreso.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)3;
            this.objZalvovexCurrencyEditorIngreso.Location = new System.Drawing.Point(218, 28);
            this.objZalvovexCurrencyEditorIngreso.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorIngreso.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorIngreso.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorIngreso.ModificableVisible = true;
            this.objZalvovexCurrencyEditorIngreso.Name = "objZalvovexCurrencyEditorIngreso";
            this.objZalvovexCurrencyEditorIngreso.PromptChar = ' ';
            this.objZalvovexCurrencyEditorIngreso.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorIngreso.Size = new System.Drawing.Size(112, 21);
            this.objZalvovexCurrencyEditorIngreso.SoloLectura = false;
            this.objZalvovexCurrencyEditorIngreso.TabIndex = 22;
            this.objZalvovexCurrencyEditorIngreso.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexCurrencyEditorMargen
            // 
            this.objZalvovexCurrencyEditorMargen.AutoSize = false;
            this.objZalvovexCurrencyEditorMargen.Clave = false;
            this.objZalvovexCurrencyEditorMargen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorMargen.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)3;
            this.objZalvovexCurrencyEditorMargen.Location = new System.Drawing.Point(380, 28);
            this.objZalvovexCurrencyEditorMargen.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorMargen.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorMargen.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorMargen.ModificableVisible = true;
            this.objZalvovexCurrencyEditorMargen.Name = "objZalvovexCurrencyEditorMargen";
            this.objZalvovexCurrencyEditorMargen.PromptChar = ' ';
            this.objZalvovexCurrencyEditorMargen.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorMargen.Size = new System.Drawing.Size(112, 21);
            this.objZalvovexCurrencyEditorMargen.SoloLectura = false;
            this.objZalvovexCurrencyEditorMargen.TabIndex = 21;
            this.objZalvovexCurrencyEditorMargen.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexCurrencyEditorCosto
            // 
            this.objZalvovexCurrencyEditorCosto.AutoSize = false;
            this.objZalvovexCurrencyEditorCosto.Clave = false;
            this.objZalvovexCurrencyEditorCosto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorCosto.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)3;
            this.objZalvovexCurrencyEditorCosto.Location = new System.Drawing.Point(56, 28);
            this.objZalvovexCurrencyEditorCosto.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorCosto.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorCosto.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorCosto.ModificableVisible = true;
            this.objZalvovexCurrencyEditorCosto.Name = "objZalvovexCurrencyEditorCosto";
            this.objZalvovexCurrencyEditorCosto.PromptChar = ' ';
            this.objZalvovexCurrencyEditorCosto.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorCosto.Size = new System.Drawing.Size(112, 21);
            this.objZalvovexCurrencyEditorCosto.SoloLectura = false;
            this.objZalvovexCurrencyEditorCosto.TabIndex = 20;
            this.objZalvovexCurrencyEditorCosto.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexLabeMargen
            // 
            this.objZalvovexLabeMargen.Clave = false;
            this.objZalvovexLabeMargen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabeMargen.Location = new System.Drawing.Point(330, 31);
            this.objZalvovexLabeMargen.ModificableDiseño = true;
            this.objZalvovexLabeMargen.ModificableHabilitado = true;
            this.objZalvovexLabeMargen.ModificableVisible = true;
            this.objZalvovexLabeMargen.Name = "objZalvovexLabeMargen";
            this.objZalvovexLabeMargen.ZalvovexVisible = true;
            this.objZalvovexLabeMargen.Size = new System.Drawing.Size(50, 18);
            this.objZalvovexLabeMargen.SoloLectura = false;
            this.objZalvovexLabeMargen.TabIndex = 19;
            this.objZalvovexLabeMargen.Text = "Margen";
            // 
            // objZalvovexLabelIngreso
            // 
            this.objZalvovexLabelIngreso.Clave = false;
            this.objZalvovexLabelIngreso.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelIngreso.Location = new System.Drawing.Point(168, 31);
            this.objZalvovexLabelIngreso.ModificableDiseño = true;
            this.objZalvovexLabelIngreso.ModificableHabilitado = true;
            this.objZalvovexLabelIngreso.ModificableVisible = true;
            this.objZalvovexLabelIngreso.Name = "objZalvovexLabelIngreso";
            this.objZalvovexLabelIngreso.ZalvovexVisible = true;
            this.objZalvovexLabelIngreso.Size = new System.Drawing.Size(50, 18);
            this.objZalvovexLabelIngreso.SoloLectura = false;
            this.objZalvovexLabelIngreso.TabIndex = 18;
            this.objZalvovexLabelIngreso.Text = "Ingresos";
            // 
            // objZalvovexLabelCosto
            // 
            this.objZalvovexLabelCosto.Clave = false;
            this.objZalvovexLabelCosto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCosto.Location = new System.Drawing.Point(6, 31);
            this.objZalvovexLabelCosto.ModificableDiseño = true;
            this.objZalvovexLabelCosto.ModificableHabilitado = true;
            this.objZalvovexLabelCosto.ModificableVisible = true;
            this.objZalvovexLabelCosto.Name = "objZalvovexLabelCosto";
            this.objZalvovexLabelCosto.ZalvovexVisible = true;
            this.objZalvovexLabelCosto.Size = new System.Drawing.Size(50, 18);
            this.objZalvovexLabelCosto.SoloLectura = false;
            this.objZalvovexLabelCosto.TabIndex = 17;
            this.objZalvovexLabelCosto.Text = "Costos";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexWinGridCostoVentaTarifa);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(729, 107);
            // 
            // objZalvovexWinGridCostoVentaTarifa
            // 
            this.objZalvovexWinGridCostoVentaTarifa.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridCostoVentaTarifa.Clave = false;
            this.objZalvovexWinGridCostoVentaTarifa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridCostoVentaTarifa.Location = new System.Drawing.Point(-2, -1);
            this.objZalvovexWinGridCostoVentaTarifa.ModificableDiseño = true;
            this.objZalvovexWinGridCostoVentaTarifa.ModificableHabilitado = true;
            this.objZalvovexWinGridCostoVentaTarifa.ModificableVisible = false;
            this.objZalvovexWinGridCostoVentaTarifa.Name = "objZalvovexWinGridCostoVentaTarifa";
            this.objZalvovexWinGridCostoVentaTarifa.ZalvovexVisible = true;
            this.objZalvovexWinGridCostoVentaTarifa.Size = new System.Drawing.Size(733, 109);
            this.objZalvovexWinGridCostoVentaTarifa.SoloLectura = false;
            this.objZalvovexWinGridCostoVentaTarifa.TabIndex = 13;
            // 
            // objErrorProviderEmpresa
            // 
            this.objErrorProviderEmpresa.ContainerControl = this;
            // 
            // objErrorProviderEjercicio
            // 
            this.objErrorProviderEjercicio.ContainerControl = this;
            // 
            // objErrorProviderGridMovimientosInmovilizado
            // 
            this.objErrorProviderGridMovimientosInmovilizado.ContainerControl = this;
            // 
            // objZalvovexGroupBoxDatosMovimientosInmovilizados
            // 
            this.objZalvovexGroupBoxDatosMovimientosInmovilizados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxDatosMovimientosInmovilizados.Clave = false;
            this.objZalvovexGroupBoxDatosMovimientosInmovilizados.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDatosMovimientosInmovilizados.Controls.Add(this.objZalvovexWinGridMovimientoInmovilizado);
            this.objZalvovexGroupBoxDatosMovimientosInmovilizados.Location = new System.Drawing.Point(12, 41);
            this.objZalvovexGroupBoxDatosMovimientosInmovilizados.ModificableDiseño = true;
            this.objZalvovexGroupBoxDatosMovimientosInmovilizados.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDatosMovimientosInmovilizados.ModificableVisible = true;
            this.objZalvovexGroupBoxDatosMovimientosInmovilizados.Name = "objZalvovexGroupBoxDatosMovimientosInmovilizados";
            this.objZalvovexGroupBoxDatosMovimientosInmovilizados.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDatosMovimientosInmovilizados.Size = new System.Drawing.Size(739, 411);
            this.objZalvovexGroupBoxDatosMovimientosInmovilizados.SoloLectura = false;
            this.objZalvovexGroupBoxDatosMovimientosInmovilizados.TabIndex = 6;
            this.objZalvovexGroupBoxDatosMovimientosInmovilizados.TabStop = false;
            this.objZalvovexGroupBoxDatosMovimientosInmovilizados.Text = "Movimientos del Inmovilzado";
            // 
            // objZalvovexWinGridMovimientoInmovilizado
            // 
            this.objZalvovexWinGridMovimientoInmovilizado.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridMovimientoInmovilizado.Clave = false;
            this.objZalvovexWinGridMovimientoInmovilizado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridMovimientoInmovilizado.Location = new System.Drawing.Point(8, 19);
            this.objZalvovexWinGridMovimientoInmovilizado.ModificableDiseño = true;
            this.objZalvovexWinGridMovimientoInmovilizado.ModificableHabilitado = true;
            this.objZalvovexWinGridMovimientoInmovilizado.ModificableVisible = false;
            this.objZalvovexWinGridMovimientoInmovilizado.Name = "objZalvovexWinGridMovimientoInmovilizado";
            this.objZalvovexWinGridMovimientoInmovilizado.ZalvovexVisible = true;
            this.objZalvovexWinGridMovimientoInmovilizado.Size = new System.Drawing.Size(725, 386);
            this.objZalvovexWinGridMovimientoInmovilizado.SoloLectura = false;
            this.objZalvovexWinGridMovimientoInmovilizado.TabIndex = 0;
            // 
            // objZalvovexGroupBoxTotales
            // 
            this.objZalvovexGroupBoxTotales.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxTotales.Clave = false;
            this.objZalvovexGroupBoxTotales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexTabControl);
            this.objZalvovexGroupBoxTotales.Location = new System.Drawing.Point(12, 458);
            this.objZalvovexGroupBoxTotales.ModificableDiseño = true;
            this.objZalvovexGroupBoxTotales.ModificableHabilitado = true;
            this.objZalvovexGroupBoxTotales.ModificableVisible = true;
            this.objZalvovexGroupBoxTotales.Name = "objZalvovexGroupBoxTotales";
            this.objZalvovexGroupBoxTotales.ZalvovexVisible = true;
            this.objZalvovexGroupBoxTotales.Size = new System.Drawing.Size(739, 152);
            this.objZalvovexGroupBoxTotales.SoloLectura = false;
            this.objZalvovexGroupBoxTotales.TabIndex = 9;
            this.objZalvovexGroupBoxTotales.TabStop = false;
            this.objZalvovexGroupBoxTotales.Text = "Totales del Inmovilizado";
            // 
            // objZalvovexTabControl
            // 
            this.objZalvovexTabControl.Clave = false;
            this.objZalvovexTabControl.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.objZalvovexTabControl.Controls.Add(this.objUltraTabPageTotales);
            this.objZalvovexTabControl.Controls.Add(this.ultraTabPageControl2);
            this.objZalvovexTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objZalvovexTabControl.Location = new System.Drawing.Point(3, 16);
            this.objZalvovexTabControl.ModificableDiseño = true;
            this.objZalvovexTabControl.ModificableHabilitado = true;
            this.objZalvovexTabControl.ModificableVisible = true;
            this.objZalvovexTabControl.Name = "objZalvovexTabControl";
            this.objZalvovexTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.objZalvovexTabControl.ZalvovexVisible = true;
            this.objZalvovexTabControl.Size = new System.Drawing.Size(733, 133);
            this.objZalvovexTabControl.SoloLectura = false;
            this.objZalvovexTabControl.TabIndex = 5;
            ultraTab1.Key = "TOTALES";
            ultraTab1.TabPage = this.objUltraTabPageTotales;
            ultraTab1.Text = "Totales";
            ultraTab2.Key = "COSTOVENTATARIFA";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Costo de Ventas Por Tarifas";
            this.objZalvovexTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(729, 107);
            // 
            // objZalvovexButtonImprimir
            // 
            this.objZalvovexButtonImprimir.Clave = false;
            this.objZalvovexButtonImprimir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonImprimir.Location = new System.Drawing.Point(133, 12);
            this.objZalvovexButtonImprimir.ModificableDiseño = true;
            this.objZalvovexButtonImprimir.ModificableHabilitado = true;
            this.objZalvovexButtonImprimir.ModificableVisible = true;
            this.objZalvovexButtonImprimir.Name = "objZalvovexButtonImprimir";
            this.objZalvovexButtonImprimir.ZalvovexVisible = true;
            this.objZalvovexButtonImprimir.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonImprimir.SoloLectura = false;
            this.objZalvovexButtonImprimir.TabIndex = 10;
            this.objZalvovexButtonImprimir.Text = "Imprimir";
            this.objZalvovexButtonImprimir.Visible = false;
            this.objZalvovexButtonImprimir.Click += new System.EventHandler(this.objZalvovexButtonImprimir_Click);
            // 
            // objZalvovexButtonActualizar
            // 
            this.objZalvovexButtonActualizar.Clave = false;
            this.objZalvovexButtonActualizar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonActualizar.Location = new System.Drawing.Point(19, 12);
            this.objZalvovexButtonActualizar.ModificableDiseño = true;
            this.objZalvovexButtonActualizar.ModificableHabilitado = true;
            this.objZalvovexButtonActualizar.ModificableVisible = true;
            this.objZalvovexButtonActualizar.Name = "objZalvovexButtonActualizar";
            this.objZalvovexButtonActualizar.ZalvovexVisible = true;
            this.objZalvovexButtonActualizar.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonActualizar.SoloLectura = false;
            this.objZalvovexButtonActualizar.TabIndex = 11;
            this.objZalvovexButtonActualizar.Text = "Actualizar (F5)";
            this.objZalvovexButtonActualizar.Click += new System.EventHandler(this.objZalvovexButtonActualizar_Click);
            // 
            // FormDetalleCuentaExplotacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(759, 611);
            this.Controls.Add(this.objZalvovexButtonImprimir);
            this.Controls.Add(this.objZalvovexButtonActualizar);
            this.Controls.Add(this.objZalvovexGroupBoxTotales);
            this.Controls.Add(this.objZalvovexGroupBoxDatosMovimientosInmovilizados);
            this.Name = "FormDetalleCuentaExplotacion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Cuenta de Explotación Inmovilizados ";
            this.Load += new System.EventHandler(this.FormDetalleCuentaExplotacion_Load);
            this.Closed += new System.EventHandler(this.FormDetalleCuentaExplotacion_Closed);
            this.objUltraTabPageTotales.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorIngreso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMargen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorCosto)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCostoVentaTarifa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEjercicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridMovimientosInmovilizado)).EndInit();
            this.objZalvovexGroupBoxDatosMovimientosInmovilizados.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridMovimientoInmovilizado)).EndInit();
            this.objZalvovexGroupBoxTotales.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControl)).EndInit();
            this.objZalvovexTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Inicialización
        /// <summary>
        /// Builds objDataSet from scratch and fills the four totals editors. It must finish before
        /// GetDataSetTipoTarifa runs, because that method reads the cost total back from the cost
        /// editor.
        /// </summary>
        private void GetDatasetInmovilazados()
        {
            objDataSet = new DataSet();
            // Column positions matter: GetCalculoAmortizacion fills rows by index 0 to 13 in this
            // order. DataTable.ImportRow copies only values whose column names match these, so a
            // query column with another name is dropped and an unmatched column here is left
            // without a value.
            DataTable dtDetalleCuenta = new DataTable("DetalleCuenta");
            decimal dIngresos = 0;
            decimal dCostos = 0;
            decimal dMargen = 0;

            dtDetalleCuenta.Columns.Add("FECHA", typeof(DateTime));
            dtDetalleCuenta.Columns.Add("TIPO", typeof(string));
            dtDetalleCuenta.Columns.Add("DESCRIPCION", typeof(string));
            dtDetalleCuenta.Columns.Add("UNIDADES", typeof(int));
            dtDetalleCuenta.Columns.Add("COSTOS", typeof(decimal));
            dtDetalleCuenta.Columns.Add("INGRESOS", typeof(decimal));
            dtDetalleCuenta.Columns.Add("CC", typeof(string));
            dtDetalleCuenta.Columns.Add("CC_CODIGO", typeof(string));
            dtDetalleCuenta.Columns.Add("CC_DESCRIPCION", typeof(string));
            dtDetalleCuenta.Columns.Add("DOCUMENTO", typeof(string));
            dtDetalleCuenta.Columns.Add("PROV_CODIGO", typeof(int));
            dtDetalleCuenta.Columns.Add("PROV_NOMBRE", typeof(string));
            dtDetalleCuenta.Columns.Add("REPCON", typeof(string));
            dtDetalleCuenta.Columns.Add("TARIFA", typeof(string));


            // One connection object is obtained and handed to every loader. The loaders run in
            // this fixed order, which is also the order their rows appear in the table.
            BBDD bbddOrathor = BBDDOrathor.GetConexionPrincipal();
            //Costo Fact Albaranes Compras
            GetCostoCosfaol(ref dtDetalleCuenta, bbddOrathor);
            //Costo Gasto Generales
            GetCostoCosGoil(ref dtDetalleCuenta, bbddOrathor);
            //Costo Almacén
            GetCostoIntArt1(ref dtDetalleCuenta, bbddOrathor);
            //Coste Mano de Obra
            GetCostoPartra(ref dtDetalleCuenta, bbddOrathor);
            //Coste Maquinaria
            GetCostoPartesI1(ref dtDetalleCuenta, bbddOrathor);
            //Amortizacion
            GetCostoArmontizacion(ref dtDetalleCuenta, bbddOrathor);
            //INGRESOS Y COSTOS
            GetCostoPartesI1IngresosImputacionCosto(ref dtDetalleCuenta, bbddOrathor);
            //INGRESOS Y COSTOS OBRAS
            GetCostoPartesI1IngresosCostoObra(ref dtDetalleCuenta, bbddOrathor);
            //INGRESOS Y COSTOS PROMOCIONES
            GetCostoPartesI1IngresosCostoPromocion(ref dtDetalleCuenta, bbddOrathor);
            //INGRESOS CENTROS COSTO
            GetCostoPartesI1IngresosCentroCosto(ref dtDetalleCuenta, bbddOrathor);
            //INGRESOS Y COSTOS INMOVILIZADOS
            GetCostoPartesI1IngresosCostoGastosInmovilizados(ref dtDetalleCuenta, bbddOrathor);
            //INGRESOS Y COSTOS INMOVILIZADOS GE
            GetCostoPartesI1IngresosCostoGastosInmovilizadosGE(ref dtDetalleCuenta, bbddOrathor);
            //INGRESOS Y COSTOS INMOVILIZADOS GP
            GetCostoPartesI1IngresosCostoGastosInmovilizadosGP(ref dtDetalleCuenta, bbddOrathor);

            // Each row's COSTOS and INGRESOS are converted through their string form, so every
            // imported row needs a value in both columns; an empty cell converts from an empty
            // string and throws. Example: rows with costs 400 and 200 and income 1000 give a cost
            // total of 600 and an income total of 1000.
            foreach (DataRow drCuenta in dtDetalleCuenta.Rows)
            {
                dCostos += Convert.ToDecimal(drCuenta["COSTOS"].ToString());
                dIngresos += Convert.ToDecimal(drCuenta["INGRESOS"].ToString());
            }

            // With those totals, margin = 1000 - 600 = 400. The editors receive N2 text formatted
            // with the current culture's separators.
            dMargen = dIngresos - dCostos;
            objZalvovexCurrencyEditorCosto.Text = dCostos.ToString("N2");
            objZalvovexCurrencyEditorIngreso.Text = dIngresos.ToString("N2");
            objZalvovexCurrencyEditorMargen.Text = dMargen.ToString("N2");
            // 400 * 100 / 1000 gives "40.00". Zero total income gives "0.00".
            objZalvovexCurrencyEditorPorcentaje.Text = GetProcentajeTotal(dIngresos, dMargen);

            // The table is attached only after every loader has succeeded, so a failed load leaves
            // objDataSet as a new DataSet with no tables.
            objDataSet.Tables.Add(dtDetalleCuenta);
            
        }
        #region Tipo Tarifa
        /// <summary>
        /// Método que sirve para cargar en un dataset, para su posterior importación
        /// en el grid de la interfaz
        /// </summary>
        private void GetDataSetTipoTarifa()
        {
            // The cost total is read from the cost editor that GetDatasetInmovilazados has just
            // filled. Calling this method first would spread the previous load's total, or an
            // empty value, instead.
            decimal dTotalIngresos = 0;
            // Hay que calcular las tarifas por el total de costos, costo marca el ingreso
            decimal dTotalCostos = Convert.ToDecimal(objZalvovexCurrencyEditorCosto.Value);
            decimal dCostoTarifa = 0;
            objDataSetCosto = new DataSet();
            //Estructura para la obtención de la información
            BBDD bbddOrathor = BBDDOrathor.GetConexionPrincipal();
            // PartesI1.TipoTarifa returns one row per rate type for the code and range. The four
            // computed columns are appended to that same table so the grid shows them beside the
            // queried ones.
            DataTable dtCosto = PartesI1.TipoTarifa(Codigo, Convert.ToDateTime(FechaDesde), Convert.ToDateTime(FechaHasta), bbddOrathor);
            dtCosto.Columns.Add("COSTOS", typeof(decimal));
            dtCosto.Columns.Add("MARGEN", typeof(decimal));
            dtCosto.Columns.Add("COSTOXUNIDAD", typeof(decimal));
            dtCosto.Columns.Add("%", typeof(decimal));
            //Sacamos los totales de Ingresos, para sacar los costos por cada tipo de tarifa
            foreach (DataRow drTipoTarifa in dtCosto.Rows)
            {
                // Sums column index 2 of every row by position. This sum is the income total that
                // GetCostoTarifa divides by.
                dTotalIngresos += Convert.ToDecimal(drTipoTarifa[2].ToString());
            }
            //Recorre el datatable y calcula los datos restantes
            foreach (DataRow drCosto in dtCosto.Rows)
            {
                //Cálculo de Costo en función del total de ingreso pasado a este método
                dCostoTarifa = GetCostoTarifa(Convert.ToDecimal(drCosto["INGRESOS"].ToString()), dTotalIngresos, dTotalCostos);
                //Carga los datos en el datatable
                drCosto["COSTOS"] = dCostoTarifa.ToString("N2");
                // MARGEN reads COSTOS back after it has been stored in the decimal column, so the
                // margin uses the cost as stored from the N2 text, not the unrounded share.
                // Continuing the example: income 250 and cost 150.00 give a margin of 100.00.
                drCosto["MARGEN"] = Convert.ToDecimal(drCosto["INGRESOS"].ToString()) - Convert.ToDecimal(drCosto["COSTOS"].ToString());
                // With 50 units, 150.00 / 50 = 3.00. A rate with zero units gets 0.00.
                drCosto["COSTOXUNIDAD"] = GetCostoXUnidad(Convert.ToDecimal(drCosto["COSTOS"].ToString()), Convert.ToDecimal(drCosto["UNIDADES"].ToString()));
                // Margin 100 over income 250 gives 100 * 100 / 250 = 40.00.
                drCosto["%"] = GetPorcentajeTarifa(Convert.ToDecimal(drCosto["INGRESOS"].ToString()), Convert.ToDecimal(drCosto["MARGEN"].ToString()));
            }
            objDataSetCosto.Tables.Add(dtCosto);
        }
        /// <summary>
        /// Método que calcula el coste en función del ingreso vs el costo total
        /// </summary>
        /// <param name="dIngreso"></param>
        /// <param name="dTotalIngreso"></param>
        /// <param name="dTotalCosto"></param>
        /// <returns></returns>
        private decimal GetCostoTarifa(decimal dIngreso, decimal dTotalIngreso, decimal dTotalCosto)
        {
            // Gives each rate the share of total cost equal to its share of total income. Example:
            // income 250 out of a total of 1000, with total cost 600, gives 250 / 1000 * 600 =
            // 150. A rate with zero income gets zero cost and skips the division.
            decimal dReturn = 0;

            if (dIngreso != 0)
            {
                dReturn = dIngreso / dTotalIngreso * dTotalCosto;
            }
            return dReturn;
        }
        /// <summary>
        /// Cálculo del costo por unidad
        /// </summary>
        /// <param name="dCosto"></param>
        /// <param name="dUnidades"></param>
        /// <returns></returns>
        private string GetCostoXUnidad(decimal dCosto, decimal dUnidades)
        {
            // Zero units return "0.00" without dividing. The result is N2 text, which the caller
            // stores in the decimal COSTOXUNIDAD column.
            decimal dReturn = 0;

            if (dUnidades != 0)
            {
                dReturn = dCosto / dUnidades;
            }
            return dReturn.ToString("N2");
        }
        /// <summary>
        /// Cálculo del porcentaje de lo que represta el margen con los ingresos
        /// </summary>
        /// <param name="dIngreso"></param>
        /// <param name="dMargen"></param>
        /// <returns></returns>
        private string GetPorcentajeTarifa(decimal dIngreso, decimal dMargen)
        {
            // Margin as a percentage of income for one rate. Zero income returns "0.00" without
            // dividing.
            decimal dReturn = 0;

            if (dIngreso != 0)
            {
                dReturn = (dMargen * 100) / dIngreso;
            }
            return dReturn.ToString("N2");
        }
        private string GetProcentajeTotal(decimal dIngresos, decimal dMargen)
        {
            // Same formula as GetPorcentajeTarifa, applied to the form-wide totals. Example:
            // margin 400 on income 1000 gives "40.00".
            decimal dReturn = 0;

            if (dIngresos != 0)
            {
              dReturn = (dMargen * 100) / dIngresos;
            }
            return dReturn.ToString("N2");
        }

        #endregion
        #region Ingresos y Costos de Gasto de Inmovilizados
        /// <summary>
        /// Método que carga los los Ingresos y Costos de Gasto de Inmovilizados GASTO POS
        /// CON VENTA Y SIN VENTA TOTAL
        /// </summary>
        /// <param name="objDataTable"></param>
        /// <param name="objBBDD"></param>
        private void GetCostoPartesI1IngresosCostoGastosInmovilizadosGP(ref DataTable objDataTable, BBDD objBBDD)
        {
            // Appends the with-sale result and then the without-sale result for this code and
            // range. Rows are only imported one after the other, with no merging or de-duplication
            // across the two queries.
            DataTable dtIngresoCosto = PartesI1.IngresoCostoGastosInmovilizadosGPConVenta(Codigo, Convert.ToDateTime(FechaDesde), Convert.ToDateTime(FechaHasta), objBBDD);
            foreach (DataRow drIngresoCosto in dtIngresoCosto.Rows)
            {
                objDataTable.ImportRow(drIngresoCosto);
            }

            dtIngresoCosto = null;

            dtIngresoCosto = PartesI1.IngresoCostoGastosInmovilizadosGPSinVenta(Codigo, Convert.ToDateTime(FechaDesde), Convert.ToDateTime(FechaHasta), objBBDD);
            foreach (DataRow dtFila in dtIngresoCosto.Rows)
            {
                objDataTable.ImportRow(dtFila);
            }
        }
        /// <summary>
        /// Método que carga los los Ingresos y Costos de Gasto de Inmovilizados GASTO GE
        /// CON VENTA Y SIN VENTA TOTAL
        /// </summary>
        /// <param name="objDataTable"></param>
        /// <param name="objBBDD"></param>
        private void GetCostoPartesI1IngresosCostoGastosInmovilizadosGE(ref DataTable objDataTable, BBDD objBBDD)
        {
            // Same two-step append as the GP loader, using the GE with-sale and without-sale
            // queries.
            DataTable dtIngresoCosto = PartesI1.IngresoCostoGastosInmovilizadosGEConVenta(Codigo, Convert.ToDateTime(FechaDesde), Convert.ToDateTime(FechaHasta), objBBDD);
            foreach (DataRow drIngresoCosto in dtIngresoCosto.Rows)
            {
                objDataTable.ImportRow(drIngresoCosto);
            }

            dtIngresoCosto = null;

            dtIngresoCosto = PartesI1.IngresoCostoGastosInmovilizadosGESinVenta(Codigo, Convert.ToDateTime(FechaDesde), Convert.ToDateTime(FechaHasta), objBBDD);
            foreach (DataRow dtFila in dtIngresoCosto.Rows)
            {
                objDataTable.ImportRow(dtFila);
            }
        }
        /// <summary>
        /// Método que carga los los Ingresos y Costos de Gasto de Inmovilizados
        /// CON VENTA Y SIN VENTA TOTAL
        /// </summary>
        /// <param name="objDataTable"></param>
        /// <param name="objBBDD"></param>
        private void GetCostoPartesI1IngresosCostoGastosInmovilizados(ref DataTable objDataTable, BBDD objBBDD)
        {
            // Same two-step append for the general fixed-asset expense queries, with sale first
            // and without sale second.
            DataTable dtIngresoCosto = PartesI1.IngresoCostoGastosInmovilizadosConVenta(Codigo, Convert.ToDateTime(FechaDesde), Convert.ToDateTime(FechaHasta), objBBDD);
            foreach (DataRow drIngresoCosto in dtIngresoCosto.Rows)
            {
                objDataTable.ImportRow(drIngresoCosto);
            }

            dtIngresoCosto = null;

            dtIngresoCosto = PartesI1.IngresoCostoGastosInmovilizadosSinVenta(Codigo, Convert.ToDateTime(FechaDesde), Convert.ToDateTime(FechaHasta), objBBDD);
            foreach (DataRow dtFila in dtIngresoCosto.Rows)
            {
                objDataTable.ImportRow(dtFila);
            }
        }
        #endregion

        #region Ingresos y Costos de Centros de Coste
        /// <summary>
        /// Método que carga los Ingresos y Costos de los Centros de Coste
        /// CON VENTA Y SIN VENTA
        /// </summary>
        /// <param name="objDataTable"></param>
        /// <param name="objBBDD"></param>
        private void GetCostoPartesI1IngresosCentroCosto(ref DataTable objDataTable, BBDD objBBDD)
        {
            // Appends cost-centre income, with sale first and then without sale, for the same code
            // and range.
            DataTable dtIngresoCosto = PartesI1.IngresoCentroCostoConVenta(Codigo, Convert.ToDateTime(FechaDesde), Convert.ToDateTime(FechaHasta), objBBDD);
            foreach (DataRow drIngresoCosto in dtIngresoCosto.Rows)
            {
                objDataTable.ImportRow(drIngresoCosto);
            }

            dtIngresoCosto = null;

            dtIngresoCosto = PartesI1.IngresoCentroCostoSinVenta(Codigo, Convert.ToDateTime(FechaDesde), Convert.ToDateTime(FechaHasta), objBBDD);
            foreach (DataRow dtFila in dtIngresoCosto.Rows)
            {
                objDataTable.ImportRow(dtFila);
            }
        }
        #endregion

        #region Ingresos y Costos de Promociones
        /// <summary>
        /// Método que carga los Ingresos y Costos de Promociones
        /// CON VENTA Y SIN VENTA
        /// </summary>
        /// <param name="objDataTable"></param>
        /// <param name="objBBDD"></param>
        private void GetCostoPartesI1IngresosCostoPromocion(ref DataTable objDataTable, BBDD objBBDD)
        {
            // Appends promotion income and costs, with sale first and then without sale.
            DataTable dtIngresoCosto = PartesI1.IngresoCostoPromocionConVenta(Codigo, Convert.ToDateTime(FechaDesde), Convert.ToDateTime(FechaHasta), objBBDD);
            foreach (DataRow drIngresoCosto in dtIngresoCosto.Rows)
            {
                objDataTable.ImportRow(drIngresoCosto);
            }

            dtIngresoCosto = null;

            dtIngresoCosto = PartesI1.IngresoCostoPromocionSinVenta(Codigo, Convert.ToDateTime(FechaDesde), Convert.ToDateTime(FechaHasta), objBBDD);
            foreach (DataRow dtFila in dtIngresoCosto.Rows)
            {
                objDataTable.ImportRow(dtFila);
            }
        }
        #endregion

        #region Ingresos y Costos de Obras
        /// <summary>
        /// Método que carga los Ingresos y Costos de las Obras
        /// CON VENTA Y SIN VENTA
        /// </summary>
        /// <param name="objDataTable"></param>
        /// <param name="objBBDD"></param>
        private void GetCostoPartesI1IngresosCostoObra(ref DataTable objDataTable, BBDD objBBDD)
        {
            // Appends works income and costs, with sale first and then without sale.
            DataTable dtIngresoCosto = PartesI1.IngresoCostoObraConVenta(Codigo, Convert.ToDateTime(FechaDesde), Convert.ToDateTime(FechaHasta), objBBDD);
            foreach (DataRow drIngresoCosto in dtIngresoCosto.Rows)
            {
                objDataTable.ImportRow(drIngresoCosto);
            }

            dtIngresoCosto = null;

            dtIngresoCosto = PartesI1.IngresoCostoObraSinVenta(Codigo, Convert.ToDateTime(FechaDesde), Convert.ToDateTime(FechaHasta), objBBDD);
            foreach (DataRow dtFila in dtIngresoCosto.Rows)
            {
                objDataTable.ImportRow(dtFila);
            }
        }
        #endregion

        #region Ingresos y Costos de Imputacion de Costo
        /// <summary>
        /// Método que carga los Ingresos y Costos de las Imputaciones de Coste
        /// CON VENTA y SIN VENTA
        /// </summary>
        /// <param name="objDataTable"></param>
        /// <param name="objBBDD"></param>
        private void GetCostoPartesI1IngresosImputacionCosto(ref DataTable objDataTable, BBDD objBBDD)
        {
            // Appends cost-imputation income and costs, with sale first and then without sale.
            DataTable dtIngresoCosto = PartesI1.IngresoImputacionCostoConVenta(Codigo, Convert.ToDateTime(FechaDesde), Convert.ToDateTime(FechaHasta), objBBDD);
            foreach (DataRow drIngresoCosto in dtIngresoCosto.Rows)
            {
                objDataTable.ImportRow(drIngresoCosto);
            }

            dtIngresoCosto = null;

            dtIngresoCosto = PartesI1.IngresoImputacionCostoSinVenta(Codigo, Convert.ToDateTime(FechaDesde), Convert.ToDateTime(FechaHasta), objBBDD);
            foreach (DataRow dtFila in dtIngresoCosto.Rows)
            {
                objDataTable.ImportRow(dtFila);
            }
        }
        #endregion
        #region Amortizacion
        /// <summary>
        /// Método que carga los Ingresos y Costos de las Amortizaciones
        /// </summary>
        /// <param name="objDataTable"></param>
        /// <param name="objBBDD"></param>
        private void GetCostoArmontizacion(ref DataTable objDataTable, BBDD objBBDD)
        {
            // The amortisation schedule is fetched by code only. The date range is applied
            // afterwards, in GetCalculoAmortizacion.
            DataTable dtAmortiza = Amortiza.dtAmortiza(Codigo, objBBDD);

            // The target table is passed only so its schema can be cloned. The computed rows are
            // returned separately and then imported.
            DataTable dtNuevaAmortiza = GetCalculoAmortizacion(dtAmortiza, objDataTable, Convert.ToDateTime(FechaDesde), Convert.ToDateTime(FechaHasta), objBBDD);

            foreach (DataRow Fila in dtNuevaAmortiza.Rows)
            {
                objDataTable.ImportRow(Fila);
            }
        }

        /// <summary>
        /// Turns schedule entries into DetalleCuenta rows using four cases that compare the entry's
        /// period with the range. Case 1 covers a period wholly inside the range. Case 2 covers a
        /// period that starts inside and ends after the range. Case 3 covers a period that starts
        /// before and ends inside the range. Case 4 covers a period that spans the whole range.
        /// Cases 2 to 4 charge the amount in proportion to the days that fall inside the range.
        /// </summary>
        private DataTable GetCalculoAmortizacion(DataTable objDataTableAmortizacion, DataTable objDataTable, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD objBBDD)
        {
            // Clone copies only the columns, so the result has the same fourteen columns in the
            // same positions and no rows.
            DataTable dtDetalleCuenta = objDataTable.Clone();

            foreach (DataRow drAmortiza in objDataTableAmortizacion.Rows)
            {
                DataRow drFilaDetalleCuenta;
                TimeSpan tsFechaDias;
                //FechaIni y FechaFin de amortización se encunentran dentro del año
                if (Convert.ToDateTime(drAmortiza["InmCADFec"].ToString()) >= dtFechaDesde && Convert.ToDateTime(drAmortiza["InmCAHFec"].ToString()) <= dtFechaHasta)
                {
                    // Case 1: the full InmCAImp amount is charged. Unlike the other cases, this
                    // branch has no zero-length check, so a period whose start and end coincide
                    // still produces a row.
                    drFilaDetalleCuenta = dtDetalleCuenta.NewRow();

                    // Every case dates the row at the period start, even when only the tail of the
                    // period falls inside the range.
                    drFilaDetalleCuenta[0] = Convert.ToDateTime(drAmortiza["InmCADFec"].ToString());
                    drFilaDetalleCuenta[1] = "AMORTIZACION";
                    // The description comes from a separate lookup for each row, keyed by the
                    // asset code and the entry's INMCOML value.
                    drFilaDetalleCuenta[2] = VelvoRia.SQLOrathor.Tablas.InmComp.Descripcion(Codigo, drAmortiza["INMCOML"].ToString(), objBBDD);
                    drFilaDetalleCuenta[3] = 0;
                    drFilaDetalleCuenta[4] = drAmortiza["InmCAImp"];
                    // The amount goes in index 4, COSTOS, and INGRESOS at index 5 is zero, so
                    // amortisation only ever adds cost.
                    drFilaDetalleCuenta[5] = 0;
                    drFilaDetalleCuenta[6] = "";
                    drFilaDetalleCuenta[7] = "";
                    drFilaDetalleCuenta[8] = "";
                    drFilaDetalleCuenta[9] = "";
                    drFilaDetalleCuenta[10] = 0;
                    drFilaDetalleCuenta[11] = "";
                    // Index 12 is REPCON, the column the grid labels TipoCosto.
                    drFilaDetalleCuenta[12] = "AMORTIZACION";
                    drFilaDetalleCuenta[13] = "";
                    dtDetalleCuenta.Rows.Add(drFilaDetalleCuenta);
                }
                // TimeSpan.Days truncates to whole days. The zero-day check below keeps the
                // proration in cases 2 to 4 from dividing by zero.
                tsFechaDias = Convert.ToDateTime(drAmortiza["InmCAHFec"].ToString()) - Convert.ToDateTime(drAmortiza["InmCADFec"].ToString());
                // Case 2: the period starts on or after the range start and before its end, and
                // ends after the range.
                if (Convert.ToDateTime(drAmortiza["InmCADFec"].ToString()) >= dtFechaDesde && Convert.ToDateTime(drAmortiza["InmCADFec"].ToString()) < dtFechaHasta &&
                       Convert.ToDateTime(drAmortiza["InmCAHFec"].ToString()) > dtFechaHasta && tsFechaDias.Days != 0)
                {
                    // Counts the days from the period start to the range end.
                    TimeSpan tsDiasReales = dtFechaHasta - Convert.ToDateTime(drAmortiza["InmCADFec"].ToString());
                    TimeSpan tsDiasTotales = Convert.ToDateTime(drAmortiza["InmCAHFec"].ToString()) - Convert.ToDateTime(drAmortiza["InmCADFec"].ToString());


                    drFilaDetalleCuenta = dtDetalleCuenta.NewRow();
                    drFilaDetalleCuenta[0] = Convert.ToDateTime(drAmortiza["InmCADFec"].ToString());
                    drFilaDetalleCuenta[1] = "AMORTIZACION";
                    drFilaDetalleCuenta[2] = VelvoRia.SQLOrathor.Tablas.InmComp.Descripcion(Codigo, drAmortiza["INMCOML"].ToString(), objBBDD);
                    drFilaDetalleCuenta[3] = 0;
                    // Example: a period of 120 days worth 1200 that starts 30 days before the
                    // range end gives 30 * 1200 / 120 = 300.
                    drFilaDetalleCuenta[4] = Convert.ToDecimal(tsDiasReales.Days) * Convert.ToDecimal(drAmortiza["InmCAImp"].ToString()) / Convert.ToDecimal(tsDiasTotales.Days);
                    drFilaDetalleCuenta[5] = 0;
                    drFilaDetalleCuenta[6] = "";
                    drFilaDetalleCuenta[7] = "";
                    drFilaDetalleCuenta[8] = "";
                    drFilaDetalleCuenta[9] = "";
                    drFilaDetalleCuenta[10] = 0;
                    drFilaDetalleCuenta[11] = "";
                    drFilaDetalleCuenta[12] = "AMORTIZACION";
                    drFilaDetalleCuenta[13] = "";
                    dtDetalleCuenta.Rows.Add(drFilaDetalleCuenta);

                }
                tsFechaDias = Convert.ToDateTime(drAmortiza["InmCAHFec"].ToString()) - Convert.ToDateTime(drAmortiza["InmCADFec"].ToString());
                // Case 3: the period starts before the range and ends inside it, strictly after
                // the range start.
                if (Convert.ToDateTime(drAmortiza["InmCADFec"].ToString()) < dtFechaDesde && Convert.ToDateTime(drAmortiza["InmCAHFec"].ToString()) <= dtFechaHasta &&
                    Convert.ToDateTime(drAmortiza["InmCAHFec"].ToString()) > dtFechaDesde && tsFechaDias.Days != 0)
                {
                    // Counts the days from the range start to the period end.
                    TimeSpan tsDiasReales = Convert.ToDateTime(drAmortiza["InmCAHFec"].ToString()) - dtFechaDesde;
                    TimeSpan tsDiasTotales = Convert.ToDateTime(drAmortiza["InmCAHFec"].ToString()) - Convert.ToDateTime(drAmortiza["InmCADFec"].ToString());


                    drFilaDetalleCuenta = dtDetalleCuenta.NewRow();
                    drFilaDetalleCuenta[0] = Convert.ToDateTime(drAmortiza["InmCADFec"].ToString());
                    drFilaDetalleCuenta[1] = "AMORTIZACION";
                    drFilaDetalleCuenta[2] = VelvoRia.SQLOrathor.Tablas.InmComp.Descripcion(Codigo, drAmortiza["INMCOML"].ToString(), objBBDD);
                    drFilaDetalleCuenta[3] = 0;
                    // Example: a 365-day period worth 1200 ending 73 days after the range start
                    // gives 73 * 1200 / 365 = 240.
                    drFilaDetalleCuenta[4] = Convert.ToDecimal(tsDiasReales.Days) * Convert.ToDecimal(drAmortiza["InmCAImp"].ToString()) / Convert.ToDecimal(tsDiasTotales.Days);
                    drFilaDetalleCuenta[5] = 0;
                    drFilaDetalleCuenta[6] = "";
                    drFilaDetalleCuenta[7] = "";
                    drFilaDetalleCuenta[8] = "";
                    drFilaDetalleCuenta[9] = "";
                    drFilaDetalleCuenta[10] = 0;
                    drFilaDetalleCuenta[11] = "";
                    drFilaDetalleCuenta[12] = "AMORTIZACION";
                    drFilaDetalleCuenta[13] = "";
                    dtDetalleCuenta.Rows.Add(drFilaDetalleCuenta);

                }
                tsFechaDias = Convert.ToDateTime(drAmortiza["InmCAHFec"].ToString()) - Convert.ToDateTime(drAmortiza["InmCADFec"].ToString());
                // Case 4: the period starts before the range and ends after it, so only the
                // range's own length counts.
                if (Convert.ToDateTime(drAmortiza["InmCADFec"].ToString()) < dtFechaDesde && Convert.ToDateTime(drAmortiza["InmCAHFec"].ToString()) > dtFechaHasta && tsFechaDias.Days != 0)
                {
                    TimeSpan tsDiasReales = dtFechaHasta - dtFechaDesde;
                    TimeSpan tsDiasTotales = Convert.ToDateTime(drAmortiza["InmCAHFec"].ToString()) - Convert.ToDateTime(drAmortiza["InmCADFec"].ToString());


                    drFilaDetalleCuenta = dtDetalleCuenta.NewRow();
                    drFilaDetalleCuenta[0] = Convert.ToDateTime(drAmortiza["InmCADFec"].ToString());
                    drFilaDetalleCuenta[1] = "AMORTIZACION";
                    drFilaDetalleCuenta[2] = VelvoRia.SQLOrathor.Tablas.InmComp.Descripcion(Codigo, drAmortiza["INMCOML"].ToString(), objBBDD);
                    drFilaDetalleCuenta[3] = 0;
                    // Example: a 90-day range inside a 360-day period worth 1200 gives 90 * 1200 /
                    // 360 = 300.
                    drFilaDetalleCuenta[4] = Convert.ToDecimal(tsDiasReales.Days) * Convert.ToDecimal(drAmortiza["InmCAImp"].ToString()) / Convert.ToDecimal(tsDiasTotales.Days);
                    drFilaDetalleCuenta[5] = 0;
                    drFilaDetalleCuenta[6] = "";
                    drFilaDetalleCuenta[7] = "";
                    drFilaDetalleCuenta[8] = "";
                    drFilaDetalleCuenta[9] = "";
                    drFilaDetalleCuenta[10] = 0;
                    drFilaDetalleCuenta[11] = "";
                    drFilaDetalleCuenta[12] = "AMORTIZACION";
                    drFilaDetalleCuenta[13] = "";
                    dtDetalleCuenta.Rows.Add(drFilaDetalleCuenta);

                }
            }

            // The four cases exclude one another on the start and end comparisons, so each entry
            // adds at most one row. An entry wholly outside the range adds none.
            return dtDetalleCuenta;
        }

        #endregion
        #region Parte Maquinaria
        /// <summary>
        /// Método que carga los Ingresos y Costos de Parte de Máquina correspondientes a las Entradas y Salidas de Máquina
        /// </summary>
        /// <param name="objDataTable"></param>
        /// <param name="objBBDD"></param>
        private void GetCostoPartesI1(ref DataTable objDataTable, BBDD objBBDD)
        {

            // Machinery part rows for entries are appended first, then those for exits, for the
            // same code and range.
            DataTable dtPartes1 = PartesI1.CostosParteMaquinariaEntrada(Codigo, Convert.ToDateTime(FechaDesde), Convert.ToDateTime(FechaHasta), objBBDD);

            foreach (DataRow drPartes in dtPartes1.Rows)
            {
                objDataTable.ImportRow(drPartes);
            }

            dtPartes1 = null;

            dtPartes1 = PartesI1.CostosParteMaquinariaSalida(Codigo, Convert.ToDateTime(FechaDesde), Convert.ToDateTime(FechaHasta), objBBDD);
            foreach (DataRow drPartes in dtPartes1.Rows)
            {
                objDataTable.ImportRow(drPartes);
            }

        }
        #endregion
        #region Mano de Obra
        /// <summary>
        /// Método que carga los Ingresos y Costos de Mano de Obra correspondientes a las Entradas y Salidas de trabajadores
        /// </summary>
        /// <param name="objDataTable"></param>
        /// <param name="objBBDD"></param>
        private void GetCostoPartra(ref DataTable objDataTable, BBDD objBBDD)
        {

            // Labour rows come from a single query on worker parts.
            DataTable dtPartra = Partra.CostosParteTarbajadores(Codigo, Convert.ToDateTime(FechaDesde), Convert.ToDateTime(FechaHasta), objBBDD);
            foreach (DataRow drPartra in dtPartra.Rows)
            {
                objDataTable.ImportRow(drPartra);
            }

        }
        #endregion
        #region Input Almacen
        /// <summary>
        /// Método que carga los Ingresos y Costos de los Artículos correspondientes a las Entradas y Salidas de almacén
        /// </summary>
        /// <param name="objDataTable"></param>
        /// <param name="objBBDD"></param>
        private void GetCostoIntArt1(ref DataTable objDataTable, BBDD objBBDD)
        {

            // Warehouse interchange rows for entries are appended first, then those for exits.
            DataTable dtPartra = IntArt1.CostosInterCambioEntrada(Codigo, Convert.ToDateTime(FechaDesde), Convert.ToDateTime(FechaHasta), objBBDD);
            foreach (DataRow drPartra in dtPartra.Rows)
            {
                objDataTable.ImportRow(drPartra);
            }

            dtPartra = null;

            dtPartra = IntArt1.CostosInterCambioSalida(Codigo, Convert.ToDateTime(FechaDesde), Convert.ToDateTime(FechaHasta), objBBDD);
            foreach (DataRow drPartra in dtPartra.Rows)
            {
                objDataTable.ImportRow(drPartra);
            }
        }
        #endregion
        #region Costo Gasto Generales
        /// <summary>
        /// Método que carga los Ingresos y Costos de los Gastos e Ingresos Generales correspondientes a las Entradas y Salidas de Caja y Banco
        /// </summary>
        /// <param name="objDataTable"></param>
        /// <param name="objBBDD"></param>
        private void GetCostoCosGoil(ref DataTable objDataTable, BBDD objBBDD)
        {
            // Cash and bank general expense and income rows come from a single query.
            DataTable dtCosGoil = VelvoRia.SQLOrathor.Tablas.CosGioL.CostosGastosIngresos(Codigo, Convert.ToDateTime(FechaDesde), Convert.ToDateTime(FechaHasta), objBBDD);
            foreach (DataRow drCosGoil in dtCosGoil.Rows)
            {
                objDataTable.ImportRow(drCosGoil);
            }
        }
        #endregion
        #region Costo Facturas Albaranes
        /// <summary>
        /// Método que carga los Ingresos y Costos de las compras de facturas de albaranes correspondientes al total del importe de la línea de factura menos el total del importe de la línea de Albarán
        /// </summary>
        /// <param name="objDataTable"></param>
        /// <param name="objBBDD"></param>
        private void GetCostoCosfaol(ref DataTable objDataTable, BBDD objBBDD)
        {
            // Purchase rows come from the invoice-versus-delivery-note cost query.
            DataTable dtCosFaol = Cosfaol.CostosFacturasAlbaranes(Codigo, Convert.ToDateTime(FechaDesde), Convert.ToDateTime(FechaHasta), objBBDD);
            foreach (DataRow drCosFaol in dtCosFaol.Rows)
            {
               
                objDataTable.ImportRow(drCosFaol);
            }

        }
        #endregion

        #endregion
        #region Funciones

        /// <summary>
        /// Indica qué propiedades deben setearse al grid
        /// </summary>
        private void InitializeForm()
        {
            // Runs once from the constructor and again after every load. Each run replaces both
            // wrappers and reapplies all column settings.
            ConfigurarErrorProviders();
            BBDD bbddOrathor = BBDDOrathor.GetConexionPrincipal();

            #region Configuro Grid Cuenta de Explotacion
            // The wrapper receives the dataset field by reference together with whatever it holds
            // at that moment, which is null on the constructor's call.
            objZalvovexGridClassMovimientoInmovilizado = new Zalvovex.Interfaces.ZalvovexGridBaseClass(ref objZalvovexWinGridMovimientoInmovilizado, ref objDataSet, false, bbddOrathor, new string[] { "" });
            // Column headers use two lines.
            objZalvovexGridClassMovimientoInmovilizado.setHeaderLines(2);
            // Column keys must match the DetalleCuenta column names created in
            // GetDatasetInmovilazados.
            objZalvovexGridClassMovimientoInmovilizado.InsertarColumnaGrid("FECHA", "Fecha", 100, 50, 100, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassMovimientoInmovilizado.InsertarColumnaGrid("TIPO", "Tipo", 100, 50, 100, 100, false, true, true, "Izquierda", 0);
            objZalvovexGridClassMovimientoInmovilizado.InsertarColumnaGrid("DESCRIPCION", "Descripcion", 350, 50, 300, 100, false, true, true, "Izquierda", 0);
            objZalvovexGridClassMovimientoInmovilizado.InsertarColumnaGrid("UNIDADES", "Unidades", 100, 50, 100, 10, false, true, true, "Derecha", 0);
            objZalvovexGridClassMovimientoInmovilizado.InsertarColumnaGrid("COSTOS", "Costo", 100, 50, 100, 10, false, true, true, "Derecha", 0);
            objZalvovexGridClassMovimientoInmovilizado.InsertarColumnaGrid("INGRESOS", "Ingreso", 100, 50, 100, 10, false, true, true, "Derecha", 0);
            objZalvovexGridClassMovimientoInmovilizado.InsertarColumnaGrid("CC", "C.C.", 100, 50, 100, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassMovimientoInmovilizado.InsertarColumnaGrid("CC_CODIGO", "C.C.Código", 100, 50, 100, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassMovimientoInmovilizado.InsertarColumnaGrid("CC_DESCRIPCION", "C.C.Descripción", 100, 50, 100, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassMovimientoInmovilizado.InsertarColumnaGrid("DOCUMENTO", "Factura", 100, 50, 100, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassMovimientoInmovilizado.InsertarColumnaGrid("PROV_CODIGO", "Proveedor", 100, 50, 100, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassMovimientoInmovilizado.InsertarColumnaGrid("PROV_NOMBRE", "Proveedor Nombre", 350, 50, 300, 100, false, true, true, "Izquierda", 0);
            objZalvovexGridClassMovimientoInmovilizado.InsertarColumnaGrid("REPCON", "TipoCosto", 250, 50, 200, 100, false, true, true, "Izquierda", 0);
            objZalvovexGridClassMovimientoInmovilizado.InsertarColumnaGrid("TARIFA", "Tarifa", 100, 50, 100, 10, false, true, true, "Izquierda", 0);
            // The grid is read-only for rows: users can neither delete nor insert.
            objZalvovexGridClassMovimientoInmovilizado.setPermitirBorradoFilas(false);
            objZalvovexGridClassMovimientoInmovilizado.setPermitirInsercionFilas(false);
            objZalvovexGridClassMovimientoInmovilizado.VaciarGrid();
            objZalvovexGridClassMovimientoInmovilizado.setFecha("FECHA", "dd/MM/yyyy");
            // Summaries are switched off for these listed columns. Columns not listed, such as
            // UNIDADES, COSTOS, INGRESOS and REPCON, keep the wrapper's own setting.
            objZalvovexGridClassMovimientoInmovilizado.setPermitirSumarios("FECHA", false);
            objZalvovexGridClassMovimientoInmovilizado.setPermitirSumarios("TIPO", false);
            objZalvovexGridClassMovimientoInmovilizado.setPermitirSumarios("DESCRIPCION", false);
            objZalvovexGridClassMovimientoInmovilizado.setPermitirSumarios("TARIFA", false);
            objZalvovexGridClassMovimientoInmovilizado.setPermitirSumarios("CC", false);
            objZalvovexGridClassMovimientoInmovilizado.setPermitirSumarios("CC_CODIGO", false);
            objZalvovexGridClassMovimientoInmovilizado.setPermitirSumarios("CC_DESCRIPCION", false);
            objZalvovexGridClassMovimientoInmovilizado.setPermitirSumarios("DOCUMENTO", false);
            objZalvovexGridClassMovimientoInmovilizado.setPermitirSumarios("PROV_CODIGO", false);
            objZalvovexGridClassMovimientoInmovilizado.setPermitirSumarios("PROV_NOMBRE", false);
            objZalvovexGridClassMovimientoInmovilizado.setMoneda("COSTOS");
            objZalvovexGridClassMovimientoInmovilizado.setMoneda("INGRESOS");
            #endregion
            #region Configuro Grid Costo de Ventas pos Tarifas
            // TIPOTARIFA, UNIDADES and INGRESOS must come from PartesI1.TipoTarifa's result,
            // because GetDataSetTipoTarifa adds only COSTOS, MARGEN, COSTOXUNIDAD and %.
            objZalvovexGridClassCostoVentaTarifa = new Zalvovex.Interfaces.ZalvovexGridBaseClass(ref objZalvovexWinGridCostoVentaTarifa, ref objDataSetCosto, false, bbddOrathor, new string[] { "" });
            objZalvovexGridClassCostoVentaTarifa.InsertarColumnaGrid("TIPOTARIFA", "TipoTarifa", 70, 50, 80, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassCostoVentaTarifa.InsertarColumnaGrid("UNIDADES", "Unidades", 100, 50, 100, 10, false, true, true, "Derecha", 0);
            objZalvovexGridClassCostoVentaTarifa.InsertarColumnaGrid("COSTOS", "Costos", 100, 50, 100, 10, false, true, true, "Derecha", 0);
            objZalvovexGridClassCostoVentaTarifa.InsertarColumnaGrid("INGRESOS", "Ingresos", 100, 50, 100, 10, false, true, true, "Derecha", 0);
            objZalvovexGridClassCostoVentaTarifa.InsertarColumnaGrid("MARGEN", "Margen", 100, 50, 100, 10, false, true, true, "Derecha", 0);
            objZalvovexGridClassCostoVentaTarifa.InsertarColumnaGrid("COSTOXUNIDAD", "Costo X Unidad", 100, 50, 100, 10, false, true, true, "Derecha", 0);
            objZalvovexGridClassCostoVentaTarifa.InsertarColumnaGrid("%", "%", 100, 50, 100, 10, false, true, true, "Derecha", 0);

            objZalvovexGridClassCostoVentaTarifa.setPermitirSumarios("TIPOTARIFA", false);
            objZalvovexGridClassCostoVentaTarifa.setPermitirBorradoFilas(false);
            objZalvovexGridClassCostoVentaTarifa.setPermitirInsercionFilas(false);
            objZalvovexGridClassCostoVentaTarifa.VaciarGrid();
            objZalvovexGridClassCostoVentaTarifa.setMoneda("COSTOS");
            objZalvovexGridClassCostoVentaTarifa.setMoneda("INGRESOS");
            objZalvovexGridClassCostoVentaTarifa.setMoneda("MARGEN");
            objZalvovexGridClassCostoVentaTarifa.setMoneda("COSTOXUNIDAD");
            // The percentage column is shown as a plain number with two decimals, not as currency.
            objZalvovexGridClassCostoVentaTarifa.setDecimal("%", 2);
            #endregion
        }
        /// <summary>
        /// Places the error icon at the top right of the movements grid, two pixels out.
        /// </summary>
        private void ConfigurarErrorProviders()
        {
            this.objErrorProviderGridMovimientosInmovilizado.SetIconAlignment(this.objZalvovexWinGridMovimientoInmovilizado, System.Windows.Forms.ErrorIconAlignment.TopRight);
            this.objErrorProviderGridMovimientosInmovilizado.SetIconPadding(this.objZalvovexWinGridMovimientoInmovilizado, 2);
        }

        /// <summary>
        /// Gate that CargarInformacion checks before loading. As written it returns true, so every
        /// call proceeds to load.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            BBDD bbddOrathor = BBDDOrathor.GetConexionPrincipal();
            bool bReturn = true;

            return bReturn;
        }

        /// <summary>
        /// Propiedades iniciales del formulario
        /// </summary>
        private void PropiedadesIniciales()
        {
            // Establecemos propiedades del los botones
            objZalvovexButtonActualizar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
            objZalvovexButtonImprimir.Appearance.Image = IxraRex.Imagenes.GetBotonImprimir();
            // The four totals editors are disabled so they only display the computed figures.
            objZalvovexCurrencyEditorCosto.Enabled = false;
            objZalvovexCurrencyEditorIngreso.Enabled = false;
            objZalvovexCurrencyEditorMargen.Enabled = false;
            objZalvovexCurrencyEditorPorcentaje.Enabled = false;
        }

        /// <summary>
        /// Carga los datos del formulario
        /// </summary>
        private void CargarInformacion()
        {
            // Any exception raised while loading or binding is caught here and shown in a modal
            // FormException dialog.
            try
            {
                if (this.ComprobacionesErrorProvider())
                {
                    // The busy animation belongs to the main menu form, so the main menu must
                    // exist when a load starts.
                    ORATHOR.MenuPrincipal.IFormMenuPrincipal fmenu = (ORATHOR.MenuPrincipal.IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
                    //INICIO ANIMIACION
                    Zalvovex.Interfaces.Animacion objAnimacion = new Zalvovex.Interfaces.Animacion(fmenu.GetObjetoAnimacionActivo());
                    objAnimacion.IniciarAnimacion();
                    Cursor.Current = Cursors.WaitCursor;
                    // Order matters: GetDatasetInmovilazados fills the cost editor that
                    // GetDataSetTipoTarifa reads. InitializeForm then rebinds the wrappers to the
                    // new datasets before the grids are refreshed.
                    GetDatasetInmovilazados();
                    GetDataSetTipoTarifa();
                    InitializeForm();
                    objZalvovexGridClassMovimientoInmovilizado.RefrescarGrid(objDataSet);
                    objZalvovexGridClassCostoVentaTarifa.RefrescarGrid(objDataSetCosto);
                    Cursor.Current = Cursors.Default;
                    objAnimacion.DetenerAnimacion();
                }
            }
            catch (GarlaVan.BrariTorException shmex)
            {
                // BrariTorException is caught before the general handler. Both handlers show the
                // same kind of modal dialog.
                FormException fe = new FormException(shmex);
                fe.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.ShowDialog();
            }

        }

        #endregion
        #region Eventos
        private void objZalvovexButtonImprimir_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region Eventos formulario
        /// <summary>
        /// Calls ProcesosDiarios.liberarReferencia with this form's Name after the form has closed.
        /// </summary>
        private void FormDetalleCuentaExplotacion_Closed(object sender, EventArgs e)
        {
            ORATHOR.Comunicacion.ModuloContabilidad.ProcesosDiarios.liberarReferencia(this.Name);
        }

        #endregion
        private void FormDetalleCuentaExplotacion_Load(object sender, EventArgs e)
        {
            // The title is built from the caller-set properties, so they must be assigned before
            // the form is shown.
            this.Text = "Inmovilizado : " + this.Codigo + " " + this.Descripcion + " | Desde : " + this.FechaDesde + " Hasta : " + this.FechaHasta;
            CargarInformacion();
        }

        /// <summary>
        /// Runs the same full rebuild as Load and F5.
        /// </summary>
        private void objZalvovexButtonActualizar_Click(object sender, EventArgs e)
        {
            CargarInformacion();
        }

        /// <summary>
        /// The F5 key triggers the same reload as the refresh button and returns true.
        /// </summary>
        protected override bool F5()
        {
            CargarInformacion();
            return true;
        }
    }
}
