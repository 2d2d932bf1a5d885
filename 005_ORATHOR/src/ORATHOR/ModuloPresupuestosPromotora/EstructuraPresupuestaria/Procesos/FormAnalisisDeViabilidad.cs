/*
 * Edits feasibility analyses for a property development. The inputs are land area, buildability
 * index, prices per square metre for land, construction and sale, an optional manual build area
 * and a master budget code. A Zalvovex header object binds these editors to table columns and
 * performs load, save, delete and record navigation. This form's button handlers wrap each of
 * those actions in an unsaved-changes prompt and a validation pass. The derived figures are bound
 * to no column: buildable area, sale, land and construction values, remaining expenses, totals,
 * profit or loss and its share of sales. ReCalcular rebuilds them from the inputs whenever a
 * record is shown or recalculation is requested.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Zalvovex.BasesDatos;

using System.Data.SqlClient;
using ORATHOR.LogicaDeNegocio;
using WelriTor;
using IxraRex;

namespace ORATHOR.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Procesos
{
    /// <summary>
    /// Implements IScreenId through setScreenId, which the constructor calls last so the screen
    /// identifier is appended to the already translated title.
    /// </summary>
    public class FormAnalisisDeViabilidad : Form, Zalvovex.WinForms.Util.IScreenId
    {
        /// <summary>
        /// Header helper that owns the record set, the key editor, the bound editors and the
        /// navigation buttons; every load, save, delete and move goes through it.
        /// </summary>
        Zalvovex.Interfaces.ClassCabecera objClassCabecera;
        /// <summary>
        /// Record set passed by reference to the header object, which fills it from the select
        /// statement built in InitializeForm.
        /// </summary>
        DataTable objDataTable;

        /// <summary>
        /// Set in InitializeForm when no analysis exists and the user declines to create one; the
        /// Load handler reads it to abort showing the form.
        /// </summary>
        bool bCerrarFormulario;

        ZalvovexButton objZalvovexButtonNuevoRegistro;
        ZalvovexLabel objZalvovexLabelDe;
        ZalvovexButton objZalvovexButtonRefrescar;
        ZalvovexButton objZalvovexButtonConfirmar;
        ZalvovexButton objZalvovexButtonEliminar;
        ZalvovexButton objZalvovexButtonUltimo;
        ZalvovexButton objZalvovexButtonAdelante;
        ZalvovexButton objZalvovexButtonAtras;
        ZalvovexButton objZalvovexButtonPrimero;
        ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
        ZalvovexGroupBox objSshmGroupBoxAnalisis;
        ZalvovexLabel objZalvovexLabelDescripcion;
        ZalvovexTextEditor objZalvovexTextEditorDescripcion;
        ZalvovexLabel objZalvovexLabelCodigo;
        ZalvovexGroupBox objZalvovexGroupBoxParametros;
        ZalvovexLabel objZalvovexLabelMetrosCuadradosTerreno;
        ZalvovexLabel objZalvovexLabelPrecioMetroCuadradoTerreno;
        ZalvovexLabel objZalvovexLabelPrecioMetroCuadradoConstruccion;
        ZalvovexLabel objZalvovexLabelPresupuestoMaestro;
        ZalvovexLabel objZalvovexLabelPrecioMetroCuadradoVenta;
        ZalvovexLabel objZalvovexLabelIndiceEdificabilidad;
        ZalvovexGroupBox objZalvovexGroupBoxCalculo;
        ZalvovexButton objZalvovexButtonRecalcular;
        ZalvovexGroupBox objZalvovexGroupBoxIngresos;
        ZalvovexGroupBox objZalvovexGroupBoxCostos;
        ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioMetroCuadradoVenta;
        ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion;
        ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno;
        ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotalIngresos;
        ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorVenta;
        ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotalCostos;
        ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorTerreno;
        ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorConstruccion;
        ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorRestoGastos;
        ZalvovexGroupBox objZalvovexGroupBoxValores;
        ZalvovexLabel objZalvovexLabelValorRestoGastos;
        ZalvovexLabel objZalvovexLabelValorTerreno;
        ZalvovexLabel objZalvovexLabelValorConstruccion;
        ZalvovexLabel objZalvovexLabelValorVenta;
        ZalvovexButton objZalvovexButtonVerDetalle;
        ZalvovexLabel objZalvovexLabelMetrosCuadradosAConstruir;
        ZalvovexLabel objZalvovexLabelNumeroRegistro;
        ZalvovexGroupBox objZalvovexGroupBoxResultado;
        ZalvovexCurrencyEditor objZalvovexCurrencyEditorBeneficioPerdida;
        ZalvovexLabel objZalvovexLabelBeneficioPerdida;
        ZalvovexLabel zalvovexLabel7;
        ZalvovexTextEditor objZalvovexTextEditorPresupuestoMaestro;
        ZalvovexButton objZalvovexButtonBusqueda_PresupuestoMaestro;
        ZalvovexButton objZalvovexButtonCopiarPresupuesto;
        ZalvovexNumericEditor objZalvovexNumericEditorIndiceDeEdificabilidad;
        ZalvovexNumericEditor objZalvovexNumericEditor_MetrosCuadradosTerreno;
        ZalvovexNumericEditor objZalvovexNumericEditor_MetrosCuadradosAConstruir;
        ZalvovexNumericEditor objZalvovexNumericEditor_MetrosCuadradosAConstruirManual;
        ZalvovexButton objZalvovexButtonBusquedaAnalisisViabilidad;
        ZalvovexNumericEditor objZalvovexNumericEditor_PorcentajeSobreVenta;
        ErrorProvider objErrorProviderDescripcion;
        ErrorProvider objErrorProviderMetrosCuadradosTerreno;
        ErrorProvider objErrorProviderPrecioMetroCuadradoTerreno;
        ErrorProvider objErrorProviderPrecioMetroCuadradoConstruccion;
        ErrorProvider objErrorProviderIndiceDeEdificabilidad;
        ErrorProvider objErrorProviderPrecioMetroCuadradoVenta;
        ErrorProvider objErrorProviderPresupuestoMaestro;
        ZalvovexTextEditor objZalvovexTextEditorCodigo;
        ErrorProvider objErrorProviderMetrosCuadradosAConstruirManual;

        //////////////////////////////////////////////////////////
        ////// CONSTRUCTORA
        //////////////////////////////////////////////////////////
        public FormAnalisisDeViabilidad()
        {
            // Controls must exist before InitializeForm binds them to the header object and before
            // Regionalizar walks them to translate their texts.
            InitializeComponent();
            InitializeForm();
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0900001", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            setScreenId();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer layout. The computed area and all value, total and result editors are disabled
        /// or read-only, so only ReCalcular writes them. The manual area, computed area and
        /// percentage editors accept null. The master budget editor is disabled and can only be
        /// filled by its search button. The code is limited to 10 characters, the description to 40
        /// and the master budget to 4. The buildability index is capped at 99.999999 with six
        /// decimals.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance147 = new Infragistics.Win.Appearance();
            this.objZalvovexButtonNuevoRegistro = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelDe = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonEliminar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonUltimo = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAdelante = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAtras = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonPrimero = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorNumeroRegistro = new WelriTor.ZalvovexTextEditor();
            this.objSshmGroupBoxAnalisis = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorCodigo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelDescripcion = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaAnalisisViabilidad = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelCodigo = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxParametros = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexNumericEditorIndiceDeEdificabilidad = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditor_MetrosCuadradosTerreno = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexButtonBusqueda_PresupuestoMaestro = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorPresupuestoMaestro = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoVenta = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelPrecioMetroCuadradoConstruccion = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelPrecioMetroCuadradoTerreno = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelMetrosCuadradosTerreno = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelPresupuestoMaestro = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelPrecioMetroCuadradoVenta = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelIndiceEdificabilidad = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxCalculo = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonRecalcular = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxIngresos = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCurrencyEditorTotalIngresos = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorValorVenta = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexGroupBoxCostos = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCurrencyEditorTotalCostos = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorValorTerreno = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorValorConstruccion = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorValorRestoGastos = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexGroupBoxValores = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruirManual = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruir = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexButtonCopiarPresupuesto = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelValorRestoGastos = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelValorTerreno = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelValorConstruccion = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelValorVenta = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonVerDetalle = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelMetrosCuadradosAConstruir = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelNumeroRegistro = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxResultado = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCurrencyEditorBeneficioPerdida = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelBeneficioPerdida = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel7 = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditor_PorcentajeSobreVenta = new WelriTor.ZalvovexNumericEditor();
            this.objErrorProviderDescripcion = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderMetrosCuadradosTerreno = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderPrecioMetroCuadradoTerreno = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderPrecioMetroCuadradoConstruccion = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderIndiceDeEdificabilidad = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderPrecioMetroCuadradoVenta = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderPresupuestoMaestro = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderMetrosCuadradosAConstruirManual = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
            this.objSshmGroupBoxAnalisis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcion)).BeginInit();
            this.objZalvovexGroupBoxParametros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorIndiceDeEdificabilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_MetrosCuadradosTerreno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPresupuestoMaestro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMetroCuadradoVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion)).BeginInit();
            this.objZalvovexGroupBoxCalculo.SuspendLayout();
            this.objZalvovexGroupBoxIngresos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotalIngresos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorVenta)).BeginInit();
            this.objZalvovexGroupBoxCostos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotalCostos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorTerreno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorConstruccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorRestoGastos)).BeginInit();
            this.objZalvovexGroupBoxValores.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_MetrosCuadradosAConstruirManual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_MetrosCuadradosAConstruir)).BeginInit();
            this.objZalvovexGroupBoxResultado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorBeneficioPerdida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_PorcentajeSobreVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderMetrosCuadradosTerreno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPrecioMetroCuadradoTerreno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPrecioMetroCuadradoConstruccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderIndiceDeEdificabilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPrecioMetroCuadradoVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPresupuestoMaestro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderMetrosCuadradosAConstruirManual)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButtonNuevoRegistro
            // 
            this.objZalvovexButtonNuevoRegistro.Clave = false;
            this.objZalvovexButtonNuevoRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevoRegistro.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexButtonNuevoRegistro.ModificableDiseño = true;
            this.objZalvovexButtonNuevoRegistro.ModificableHabilitado = true;
            this.objZalvovexButtonNuevoRegistro.ModificableVisible = true;
            this.objZalvovexButtonNuevoRegistro.Name = "objZalvovexButtonNuevoRegistro";
            this.objZalvovexButtonNuevoRegistro.Size = new System.Drawing.Size(109, 23);
            this.objZalvovexButtonNuevoRegistro.SoloLectura = false;
            this.objZalvovexButtonNuevoRegistro.TabIndex = 0;
            this.objZalvovexButtonNuevoRegistro.Text = "Nuevo Análisis";
            this.objZalvovexButtonNuevoRegistro.Click += new System.EventHandler(this.objZalvovexButtonNuevoRegistro_Click);
            // 
            // objZalvovexLabelDe
            // 
            this.objZalvovexLabelDe.Clave = false;
            this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDe.Location = new System.Drawing.Point(472, 12);
            this.objZalvovexLabelDe.ModificableDiseño = true;
            this.objZalvovexLabelDe.ModificableHabilitado = true;
            this.objZalvovexLabelDe.ModificableVisible = true;
            this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
            this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
            this.objZalvovexLabelDe.SoloLectura = false;
            this.objZalvovexLabelDe.TabIndex = 7;
            this.objZalvovexLabelDe.Text = "de";
            appearance7.TextHAlignAsString = "Left";
            this.objZalvovexLabelDe.Appearance = appearance7;
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(288, 8);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 3;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(200, 8);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 2;
            this.objZalvovexButtonConfirmar.Text = "Confirmar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonEliminar
            // 
            this.objZalvovexButtonEliminar.Clave = false;
            this.objZalvovexButtonEliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(120, 8);
            this.objZalvovexButtonEliminar.ModificableDiseño = true;
            this.objZalvovexButtonEliminar.ModificableHabilitado = true;
            this.objZalvovexButtonEliminar.ModificableVisible = true;
            this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
            this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(78, 23);
            this.objZalvovexButtonEliminar.SoloLectura = false;
            this.objZalvovexButtonEliminar.TabIndex = 1;
            this.objZalvovexButtonEliminar.Text = "Eliminar";
            this.objZalvovexButtonEliminar.Click += new System.EventHandler(this.objZalvovexButtonEliminar_Click);
            // 
            // objZalvovexButtonUltimo
            // 
            this.objZalvovexButtonUltimo.Clave = false;
            this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(544, 8);
            this.objZalvovexButtonUltimo.ModificableDiseño = true;
            this.objZalvovexButtonUltimo.ModificableHabilitado = true;
            this.objZalvovexButtonUltimo.ModificableVisible = true;
            this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
            this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 23);
            this.objZalvovexButtonUltimo.SoloLectura = false;
            this.objZalvovexButtonUltimo.TabIndex = 10;
            this.objZalvovexButtonUltimo.Text = ">>";
            this.objZalvovexButtonUltimo.Click += new System.EventHandler(this.objZalvovexButtonUltimo_Click);
            // 
            // objZalvovexButtonAdelante
            // 
            this.objZalvovexButtonAdelante.Clave = false;
            this.objZalvovexButtonAdelante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(520, 8);
            this.objZalvovexButtonAdelante.ModificableDiseño = true;
            this.objZalvovexButtonAdelante.ModificableHabilitado = true;
            this.objZalvovexButtonAdelante.ModificableVisible = true;
            this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
            this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAdelante.SoloLectura = false;
            this.objZalvovexButtonAdelante.TabIndex = 9;
            this.objZalvovexButtonAdelante.Text = ">";
            this.objZalvovexButtonAdelante.Click += new System.EventHandler(this.objZalvovexButtonAdelante_Click);
            // 
            // objZalvovexButtonAtras
            // 
            this.objZalvovexButtonAtras.Clave = false;
            this.objZalvovexButtonAtras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAtras.Location = new System.Drawing.Point(408, 8);
            this.objZalvovexButtonAtras.ModificableDiseño = true;
            this.objZalvovexButtonAtras.ModificableHabilitado = true;
            this.objZalvovexButtonAtras.ModificableVisible = true;
            this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
            this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAtras.SoloLectura = false;
            this.objZalvovexButtonAtras.TabIndex = 5;
            this.objZalvovexButtonAtras.Text = "<";
            this.objZalvovexButtonAtras.Click += new System.EventHandler(this.objZalvovexButtonAtras_Click);
            // 
            // objZalvovexButtonPrimero
            // 
            this.objZalvovexButtonPrimero.Clave = false;
            this.objZalvovexButtonPrimero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(376, 8);
            this.objZalvovexButtonPrimero.ModificableDiseño = true;
            this.objZalvovexButtonPrimero.ModificableHabilitado = true;
            this.objZalvovexButtonPrimero.ModificableVisible = true;
            this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
            this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(33, 23);
            this.objZalvovexButtonPrimero.SoloLectura = false;
            this.objZalvovexButtonPrimero.TabIndex = 4;
            this.objZalvovexButtonPrimero.Text = "<<";
            this.objZalvovexButtonPrimero.Click += new System.EventHandler(this.objZalvovexButtonPrimero_Click);
            // 
            // objZalvovexTextEditorNumeroRegistro
            // 
            this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
            this.objZalvovexTextEditorNumeroRegistro.Clave = false;
            this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
            this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(432, 9);
            this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
            this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
            this.objZalvovexTextEditorNumeroRegistro.TabIndex = 6;
            appearance8.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance8.ForeColorDisabled = System.Drawing.Color.Black;
            appearance8.TextHAlignAsString = "Right";
            this.objZalvovexTextEditorNumeroRegistro.Appearance = appearance8;
            // 
            // objSshmGroupBoxAnalisis
            // 
            this.objSshmGroupBoxAnalisis.Clave = false;
            this.objSshmGroupBoxAnalisis.ColorDeFondo = System.Drawing.Color.Empty;
            this.objSshmGroupBoxAnalisis.Controls.Add(this.objZalvovexTextEditorCodigo);
            this.objSshmGroupBoxAnalisis.Controls.Add(this.objZalvovexLabelDescripcion);
            this.objSshmGroupBoxAnalisis.Controls.Add(this.objZalvovexTextEditorDescripcion);
            this.objSshmGroupBoxAnalisis.Controls.Add(this.objZalvovexButtonBusquedaAnalisisViabilidad);
            this.objSshmGroupBoxAnalisis.Controls.Add(this.objZalvovexLabelCodigo);
            this.objSshmGroupBoxAnalisis.Location = new System.Drawing.Point(8, 40);
            this.objSshmGroupBoxAnalisis.ModificableDiseño = true;
            this.objSshmGroupBoxAnalisis.ModificableHabilitado = true;
            this.objSshmGroupBoxAnalisis.ModificableVisible = true;
            this.objSshmGroupBoxAnalisis.Name = "objSshmGroupBoxAnalisis";
            this.objSshmGroupBoxAnalisis.Size = new System.Drawing.Size(592, 48);
            this.objSshmGroupBoxAnalisis.SoloLectura = false;
            this.objSshmGroupBoxAnalisis.TabIndex = 11;
            this.objSshmGroupBoxAnalisis.TabStop = false;
            this.objSshmGroupBoxAnalisis.Text = "Análisis";
            // 
            // objZalvovexTextEditorCodigo
            // 
            this.objZalvovexTextEditorCodigo.AutoSize = false;
            this.objZalvovexTextEditorCodigo.Clave = false;
            this.objZalvovexTextEditorCodigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigo.Location = new System.Drawing.Point(64, 16);
            this.objZalvovexTextEditorCodigo.MaxLength = 10;
            this.objZalvovexTextEditorCodigo.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigo.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigo.ModificableVisible = false;
            this.objZalvovexTextEditorCodigo.Name = "objZalvovexTextEditorCodigo";
            this.objZalvovexTextEditorCodigo.Size = new System.Drawing.Size(56, 20);
            this.objZalvovexTextEditorCodigo.SoloLectura = false;
            this.objZalvovexTextEditorCodigo.TabIndex = 1;
            this.objZalvovexTextEditorCodigo.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCodigo_ValueChanged);
            this.objZalvovexTextEditorCodigo.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigo_Leave);
            // 
            // objZalvovexLabelDescripcion
            // 
            this.objZalvovexLabelDescripcion.Clave = false;
            this.objZalvovexLabelDescripcion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDescripcion.Location = new System.Drawing.Point(192, 19);
            this.objZalvovexLabelDescripcion.ModificableDiseño = true;
            this.objZalvovexLabelDescripcion.ModificableHabilitado = true;
            this.objZalvovexLabelDescripcion.ModificableVisible = true;
            this.objZalvovexLabelDescripcion.Name = "objZalvovexLabelDescripcion";
            this.objZalvovexLabelDescripcion.Size = new System.Drawing.Size(80, 14);
            this.objZalvovexLabelDescripcion.SoloLectura = false;
            this.objZalvovexLabelDescripcion.TabIndex = 3;
            this.objZalvovexLabelDescripcion.Text = "Descripción";
            // 
            // objZalvovexTextEditorDescripcion
            // 
            this.objZalvovexTextEditorDescripcion.AutoSize = false;
            this.objZalvovexTextEditorDescripcion.Clave = false;
            this.objZalvovexTextEditorDescripcion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcion.Location = new System.Drawing.Point(272, 16);
            this.objZalvovexTextEditorDescripcion.MaxLength = 40;
            this.objZalvovexTextEditorDescripcion.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcion.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcion.Name = "objZalvovexTextEditorDescripcion";
            this.objZalvovexTextEditorDescripcion.Size = new System.Drawing.Size(296, 20);
            this.objZalvovexTextEditorDescripcion.SoloLectura = false;
            this.objZalvovexTextEditorDescripcion.TabIndex = 4;
            // 
            // objZalvovexButtonBusquedaAnalisisViabilidad
            // 
            this.objZalvovexButtonBusquedaAnalisisViabilidad.Clave = false;
            this.objZalvovexButtonBusquedaAnalisisViabilidad.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaAnalisisViabilidad.Location = new System.Drawing.Point(136, 14);
            this.objZalvovexButtonBusquedaAnalisisViabilidad.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaAnalisisViabilidad.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaAnalisisViabilidad.ModificableVisible = true;
            this.objZalvovexButtonBusquedaAnalisisViabilidad.Name = "objZalvovexButtonBusquedaAnalisisViabilidad";
            this.objZalvovexButtonBusquedaAnalisisViabilidad.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaAnalisisViabilidad.SoloLectura = false;
            this.objZalvovexButtonBusquedaAnalisisViabilidad.TabIndex = 2;
            this.objZalvovexButtonBusquedaAnalisisViabilidad.Text = "B";
            this.objZalvovexButtonBusquedaAnalisisViabilidad.Click += new System.EventHandler(this.objZalvovexButtonBusquedaAnalisisViabilidad_Click);
            // 
            // objZalvovexLabelCodigo
            // 
            this.objZalvovexLabelCodigo.Clave = false;
            this.objZalvovexLabelCodigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigo.Location = new System.Drawing.Point(16, 19);
            this.objZalvovexLabelCodigo.ModificableDiseño = true;
            this.objZalvovexLabelCodigo.ModificableHabilitado = true;
            this.objZalvovexLabelCodigo.ModificableVisible = true;
            this.objZalvovexLabelCodigo.Name = "objZalvovexLabelCodigo";
            this.objZalvovexLabelCodigo.Size = new System.Drawing.Size(48, 14);
            this.objZalvovexLabelCodigo.SoloLectura = false;
            this.objZalvovexLabelCodigo.TabIndex = 0;
            this.objZalvovexLabelCodigo.Text = "Código";
            // 
            // objZalvovexGroupBoxParametros
            // 
            this.objZalvovexGroupBoxParametros.Clave = false;
            this.objZalvovexGroupBoxParametros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxParametros.Controls.Add(this.objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno);
            this.objZalvovexGroupBoxParametros.Controls.Add(this.objZalvovexNumericEditorIndiceDeEdificabilidad);
            this.objZalvovexGroupBoxParametros.Controls.Add(this.objZalvovexNumericEditor_MetrosCuadradosTerreno);
            this.objZalvovexGroupBoxParametros.Controls.Add(this.objZalvovexButtonBusqueda_PresupuestoMaestro);
            this.objZalvovexGroupBoxParametros.Controls.Add(this.objZalvovexTextEditorPresupuestoMaestro);
            this.objZalvovexGroupBoxParametros.Controls.Add(this.objZalvovexCurrencyEditorPrecioMetroCuadradoVenta);
            this.objZalvovexGroupBoxParametros.Controls.Add(this.objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion);
            this.objZalvovexGroupBoxParametros.Controls.Add(this.objZalvovexLabelPrecioMetroCuadradoConstruccion);
            this.objZalvovexGroupBoxParametros.Controls.Add(this.objZalvovexLabelPrecioMetroCuadradoTerreno);
            this.objZalvovexGroupBoxParametros.Controls.Add(this.objZalvovexLabelMetrosCuadradosTerreno);
            this.objZalvovexGroupBoxParametros.Controls.Add(this.objZalvovexLabelPresupuestoMaestro);
            this.objZalvovexGroupBoxParametros.Controls.Add(this.objZalvovexLabelPrecioMetroCuadradoVenta);
            this.objZalvovexGroupBoxParametros.Controls.Add(this.objZalvovexLabelIndiceEdificabilidad);
            this.objZalvovexGroupBoxParametros.Location = new System.Drawing.Point(8, 96);
            this.objZalvovexGroupBoxParametros.ModificableDiseño = true;
            this.objZalvovexGroupBoxParametros.ModificableHabilitado = true;
            this.objZalvovexGroupBoxParametros.ModificableVisible = true;
            this.objZalvovexGroupBoxParametros.Name = "objZalvovexGroupBoxParametros";
            this.objZalvovexGroupBoxParametros.Size = new System.Drawing.Size(592, 104);
            this.objZalvovexGroupBoxParametros.SoloLectura = false;
            this.objZalvovexGroupBoxParametros.TabIndex = 12;
            this.objZalvovexGroupBoxParametros.TabStop = false;
            this.objZalvovexGroupBoxParametros.Text = "Parámetros";
            // 
            // objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno
            // 
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno.Clave = false;
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno.Location = new System.Drawing.Point(192, 48);
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno.MaskInput = "";
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno.ModificableVisible = true;
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno.Name = "objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno";
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno.SoloLectura = false;
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno.TabIndex = 5;
            // 
            // objZalvovexNumericEditorIndiceDeEdificabilidad
            // 
            this.objZalvovexNumericEditorIndiceDeEdificabilidad.Clave = false;
            this.objZalvovexNumericEditorIndiceDeEdificabilidad.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorIndiceDeEdificabilidad.Location = new System.Drawing.Point(472, 24);
            this.objZalvovexNumericEditorIndiceDeEdificabilidad.MaskInput = "{double:3.6}";
            this.objZalvovexNumericEditorIndiceDeEdificabilidad.MaxValue = 99.999999D;
            this.objZalvovexNumericEditorIndiceDeEdificabilidad.MinValue = 0;
            this.objZalvovexNumericEditorIndiceDeEdificabilidad.ModificableDiseño = true;
            this.objZalvovexNumericEditorIndiceDeEdificabilidad.ModificableHabilitado = true;
            this.objZalvovexNumericEditorIndiceDeEdificabilidad.ModificableVisible = true;
            this.objZalvovexNumericEditorIndiceDeEdificabilidad.Name = "objZalvovexNumericEditorIndiceDeEdificabilidad";
            this.objZalvovexNumericEditorIndiceDeEdificabilidad.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorIndiceDeEdificabilidad.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexNumericEditorIndiceDeEdificabilidad.SoloLectura = false;
            this.objZalvovexNumericEditorIndiceDeEdificabilidad.TabIndex = 3;
            // 
            // objZalvovexNumericEditor_MetrosCuadradosTerreno
            // 
            this.objZalvovexNumericEditor_MetrosCuadradosTerreno.Clave = false;
            this.objZalvovexNumericEditor_MetrosCuadradosTerreno.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_MetrosCuadradosTerreno.Location = new System.Drawing.Point(192, 24);
            this.objZalvovexNumericEditor_MetrosCuadradosTerreno.MinValue = 0;
            this.objZalvovexNumericEditor_MetrosCuadradosTerreno.ModificableDiseño = true;
            this.objZalvovexNumericEditor_MetrosCuadradosTerreno.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_MetrosCuadradosTerreno.ModificableVisible = true;
            this.objZalvovexNumericEditor_MetrosCuadradosTerreno.Name = "objZalvovexNumericEditor_MetrosCuadradosTerreno";
            this.objZalvovexNumericEditor_MetrosCuadradosTerreno.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditor_MetrosCuadradosTerreno.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexNumericEditor_MetrosCuadradosTerreno.SoloLectura = false;
            this.objZalvovexNumericEditor_MetrosCuadradosTerreno.TabIndex = 1;
            // 
            // objZalvovexButtonBusqueda_PresupuestoMaestro
            // 
            this.objZalvovexButtonBusqueda_PresupuestoMaestro.Clave = false;
            this.objZalvovexButtonBusqueda_PresupuestoMaestro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusqueda_PresupuestoMaestro.Location = new System.Drawing.Point(548, 70);
            this.objZalvovexButtonBusqueda_PresupuestoMaestro.ModificableDiseño = true;
            this.objZalvovexButtonBusqueda_PresupuestoMaestro.ModificableHabilitado = true;
            this.objZalvovexButtonBusqueda_PresupuestoMaestro.ModificableVisible = true;
            this.objZalvovexButtonBusqueda_PresupuestoMaestro.Name = "objZalvovexButtonBusqueda_PresupuestoMaestro";
            this.objZalvovexButtonBusqueda_PresupuestoMaestro.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusqueda_PresupuestoMaestro.SoloLectura = false;
            this.objZalvovexButtonBusqueda_PresupuestoMaestro.TabIndex = 12;
            this.objZalvovexButtonBusqueda_PresupuestoMaestro.Text = "B";
            this.objZalvovexButtonBusqueda_PresupuestoMaestro.Click += new System.EventHandler(this.objZalvovexButtonBusqueda_PresupuestoMaestro_Click);
            // 
            // objZalvovexTextEditorPresupuestoMaestro
            // 
            this.objZalvovexTextEditorPresupuestoMaestro.AutoSize = false;
            this.objZalvovexTextEditorPresupuestoMaestro.Clave = false;
            this.objZalvovexTextEditorPresupuestoMaestro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPresupuestoMaestro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorPresupuestoMaestro.Enabled = false;
            this.objZalvovexTextEditorPresupuestoMaestro.Location = new System.Drawing.Point(472, 72);
            this.objZalvovexTextEditorPresupuestoMaestro.MaxLength = 4;
            this.objZalvovexTextEditorPresupuestoMaestro.ModificableDiseño = true;
            this.objZalvovexTextEditorPresupuestoMaestro.ModificableHabilitado = true;
            this.objZalvovexTextEditorPresupuestoMaestro.ModificableVisible = false;
            this.objZalvovexTextEditorPresupuestoMaestro.Name = "objZalvovexTextEditorPresupuestoMaestro";
            this.objZalvovexTextEditorPresupuestoMaestro.Size = new System.Drawing.Size(48, 20);
            this.objZalvovexTextEditorPresupuestoMaestro.SoloLectura = false;
            this.objZalvovexTextEditorPresupuestoMaestro.TabIndex = 11;
            // 
            // objZalvovexCurrencyEditorPrecioMetroCuadradoVenta
            // 
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoVenta.Clave = false;
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoVenta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoVenta.Location = new System.Drawing.Point(472, 48);
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoVenta.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoVenta.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoVenta.ModificableVisible = true;
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoVenta.Name = "objZalvovexCurrencyEditorPrecioMetroCuadradoVenta";
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoVenta.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoVenta.SoloLectura = false;
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoVenta.TabIndex = 7;
            // 
            // objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion
            // 
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion.Clave = false;
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion.Location = new System.Drawing.Point(192, 72);
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion.MaskInput = "";
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion.ModificableVisible = true;
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion.Name = "objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion";
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion.SoloLectura = false;
            this.objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion.TabIndex = 9;
            // 
            // objZalvovexLabelPrecioMetroCuadradoConstruccion
            // 
            this.objZalvovexLabelPrecioMetroCuadradoConstruccion.Clave = false;
            this.objZalvovexLabelPrecioMetroCuadradoConstruccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPrecioMetroCuadradoConstruccion.Location = new System.Drawing.Point(8, 75);
            this.objZalvovexLabelPrecioMetroCuadradoConstruccion.ModificableDiseño = true;
            this.objZalvovexLabelPrecioMetroCuadradoConstruccion.ModificableHabilitado = true;
            this.objZalvovexLabelPrecioMetroCuadradoConstruccion.ModificableVisible = true;
            this.objZalvovexLabelPrecioMetroCuadradoConstruccion.Name = "objZalvovexLabelPrecioMetroCuadradoConstruccion";
            this.objZalvovexLabelPrecioMetroCuadradoConstruccion.Size = new System.Drawing.Size(192, 14);
            this.objZalvovexLabelPrecioMetroCuadradoConstruccion.SoloLectura = false;
            this.objZalvovexLabelPrecioMetroCuadradoConstruccion.TabIndex = 8;
            this.objZalvovexLabelPrecioMetroCuadradoConstruccion.Text = "Precio Metro Cuadrado Construcción";
            // 
            // objZalvovexLabelPrecioMetroCuadradoTerreno
            // 
            this.objZalvovexLabelPrecioMetroCuadradoTerreno.Clave = false;
            this.objZalvovexLabelPrecioMetroCuadradoTerreno.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPrecioMetroCuadradoTerreno.Location = new System.Drawing.Point(8, 51);
            this.objZalvovexLabelPrecioMetroCuadradoTerreno.ModificableDiseño = true;
            this.objZalvovexLabelPrecioMetroCuadradoTerreno.ModificableHabilitado = true;
            this.objZalvovexLabelPrecioMetroCuadradoTerreno.ModificableVisible = true;
            this.objZalvovexLabelPrecioMetroCuadradoTerreno.Name = "objZalvovexLabelPrecioMetroCuadradoTerreno";
            this.objZalvovexLabelPrecioMetroCuadradoTerreno.Size = new System.Drawing.Size(192, 14);
            this.objZalvovexLabelPrecioMetroCuadradoTerreno.SoloLectura = false;
            this.objZalvovexLabelPrecioMetroCuadradoTerreno.TabIndex = 4;
            this.objZalvovexLabelPrecioMetroCuadradoTerreno.Text = "Precio Metro Cuadrado Terreno";
            // 
            // objZalvovexLabelMetrosCuadradosTerreno
            // 
            this.objZalvovexLabelMetrosCuadradosTerreno.Clave = false;
            this.objZalvovexLabelMetrosCuadradosTerreno.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMetrosCuadradosTerreno.Location = new System.Drawing.Point(8, 27);
            this.objZalvovexLabelMetrosCuadradosTerreno.ModificableDiseño = true;
            this.objZalvovexLabelMetrosCuadradosTerreno.ModificableHabilitado = true;
            this.objZalvovexLabelMetrosCuadradosTerreno.ModificableVisible = true;
            this.objZalvovexLabelMetrosCuadradosTerreno.Name = "objZalvovexLabelMetrosCuadradosTerreno";
            this.objZalvovexLabelMetrosCuadradosTerreno.Size = new System.Drawing.Size(176, 14);
            this.objZalvovexLabelMetrosCuadradosTerreno.SoloLectura = false;
            this.objZalvovexLabelMetrosCuadradosTerreno.TabIndex = 0;
            this.objZalvovexLabelMetrosCuadradosTerreno.Text = "Metros Cuadrados Terreno";
            // 
            // objZalvovexLabelPresupuestoMaestro
            // 
            this.objZalvovexLabelPresupuestoMaestro.Clave = false;
            this.objZalvovexLabelPresupuestoMaestro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPresupuestoMaestro.Location = new System.Drawing.Point(320, 75);
            this.objZalvovexLabelPresupuestoMaestro.ModificableDiseño = true;
            this.objZalvovexLabelPresupuestoMaestro.ModificableHabilitado = true;
            this.objZalvovexLabelPresupuestoMaestro.ModificableVisible = true;
            this.objZalvovexLabelPresupuestoMaestro.Name = "objZalvovexLabelPresupuestoMaestro";
            this.objZalvovexLabelPresupuestoMaestro.Size = new System.Drawing.Size(160, 14);
            this.objZalvovexLabelPresupuestoMaestro.SoloLectura = false;
            this.objZalvovexLabelPresupuestoMaestro.TabIndex = 10;
            this.objZalvovexLabelPresupuestoMaestro.Text = "Presupuesto Maestro";
            // 
            // objZalvovexLabelPrecioMetroCuadradoVenta
            // 
            this.objZalvovexLabelPrecioMetroCuadradoVenta.Clave = false;
            this.objZalvovexLabelPrecioMetroCuadradoVenta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPrecioMetroCuadradoVenta.Location = new System.Drawing.Point(320, 51);
            this.objZalvovexLabelPrecioMetroCuadradoVenta.ModificableDiseño = true;
            this.objZalvovexLabelPrecioMetroCuadradoVenta.ModificableHabilitado = true;
            this.objZalvovexLabelPrecioMetroCuadradoVenta.ModificableVisible = true;
            this.objZalvovexLabelPrecioMetroCuadradoVenta.Name = "objZalvovexLabelPrecioMetroCuadradoVenta";
            this.objZalvovexLabelPrecioMetroCuadradoVenta.Size = new System.Drawing.Size(160, 14);
            this.objZalvovexLabelPrecioMetroCuadradoVenta.SoloLectura = false;
            this.objZalvovexLabelPrecioMetroCuadradoVenta.TabIndex = 6;
            this.objZalvovexLabelPrecioMetroCuadradoVenta.Text = "Precio Metro Cuadrado Venta";
            // 
            // objZalvovexLabelIndiceEdificabilidad
            // 
            this.objZalvovexLabelIndiceEdificabilidad.Clave = false;
            this.objZalvovexLabelIndiceEdificabilidad.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelIndiceEdificabilidad.Location = new System.Drawing.Point(320, 27);
            this.objZalvovexLabelIndiceEdificabilidad.ModificableDiseño = true;
            this.objZalvovexLabelIndiceEdificabilidad.ModificableHabilitado = true;
            this.objZalvovexLabelIndiceEdificabilidad.ModificableVisible = true;
            this.objZalvovexLabelIndiceEdificabilidad.Name = "objZalvovexLabelIndiceEdificabilidad";
            this.objZalvovexLabelIndiceEdificabilidad.Size = new System.Drawing.Size(160, 14);
            this.objZalvovexLabelIndiceEdificabilidad.SoloLectura = false;
            this.objZalvovexLabelIndiceEdificabilidad.TabIndex = 2;
            this.objZalvovexLabelIndiceEdificabilidad.Text = "Índice de Edificabilidad";
            // 
            // objZalvovexGroupBoxCalculo
            // 
            this.objZalvovexGroupBoxCalculo.Clave = false;
            this.objZalvovexGroupBoxCalculo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxCalculo.Controls.Add(this.objZalvovexButtonRecalcular);
            this.objZalvovexGroupBoxCalculo.Controls.Add(this.objZalvovexGroupBoxIngresos);
            this.objZalvovexGroupBoxCalculo.Controls.Add(this.objZalvovexGroupBoxCostos);
            this.objZalvovexGroupBoxCalculo.Controls.Add(this.objZalvovexGroupBoxValores);
            this.objZalvovexGroupBoxCalculo.Location = new System.Drawing.Point(8, 208);
            this.objZalvovexGroupBoxCalculo.ModificableDiseño = true;
            this.objZalvovexGroupBoxCalculo.ModificableHabilitado = true;
            this.objZalvovexGroupBoxCalculo.ModificableVisible = true;
            this.objZalvovexGroupBoxCalculo.Name = "objZalvovexGroupBoxCalculo";
            this.objZalvovexGroupBoxCalculo.Size = new System.Drawing.Size(592, 280);
            this.objZalvovexGroupBoxCalculo.SoloLectura = false;
            this.objZalvovexGroupBoxCalculo.TabIndex = 13;
            this.objZalvovexGroupBoxCalculo.TabStop = false;
            this.objZalvovexGroupBoxCalculo.Text = "Cálculo";
            // 
            // objZalvovexButtonRecalcular
            // 
            this.objZalvovexButtonRecalcular.Clave = false;
            this.objZalvovexButtonRecalcular.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRecalcular.Location = new System.Drawing.Point(8, 24);
            this.objZalvovexButtonRecalcular.ModificableDiseño = true;
            this.objZalvovexButtonRecalcular.ModificableHabilitado = true;
            this.objZalvovexButtonRecalcular.ModificableVisible = true;
            this.objZalvovexButtonRecalcular.Name = "objZalvovexButtonRecalcular";
            this.objZalvovexButtonRecalcular.Size = new System.Drawing.Size(75, 23);
            this.objZalvovexButtonRecalcular.SoloLectura = false;
            this.objZalvovexButtonRecalcular.TabIndex = 0;
            this.objZalvovexButtonRecalcular.Text = "Recalcular";
            this.objZalvovexButtonRecalcular.Click += new System.EventHandler(this.objZalvovexButtonRecalcular_Click);
            // 
            // objZalvovexGroupBoxIngresos
            // 
            this.objZalvovexGroupBoxIngresos.Clave = false;
            this.objZalvovexGroupBoxIngresos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxIngresos.Controls.Add(this.objZalvovexCurrencyEditorTotalIngresos);
            this.objZalvovexGroupBoxIngresos.Controls.Add(this.objZalvovexCurrencyEditorValorVenta);
            this.objZalvovexGroupBoxIngresos.Location = new System.Drawing.Point(336, 40);
            this.objZalvovexGroupBoxIngresos.ModificableDiseño = true;
            this.objZalvovexGroupBoxIngresos.ModificableHabilitado = true;
            this.objZalvovexGroupBoxIngresos.ModificableVisible = true;
            this.objZalvovexGroupBoxIngresos.Name = "objZalvovexGroupBoxIngresos";
            this.objZalvovexGroupBoxIngresos.Size = new System.Drawing.Size(112, 232);
            this.objZalvovexGroupBoxIngresos.SoloLectura = false;
            this.objZalvovexGroupBoxIngresos.TabIndex = 2;
            this.objZalvovexGroupBoxIngresos.TabStop = false;
            this.objZalvovexGroupBoxIngresos.Text = "Ingresos";
            // 
            // objZalvovexCurrencyEditorTotalIngresos
            // 
            this.objZalvovexCurrencyEditorTotalIngresos.Clave = false;
            this.objZalvovexCurrencyEditorTotalIngresos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotalIngresos.Location = new System.Drawing.Point(8, 200);
            this.objZalvovexCurrencyEditorTotalIngresos.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotalIngresos.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotalIngresos.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotalIngresos.Name = "objZalvovexCurrencyEditorTotalIngresos";
            this.objZalvovexCurrencyEditorTotalIngresos.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotalIngresos.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexCurrencyEditorTotalIngresos.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotalIngresos.TabIndex = 1;
            // 
            // objZalvovexCurrencyEditorValorVenta
            // 
            this.objZalvovexCurrencyEditorValorVenta.Clave = false;
            this.objZalvovexCurrencyEditorValorVenta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorValorVenta.Enabled = false;
            this.objZalvovexCurrencyEditorValorVenta.Location = new System.Drawing.Point(8, 88);
            this.objZalvovexCurrencyEditorValorVenta.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorValorVenta.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorValorVenta.ModificableVisible = true;
            this.objZalvovexCurrencyEditorValorVenta.Name = "objZalvovexCurrencyEditorValorVenta";
            this.objZalvovexCurrencyEditorValorVenta.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexCurrencyEditorValorVenta.SoloLectura = false;
            this.objZalvovexCurrencyEditorValorVenta.TabIndex = 0;
            // 
            // objZalvovexGroupBoxCostos
            // 
            this.objZalvovexGroupBoxCostos.Clave = false;
            this.objZalvovexGroupBoxCostos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxCostos.Controls.Add(this.objZalvovexCurrencyEditorTotalCostos);
            this.objZalvovexGroupBoxCostos.Controls.Add(this.objZalvovexCurrencyEditorValorTerreno);
            this.objZalvovexGroupBoxCostos.Controls.Add(this.objZalvovexCurrencyEditorValorConstruccion);
            this.objZalvovexGroupBoxCostos.Controls.Add(this.objZalvovexCurrencyEditorValorRestoGastos);
            this.objZalvovexGroupBoxCostos.Location = new System.Drawing.Point(456, 40);
            this.objZalvovexGroupBoxCostos.ModificableDiseño = true;
            this.objZalvovexGroupBoxCostos.ModificableHabilitado = true;
            this.objZalvovexGroupBoxCostos.ModificableVisible = true;
            this.objZalvovexGroupBoxCostos.Name = "objZalvovexGroupBoxCostos";
            this.objZalvovexGroupBoxCostos.Size = new System.Drawing.Size(112, 232);
            this.objZalvovexGroupBoxCostos.SoloLectura = false;
            this.objZalvovexGroupBoxCostos.TabIndex = 3;
            this.objZalvovexGroupBoxCostos.TabStop = false;
            this.objZalvovexGroupBoxCostos.Text = "Costos";
            // 
            // objZalvovexCurrencyEditorTotalCostos
            // 
            this.objZalvovexCurrencyEditorTotalCostos.Clave = false;
            this.objZalvovexCurrencyEditorTotalCostos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotalCostos.Location = new System.Drawing.Point(8, 200);
            this.objZalvovexCurrencyEditorTotalCostos.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotalCostos.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotalCostos.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotalCostos.Name = "objZalvovexCurrencyEditorTotalCostos";
            this.objZalvovexCurrencyEditorTotalCostos.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotalCostos.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexCurrencyEditorTotalCostos.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotalCostos.TabIndex = 3;
            // 
            // objZalvovexCurrencyEditorValorTerreno
            // 
            this.objZalvovexCurrencyEditorValorTerreno.Clave = false;
            this.objZalvovexCurrencyEditorValorTerreno.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorValorTerreno.Enabled = false;
            this.objZalvovexCurrencyEditorValorTerreno.Location = new System.Drawing.Point(8, 112);
            this.objZalvovexCurrencyEditorValorTerreno.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorValorTerreno.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorValorTerreno.ModificableVisible = true;
            this.objZalvovexCurrencyEditorValorTerreno.Name = "objZalvovexCurrencyEditorValorTerreno";
            this.objZalvovexCurrencyEditorValorTerreno.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexCurrencyEditorValorTerreno.SoloLectura = false;
            this.objZalvovexCurrencyEditorValorTerreno.TabIndex = 0;
            // 
            // objZalvovexCurrencyEditorValorConstruccion
            // 
            this.objZalvovexCurrencyEditorValorConstruccion.Clave = false;
            this.objZalvovexCurrencyEditorValorConstruccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorValorConstruccion.Enabled = false;
            this.objZalvovexCurrencyEditorValorConstruccion.Location = new System.Drawing.Point(8, 136);
            this.objZalvovexCurrencyEditorValorConstruccion.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorValorConstruccion.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorValorConstruccion.ModificableVisible = true;
            this.objZalvovexCurrencyEditorValorConstruccion.Name = "objZalvovexCurrencyEditorValorConstruccion";
            this.objZalvovexCurrencyEditorValorConstruccion.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexCurrencyEditorValorConstruccion.SoloLectura = false;
            this.objZalvovexCurrencyEditorValorConstruccion.TabIndex = 1;
            // 
            // objZalvovexCurrencyEditorValorRestoGastos
            // 
            this.objZalvovexCurrencyEditorValorRestoGastos.Clave = false;
            this.objZalvovexCurrencyEditorValorRestoGastos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorValorRestoGastos.Enabled = false;
            this.objZalvovexCurrencyEditorValorRestoGastos.Location = new System.Drawing.Point(8, 160);
            this.objZalvovexCurrencyEditorValorRestoGastos.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorValorRestoGastos.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorValorRestoGastos.ModificableVisible = true;
            this.objZalvovexCurrencyEditorValorRestoGastos.Name = "objZalvovexCurrencyEditorValorRestoGastos";
            this.objZalvovexCurrencyEditorValorRestoGastos.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexCurrencyEditorValorRestoGastos.SoloLectura = false;
            this.objZalvovexCurrencyEditorValorRestoGastos.TabIndex = 2;
            // 
            // objZalvovexGroupBoxValores
            // 
            this.objZalvovexGroupBoxValores.Clave = false;
            this.objZalvovexGroupBoxValores.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxValores.Controls.Add(this.objZalvovexNumericEditor_MetrosCuadradosAConstruirManual);
            this.objZalvovexGroupBoxValores.Controls.Add(this.objZalvovexNumericEditor_MetrosCuadradosAConstruir);
            this.objZalvovexGroupBoxValores.Controls.Add(this.objZalvovexButtonCopiarPresupuesto);
            this.objZalvovexGroupBoxValores.Controls.Add(this.objZalvovexLabelValorRestoGastos);
            this.objZalvovexGroupBoxValores.Controls.Add(this.objZalvovexLabelValorTerreno);
            this.objZalvovexGroupBoxValores.Controls.Add(this.objZalvovexLabelValorConstruccion);
            this.objZalvovexGroupBoxValores.Controls.Add(this.objZalvovexLabelValorVenta);
            this.objZalvovexGroupBoxValores.Controls.Add(this.objZalvovexButtonVerDetalle);
            this.objZalvovexGroupBoxValores.Controls.Add(this.objZalvovexLabelMetrosCuadradosAConstruir);
            this.objZalvovexGroupBoxValores.Location = new System.Drawing.Point(8, 56);
            this.objZalvovexGroupBoxValores.ModificableDiseño = true;
            this.objZalvovexGroupBoxValores.ModificableHabilitado = true;
            this.objZalvovexGroupBoxValores.ModificableVisible = true;
            this.objZalvovexGroupBoxValores.Name = "objZalvovexGroupBoxValores";
            this.objZalvovexGroupBoxValores.Size = new System.Drawing.Size(576, 176);
            this.objZalvovexGroupBoxValores.SoloLectura = false;
            this.objZalvovexGroupBoxValores.TabIndex = 1;
            this.objZalvovexGroupBoxValores.TabStop = false;
            this.objZalvovexGroupBoxValores.Text = "Valores";
            // 
            // objZalvovexNumericEditor_MetrosCuadradosAConstruirManual
            // 
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruirManual.Clave = false;
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruirManual.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruirManual.Location = new System.Drawing.Point(200, 48);
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruirManual.MinValue = 0;
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruirManual.ModificableDiseño = true;
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruirManual.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruirManual.ModificableVisible = true;
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruirManual.Name = "objZalvovexNumericEditor_MetrosCuadradosAConstruirManual";
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruirManual.Nullable = true;
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruirManual.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruirManual.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruirManual.SoloLectura = false;
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruirManual.TabIndex = 2;
            // 
            // objZalvovexNumericEditor_MetrosCuadradosAConstruir
            // 
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruir.Clave = false;
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruir.Enabled = false;
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruir.Location = new System.Drawing.Point(200, 24);
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruir.MinValue = 0;
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruir.ModificableDiseño = true;
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruir.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruir.ModificableVisible = true;
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruir.Name = "objZalvovexNumericEditor_MetrosCuadradosAConstruir";
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruir.Nullable = true;
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruir.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruir.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruir.SoloLectura = false;
            this.objZalvovexNumericEditor_MetrosCuadradosAConstruir.TabIndex = 1;
            // 
            // objZalvovexButtonCopiarPresupuesto
            // 
            this.objZalvovexButtonCopiarPresupuesto.Clave = false;
            this.objZalvovexButtonCopiarPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCopiarPresupuesto.Location = new System.Drawing.Point(192, 144);
            this.objZalvovexButtonCopiarPresupuesto.ModificableDiseño = true;
            this.objZalvovexButtonCopiarPresupuesto.ModificableHabilitado = true;
            this.objZalvovexButtonCopiarPresupuesto.ModificableVisible = true;
            this.objZalvovexButtonCopiarPresupuesto.Name = "objZalvovexButtonCopiarPresupuesto";
            this.objZalvovexButtonCopiarPresupuesto.Size = new System.Drawing.Size(120, 23);
            this.objZalvovexButtonCopiarPresupuesto.SoloLectura = false;
            this.objZalvovexButtonCopiarPresupuesto.TabIndex = 8;
            this.objZalvovexButtonCopiarPresupuesto.Text = "Copiar Presupuesto";
            this.objZalvovexButtonCopiarPresupuesto.Click += new System.EventHandler(this.objZalvovexButtonCopiarPresupuesto_Click);
            // 
            // objZalvovexLabelValorRestoGastos
            // 
            this.objZalvovexLabelValorRestoGastos.Clave = false;
            this.objZalvovexLabelValorRestoGastos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelValorRestoGastos.Location = new System.Drawing.Point(8, 147);
            this.objZalvovexLabelValorRestoGastos.ModificableDiseño = true;
            this.objZalvovexLabelValorRestoGastos.ModificableHabilitado = true;
            this.objZalvovexLabelValorRestoGastos.ModificableVisible = true;
            this.objZalvovexLabelValorRestoGastos.Name = "objZalvovexLabelValorRestoGastos";
            this.objZalvovexLabelValorRestoGastos.Size = new System.Drawing.Size(104, 14);
            this.objZalvovexLabelValorRestoGastos.SoloLectura = false;
            this.objZalvovexLabelValorRestoGastos.TabIndex = 6;
            this.objZalvovexLabelValorRestoGastos.Text = "Valor Resto Gastos";
            // 
            // objZalvovexLabelValorTerreno
            // 
            this.objZalvovexLabelValorTerreno.Clave = false;
            this.objZalvovexLabelValorTerreno.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelValorTerreno.Location = new System.Drawing.Point(8, 99);
            this.objZalvovexLabelValorTerreno.ModificableDiseño = true;
            this.objZalvovexLabelValorTerreno.ModificableHabilitado = true;
            this.objZalvovexLabelValorTerreno.ModificableVisible = true;
            this.objZalvovexLabelValorTerreno.Name = "objZalvovexLabelValorTerreno";
            this.objZalvovexLabelValorTerreno.Size = new System.Drawing.Size(104, 14);
            this.objZalvovexLabelValorTerreno.SoloLectura = false;
            this.objZalvovexLabelValorTerreno.TabIndex = 4;
            this.objZalvovexLabelValorTerreno.Text = "Valor Terreno";
            // 
            // objZalvovexLabelValorConstruccion
            // 
            this.objZalvovexLabelValorConstruccion.Clave = false;
            this.objZalvovexLabelValorConstruccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelValorConstruccion.Location = new System.Drawing.Point(8, 123);
            this.objZalvovexLabelValorConstruccion.ModificableDiseño = true;
            this.objZalvovexLabelValorConstruccion.ModificableHabilitado = true;
            this.objZalvovexLabelValorConstruccion.ModificableVisible = true;
            this.objZalvovexLabelValorConstruccion.Name = "objZalvovexLabelValorConstruccion";
            this.objZalvovexLabelValorConstruccion.Size = new System.Drawing.Size(104, 14);
            this.objZalvovexLabelValorConstruccion.SoloLectura = false;
            this.objZalvovexLabelValorConstruccion.TabIndex = 5;
            this.objZalvovexLabelValorConstruccion.Text = "Valor Construcción";
            // 
            // objZalvovexLabelValorVenta
            // 
            this.objZalvovexLabelValorVenta.Clave = false;
            this.objZalvovexLabelValorVenta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelValorVenta.Location = new System.Drawing.Point(8, 75);
            this.objZalvovexLabelValorVenta.ModificableDiseño = true;
            this.objZalvovexLabelValorVenta.ModificableHabilitado = true;
            this.objZalvovexLabelValorVenta.ModificableVisible = true;
            this.objZalvovexLabelValorVenta.Name = "objZalvovexLabelValorVenta";
            this.objZalvovexLabelValorVenta.Size = new System.Drawing.Size(104, 14);
            this.objZalvovexLabelValorVenta.SoloLectura = false;
            this.objZalvovexLabelValorVenta.TabIndex = 3;
            this.objZalvovexLabelValorVenta.Text = "Valor Venta";
            // 
            // objZalvovexButtonVerDetalle
            // 
            this.objZalvovexButtonVerDetalle.Clave = false;
            this.objZalvovexButtonVerDetalle.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonVerDetalle.Location = new System.Drawing.Point(112, 144);
            this.objZalvovexButtonVerDetalle.ModificableDiseño = true;
            this.objZalvovexButtonVerDetalle.ModificableHabilitado = true;
            this.objZalvovexButtonVerDetalle.ModificableVisible = true;
            this.objZalvovexButtonVerDetalle.Name = "objZalvovexButtonVerDetalle";
            this.objZalvovexButtonVerDetalle.Size = new System.Drawing.Size(75, 23);
            this.objZalvovexButtonVerDetalle.SoloLectura = false;
            this.objZalvovexButtonVerDetalle.TabIndex = 7;
            this.objZalvovexButtonVerDetalle.Text = "Ver Detalle";
            this.objZalvovexButtonVerDetalle.Click += new System.EventHandler(this.objZalvovexButtonVerDetalle_Click);
            // 
            // objZalvovexLabelMetrosCuadradosAConstruir
            // 
            this.objZalvovexLabelMetrosCuadradosAConstruir.Clave = false;
            this.objZalvovexLabelMetrosCuadradosAConstruir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMetrosCuadradosAConstruir.Location = new System.Drawing.Point(8, 27);
            this.objZalvovexLabelMetrosCuadradosAConstruir.ModificableDiseño = true;
            this.objZalvovexLabelMetrosCuadradosAConstruir.ModificableHabilitado = true;
            this.objZalvovexLabelMetrosCuadradosAConstruir.ModificableVisible = true;
            this.objZalvovexLabelMetrosCuadradosAConstruir.Name = "objZalvovexLabelMetrosCuadradosAConstruir";
            this.objZalvovexLabelMetrosCuadradosAConstruir.Size = new System.Drawing.Size(160, 14);
            this.objZalvovexLabelMetrosCuadradosAConstruir.SoloLectura = false;
            this.objZalvovexLabelMetrosCuadradosAConstruir.TabIndex = 0;
            this.objZalvovexLabelMetrosCuadradosAConstruir.Text = "Metros Cuadrados a Construir";
            // 
            // objZalvovexLabelNumeroRegistro
            // 
            this.objZalvovexLabelNumeroRegistro.Clave = false;
            this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(488, 12);
            this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
            this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
            this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(24, 14);
            this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
            this.objZalvovexLabelNumeroRegistro.TabIndex = 8;
            appearance147.TextHAlignAsString = "Left";
            this.objZalvovexLabelNumeroRegistro.Appearance = appearance147;
            // 
            // objZalvovexGroupBoxResultado
            // 
            this.objZalvovexGroupBoxResultado.Clave = false;
            this.objZalvovexGroupBoxResultado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxResultado.Controls.Add(this.objZalvovexCurrencyEditorBeneficioPerdida);
            this.objZalvovexGroupBoxResultado.Controls.Add(this.objZalvovexLabelBeneficioPerdida);
            this.objZalvovexGroupBoxResultado.Controls.Add(this.zalvovexLabel7);
            this.objZalvovexGroupBoxResultado.Controls.Add(this.objZalvovexNumericEditor_PorcentajeSobreVenta);
            this.objZalvovexGroupBoxResultado.Location = new System.Drawing.Point(8, 496);
            this.objZalvovexGroupBoxResultado.ModificableDiseño = true;
            this.objZalvovexGroupBoxResultado.ModificableHabilitado = true;
            this.objZalvovexGroupBoxResultado.ModificableVisible = true;
            this.objZalvovexGroupBoxResultado.Name = "objZalvovexGroupBoxResultado";
            this.objZalvovexGroupBoxResultado.Size = new System.Drawing.Size(592, 56);
            this.objZalvovexGroupBoxResultado.SoloLectura = false;
            this.objZalvovexGroupBoxResultado.TabIndex = 14;
            this.objZalvovexGroupBoxResultado.TabStop = false;
            this.objZalvovexGroupBoxResultado.Text = "Resultado";
            // 
            // objZalvovexCurrencyEditorBeneficioPerdida
            // 
            this.objZalvovexCurrencyEditorBeneficioPerdida.Clave = false;
            this.objZalvovexCurrencyEditorBeneficioPerdida.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorBeneficioPerdida.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexCurrencyEditorBeneficioPerdida.Location = new System.Drawing.Point(344, 24);
            this.objZalvovexCurrencyEditorBeneficioPerdida.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorBeneficioPerdida.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorBeneficioPerdida.ModificableVisible = true;
            this.objZalvovexCurrencyEditorBeneficioPerdida.Name = "objZalvovexCurrencyEditorBeneficioPerdida";
            this.objZalvovexCurrencyEditorBeneficioPerdida.ReadOnly = true;
            this.objZalvovexCurrencyEditorBeneficioPerdida.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexCurrencyEditorBeneficioPerdida.SoloLectura = true;
            this.objZalvovexCurrencyEditorBeneficioPerdida.TabIndex = 1;
            // 
            // objZalvovexLabelBeneficioPerdida
            // 
            this.objZalvovexLabelBeneficioPerdida.Clave = false;
            this.objZalvovexLabelBeneficioPerdida.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelBeneficioPerdida.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexLabelBeneficioPerdida.Location = new System.Drawing.Point(232, 27);
            this.objZalvovexLabelBeneficioPerdida.ModificableDiseño = true;
            this.objZalvovexLabelBeneficioPerdida.ModificableHabilitado = true;
            this.objZalvovexLabelBeneficioPerdida.ModificableVisible = true;
            this.objZalvovexLabelBeneficioPerdida.Name = "objZalvovexLabelBeneficioPerdida";
            this.objZalvovexLabelBeneficioPerdida.Size = new System.Drawing.Size(104, 14);
            this.objZalvovexLabelBeneficioPerdida.SoloLectura = false;
            this.objZalvovexLabelBeneficioPerdida.TabIndex = 0;
            // 
            // zalvovexLabel7
            // 
            this.zalvovexLabel7.Clave = false;
            this.zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel7.Location = new System.Drawing.Point(456, 27);
            this.zalvovexLabel7.ModificableDiseño = true;
            this.zalvovexLabel7.ModificableHabilitado = true;
            this.zalvovexLabel7.ModificableVisible = true;
            this.zalvovexLabel7.Name = "zalvovexLabel7";
            this.zalvovexLabel7.Size = new System.Drawing.Size(48, 14);
            this.zalvovexLabel7.SoloLectura = false;
            this.zalvovexLabel7.TabIndex = 2;
            this.zalvovexLabel7.Text = "% s/Vta.";
            // 
            // objZalvovexNumericEditor_PorcentajeSobreVenta
            // 
            this.objZalvovexNumericEditor_PorcentajeSobreVenta.Clave = false;
            this.objZalvovexNumericEditor_PorcentajeSobreVenta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_PorcentajeSobreVenta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexNumericEditor_PorcentajeSobreVenta.Location = new System.Drawing.Point(504, 24);
            this.objZalvovexNumericEditor_PorcentajeSobreVenta.MaskInput = "{double:5.2}";
            this.objZalvovexNumericEditor_PorcentajeSobreVenta.MaxValue = 99999;
            this.objZalvovexNumericEditor_PorcentajeSobreVenta.MinValue = 0;
            this.objZalvovexNumericEditor_PorcentajeSobreVenta.ModificableDiseño = true;
            this.objZalvovexNumericEditor_PorcentajeSobreVenta.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_PorcentajeSobreVenta.ModificableVisible = true;
            this.objZalvovexNumericEditor_PorcentajeSobreVenta.Name = "objZalvovexNumericEditor_PorcentajeSobreVenta";
            this.objZalvovexNumericEditor_PorcentajeSobreVenta.Nullable = true;
            this.objZalvovexNumericEditor_PorcentajeSobreVenta.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditor_PorcentajeSobreVenta.ReadOnly = true;
            this.objZalvovexNumericEditor_PorcentajeSobreVenta.Size = new System.Drawing.Size(56, 21);
            this.objZalvovexNumericEditor_PorcentajeSobreVenta.SoloLectura = true;
            this.objZalvovexNumericEditor_PorcentajeSobreVenta.TabIndex = 3;
            // 
            // objErrorProviderDescripcion
            // 
            this.objErrorProviderDescripcion.ContainerControl = this;
            // 
            // objErrorProviderMetrosCuadradosTerreno
            // 
            this.objErrorProviderMetrosCuadradosTerreno.ContainerControl = this;
            // 
            // objErrorProviderPrecioMetroCuadradoTerreno
            // 
            this.objErrorProviderPrecioMetroCuadradoTerreno.ContainerControl = this;
            // 
            // objErrorProviderPrecioMetroCuadradoConstruccion
            // 
            this.objErrorProviderPrecioMetroCuadradoConstruccion.ContainerControl = this;
            // 
            // objErrorProviderIndiceDeEdificabilidad
            // 
            this.objErrorProviderIndiceDeEdificabilidad.ContainerControl = this;
            // 
            // objErrorProviderPrecioMetroCuadradoVenta
            // 
            this.objErrorProviderPrecioMetroCuadradoVenta.ContainerControl = this;
            // 
            // objErrorProviderPresupuestoMaestro
            // 
            this.objErrorProviderPresupuestoMaestro.ContainerControl = this;
            // 
            // objErrorProviderMetrosCuadradosAConstruirManual
            // 
            this.objErrorProviderMetrosCuadradosAConstruirManual.ContainerControl = this;
            // 
            // FormAnalisisDeViabilidad
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(608, 557);
            this.Controls.Add(this.objZalvovexGroupBoxResultado);
            this.Controls.Add(this.objZalvovexLabelNumeroRegistro);
            this.Controls.Add(this.objZalvovexGroupBoxCalculo);
            this.Controls.Add(this.objZalvovexGroupBoxParametros);
            this.Controls.Add(this.objSshmGroupBoxAnalisis);
            this.Controls.Add(this.objZalvovexButtonNuevoRegistro);
            this.Controls.Add(this.objZalvovexLabelDe);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexButtonEliminar);
            this.Controls.Add(this.objZalvovexButtonUltimo);
            this.Controls.Add(this.objZalvovexButtonAdelante);
            this.Controls.Add(this.objZalvovexButtonAtras);
            this.Controls.Add(this.objZalvovexButtonPrimero);
            this.Controls.Add(this.objZalvovexTextEditorNumeroRegistro);
            this.Name = "FormAnalisisDeViabilidad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Análisis De Viabilidad";
            this.Closed += new System.EventHandler(this.FormAnalisisDeViabilidad_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAnalisisDeViabilidad_Closing);
            this.Load += new System.EventHandler(this.FormAnalisisDeViabilidad_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
            this.objSshmGroupBoxAnalisis.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcion)).EndInit();
            this.objZalvovexGroupBoxParametros.ResumeLayout(false);
            this.objZalvovexGroupBoxParametros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorIndiceDeEdificabilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_MetrosCuadradosTerreno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPresupuestoMaestro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMetroCuadradoVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion)).EndInit();
            this.objZalvovexGroupBoxCalculo.ResumeLayout(false);
            this.objZalvovexGroupBoxIngresos.ResumeLayout(false);
            this.objZalvovexGroupBoxIngresos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotalIngresos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorVenta)).EndInit();
            this.objZalvovexGroupBoxCostos.ResumeLayout(false);
            this.objZalvovexGroupBoxCostos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotalCostos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorTerreno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorConstruccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorRestoGastos)).EndInit();
            this.objZalvovexGroupBoxValores.ResumeLayout(false);
            this.objZalvovexGroupBoxValores.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_MetrosCuadradosAConstruirManual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_MetrosCuadradosAConstruir)).EndInit();
            this.objZalvovexGroupBoxResultado.ResumeLayout(false);
            this.objZalvovexGroupBoxResultado.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorBeneficioPerdida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_PorcentajeSobreVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderMetrosCuadradosTerreno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPrecioMetroCuadradoTerreno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPrecioMetroCuadradoConstruccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderIndiceDeEdificabilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPrecioMetroCuadradoVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPresupuestoMaestro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderMetrosCuadradosAConstruirManual)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Metodos Privados

        /// <summary>
        /// Validates the inputs before any save or recalculation. Stale icons are cleared first.
        /// Every rule is then checked without stopping at the first failure, so all problems are
        /// flagged at once, and the method returns false if any rule failed.
        /// </summary>
        private Boolean comprobacionesErrorProvider()
        {
            LimpiarControlError();
            Boolean bRet = true;

            // Description is required; an empty text fails.
            if (((objZalvovexTextEditorDescripcion).Text).Equals(""))
            {
                objErrorProviderDescripcion.SetError(objZalvovexTextEditorDescripcion, "Debe ingresar una descripción del Analisis de Viabilidad");
                bRet = false;
            }

            // A null numeric value converts to 0, so an empty land area fails the same way as an
            // explicit zero.
            if (Convert.ToDecimal(objZalvovexNumericEditor_MetrosCuadradosTerreno.Value) == 0)
            {
                objErrorProviderMetrosCuadradosTerreno.SetError(objZalvovexNumericEditor_MetrosCuadradosTerreno, "Debe ingresar los metros cuadrados del terreno");
                bRet = false;
            }

            // Currency editors expose a decimal value that is compared directly; zero means the
            // price was not entered.
            if (objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno.Value == 0)
            {
                objErrorProviderPrecioMetroCuadradoTerreno.SetError(objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno, "Debe ingresar el precio del metro cuadrado del terreno");
                bRet = false;
            }

            if (objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion.Value == 0)
            {
                objErrorProviderPrecioMetroCuadradoConstruccion.SetError(objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion, "Debe ingresar el precio del metro cuadrado de construcción");
                bRet = false;
            }

            if (Convert.ToDecimal(objZalvovexNumericEditorIndiceDeEdificabilidad.Value) == 0)
            {
                objErrorProviderIndiceDeEdificabilidad.SetError(objZalvovexNumericEditorIndiceDeEdificabilidad, "Debe ingresar el indice de edificabilidad");
                bRet = false;
            }

            if (objZalvovexCurrencyEditorPrecioMetroCuadradoVenta.Value == 0)
            {
                objErrorProviderPrecioMetroCuadradoVenta.SetError(objZalvovexCurrencyEditorPrecioMetroCuadradoVenta, "Debe ingresar el precio del metro cuadrado de venta");
                bRet = false;
            }

            // The master budget code is required because ReCalcular passes it to the
            // remaining-expenses lookup and the detail forms need it.
            if (((objZalvovexTextEditorPresupuestoMaestro).Text).Equals(""))
            {
                objErrorProviderPresupuestoMaestro.SetError(objZalvovexTextEditorPresupuestoMaestro, "Debe ingresar el presupuesto maestro");
                bRet = false;
            }

            // The computed area is derived here from the current inputs, with the same formula as
            // ReCalcular. Convert.ToDecimal
            // turns a null value into 0, so an empty manual area always passes.
            if (Convert.ToDecimal(objZalvovexNumericEditor_MetrosCuadradosAConstruirManual.Value) > Math.Round((Convert.ToDecimal(objZalvovexNumericEditor_MetrosCuadradosTerreno.Value) * Convert.ToDecimal(objZalvovexNumericEditorIndiceDeEdificabilidad.Value)),2))
            {
                // Example: 1000 m² of land with index 1.5 allows 1500 m²; a manual value of 1600
                // is flagged here, while 1500 or less passes.
                objErrorProviderMetrosCuadradosAConstruirManual.SetError(objZalvovexNumericEditor_MetrosCuadradosAConstruirManual, "El valor de los metros cuadrados a construir no puede ser mayor a los metros cuadrados a construir calculados");
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Asks whether to save only when the header object reports unsaved data. It returns Yes,
        /// No or Cancel from the prompt, or None when nothing is pending, and callers treat None
        /// like No. The prompt title is the lower-cased, translated form title.
        /// </summary>
        private DialogResult VerificarSiHayCambios(CancelEventArgs e)
        {
            if (!(objClassCabecera.IsDatosGuardadosEnBaseDatos()))
            {
                
                DialogResult = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("¿desea guardar los cambios?"),
                    Zalvovex.WinForms.Util.Regionalizar.traducirTexto(Text.ToLower()), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
                return DialogResult;
            }

            return DialogResult.None;
        }

        /// <summary>
        /// Metodo que inicializa el formulario
        /// </summary>
        private void InitializeForm()
        {
            #region Variables locales

            // Main connection, handed to the header object for all its queries.
            BBDD objBBDDOrathor = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

            string strSql;

            #endregion

            // Created before the header object, which receives it by reference and fills it.
            this.objDataTable = new DataTable();

            // Places each error icon at the right-hand middle of its editor with 2 pixels of
            // padding; the description provider keeps its default placement.
            objErrorProviderMetrosCuadradosTerreno.SetIconAlignment(objZalvovexNumericEditor_MetrosCuadradosTerreno, ErrorIconAlignment.MiddleRight);
            objErrorProviderMetrosCuadradosTerreno.SetIconPadding(objZalvovexNumericEditor_MetrosCuadradosTerreno, 2);

            objErrorProviderPrecioMetroCuadradoTerreno.SetIconAlignment(objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno, ErrorIconAlignment.MiddleRight);
            objErrorProviderPrecioMetroCuadradoTerreno.SetIconPadding(objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno, 2);

            objErrorProviderPrecioMetroCuadradoConstruccion.SetIconAlignment(objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion, ErrorIconAlignment.MiddleRight);
            objErrorProviderPrecioMetroCuadradoConstruccion.SetIconPadding(objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion, 2);            

            objErrorProviderIndiceDeEdificabilidad.SetIconAlignment(objZalvovexNumericEditorIndiceDeEdificabilidad, ErrorIconAlignment.MiddleRight);
            objErrorProviderIndiceDeEdificabilidad.SetIconPadding(objZalvovexNumericEditorIndiceDeEdificabilidad, 2);

            objErrorProviderPrecioMetroCuadradoVenta.SetIconAlignment(objZalvovexCurrencyEditorPrecioMetroCuadradoVenta, ErrorIconAlignment.MiddleRight);
            objErrorProviderPrecioMetroCuadradoVenta.SetIconPadding(objZalvovexCurrencyEditorPrecioMetroCuadradoVenta, 2);

            objErrorProviderPresupuestoMaestro.SetIconAlignment(objZalvovexTextEditorPresupuestoMaestro, ErrorIconAlignment.MiddleRight);
            objErrorProviderPresupuestoMaestro.SetIconPadding(objZalvovexTextEditorPresupuestoMaestro, 2);

            objErrorProviderMetrosCuadradosAConstruirManual.SetIconAlignment(objZalvovexNumericEditor_MetrosCuadradosAConstruirManual, ErrorIconAlignment.MiddleRight);
            objErrorProviderMetrosCuadradosAConstruirManual.SetIconPadding(objZalvovexNumericEditor_MetrosCuadradosAConstruirManual, 2);

            objZalvovexButtonBusqueda_PresupuestoMaestro.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaAnalisisViabilidad.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();

            strSql = VelvoRia.SQLOrathor.Tablas.Net09AnalisisViabilidad.selectGetAnalisisViabilidad();

            // The header object is built from the table name, the select statement, the record
            // set, and the record-number editor and label that it keeps up to date while
            // navigating.
            this.objClassCabecera = new Zalvovex.Interfaces.ClassCabecera("Net09AnalisisViabilidad", strSql, ref this.objDataTable, ref this.objZalvovexTextEditorNumeroRegistro, ref this.objZalvovexLabelNumeroRegistro, objBBDDOrathor);
            // The header's own button actions are switched off before SetBotones hands it the
            // buttons; the Click handlers in this form then run each action with the save prompt,
            // validation and ReCalcular around it.
            this.objClassCabecera.anularBotonAnterior_Click();
            this.objClassCabecera.anularBotonBorrar_Click();
            this.objClassCabecera.anularBotonConfirmar_Click();
            this.objClassCabecera.anularBotonPrimero_Click();
            this.objClassCabecera.anularBotonRefrescar_Click();
            this.objClassCabecera.anularBotonSiguiente_Click();
            this.objClassCabecera.anularBotonUltimo_Click();
            this.objClassCabecera.SetBotones(ref this.objZalvovexButtonEliminar, ref this.objZalvovexButtonAtras, ref this.objZalvovexButtonAdelante, ref this.objZalvovexButtonPrimero, ref this.objZalvovexButtonUltimo, ref this.objZalvovexButtonRefrescar, ref this.objZalvovexButtonConfirmar);
            // Maps editors to columns. Codigo is the Int64 key. The manual build area is the one
            // stored, under M2AConstruir. The computed area and all result values are never stored
            // and always come from ReCalcular.
            this.objClassCabecera.InsertarClaveEditor(ref objZalvovexTextEditorCodigo, "Codigo", "System.Int64");
            this.objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorDescripcion, "Descripcion", "System.String");
            this.objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditor_MetrosCuadradosTerreno, "M2Terreno");
            this.objClassCabecera.InsertarCurrencyEditor(ref this.objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno, "PrecioM2Terreno");
            this.objClassCabecera.InsertarCurrencyEditor(ref this.objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion, "PrecioM2Construccion");
            this.objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorIndiceDeEdificabilidad, "IndiceEdificabilidad");
            this.objClassCabecera.InsertarCurrencyEditor(ref this.objZalvovexCurrencyEditorPrecioMetroCuadradoVenta, "PrecioM2Venta");
            this.objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorPresupuestoMaestro, "PresupuestoMaestro", "System.String");
            this.objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditor_MetrosCuadradosAConstruirManual, "M2AConstruir");
            // Loads the first data into the bound editors, so the key editor is null right after
            // this only when no row came back.
            this.objClassCabecera.Inicializar();

            // A null key means the table is empty; the user is offered to start the first record
            // or the form is marked to close.
            if (objZalvovexTextEditorCodigo.Value == null)
            {
                if (Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Aún no se ha creado ningún Análisis de Viabilidad, ¿Desea crear el primero?", "Información:", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNo, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Asterisk) == DialogResult.Yes)
                {
                    this.NuevoRegistro();
                    // Runs validation on the blank record so the required fields show their error
                    // icons straight away.
                    this.comprobacionesErrorProvider();
                }
                else
                    bCerrarFormulario = true;
            }
            else
            {
                // An existing record was loaded, so its derived figures are rebuilt from the
                // stored inputs.
                this.ReCalcular();
            }           
        }

        /// <summary>
        /// Metodo que setea los controles para un nuevo registro en formulario de cabecera
        /// </summary>
        private void NuevoRegistro()
        {
            // Clears the bound editors through the header object, then clears error icons and the
            // unbound result editors this form owns.
            this.objClassCabecera.LimpiarPantalla();
            this.LimpiarControlError();
            this.LimpiarControles();
            // Code "0" marks an unsaved new record; the Leave handler writes the same value when a
            // typed code does not exist.
            objZalvovexTextEditorCodigo.Text = "0";
            objZalvovexTextEditorDescripcion.Focus();
        }

        /// <summary>
        /// Metodo que limpia los controles <see cref="ErrorProvider"/> del formulario
        /// </summary>
        private void LimpiarControlError()
        {
            // An empty message hides the error icon; each provider is cleared for the one editor
            // it serves.
            this.objErrorProviderDescripcion.SetError(this.objZalvovexTextEditorDescripcion, "");
            this.objErrorProviderMetrosCuadradosTerreno.SetError(this.objZalvovexNumericEditor_MetrosCuadradosTerreno, "");
            this.objErrorProviderPrecioMetroCuadradoTerreno.SetError(this.objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno, "");
            this.objErrorProviderPrecioMetroCuadradoConstruccion.SetError(this.objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion, "");
            this.objErrorProviderIndiceDeEdificabilidad.SetError(this.objZalvovexNumericEditorIndiceDeEdificabilidad, "");
            this.objErrorProviderPrecioMetroCuadradoVenta.SetError(this.objZalvovexCurrencyEditorPrecioMetroCuadradoVenta, "");
            this.objErrorProviderPresupuestoMaestro.SetError(this.objZalvovexTextEditorPresupuestoMaestro, "");
            this.objErrorProviderMetrosCuadradosAConstruirManual.SetError(this.objZalvovexNumericEditor_MetrosCuadradosAConstruirManual, "");
        }

        /// <summary>
        /// Resets inputs and every derived output to zero and empties the profit/loss label. The
        /// manual area becomes 0 rather than null, which ReCalcular treats the same as no manual
        /// value.
        /// </summary>
        private void LimpiarControles()
        {
            objZalvovexTextEditorDescripcion.Text = "";
            objZalvovexNumericEditor_MetrosCuadradosTerreno.Value = 0;
            objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno.Value = 0;
            objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion.Value = 0;
            objZalvovexNumericEditorIndiceDeEdificabilidad.Value = 0;
            objZalvovexCurrencyEditorPrecioMetroCuadradoVenta.Value = 0;
            objZalvovexTextEditorPresupuestoMaestro.Text = "";
            objZalvovexNumericEditor_MetrosCuadradosAConstruir.Value = 0;
            objZalvovexNumericEditor_MetrosCuadradosAConstruirManual.Value = 0;
            objZalvovexCurrencyEditorValorVenta.Value = 0;
            objZalvovexCurrencyEditorValorTerreno.Value = 0;
            objZalvovexCurrencyEditorValorConstruccion.Value = 0;
            objZalvovexCurrencyEditorValorRestoGastos.Value = 0;
            objZalvovexCurrencyEditorTotalCostos.Value = 0;
            objZalvovexCurrencyEditorTotalIngresos.Value = 0;
            objZalvovexCurrencyEditorBeneficioPerdida.Value = 0;
            objZalvovexNumericEditor_PorcentajeSobreVenta.Value = 0;
            objZalvovexLabelBeneficioPerdida.Text = "";
        }

        private void ActualizarCamposExternos()
        {
            
        }

        /// <summary>
        /// Metodo que realiza el afirmar
        /// </summary>
        private void Confirmar()
        {
            // Saving is skipped entirely when validation fails, leaving the error icons visible
            // for the user.
            if (this.comprobacionesErrorProvider())
            {
                this.objClassCabecera.Confirmar();
            }
        }

        /// <summary>
        /// Metodo que recalcula los valores del formulario de Analisis de Viabilidad
        /// </summary>
        private void ReCalcular()
        {
            // Buildable area is land area times the buildability index, rounded to 2 decimals.
            // Example: 1000 m² × 1.5 = 1500 m². This must run first, because the fallback branches
            // below read it. The manual-area check in comprobacionesErrorProvider uses the same
            // formula.
            objZalvovexNumericEditor_MetrosCuadradosAConstruir.Value = Math.Round((Convert.ToDecimal(objZalvovexNumericEditor_MetrosCuadradosTerreno.Value) * Convert.ToDecimal(objZalvovexNumericEditorIndiceDeEdificabilidad.Value)),2);

            // The manual area overrides the computed one only when it holds a non-zero value.
            // Example: computed 1500 m² and manual 1200 m² at 2000 per m² give a sale value of
            // 2,400,000; with the manual field empty it would be 3,000,000.
            if (objZalvovexNumericEditor_MetrosCuadradosAConstruirManual.Value != DBNull.Value && objZalvovexNumericEditor_MetrosCuadradosAConstruirManual.Value != null && Convert.ToDecimal(objZalvovexNumericEditor_MetrosCuadradosAConstruirManual.Value) != 0)
            {
                objZalvovexCurrencyEditorValorVenta.Value = Math.Round((Convert.ToDecimal(objZalvovexNumericEditor_MetrosCuadradosAConstruirManual.Value) * Convert.ToDecimal(objZalvovexCurrencyEditorPrecioMetroCuadradoVenta.Value)),2);
            }
            else
            {
                objZalvovexCurrencyEditorValorVenta.Value = Math.Round((Convert.ToDecimal(objZalvovexNumericEditor_MetrosCuadradosAConstruir.Value) * Convert.ToDecimal(objZalvovexCurrencyEditorPrecioMetroCuadradoVenta.Value)),2);
            }
            
            // Land value always uses the full land area, never the build area. Example: 1000 m² at
            // 300 gives 300,000.
            objZalvovexCurrencyEditorValorTerreno.Value = Math.Round((Convert.ToDecimal(objZalvovexNumericEditor_MetrosCuadradosTerreno.Value) * Convert.ToDecimal(objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno.Value)),2);
           
            // Same choice between manual and computed area as for the sale value, so both figures
            // describe the same floor area. Example: 1200 m² at 900 gives 1,080,000.
            if (objZalvovexNumericEditor_MetrosCuadradosAConstruirManual.Value != DBNull.Value && objZalvovexNumericEditor_MetrosCuadradosAConstruirManual.Value != null && Convert.ToDecimal(objZalvovexNumericEditor_MetrosCuadradosAConstruirManual.Value) != 0)
            {
                objZalvovexCurrencyEditorValorConstruccion.Value = Math.Round((Convert.ToDecimal(objZalvovexNumericEditor_MetrosCuadradosAConstruirManual.Value) * Convert.ToDecimal(objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion.Value)),2);
            }
            else
            {
                objZalvovexCurrencyEditorValorConstruccion.Value = Math.Round((Convert.ToDecimal(objZalvovexNumericEditor_MetrosCuadradosAConstruir.Value) * Convert.ToDecimal(objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion.Value)),2);
            }

            // Remaining expenses come from the master budget, given its code, the three values
            // just computed and the main connection. They must run after the sale, land and
            // construction values are set.
            objZalvovexCurrencyEditorValorRestoGastos.Value =
                    VelvoRia.SQLOrathor.Tablas.Presu1.decRestoDeGastosPresupuestoMaestro(objZalvovexTextEditorPresupuestoMaestro.Text, objZalvovexCurrencyEditorValorVenta.Value, objZalvovexCurrencyEditorValorTerreno.Value, objZalvovexCurrencyEditorValorConstruccion.Value, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

            // Income consists only of the sale value.
            objZalvovexCurrencyEditorTotalIngresos.Value = objZalvovexCurrencyEditorValorVenta.Value;

            // Example: 300,000 land + 1,080,000 construction + 400,000 remaining gives total costs
            // of 1,780,000.
            objZalvovexCurrencyEditorTotalCostos.Value = objZalvovexCurrencyEditorValorTerreno.Value + objZalvovexCurrencyEditorValorConstruccion.Value + objZalvovexCurrencyEditorValorRestoGastos.Value;

            // A tie counts as profit, with a result of 0.
            if (objZalvovexCurrencyEditorTotalIngresos.Value >= objZalvovexCurrencyEditorTotalCostos.Value)
            {
                objZalvovexLabelBeneficioPerdida.Text = "Beneficio";
                // Example: 2,400,000 income − 1,780,000 costs shows a profit of 620,000.
                objZalvovexCurrencyEditorBeneficioPerdida.Value = objZalvovexCurrencyEditorTotalIngresos.Value - objZalvovexCurrencyEditorTotalCostos.Value;
            }
            else
            {
                objZalvovexLabelBeneficioPerdida.Text = "Pérdida";
                // The loss is shown as a positive amount; only the label tells it apart from a
                // profit.
                objZalvovexCurrencyEditorBeneficioPerdida.Value = (objZalvovexCurrencyEditorTotalIngresos.Value - objZalvovexCurrencyEditorTotalCostos.Value) * (-1);
            }

            // Guards the division. Example: 620,000 / 2,400,000 × 100 ≈ 25.83; with no sale value
            // the percentage is set to 0.
            if (Convert.ToDecimal(objZalvovexCurrencyEditorValorVenta.Value) > 0)
            {
                objZalvovexNumericEditor_PorcentajeSobreVenta.Value = ((objZalvovexCurrencyEditorBeneficioPerdida.Value / objZalvovexCurrencyEditorValorVenta.Value) * 100);
            }
            else
            {
                objZalvovexNumericEditor_PorcentajeSobreVenta.Value = 0;
            }

        }

        #endregion

        #region Eventos del Formulario

        /// <summary>
        /// Opens the promotion search and copies the first column of the first returned row,
        /// trimmed, into the master budget field. If no row comes back the field is left unchanged.
        /// It does not recalculate, so the figures change only on the next ReCalcular. Any failure
        /// is logged and shown with the standard error message.
        /// </summary>
        private void objZalvovexButtonBusqueda_PresupuestoMaestro_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable objDataTableBusqueda = Busquedas.Promociones("##");

                if (objDataTableBusqueda.Rows.Count > 0)
                {
                    objZalvovexTextEditorPresupuestoMaestro.Text = Convert.ToString(objDataTableBusqueda.Rows[0][0]).Trim();
                    
                }
            }
            catch (Exception ex)
            {
                BrariTor.Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Metodo que realiza todo el proceso del evento <see cref="ZalvovexButton.Click"/> del <strong>objZalvovexButtonNuevoRegistro</strong>.
        /// </summary>
        /// <param name="sender">Descriptor del objeto desde el cual salto este evento</param>
        /// <param name="e">Argumentos que contienen el evento</param>
        private void objZalvovexButtonNuevoRegistro_Click(object sender, System.EventArgs e)
        {
            // Yes saves the current record, but only if it validates; an invalid record keeps the
            // user on it with the icons shown. No or None discards changes, and Cancel does
            // nothing.
            DialogResult dResult;

            dResult = this.VerificarSiHayCambios(new CancelEventArgs());

            if (dResult == DialogResult.Yes)
            {
                if (this.comprobacionesErrorProvider())
                {
                    this.objClassCabecera.Confirmar();
                    this.NuevoRegistro();
                    this.LimpiarControlError();
                }
            }
            else if ((dResult == DialogResult.No) || (dResult == DialogResult.None))
            {
                this.NuevoRegistro();
                this.LimpiarControlError();
            }
        }
        /// <summary>
        /// Metodo que realiza todo el proceso del evento <see cref="ZalvovexButton.Click"/> del <strong>objZalvovexButtonEliminar</strong>.
        /// </summary>
        /// <param name="sender">Descriptor del objeto desde el cual salto este evento</param>
        /// <param name="e">Argumentos que contienen el evento</param>
        private void objZalvovexButtonEliminar_Click(object sender, System.EventArgs e)
        {
            // Deletion is delegated to the header object; error icons from the removed record are
            // then cleared.
            this.objClassCabecera.Borrar();
            this.LimpiarControlError();
        }

        /// <summary>
        /// Metodo que realiza todo el proceso del evento <see cref="ZalvovexButton.Click"/> del <strong>objZalvovexButtonConfirmar</strong>.
        /// </summary>
        /// <param name="sender">Descriptor del objeto desde el cual salto este evento</param>
        /// <param name="e">Argumentos que contienen el evento</param>
        private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
        {
            // Validation runs here and again inside Confirmar; the save happens only when it
            // passes.
            if (this.comprobacionesErrorProvider())
            {
                this.Confirmar();
            }
        }

        /// <summary>
        /// Metodo que realiza todo el proceso del evento <see cref="ZalvovexButton.Click"/> del <strong>objZalvovexButtonRefrescar</strong>.
        /// </summary>
        /// <param name="sender">Descriptor del objeto desde el cual salto este evento</param>
        /// <param name="e">Argumentos que contienen el evento</param>
        private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
        {
            // Same prompt flow as the other navigation buttons: a Yes answer saves only a valid
            // record, then reloads by key; No or None reloads, discarding edits, and rebuilds the
            // derived figures.
            DialogResult result;

            result = this.VerificarSiHayCambios(new CancelEventArgs());

            if (result == DialogResult.Yes)
            {
                if (this.comprobacionesErrorProvider())
                {
                    this.objClassCabecera.Confirmar();
                    this.objClassCabecera.RefrescarPorClave();
                    this.LimpiarControlError();
                }
            }
            else if ((result == DialogResult.No) || (result == DialogResult.None))
            {
                this.objClassCabecera.RefrescarPorClave();
                this.LimpiarControlError();
                ReCalcular();
            }
        }

        /// <summary>
        /// Metodo que realiza todo el proceso del evento <see cref="ZalvovexButton.Click"/> del <strong>objZalvovexButtonPrimero</strong>.
        /// </summary>
        /// <param name="sender">Descriptor del objeto desde el cual salto este evento</param>
        /// <param name="e">Argumentos que contienen el evento</param>
        private void objZalvovexButtonPrimero_Click(object sender, System.EventArgs e)
        {
            // Navigation pattern shared by the four move buttons. Pending changes are offered for
            // saving, and a save happens only after validation. After the move, the figures are
            // recomputed because the derived editors are not bound. Cancel, or a failed
            // validation, keeps the current record.
            DialogResult dResult;

            dResult = this.VerificarSiHayCambios(new CancelEventArgs());

            if (dResult == DialogResult.Yes)
            {
                if (this.comprobacionesErrorProvider())
                {
                    this.objClassCabecera.Confirmar();
                    this.objClassCabecera.PrimerRegistro();
                    this.LimpiarControlError();
                    ReCalcular();
                }
            }
            else if ((dResult == DialogResult.No) || (dResult == DialogResult.None))
            {
                this.LimpiarControlError();
                this.objClassCabecera.PrimerRegistro();
                ReCalcular();
            }
        }


        /// <summary>
        /// Metodo que realiza todo el proceso del evento <see cref="ZalvovexButton.Click"/> del <strong>objZalvovexButtonAtras</strong>.
        /// </summary>
        /// <param name="sender">Descriptor del objeto desde el cual salto este evento</param>
        /// <param name="e">Argumentos que contienen el evento</param>
        private void objZalvovexButtonAtras_Click(object sender, System.EventArgs e)
        {
            // Moves to the previous record with the same prompt, validation and recalculation
            // sequence as the first-record button.
            DialogResult dResult;

            dResult = this.VerificarSiHayCambios(new CancelEventArgs());

            if (dResult == DialogResult.Yes)
            {
                if (this.comprobacionesErrorProvider())
                {
                    this.objClassCabecera.Confirmar();
                    this.objClassCabecera.Anterior();
                    this.LimpiarControlError();
                    ReCalcular();
                }
            }
            else if ((dResult == DialogResult.No) || (dResult == DialogResult.None))
            {
                this.LimpiarControlError();
                this.objClassCabecera.Anterior();
                ReCalcular();
            }
        }

        /// <summary>
        /// Metodo que realiza todo el proceso del evento <see cref="ZalvovexButton.Click"/> del <strong>objZalvovexButtonAdelante</strong>.
        /// </summary>
        /// <param name="sender">Descriptor del objeto desde el cual salto este evento</param>
        /// <param name="e">Argumentos que contienen el evento</param>
        private void objZalvovexButtonAdelante_Click(object sender, System.EventArgs e)
        {
            // Moves to the next record with the same prompt, validation and recalculation sequence
            // as the first-record button.
            DialogResult dResult;

            dResult = this.VerificarSiHayCambios(new CancelEventArgs());

            if (dResult == DialogResult.Yes)
            {
                if (this.comprobacionesErrorProvider())
                {
                    this.objClassCabecera.Confirmar();
                    this.objClassCabecera.Siguiente();
                    this.LimpiarControlError();
                    ReCalcular();
                }
            }
            else if ((dResult == DialogResult.No) || (dResult == DialogResult.None))
            {
                this.LimpiarControlError();
                this.objClassCabecera.Siguiente();
                ReCalcular();
            }
        }

        /// <summary>
        /// Metodo que realiza todo el proceso del evento <see cref="ZalvovexButton.Click"/> del <strong>objZalvovexButtonUltimo</strong>.
        /// </summary>
        /// <param name="sender">Descriptor del objeto desde el cual salto este evento</param>
        /// <param name="e">Argumentos que contienen el evento</param>
        private void objZalvovexButtonUltimo_Click(object sender, System.EventArgs e)
        {
            // Moves to the last record with the same prompt, validation and recalculation sequence
            // as the first-record button.
            DialogResult dResult;

            dResult = this.VerificarSiHayCambios(new CancelEventArgs());

            if (dResult == DialogResult.Yes)
            {
                if (this.comprobacionesErrorProvider())
                {
                    this.objClassCabecera.Confirmar();
                    this.objClassCabecera.UltimoRegistro();
                    this.LimpiarControlError();
                    ReCalcular();
                }
            }
            else if ((dResult == DialogResult.No) || (dResult == DialogResult.None))
            {
                this.LimpiarControlError();
                this.objClassCabecera.UltimoRegistro();
                ReCalcular();
            }
        }

        /// <summary>
        /// Metodo que realiza todo el proceso del evento <see cref="zalvovexTextEditorCodigo.ValueChanged" > del <strong>objZalvovexTextEditorCodigo</strong>.
        /// </summary>
        /// <param name="sender">Descriptor del objeto desde el cual salto este evento</param>
        /// <param name="e">Argumentos que contienen el evento</param>
        private void objZalvovexTextEditorCodigo_ValueChanged(object sender, System.EventArgs e)
        {
            // Any change of key, typed or set by navigation, drops the error icons that belonged
            // to the previous record.
            this.LimpiarControlError();
        }

        /// <summary>
        /// Metodo que realiza todo el proceso del evento <see cref="Control.Leave" > del <strong>objZalvovexTextEditorCodigo</strong>.
        /// </summary>
        /// <param name="sender">Descriptor del objeto desde el cual salto este evento</param>
        /// <param name="e">Argumentos que contienen el evento</param>
        private void objZalvovexTextEditorCodigo_Leave(object sender, System.EventArgs e)
        {
            // The header object acts on the typed key first. The existence check then decides
            // between starting a new record and showing the found one.
            this.objClassCabecera.TabularClave();

            if (!VelvoRia.SQLOrathor.Tablas.Net09AnalisisViabilidad.ExisteAnalisisViabilidad(objZalvovexTextEditorCodigo.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                // Unknown code: the form switches to new-record mode with code "0" and cleared
                // fields, and focus moves to the description.
                objZalvovexTextEditorCodigo.Text = "0";
                LimpiarControles();
                objZalvovexTextEditorDescripcion.Focus();
            }
            else
            {
                ReCalcular();
            }
        }

        /// <param name="sender">Descriptor del objeto desde el cual salto este evento</param>
        /// <param name="e">Argumentos que contienen el evento</param>
        private void FormAnalisisDeViabilidad_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DialogResult result;

            // The closing event args are passed along, but the prompt result decides the outcome.
            // Yes saves a valid record and then moves the header to the next record. An invalid
            // record, or Cancel, keeps the form open and brings it to the front. No or None lets
            // it close without saving.
            result = this.VerificarSiHayCambios(e);

            if (result == DialogResult.Yes)
            {
                if (this.comprobacionesErrorProvider())
                {
                    this.objClassCabecera.Confirmar();
                    this.objClassCabecera.Siguiente();
                }
                else
                {
                    this.Activate();
                    e.Cancel = true;
                }
            }
            else if (result == DialogResult.Cancel)
            {
                this.Activate();
                e.Cancel = true;
            }
        }

        private void objZalvovexButtonBusquedaAnalisisViabilidad_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the chosen analysis's code from the first column and its description from
                // the second, then lets the header object load that key and rebuilds the figures.
                // No selected row leaves the form as it was. Both catch blocks log the exception
                // and show the standard message in the same way.
                DataTable objDataTableBusqueda = Busquedas.AnalisisViabilidad();

                if (objDataTableBusqueda.Rows.Count > 0)
                {
                    objZalvovexTextEditorCodigo.Text = Convert.ToString(objDataTableBusqueda.Rows[0][0]).Trim();
                    objZalvovexTextEditorDescripcion.Text = Convert.ToString(objDataTableBusqueda.Rows[0][1]).Trim();
                    this.objClassCabecera.TabularClave();
                    ReCalcular();
                }
            }
            catch (GarlaVan.BrariTorException ex)
            {
                BrariTor.Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                BrariTor.Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        private void objZalvovexButtonCopiarPresupuesto_Click(object sender, EventArgs e)
        {
            // The argument order here is land, construction, sale. It differs from
            // objZalvovexButtonVerDetalle_Click, which passes sale, land, construction. Both use the
            // figures from the last ReCalcular.
            ORATHOR.Comunicacion.ModuloPresupuestosPromotora.ModuloPresupuestosPromotora.getFormAnalisisViabilidadCopia(objZalvovexTextEditorPresupuestoMaestro.Text, objZalvovexCurrencyEditorValorTerreno.Value, objZalvovexCurrencyEditorValorConstruccion.Value, objZalvovexCurrencyEditorValorVenta.Value).Show();
        }


        /// <summary>
        /// Recalculation runs only on valid inputs; otherwise the previous figures stay and the
        /// error icons show what is missing.
        /// </summary>
        private void objZalvovexButtonRecalcular_Click(object sender, EventArgs e)
        {
            if (this.comprobacionesErrorProvider())
            {
                ReCalcular();
            }
        }

        private void objZalvovexButtonVerDetalle_Click(object sender, EventArgs e)
        {
            // Opens the detail form with the master budget code and the sale, land and
            // construction values, in that order, each converted to decimal.
            ORATHOR.Comunicacion.ModuloPresupuestosPromotora.ModuloPresupuestosPromotora.getFormAnalisisViabilidad(objZalvovexTextEditorPresupuestoMaestro.Text, Convert.ToDecimal(objZalvovexCurrencyEditorValorVenta.Value), Convert.ToDecimal(objZalvovexCurrencyEditorValorTerreno.Value), Convert.ToDecimal(objZalvovexCurrencyEditorValorConstruccion.Value)).Show();
        }
                
        private void FormAnalisisDeViabilidad_Closed(object sender, EventArgs e)
        {
            // Releases the module's reference to this form, keyed by its Name, so another instance
            // can be obtained later.
            ORATHOR.Comunicacion.ModuloPresupuestosPromotora.ModuloPresupuestosPromotora.LiberarReferencia(this.Name);
        }      

        private void FormAnalisisDeViabilidad_Load(object sender, EventArgs e)
        {
            // Set by InitializeForm when the user declined to create the first analysis; the form
            // is hidden and an exception is thrown out of Load instead of showing an empty screen.
            if (bCerrarFormulario)
            {
                this.Visible = false;
                throw new Exception();
            }
            else
            {
                this.Visible = true;
            }
        }        

        #endregion
        public void setScreenId()
        {
            // Builds the identifier from the two codes shown and appends its string form to the
            // title.
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("12", "0900001");
            this.Text = this.Text + screenId;
        }
        
    }
}
