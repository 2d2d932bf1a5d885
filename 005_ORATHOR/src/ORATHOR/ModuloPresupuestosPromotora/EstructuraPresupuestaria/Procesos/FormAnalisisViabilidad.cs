/*
 * Lets the user pick a master budget whose code starts with "##", shows its budget items in a
 * grid, and edits each item's calculation type and value. In consult mode it also works out a
 * result per item from the sale, land and construction values it was given. InitializeForm builds
 * a ZalvovexGridClass over the grid and a ClassCabecera that ties together the header editors, the
 * navigation buttons and the shared detail DataSet, then refreshes. The parameterless constructor
 * opens the editable mode. The four-argument constructor opens the read-only consult mode with
 * totals. Both must set bModoConsulta, and the consult constructor its budget code, before
 * InitializeForm runs, because that method picks the query and the grid columns from them. Confirm
 * validates every row before the header saves.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


using Infragistics.Win.UltraWinGrid;
using Zalvovex.BasesDatos;
using Zalvovex.Interfaces;
using ORATHOR.LogicaDeNegocio;

using ORATHOR.Comunicacion;
using VelvoRia.LogicaNegocio;
using BrariTor;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using WelriTor;
using VelvoRia.WinForms.Util;
using VelvoRia.SQLOrathor.Tablas;

namespace ORATHOR.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Procesos
{
    /// <summary>
    /// Configuración de las partidas de los presupuestos maestros y cálculo de su viabilidad
    /// </summary>
    public class FormAnalisisViabilidad : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
    {
        private WelriTor.ZalvovexPanel objZalvovexPanelPresuMaestro;
        private WelriTor.ZalvovexPanel objZalvovexPanelPartidas;
        private WelriTor.ZalvovexLabel objZalvovexLabelPresupuesto;
        private WelriTor.ZalvovexLabel objZalvovexLabelPartidas;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodPresuMaestro;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoPresupuesto;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaPresupuesto;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescPresupuesto;
        private ZalvovexGridClass objZalvovexGridClass;
        private BBDD objBBDD;
        private ClassCabecera objClassCabecera;
        /// <summary>
        /// True only when built by the four-argument constructor; decides the query, the extra
        /// RESULTADO column, the read-only layout and whether CalcularResultados does anything.
        /// </summary>
        private bool bModoConsulta;
        /// <summary>
        /// Budget code used to filter the detail query in consult mode; stays null in editable
        /// mode.
        /// </summary>
        private string sCodigoPresupuesto;
        /// <summary>
        /// Sale, land and construction amounts supplied by the caller; CalcularResultados applies
        /// each row's percentage to them.
        /// </summary>
        private decimal dValorVenta;
        private decimal dValorTerreno;
        private decimal dValorConstruccion;
        private WelriTor.ZalvovexLabel objZalvovexLabelDe;
        private WelriTor.ZalvovexButton objZalvovexButtonUltimo;
        private WelriTor.ZalvovexButton objZalvovexButtonAdelante;
        private WelriTor.ZalvovexButton objZalvovexButtonAtras;
        private WelriTor.ZalvovexButton objZalvovexButtonPrimero;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumeroRegistro;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
        private WelriTor.ZalvovexButton objZalvovexButtonEliminar;
        private System.Windows.Forms.ErrorProvider objErrorProviderGrid;
        private System.Windows.Forms.ErrorProvider objErrorProviderCodigo;
        private WelriTor.ZalvovexLabel objZalvovexLabel1;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotalGastos;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridPartidas;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Roles of the current user, read once in InitializeForm to find the first one allowed on
        /// form "0900002".
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Created on first use by GetCore and reused afterwards.
        /// </summary>
        private ICore objCore;

        //CONSTRUCTOR

        public FormAnalisisViabilidad()
        {
            InitializeComponent();
            // Must be false before InitializeForm so the unfiltered query and the editable columns
            // are used.
            this.bModoConsulta = false;
            // The total label and total field only make sense in consult mode;
            // DeshabilitarControles shows them again there.
            this.objZalvovexLabel1.Visible = false;
            this.objZalvovexCurrencyEditorTotalGastos.Visible = false;
            InitializeForm();

            // Translates the controls for form "0900002" into the user's language; it runs after
            // InitializeForm so every control exists.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0900002", VelvoRia.LogicaNegocio.DatosUser.Idioma);

            // The title suffix is added after translation, as the last step of the constructor.
            this.setScreenId();
        }

        /// <summary>
        /// Consult mode: sCodPresu must not be null because Trim is called on it further down.
        /// </summary>
        public FormAnalisisViabilidad(string sCodPresu, decimal dValVenta, decimal dValTerreno, decimal dValCons)
        {
            // These are stored before InitializeComponent and InitializeForm because
            // InitializeForm builds the filtered query from sCodigoPresupuesto.
            this.sCodigoPresupuesto = sCodPresu;
            this.dValorVenta = dValVenta;
            this.dValorTerreno = dValTerreno;
            this.dValorConstruccion = dValCons;

            InitializeComponent();
            // Set before InitializeForm so the grid gets the RESULTADO column that
            // CalcularResultados writes to.
            this.bModoConsulta = true;
            InitializeForm();

            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0900002", VelvoRia.LogicaNegocio.DatosUser.Idioma);

            this.setScreenId();
            // Locks the code field and hides navigation, confirm and refresh, so the loaded budget
            // can't be changed here.
            this.DeshabilitarControles();

            //Calcular totales
            this.objZalvovexTextEditorCodigoPresupuesto.Value = sCodPresu.Trim();
            // Loads the record for the code just written into the key editor, and only then
            // computes totals from the rows now in the grid.
            objClassCabecera.TabularClave();
            this.CalcularResultados();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container, which owns both ErrorProviders.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.objZalvovexPanelPresuMaestro = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditorDescPresupuesto = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaPresupuesto = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoPresupuesto = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCodPresuMaestro = new WelriTor.ZalvovexLabel();
            this.objZalvovexPanelPartidas = new WelriTor.ZalvovexPanel();
            this.objZalvovexWinGridPartidas = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexLabelPartidas = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelPresupuesto = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelDe = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonUltimo = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAdelante = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAtras = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonPrimero = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelNumeroRegistro = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNumeroRegistro = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonEliminar = new WelriTor.ZalvovexButton();
            this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCodigo = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorTotalGastos = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexPanelPresuMaestro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescPresupuesto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPresupuesto)).BeginInit();
            this.objZalvovexPanelPartidas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridPartidas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotalGastos)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexPanelPresuMaestro
            // 
            this.objZalvovexPanelPresuMaestro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexPanelPresuMaestro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelPresuMaestro.Clave = false;
            this.objZalvovexPanelPresuMaestro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelPresuMaestro.Controls.Add(this.objZalvovexTextEditorDescPresupuesto);
            this.objZalvovexPanelPresuMaestro.Controls.Add(this.objZalvovexButtonBusquedaPresupuesto);
            this.objZalvovexPanelPresuMaestro.Controls.Add(this.objZalvovexTextEditorCodigoPresupuesto);
            this.objZalvovexPanelPresuMaestro.Controls.Add(this.objZalvovexLabelCodPresuMaestro);
            this.objZalvovexPanelPresuMaestro.Location = new System.Drawing.Point(7, 35);
            this.objZalvovexPanelPresuMaestro.ModificableDiseño = true;
            this.objZalvovexPanelPresuMaestro.ModificableHabilitado = true;
            this.objZalvovexPanelPresuMaestro.ModificableVisible = false;
            this.objZalvovexPanelPresuMaestro.Name = "objZalvovexPanelPresuMaestro";
            this.objZalvovexPanelPresuMaestro.Size = new System.Drawing.Size(724, 46);
            this.objZalvovexPanelPresuMaestro.SoloLectura = false;
            this.objZalvovexPanelPresuMaestro.TabIndex = 0;
            // 
            // objZalvovexTextEditorDescPresupuesto
            // 
            this.objZalvovexTextEditorDescPresupuesto.Clave = false;
            this.objZalvovexTextEditorDescPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescPresupuesto.Location = new System.Drawing.Point(207, 14);
            this.objZalvovexTextEditorDescPresupuesto.ModificableDiseño = true;
            this.objZalvovexTextEditorDescPresupuesto.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescPresupuesto.ModificableVisible = false;
            this.objZalvovexTextEditorDescPresupuesto.Name = "objZalvovexTextEditorDescPresupuesto";
            this.objZalvovexTextEditorDescPresupuesto.ReadOnly = true;
            this.objZalvovexTextEditorDescPresupuesto.Size = new System.Drawing.Size(500, 21);
            this.objZalvovexTextEditorDescPresupuesto.SoloLectura = true;
            this.objZalvovexTextEditorDescPresupuesto.TabIndex = 49;
            // 
            // objZalvovexButtonBusquedaPresupuesto
            // 
            this.objZalvovexButtonBusquedaPresupuesto.Clave = false;
            this.objZalvovexButtonBusquedaPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaPresupuesto.Location = new System.Drawing.Point(165, 13);
            this.objZalvovexButtonBusquedaPresupuesto.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaPresupuesto.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaPresupuesto.ModificableVisible = true;
            this.objZalvovexButtonBusquedaPresupuesto.Name = "objZalvovexButtonBusquedaPresupuesto";
            this.objZalvovexButtonBusquedaPresupuesto.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaPresupuesto.SoloLectura = false;
            this.objZalvovexButtonBusquedaPresupuesto.TabIndex = 48;
            this.objZalvovexButtonBusquedaPresupuesto.Text = "B";
            this.objZalvovexButtonBusquedaPresupuesto.Click += new System.EventHandler(this.objZalvovexButtonBusquedaPresupuesto_Click);
            // 
            // objZalvovexTextEditorCodigoPresupuesto
            // 
            this.objZalvovexTextEditorCodigoPresupuesto.Clave = false;
            this.objZalvovexTextEditorCodigoPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPresupuesto.Location = new System.Drawing.Point(57, 13);
            this.objZalvovexTextEditorCodigoPresupuesto.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPresupuesto.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPresupuesto.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoPresupuesto.Name = "objZalvovexTextEditorCodigoPresupuesto";
            this.objZalvovexTextEditorCodigoPresupuesto.Size = new System.Drawing.Size(80, 21);
            this.objZalvovexTextEditorCodigoPresupuesto.SoloLectura = false;
            this.objZalvovexTextEditorCodigoPresupuesto.TabIndex = 1;
            this.objZalvovexTextEditorCodigoPresupuesto.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCodigoPresupuesto_ValueChanged);
            this.objZalvovexTextEditorCodigoPresupuesto.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoPresupuesto_Leave);
            // 
            // objZalvovexLabelCodPresuMaestro
            // 
            this.objZalvovexLabelCodPresuMaestro.Clave = false;
            this.objZalvovexLabelCodPresuMaestro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodPresuMaestro.Location = new System.Drawing.Point(10, 15);
            this.objZalvovexLabelCodPresuMaestro.ModificableDiseño = true;
            this.objZalvovexLabelCodPresuMaestro.ModificableHabilitado = true;
            this.objZalvovexLabelCodPresuMaestro.ModificableVisible = true;
            this.objZalvovexLabelCodPresuMaestro.Name = "objZalvovexLabelCodPresuMaestro";
            this.objZalvovexLabelCodPresuMaestro.Size = new System.Drawing.Size(41, 17);
            this.objZalvovexLabelCodPresuMaestro.SoloLectura = false;
            this.objZalvovexLabelCodPresuMaestro.TabIndex = 0;
            this.objZalvovexLabelCodPresuMaestro.Text = "Código";
            // 
            // objZalvovexPanelPartidas
            // 
            this.objZalvovexPanelPartidas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanelPartidas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelPartidas.Clave = false;
            this.objZalvovexPanelPartidas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelPartidas.Controls.Add(this.objZalvovexWinGridPartidas);
            this.objZalvovexPanelPartidas.Controls.Add(this.objZalvovexLabelPartidas);
            this.objZalvovexPanelPartidas.Location = new System.Drawing.Point(7, 88);
            this.objZalvovexPanelPartidas.ModificableDiseño = true;
            this.objZalvovexPanelPartidas.ModificableHabilitado = true;
            this.objZalvovexPanelPartidas.ModificableVisible = false;
            this.objZalvovexPanelPartidas.Name = "objZalvovexPanelPartidas";
            this.objZalvovexPanelPartidas.Size = new System.Drawing.Size(723, 377);
            this.objZalvovexPanelPartidas.SoloLectura = false;
            this.objZalvovexPanelPartidas.TabIndex = 1;
            // 
            // objZalvovexWinGridPartidas
            // 
            this.objZalvovexWinGridPartidas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridPartidas.Clave = false;
            this.objZalvovexWinGridPartidas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridPartidas.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGridPartidas.Location = new System.Drawing.Point(8, 23);
            this.objZalvovexWinGridPartidas.ModificableDiseño = true;
            this.objZalvovexWinGridPartidas.ModificableHabilitado = true;
            this.objZalvovexWinGridPartidas.ModificableVisible = false;
            this.objZalvovexWinGridPartidas.Name = "objZalvovexWinGridPartidas";
            this.objZalvovexWinGridPartidas.Size = new System.Drawing.Size(705, 346);
            this.objZalvovexWinGridPartidas.SoloLectura = false;
            this.objZalvovexWinGridPartidas.TabIndex = 27;
            this.objZalvovexWinGridPartidas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexLabelPartidas
            // 
            appearance7.TextHAlignAsString = "Center";
            this.objZalvovexLabelPartidas.Appearance = appearance7;
            this.objZalvovexLabelPartidas.AutoSize = true;
            this.objZalvovexLabelPartidas.Clave = false;
            this.objZalvovexLabelPartidas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPartidas.Location = new System.Drawing.Point(5, 1);
            this.objZalvovexLabelPartidas.ModificableDiseño = true;
            this.objZalvovexLabelPartidas.ModificableHabilitado = true;
            this.objZalvovexLabelPartidas.ModificableVisible = true;
            this.objZalvovexLabelPartidas.Name = "objZalvovexLabelPartidas";
            this.objZalvovexLabelPartidas.Size = new System.Drawing.Size(46, 14);
            this.objZalvovexLabelPartidas.SoloLectura = false;
            this.objZalvovexLabelPartidas.TabIndex = 3;
            this.objZalvovexLabelPartidas.Text = "Partidas";
            // 
            // objZalvovexLabelPresupuesto
            // 
            appearance1.TextHAlignAsString = "Center";
            this.objZalvovexLabelPresupuesto.Appearance = appearance1;
            this.objZalvovexLabelPresupuesto.AutoSize = true;
            this.objZalvovexLabelPresupuesto.Clave = false;
            this.objZalvovexLabelPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPresupuesto.Location = new System.Drawing.Point(17, 27);
            this.objZalvovexLabelPresupuesto.ModificableDiseño = true;
            this.objZalvovexLabelPresupuesto.ModificableHabilitado = true;
            this.objZalvovexLabelPresupuesto.ModificableVisible = true;
            this.objZalvovexLabelPresupuesto.Name = "objZalvovexLabelPresupuesto";
            this.objZalvovexLabelPresupuesto.Size = new System.Drawing.Size(112, 14);
            this.objZalvovexLabelPresupuesto.SoloLectura = false;
            this.objZalvovexLabelPresupuesto.TabIndex = 2;
            this.objZalvovexLabelPresupuesto.Text = "Presupuesto Maestro";
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(98, 2);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 44;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(9, 2);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 43;
            this.objZalvovexButtonConfirmar.Text = "Confirmar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexLabelDe
            // 
            appearance2.TextHAlignAsString = "Left";
            this.objZalvovexLabelDe.Appearance = appearance2;
            this.objZalvovexLabelDe.Clave = false;
            this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDe.Location = new System.Drawing.Point(616, 11);
            this.objZalvovexLabelDe.ModificableDiseño = true;
            this.objZalvovexLabelDe.ModificableHabilitado = true;
            this.objZalvovexLabelDe.ModificableVisible = true;
            this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
            this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
            this.objZalvovexLabelDe.SoloLectura = false;
            this.objZalvovexLabelDe.TabIndex = 52;
            this.objZalvovexLabelDe.Text = "de";
            // 
            // objZalvovexButtonUltimo
            // 
            this.objZalvovexButtonUltimo.Clave = false;
            this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(698, 7);
            this.objZalvovexButtonUltimo.ModificableDiseño = true;
            this.objZalvovexButtonUltimo.ModificableHabilitado = true;
            this.objZalvovexButtonUltimo.ModificableVisible = true;
            this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
            this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 23);
            this.objZalvovexButtonUltimo.SoloLectura = false;
            this.objZalvovexButtonUltimo.TabIndex = 55;
            this.objZalvovexButtonUltimo.Text = ">>";
            // 
            // objZalvovexButtonAdelante
            // 
            this.objZalvovexButtonAdelante.Clave = false;
            this.objZalvovexButtonAdelante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(669, 7);
            this.objZalvovexButtonAdelante.ModificableDiseño = true;
            this.objZalvovexButtonAdelante.ModificableHabilitado = true;
            this.objZalvovexButtonAdelante.ModificableVisible = true;
            this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
            this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAdelante.SoloLectura = false;
            this.objZalvovexButtonAdelante.TabIndex = 54;
            this.objZalvovexButtonAdelante.Text = ">";
            // 
            // objZalvovexButtonAtras
            // 
            this.objZalvovexButtonAtras.Clave = false;
            this.objZalvovexButtonAtras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAtras.Location = new System.Drawing.Point(542, 7);
            this.objZalvovexButtonAtras.ModificableDiseño = true;
            this.objZalvovexButtonAtras.ModificableHabilitado = true;
            this.objZalvovexButtonAtras.ModificableVisible = true;
            this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
            this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAtras.SoloLectura = false;
            this.objZalvovexButtonAtras.TabIndex = 50;
            this.objZalvovexButtonAtras.Text = "<";
            // 
            // objZalvovexButtonPrimero
            // 
            this.objZalvovexButtonPrimero.Clave = false;
            this.objZalvovexButtonPrimero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(504, 7);
            this.objZalvovexButtonPrimero.ModificableDiseño = true;
            this.objZalvovexButtonPrimero.ModificableHabilitado = true;
            this.objZalvovexButtonPrimero.ModificableVisible = true;
            this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
            this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(33, 23);
            this.objZalvovexButtonPrimero.SoloLectura = false;
            this.objZalvovexButtonPrimero.TabIndex = 49;
            this.objZalvovexButtonPrimero.Text = "<<";
            // 
            // objZalvovexLabelNumeroRegistro
            // 
            appearance3.TextHAlignAsString = "Left";
            this.objZalvovexLabelNumeroRegistro.Appearance = appearance3;
            this.objZalvovexLabelNumeroRegistro.Clave = false;
            this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(640, 11);
            this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
            this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
            this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(24, 14);
            this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
            this.objZalvovexLabelNumeroRegistro.TabIndex = 53;
            // 
            // objZalvovexTextEditorNumeroRegistro
            // 
            appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance4.ForeColorDisabled = System.Drawing.Color.Black;
            appearance4.TextHAlignAsString = "Right";
            this.objZalvovexTextEditorNumeroRegistro.Appearance = appearance4;
            this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
            this.objZalvovexTextEditorNumeroRegistro.Clave = false;
            this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
            this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(571, 8);
            this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
            this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
            this.objZalvovexTextEditorNumeroRegistro.TabIndex = 51;
            // 
            // objZalvovexButtonEliminar
            // 
            this.objZalvovexButtonEliminar.Clave = false;
            this.objZalvovexButtonEliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(269, 8);
            this.objZalvovexButtonEliminar.ModificableDiseño = true;
            this.objZalvovexButtonEliminar.ModificableHabilitado = true;
            this.objZalvovexButtonEliminar.ModificableVisible = true;
            this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
            this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(75, 23);
            this.objZalvovexButtonEliminar.SoloLectura = false;
            this.objZalvovexButtonEliminar.TabIndex = 56;
            this.objZalvovexButtonEliminar.Text = "zalvovexButton1";
            this.objZalvovexButtonEliminar.Visible = false;
            this.objZalvovexButtonEliminar.WrapText = false;
            // 
            // objErrorProviderGrid
            // 
            this.objErrorProviderGrid.ContainerControl = this;
            // 
            // objErrorProviderCodigo
            // 
            this.objErrorProviderCodigo.ContainerControl = this;
            // 
            // objZalvovexLabel1
            // 
            this.objZalvovexLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.TextHAlignAsString = "Right";
            appearance5.TextVAlignAsString = "Middle";
            this.objZalvovexLabel1.Appearance = appearance5;
            this.objZalvovexLabel1.Clave = false;
            this.objZalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexLabel1.Location = new System.Drawing.Point(475, 472);
            this.objZalvovexLabel1.ModificableDiseño = true;
            this.objZalvovexLabel1.ModificableHabilitado = true;
            this.objZalvovexLabel1.ModificableVisible = true;
            this.objZalvovexLabel1.Name = "objZalvovexLabel1";
            this.objZalvovexLabel1.Size = new System.Drawing.Size(136, 23);
            this.objZalvovexLabel1.SoloLectura = false;
            this.objZalvovexLabel1.TabIndex = 57;
            this.objZalvovexLabel1.Text = "Total General:";
            // 
            // objZalvovexCurrencyEditorTotalGastos
            // 
            this.objZalvovexCurrencyEditorTotalGastos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexCurrencyEditorTotalGastos.Clave = false;
            this.objZalvovexCurrencyEditorTotalGastos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotalGastos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexCurrencyEditorTotalGastos.Location = new System.Drawing.Point(630, 473);
            this.objZalvovexCurrencyEditorTotalGastos.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotalGastos.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotalGastos.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotalGastos.Name = "objZalvovexCurrencyEditorTotalGastos";
            this.objZalvovexCurrencyEditorTotalGastos.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotalGastos.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexCurrencyEditorTotalGastos.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotalGastos.TabIndex = 58;
            // 
            // FormAnalisisViabilidad
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(738, 509);
            this.Controls.Add(this.objZalvovexCurrencyEditorTotalGastos);
            this.Controls.Add(this.objZalvovexLabel1);
            this.Controls.Add(this.objZalvovexButtonEliminar);
            this.Controls.Add(this.objZalvovexLabelDe);
            this.Controls.Add(this.objZalvovexButtonUltimo);
            this.Controls.Add(this.objZalvovexButtonAdelante);
            this.Controls.Add(this.objZalvovexButtonAtras);
            this.Controls.Add(this.objZalvovexButtonPrimero);
            this.Controls.Add(this.objZalvovexLabelNumeroRegistro);
            this.Controls.Add(this.objZalvovexTextEditorNumeroRegistro);
            this.Controls.Add(this.objZalvovexPanelPartidas);
            this.Controls.Add(this.objZalvovexLabelPresupuesto);
            this.Controls.Add(this.objZalvovexPanelPresuMaestro);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Name = "FormAnalisisViabilidad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Configurar Presupuestos Maestros";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAnalisisViabilidad_Closing);
            this.Load += new System.EventHandler(this.FormAnalisisViabilidad_Load);
            this.objZalvovexPanelPresuMaestro.ResumeLayout(false);
            this.objZalvovexPanelPresuMaestro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescPresupuesto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPresupuesto)).EndInit();
            this.objZalvovexPanelPartidas.ResumeLayout(false);
            this.objZalvovexPanelPartidas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridPartidas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotalGastos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Applies the read-only consult layout: code entry and search off, record navigation,
        /// record counter, confirm and refresh hidden, total line shown.
        /// </summary>
        private void DeshabilitarControles()
        {
            this.objZalvovexTextEditorCodigoPresupuesto.Enabled = false;
            this.objZalvovexButtonBusquedaPresupuesto.Enabled = false;
            this.objZalvovexButtonAdelante.Visible = false;
            this.objZalvovexButtonAtras.Visible = false;
            this.objZalvovexButtonPrimero.Visible = false;
            this.objZalvovexButtonUltimo.Visible = false;
            this.objZalvovexButtonConfirmar.Visible = false;
            this.objZalvovexButtonRefrescar.Visible = false;
            this.objZalvovexLabel1.Visible = true;
            this.objZalvovexCurrencyEditorTotalGastos.Visible = true;
            this.objZalvovexTextEditorNumeroRegistro.Visible = false;
            this.objZalvovexLabelDe.Visible = false;
            this.objZalvovexLabelNumeroRegistro.Visible = false;
        }

        /// <summary>
        /// Inicializar el formulario
        /// </summary>
        private void InitializeForm()
        {
            
            //Iniciar la conexion con la base de datos
            this.objBBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

            //Preparar elementos para cabecera y detalle
            DataTable tblCabB = new DataTable();
            // dsetDet is passed by ref to both the grid class and ClassCabecera, so both work on
            // the same detail data.
            DataSet dsetDet = new DataSet();
            
            //Configuramos los ErrorProvider
            this.objErrorProviderGrid.SetIconAlignment(this.objZalvovexWinGridPartidas, ErrorIconAlignment.TopRight);
            // Places the validation icon at the grid's top right; ComprobacionesErrorProvider
            // writes its messages to this provider.
            this.objErrorProviderGrid.SetIconPadding(this.objZalvovexWinGridPartidas, 2);

            this.objErrorProviderCodigo.SetIconAlignment(this.objZalvovexTextEditorCodigoPresupuesto, ErrorIconAlignment.TopRight);
            this.objErrorProviderCodigo.SetIconPadding(this.objZalvovexTextEditorCodigoPresupuesto, 2);

            //Preparar la consulta
            string stConsulta = "";

            //Si es modo consulta
            if (bModoConsulta)
            {
                // Consult mode asks only for items of the given budget code; the edit branch asks
                // for all of them.
                stConsulta = VelvoRia.SQLOrathor.Tablas.Presu1.SelectPresupuestosPromociones(sCodigoPresupuesto, objBBDD);
            }
            else
            {
                stConsulta = VelvoRia.SQLOrathor.Tablas.Presu1.SelectPresupuestosPromociones(objBBDD);
            }

            //Crear el ZalvovexGrid
            this.objZalvovexGridClass = new ZalvovexGridClass(ref objZalvovexWinGridPartidas, ref dsetDet, false, objBBDD, new String[] { "PRESU1" });
            // Events are wired before the columns are added and the grid is configured.
            this.objZalvovexGridClass.inicializarEventos();
            
            this.objZalvovexGridClass.setHeaderLines(2);
            
            // Columns shown in both modes. The grid's key columns PROMCOD and PRECOD are also used
            // below to look up the external columns.
            this.objZalvovexGridClass.InsertarColumnaGrid("PROMCOD", "Cód.\nPromocion", 100, 30, 700, 4, false, true, true, "Izquierda", 0);
            this.objZalvovexGridClass.InsertarColumnaGrid("PRECOD", "Cód.\nPresup.", 100, 30, 700, 10, false, true, true, "Izquierda", 0);
            this.objZalvovexGridClass.InsertarColumnaGrid("PREDES", "Descrip.\nPresupuesto", 200, 30, 700, 5, false, true, true, "Izquierda", 0);
            this.objZalvovexGridClass.InsertarColumnaGrid("PRETIP", "Tipo", 50, 30, 70, 5, false, true, true, "Izquierda", 0);

            this.objZalvovexGridClass.InsertarColumnaGrid("PARCOD", "Código\nPartida", 100, 30, 700, 10, false, true, true, "Izquierda", 0);
            this.objZalvovexGridClass.InsertarColumnaGrid("PARDES", "Descrip.\nPartida", 200, 30, 700, 30, false, true, true, "Izquierda", 0);

            //Si es modo consulta
            if (bModoConsulta)
            {
                // Consult branch: compared with the edit branch, PARCALTIP and PARCALVAL differ
                // only in the eighth argument (true here, false there). RESULTADO is added only
                // here.
                this.objZalvovexGridClass.InsertarColumnaGrid("PARCALTIP", "Tipo de\ncálculo", 170, 30, 700, 13, false, true, true, "Izquierda", 0);
                this.objZalvovexGridClass.InsertarColumnaGrid("PARCALVAL", "Valor", 100, 30, 700, 19, false, true, true, "Derecha", 0);
                this.objZalvovexGridClass.InsertarColumnaGrid("RESULTADO", "Resultado", 100, 30, 700, 19, false, true, true, "Derecha", 0);
                this.objZalvovexGridClass.setMoneda("RESULTADO");
                // RESULTADO is marked external, so it is filled by CalcularResultados, not read
                // from PRESU1.
                this.objZalvovexGridClass.setColumnaExterna("RESULTADO", true, 8);
            }
            else
            {
                this.objZalvovexGridClass.InsertarColumnaGrid("PARCALTIP", "Tipo de\ncálculo", 170, 30, 700, 13, false, false, true, "Izquierda", 0);
                this.objZalvovexGridClass.InsertarColumnaGrid("PARCALVAL", "Valor", 100, 30, 700, 19, false, false, true, "Derecha", 0);
            }
            
            this.objZalvovexGridClass.setDecimal("PARCALVAL");
            
            // PREDES and PRETIP are shown from table PRESU, matched on PROMCOD and PRECOD through
            // the two lists below.
            this.objZalvovexGridClass.setColumnaExterna("PREDES", true, 2);
            this.objZalvovexGridClass.setColumnaExterna("PRETIP", true, 3);

            //Pasando los parametros de las claves foraneas
            ArrayList parametros = new ArrayList();
            ArrayList param_value = new ArrayList();
            parametros.Add("PROMCOD");
            parametros.Add("PRECOD");
            param_value.Add("PROMCOD");
            param_value.Add("PRECOD");
            
            this.objZalvovexGridClass.setParametrosColExterna("PREDES", "PREDES", "PRESU", parametros, param_value);
            this.objZalvovexGridClass.setParametrosColExterna("PRETIP", "PRETIP", "PRESU", parametros, param_value);
            
            //Setea el codigo
            this.objZalvovexGridClass.IdFormulario = "0900002";
            // The tag gives the grid id; the grid class reads it back as IdGrid.
            this.objZalvovexWinGridPartidas.Tag = "0900002-1";
            this.objZalvovexGridClass.IdGrid = this.objZalvovexWinGridPartidas.Tag.ToString();

            //Setea los permisos de usuario
            bool found = false;
            Rol rol = null;
            // The loop stops at the first role that grants "0900002". After the loop rol holds
            // that role only when found is true; otherwise IdRol is left unset.
            roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
            for (int i=0; i<roles.getSize() && !found; i++)
            {
                rol = roles.getAt(i);
                found = rol.tienePermisos("0900002");
            }
            // Si tiene permisos
            if (found)
            {
                this.objZalvovexGridClass.IdRol = rol.Codigo;
            }
            
            // PARCALTIP becomes a combo of calculation types. The stored values ("sCosto",
            // "Ninguno", and so on) are what CalcularResultados and the validation compare
            // against.
            this.objZalvovexGridClass.setCombo("PARCALTIP", VelvoRia.LogicaNegocio.Combos.CargarComboTiposCalculos());

            //Viabilidad
            string stConsultaMaestro = VelvoRia.SQLOrathor.Tablas.Promocio.SelectPresupuestosMaestros(objBBDD);

            //Creamos los objetos de conezión
            objClassCabecera = new ClassCabecera("PROMOCIO", "PRESU1",
                stConsultaMaestro, stConsulta, ref tblCabB, ref dsetDet,
                ref this.objZalvovexTextEditorNumeroRegistro,
                ref this.objZalvovexLabelNumeroRegistro, ref objZalvovexGridClass, objBBDD);

            //Pasamos los handlers de los botones
            // Confirm runs only this form's handler, which checks the items before the header saves them.
            this.objClassCabecera.anularBotonConfirmar_Click();
            // The header object drives delete, navigation, refresh and confirm through these
            // buttons.
            this.objClassCabecera.SetBotones(
                ref this.objZalvovexButtonEliminar,
                ref this.objZalvovexButtonAtras,
                ref this.objZalvovexButtonAdelante,
                ref this.objZalvovexButtonPrimero,
                ref this.objZalvovexButtonUltimo,
                ref this.objZalvovexButtonRefrescar,
                ref this.objZalvovexButtonConfirmar);

            // The code editor is bound as key field PROMCOD, and the description editor as
            // PROMDEN.
            this.objClassCabecera.InsertarClaveEditor(
                ref this.objZalvovexTextEditorCodigoPresupuesto,
                "PROMCOD", "System.String");

            this.objClassCabecera.InsertarTextEditor(
                ref this.objZalvovexTextEditorDescPresupuesto,
                "PROMDEN", "System.String");
           

            // Called after every binding above has been registered.
            this.objClassCabecera.Inicializar();

            // First load of the grid, followed by a totals pass.
            RefrescarGrid();      
        }

        private ICore GetCore()
        {
            // Lazily creates the core on the first call; later calls return the same instance.
            if (objCore == null) 
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }

        /// <summary>
        /// Refrescar el grid de elementos relacionados
        /// </summary>
        private void RefrescarGrid()
        {
            // Reloads the rows, then recomputes results so RESULTADO and the total match the fresh
            // data.
            this.objZalvovexGridClass.RefrescarGrid();
            CalcularResultados();
        }

        private void CalcularResultados()
        {
            // Does nothing in editable mode, which has neither a RESULTADO column nor sale, land
            // or construction values.
            if (this.bModoConsulta)
            {
                decimal dTotalGastos = 0;
                //Totalizar los datos
                decimal dTotalFila = 0;
                string sTipoCalculo;
                decimal dValor;
                foreach (UltraGridRow ugrFila in this.objZalvovexWinGridPartidas.Rows)
                {
                    // The type is compared by its stored value, trimmed, not by its displayed
                    // text.
                    sTipoCalculo = Convert.ToString(ugrFila.Cells["PARCALTIP"].Value).Trim();
                    dValor = Convert.ToDecimal(ugrFila.Cells["PARCALVAL"].Value);

                    switch (sTipoCalculo)
                    {
                        // Percentage of land plus construction, rounded to 2 decimals. Example:
                        // land 1000, construction 3000, value 5 gives 4000 × 0.05 = 200.00.
                        case "sCosto":
                            dTotalFila = Math.Round((dValorTerreno + dValorConstruccion) * (dValor / 100), 2);
                            break;
                        // Example: sale 50000 and value 2.5 give 1250.00.
                        case "sVenta":
                            dTotalFila = Math.Round(dValorVenta * (dValor / 100), 2);
                            break;
                        case "sConstruccion":
                            dTotalFila = Math.Round(dValorConstruccion * (dValor / 100), 2);
                            break;
                        case "sTerreno":
                            dTotalFila = Math.Round(dValorTerreno * (dValor / 100), 2);
                            break;
                        // A fixed amount is taken as entered, without rounding.
                        case "ImporteFijo":
                            dTotalFila = dValor;
                            break;
                        case "Ninguno":
                            dTotalFila = 0;
                            break;
                        // Any unrecognised type adds nothing, exactly like "Ninguno".
                        default:
                            dTotalFila = 0;
                            break;
                    }

                    // Writes the row result before adding it, so the grid and the total hold the
                    // same rounded figures.
                    ugrFila.Cells["RESULTADO"].Value = dTotalFila;

                    dTotalGastos += dTotalFila;
                }

                // The sum of all row results; 0 when the grid has no rows.
                this.objZalvovexCurrencyEditorTotalGastos.Value = System.Convert.ToDecimal(dTotalGastos);
            }
        }

        /// <summary>
        /// Validates every row's value and collects the messages into the grid's ErrorProvider;
        /// returns false when any message was produced.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            bool bRetorno = true;
            string mensaje = "";
            int totalFilas = 0;
            int totalErrores = 0;

            foreach (UltraGridRow fila in objZalvovexWinGridPartidas.Rows)
            {
                // Rows are numbered from 1 in the order the grid shows them, for the messages.
                totalFilas++;
                totalErrores = 0;
                // A null value is checked first, so Convert.ToDecimal is only reached for a
                // non-null value.
                if (fila.Cells["PARCALVAL"].Value == DBNull.Value || Convert.ToDecimal(fila.Cells["PARCALVAL"].Value) <= 0)
                {
                    //Si es algo distinto que ninguno, entonces se debe de ingresar un porcentaje
                    if (Convert.ToString(fila.Cells["PARCALTIP"].Value).Trim() != "Ninguno")
                    {
                        totalErrores++;
                        // A zero, negative or empty value is an error for every type except
                        // "Ninguno". A type whose displayed text starts with "%" gets the 0–100
                        // message; any other type gets the greater-than-zero message.
                        if (fila.Cells["PARCALTIP"].Text.StartsWith("%"))
                        {
                            mensaje += "Fila " + Convert.ToString(totalFilas) + "  Columna \"Valor\": Debe ingresar un valor entre 0 y 100\n";
                        }
                        else
                        {
                            mensaje += "Fila " + Convert.ToString(totalFilas) + "  Columna \"Valor\": Debe ingresar un valor mayor que cero\n";
                        }
                        
                    }
                }
                else if (fila.Cells["PARCALTIP"].Text.StartsWith("%") && Convert.ToDecimal(fila.Cells["PARCALVAL"].Value) > 100)
                {
                    // A positive value is still rejected for a percentage type when it is above
                    // 100. Example: row 3, a "%" type with 150 gives "Fila 3  Columna "Valor":
                    // Debe ingresar un valor entre 0 y 100".
                    totalErrores++;
                    mensaje += "Fila " + Convert.ToString(totalFilas) + "  Columna \"Valor\": Debe ingresar un valor entre 0 y 100\n";
                }
            }

            if (!mensaje.Equals(""))
            {
                //Agregamos el mensaje en el error provider
                this.objErrorProviderGrid.SetError(this.objZalvovexWinGridPartidas, mensaje);
                bRetorno = false;
            }
            else
            {
                // Clears any earlier message once every row passes.
                this.objErrorProviderGrid.SetError(this.objZalvovexWinGridPartidas, "");
            }

            return bRetorno;
        }     

        /// <summary>
        /// No comprueba cambios en el formulario
        /// </summary>
        ///<param name="e">Cancel event args</param>
        /// <returns>Devuelve siempre DialogResult.None</returns>
        private DialogResult VerificarSiHayCambios(CancelEventArgs e)
        {
            // Always returns DialogResult.None and never reads e.
            DialogResult drGuardar = DialogResult.None;

            return drGuardar;
        }

        #endregion

        #region "Eventos del Formulario"

        private void FormAnalisisViabilidad_Closing(object sender, CancelEventArgs e)
        {
            // Tells the module that this form, identified by its Name, is no longer open.
            ORATHOR.Comunicacion.ModuloPresupuestosPromotora.ModuloPresupuestosPromotora.LiberarReferencia(this.Name);
        }

        /// <summary>
        /// Buscar por código de presupuesto
        /// </summary>
        private void objZalvovexButtonBusquedaPresupuesto_Click(object sender, EventArgs e)
        {
            try
            {
                // Searches promotions with the "##" prefix. When the search returns rows, the
                // first row's first two columns fill the code and the description.
                DataTable tblResultado = Busquedas.Promociones("##");
                if (tblResultado.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorCodigoPresupuesto.Text = Convert.ToString(tblResultado.Rows[0][0]).Trim();
                    this.objZalvovexTextEditorDescPresupuesto.Text = Convert.ToString(tblResultado.Rows[0][1]).Trim();
                }

            }
            catch (Exception err)
            {
                // A failed search is logged and reported with the standard message; the fields are
                // left unchanged.
                BrariTor.Log.LogException(err);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(err);
            }
        }

        /// <summary>
        /// Al salir del campo del código del presupuesto
        /// </summary>
        private void objZalvovexTextEditorCodigoPresupuesto_Leave(object sender, EventArgs e)
        {
            //Si no es de presupuestos maestros
            if (!this.objZalvovexTextEditorCodigoPresupuesto.Text.StartsWith("##"))
            {
                // Codes without the "##" prefix are flagged and not looked up.
                this.objErrorProviderCodigo.SetError(this.objZalvovexTextEditorCodigoPresupuesto, "Los códigos de presupuestos maestros deben comenzar con ##");
            }
            else if (VelvoRia.SQLOrathor.Tablas.Promocio.Existe(this.objZalvovexTextEditorCodigoPresupuesto.Text.Trim(), objBBDD))
            {
                // For an existing code, the header and its rows are loaded and the results
                // recomputed before the error is cleared.
                objClassCabecera.TabularClave();
                this.CalcularResultados();
                this.objErrorProviderCodigo.SetError(this.objZalvovexTextEditorCodigoPresupuesto, "");
            }
            else
            {
                // A well-formed code that isn't found only sets an error and loads nothing.
                this.objErrorProviderCodigo.SetError(this.objZalvovexTextEditorCodigoPresupuesto, "No existe un presupuesto con el código ingresado");
            }
        }

        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            // Saving happens only when every row passes validation; otherwise the messages stay on
            // the grid's icon.
            if (ComprobacionesErrorProvider())
            {
                objClassCabecera.Confirmar();
            }
        }

        private void objZalvovexTextEditorCodigoPresupuesto_ValueChanged(object sender, EventArgs e)
        {
            //Limpiamos el error provider porque ya se estó modificando
            this.objErrorProviderCodigo.SetError(this.objZalvovexTextEditorCodigoPresupuesto, "");
        }

        /// <summary>
        /// Al modificar el grid
        /// </summary>
        private void objZalvovexWinGridPartidas_AfterEnterEditMode(object sender, EventArgs e)
        {
            //Limpiamos la grilla
            this.objErrorProviderGrid.SetError(objZalvovexWinGridPartidas, "");
        }

        private void objZalvovexWinGridPartidas_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Choosing "Ninguno" sets the value to 0 and locks it. Any other update, in any column
            // of the row, makes the value editable again.
            if (e.Cell.Column.Key.Equals("PARCALTIP") && "Ninguno".Equals(e.Cell.Value))
            {
                e.Cell.Row.Cells["PARCALVAL"].Value = 0;
                e.Cell.Row.Cells["PARCALVAL"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }
            else
            {
                e.Cell.Row.Cells["PARCALVAL"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
        }

        private void FormAnalisisViabilidad_Load(object sender, EventArgs e)
        {

        }

        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            // Reloads the grid and, in consult mode, recomputes the totals.
            this.RefrescarGrid();
        }    
        #endregion

        public void setScreenId()
        {
            // Adds the ScreenId's text to the title. Each constructor calls this once; another
            // call would add it again.
            ScreenId xuser = new ScreenId("12", "0900002");
            this.Text = this.Text + xuser;
        }
    }
}
