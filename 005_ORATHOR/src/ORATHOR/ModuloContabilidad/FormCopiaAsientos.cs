/*
 * Copies selected accounting entries (asientos) from one company and fiscal year into open fiscal
 * years of other companies. The user picks a source company and year, by typing or through the
 * search buttons, plus a date range. Actualizar first validates these in
 * ComprobacionesErrorProvider. It then calls CargarGridAsientos, which queries Movimien lines into
 * the upper grid and rebuilds the destination grid through CargarGridEmpresas. Ticking one line
 * ticks every line of the same entry number. Copiar runs ComprobacionesDeCopia, which checks and
 * inserts each entry per ticked destination in its own transaction and collects all problems into
 * an error tip on the Copiar button. Shared state is the two grid helpers, the role list and a
 * lazily created core.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.BasesDatos;
using GarlaVan;
using BrariTor;
using IxraRex;
using VelvoRia.Core.Util;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;
using VelvoRia.Core.Seguridad;
using VelvoRia.WinForms.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.Core;
using ORATHOR.MenuPrincipal;
using ORATHOR.Comunicacion;
using WelriTor;
using VelvoRia.SQLOrathor.Tablas;


namespace ORATHOR.ModuloContabilidad
{
    public class FormCopiaAsientos : System.Windows.Forms.Form, IScreenId
    {

        #region Definición
        /// <summary>
        /// Group box that holds the source side of the screen: the filter panel and the grid of
        /// filtered entry lines.
        /// </summary>
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxOrigen;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxFiltros;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEmpresa;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDenominacion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEjercicio;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFDesde;
        private WelriTor.ZalvovexButton objZalvovexButtonActualizar;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosAsientos;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDestino;
        private WelriTor.ZalvovexButton objZalvovexButtonLimpiar;
        private WelriTor.ZalvovexButton objZalvovexButtonCopiar;
        private WelriTor.ZalvovexButton objZalvovexButtonSalir;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBoxEmpresasDestino;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarEmpresa;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarEjercicio;
        /// <summary>
        /// Helper that wraps the entry-lines grid; it is created once per InitializeForm call, and
        /// later loads only change its SelectTxt before refreshing.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridClassAsientos;
        /// <summary>
        /// Helper that wraps the destination grid; CargarGridEmpresas replaces it with a new
        /// instance on every call instead of reusing it.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridClassEmpresas;
        private WelriTor.ZalvovexLabel objZalvovexLabelEmpresa;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFHasta;
        /// <summary>
        /// One error provider per control, so that each field's error icon can be set and cleared
        /// on its own; all of them are owned by the components container.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderEmpresa;
        private System.Windows.Forms.ErrorProvider objErrorProviderEjercicio;
        private System.Windows.Forms.ErrorProvider objErrorProviderFHasta;
        private System.Windows.Forms.ErrorProvider objErrorProviderGridAsientos;
        private WelriTor.ZalvovexLabel objZalvovexLabelFHasta;
        private WelriTor.ZalvovexLabel objZalvovexLabelEjercicio;
        /// <summary>
        /// Receives the whole accumulated message of a failed copy, one line per problem, shown
        /// next to the Copiar button.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderCopiar;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridDatosAsientos;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridEmpresasDestino;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Roles of the current user, reread each time a grid is configured; the first role that
        /// has permission for this screen supplies the grid's IdRol.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        private ZalvovexCheckEditor objZalvovexCheckEditorMarcar;
        /// <summary>
        /// Created on first use by GetCore and then reused for the life of the form.
        /// </summary>
        private ICore objCore;

        /// <summary>
        /// Disposing components also releases the five error providers, because they were all
        /// created with this.components as their container.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        /// <summary>
        /// Método constructor
        /// </summary>
        public FormCopiaAsientos()
        {
            //
            // Necesario para admitir el Diseñador de Windows Forms
            //
            InitializeComponent();

            // Must run after InitializeComponent, because it sets images, values and grid columns
            // on controls that only exist once the designer code has run.
            InitializeForm();

            // Walks the form's controls with this screen's identifier and the user's language,
            // after InitializeForm has finished configuring them.
            Regionalizar.recorrerControles((Control)this, "0400104", DatosUser.Idioma);

            // Appends the screen identifier to the window title.
            setScreenId();
        }

               
        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Método requerido para admitir el Diseñador. No se puede modificar 
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexGroupBoxOrigen = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexGroupBoxDatosAsientos = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGridDatosAsientos = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxFiltros = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCheckEditorMarcar = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexButtonBuscarEjercicio = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonBuscarEmpresa = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonActualizar = new WelriTor.ZalvovexButton();
            this.objZalvovexDateTimeEditorFHasta = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelFHasta = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFDesde = new WelriTor.ZalvovexDateTimeEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorEjercicio = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelEjercicio = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDenominacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelEmpresa = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxDestino = new WelriTor.ZalvovexGroupBox();
            this.zalvovexGroupBoxEmpresasDestino = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGridEmpresasDestino = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButtonLimpiar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonCopiar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonSalir = new WelriTor.ZalvovexButton();
            this.objErrorProviderEmpresa = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderEjercicio = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderFHasta = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridAsientos = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCopiar = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexGroupBoxOrigen.SuspendLayout();
            this.objZalvovexGroupBoxDatosAsientos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDatosAsientos)).BeginInit();
            this.objZalvovexGroupBoxFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEjercicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDenominacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
            this.objZalvovexGroupBoxDestino.SuspendLayout();
            this.zalvovexGroupBoxEmpresasDestino.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridEmpresasDestino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEjercicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridAsientos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCopiar)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexGroupBoxOrigen
            // 
            this.objZalvovexGroupBoxOrigen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxOrigen.Clave = false;
            this.objZalvovexGroupBoxOrigen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxOrigen.Controls.Add(this.objZalvovexGroupBoxDatosAsientos);
            this.objZalvovexGroupBoxOrigen.Controls.Add(this.objZalvovexGroupBoxFiltros);
            this.objZalvovexGroupBoxOrigen.Location = new System.Drawing.Point(8, 4);
            this.objZalvovexGroupBoxOrigen.ModificableDiseño = true;
            this.objZalvovexGroupBoxOrigen.ModificableHabilitado = true;
            this.objZalvovexGroupBoxOrigen.ModificableVisible = true;
            this.objZalvovexGroupBoxOrigen.Name = "objZalvovexGroupBoxOrigen";
            this.objZalvovexGroupBoxOrigen.ZalvovexVisible = true;
            this.objZalvovexGroupBoxOrigen.Size = new System.Drawing.Size(830, 383);
            this.objZalvovexGroupBoxOrigen.SoloLectura = false;
            this.objZalvovexGroupBoxOrigen.TabIndex = 0;
            this.objZalvovexGroupBoxOrigen.TabStop = false;
            this.objZalvovexGroupBoxOrigen.Text = "Origen";
            // 
            // objZalvovexGroupBoxDatosAsientos
            // 
            this.objZalvovexGroupBoxDatosAsientos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxDatosAsientos.Clave = false;
            this.objZalvovexGroupBoxDatosAsientos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDatosAsientos.Controls.Add(this.objZalvovexWinGridDatosAsientos);
            this.objZalvovexGroupBoxDatosAsientos.Location = new System.Drawing.Point(8, 99);
            this.objZalvovexGroupBoxDatosAsientos.ModificableDiseño = true;
            this.objZalvovexGroupBoxDatosAsientos.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDatosAsientos.ModificableVisible = true;
            this.objZalvovexGroupBoxDatosAsientos.Name = "objZalvovexGroupBoxDatosAsientos";
            this.objZalvovexGroupBoxDatosAsientos.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDatosAsientos.Size = new System.Drawing.Size(816, 278);
            this.objZalvovexGroupBoxDatosAsientos.SoloLectura = false;
            this.objZalvovexGroupBoxDatosAsientos.TabIndex = 1;
            this.objZalvovexGroupBoxDatosAsientos.TabStop = false;
            this.objZalvovexGroupBoxDatosAsientos.Text = "Datos de los asientos filtrados";
            // 
            // objZalvovexWinGridDatosAsientos
            // 
            this.objZalvovexWinGridDatosAsientos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridDatosAsientos.Clave = false;
            this.objZalvovexWinGridDatosAsientos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridDatosAsientos.Location = new System.Drawing.Point(8, 19);
            this.objZalvovexWinGridDatosAsientos.ModificableDiseño = true;
            this.objZalvovexWinGridDatosAsientos.ModificableHabilitado = true;
            this.objZalvovexWinGridDatosAsientos.ModificableVisible = false;
            this.objZalvovexWinGridDatosAsientos.Name = "objZalvovexWinGridDatosAsientos";
            this.objZalvovexWinGridDatosAsientos.ZalvovexVisible = true;
            this.objZalvovexWinGridDatosAsientos.Size = new System.Drawing.Size(802, 253);
            this.objZalvovexWinGridDatosAsientos.SoloLectura = false;
            this.objZalvovexWinGridDatosAsientos.TabIndex = 0;
            this.objZalvovexWinGridDatosAsientos.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridDatosAsientos_CellChange);
            // 
            // objZalvovexGroupBoxFiltros
            // 
            this.objZalvovexGroupBoxFiltros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxFiltros.Clave = false;
            this.objZalvovexGroupBoxFiltros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexCheckEditorMarcar);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonBuscarEjercicio);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonBuscarEmpresa);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonActualizar);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexDateTimeEditorFHasta);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelFHasta);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexDateTimeEditorFDesde);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.zalvovexLabel3);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorEjercicio);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelEjercicio);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorDenominacion);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorEmpresa);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelEmpresa);
            this.objZalvovexGroupBoxFiltros.Location = new System.Drawing.Point(8, 16);
            this.objZalvovexGroupBoxFiltros.ModificableDiseño = true;
            this.objZalvovexGroupBoxFiltros.ModificableHabilitado = true;
            this.objZalvovexGroupBoxFiltros.ModificableVisible = true;
            this.objZalvovexGroupBoxFiltros.Name = "objZalvovexGroupBoxFiltros";
            this.objZalvovexGroupBoxFiltros.ZalvovexVisible = true;
            this.objZalvovexGroupBoxFiltros.Size = new System.Drawing.Size(816, 79);
            this.objZalvovexGroupBoxFiltros.SoloLectura = false;
            this.objZalvovexGroupBoxFiltros.TabIndex = 0;
            this.objZalvovexGroupBoxFiltros.TabStop = false;
            this.objZalvovexGroupBoxFiltros.Text = "Filtros a Aplicar";
            // 
            // objZalvovexCheckEditorMarcar
            // 
            this.objZalvovexCheckEditorMarcar.Clave = false;
            this.objZalvovexCheckEditorMarcar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorMarcar.Enabled = false;
            this.objZalvovexCheckEditorMarcar.Location = new System.Drawing.Point(418, 52);
            this.objZalvovexCheckEditorMarcar.ModificableDiseño = true;
            this.objZalvovexCheckEditorMarcar.ModificableHabilitado = true;
            this.objZalvovexCheckEditorMarcar.ModificableVisible = true;
            this.objZalvovexCheckEditorMarcar.Name = "objZalvovexCheckEditorMarcar";
            this.objZalvovexCheckEditorMarcar.ZalvovexVisible = true;
            this.objZalvovexCheckEditorMarcar.Size = new System.Drawing.Size(164, 20);
            this.objZalvovexCheckEditorMarcar.SoloLectura = false;
            this.objZalvovexCheckEditorMarcar.TabIndex = 6;
            this.objZalvovexCheckEditorMarcar.Text = "Marcar / Desmarcar Todo";
            this.objZalvovexCheckEditorMarcar.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorMarcar_CheckedChanged);
            // 
            // objZalvovexButtonBuscarEjercicio
            // 
            this.objZalvovexButtonBuscarEjercicio.Clave = false;
            this.objZalvovexButtonBuscarEjercicio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarEjercicio.Location = new System.Drawing.Point(454, 18);
            this.objZalvovexButtonBuscarEjercicio.ModificableDiseño = true;
            this.objZalvovexButtonBuscarEjercicio.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarEjercicio.ModificableVisible = true;
            this.objZalvovexButtonBuscarEjercicio.Name = "objZalvovexButtonBuscarEjercicio";
            this.objZalvovexButtonBuscarEjercicio.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarEjercicio.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarEjercicio.SoloLectura = false;
            this.objZalvovexButtonBuscarEjercicio.TabIndex = 8;
            this.objZalvovexButtonBuscarEjercicio.Text = "B";
            this.objZalvovexButtonBuscarEjercicio.Click += new System.EventHandler(this.objZalvovexButtonBuscarEjercicio_Click);
            // 
            // objZalvovexButtonBuscarEmpresa
            // 
            this.objZalvovexButtonBuscarEmpresa.Clave = false;
            this.objZalvovexButtonBuscarEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarEmpresa.Location = new System.Drawing.Point(121, 18);
            this.objZalvovexButtonBuscarEmpresa.ModificableDiseño = true;
            this.objZalvovexButtonBuscarEmpresa.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarEmpresa.ModificableVisible = true;
            this.objZalvovexButtonBuscarEmpresa.Name = "objZalvovexButtonBuscarEmpresa";
            this.objZalvovexButtonBuscarEmpresa.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarEmpresa.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarEmpresa.SoloLectura = false;
            this.objZalvovexButtonBuscarEmpresa.TabIndex = 7;
            this.objZalvovexButtonBuscarEmpresa.Text = "B";
            this.objZalvovexButtonBuscarEmpresa.Click += new System.EventHandler(this.objZalvovexButtonBuscarEmpresa_Click);
            // 
            // objZalvovexButtonActualizar
            // 
            this.objZalvovexButtonActualizar.Clave = false;
            this.objZalvovexButtonActualizar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonActualizar.Location = new System.Drawing.Point(508, 18);
            this.objZalvovexButtonActualizar.ModificableDiseño = true;
            this.objZalvovexButtonActualizar.ModificableHabilitado = true;
            this.objZalvovexButtonActualizar.ModificableVisible = true;
            this.objZalvovexButtonActualizar.Name = "objZalvovexButtonActualizar";
            this.objZalvovexButtonActualizar.ZalvovexVisible = true;
            this.objZalvovexButtonActualizar.Size = new System.Drawing.Size(88, 23);
            this.objZalvovexButtonActualizar.SoloLectura = false;
            this.objZalvovexButtonActualizar.TabIndex = 5;
            this.objZalvovexButtonActualizar.Text = "Actualizar";
            this.objZalvovexButtonActualizar.Click += new System.EventHandler(this.objZalvovexButtonActualizar_Click);
            // 
            // objZalvovexDateTimeEditorFHasta
            // 
            this.objZalvovexDateTimeEditorFHasta.Clave = false;
            this.objZalvovexDateTimeEditorFHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFHasta.Location = new System.Drawing.Point(239, 48);
            this.objZalvovexDateTimeEditorFHasta.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFHasta.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFHasta.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFHasta.Name = "objZalvovexDateTimeEditorFHasta";
            this.objZalvovexDateTimeEditorFHasta.PromptChar = ' ';
            this.objZalvovexDateTimeEditorFHasta.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFHasta.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexDateTimeEditorFHasta.SoloLectura = false;
            this.objZalvovexDateTimeEditorFHasta.TabIndex = 4;
            this.objZalvovexDateTimeEditorFHasta.AfterEnterEditMode += new System.EventHandler(this.objZalvovexDateTimeEditorFHasta_AfterEnterEditMode);
            // 
            // objZalvovexLabelFHasta
            // 
            this.objZalvovexLabelFHasta.Clave = false;
            this.objZalvovexLabelFHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFHasta.Location = new System.Drawing.Point(179, 52);
            this.objZalvovexLabelFHasta.ModificableDiseño = true;
            this.objZalvovexLabelFHasta.ModificableHabilitado = true;
            this.objZalvovexLabelFHasta.ModificableVisible = true;
            this.objZalvovexLabelFHasta.Name = "objZalvovexLabelFHasta";
            this.objZalvovexLabelFHasta.ZalvovexVisible = true;
            this.objZalvovexLabelFHasta.Size = new System.Drawing.Size(54, 17);
            this.objZalvovexLabelFHasta.SoloLectura = false;
            this.objZalvovexLabelFHasta.TabIndex = 4;
            this.objZalvovexLabelFHasta.Text = "F. Hasta";
            // 
            // objZalvovexDateTimeEditorFDesde
            // 
            this.objZalvovexDateTimeEditorFDesde.Clave = false;
            this.objZalvovexDateTimeEditorFDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFDesde.Location = new System.Drawing.Point(64, 48);
            this.objZalvovexDateTimeEditorFDesde.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFDesde.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFDesde.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFDesde.Name = "objZalvovexDateTimeEditorFDesde";
            this.objZalvovexDateTimeEditorFDesde.PromptChar = ' ';
            this.objZalvovexDateTimeEditorFDesde.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFDesde.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexDateTimeEditorFDesde.SoloLectura = false;
            this.objZalvovexDateTimeEditorFDesde.TabIndex = 3;
            this.objZalvovexDateTimeEditorFDesde.AfterEnterEditMode += new System.EventHandler(this.objZalvovexDateTimeEditorFDesde_AfterEnterEditMode);
            this.objZalvovexDateTimeEditorFDesde.Leave += new System.EventHandler(this.objZalvovexDateTimeEditorFDesde_Leave);
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(10, 52);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(50, 17);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 3;
            this.zalvovexLabel3.Text = "F. Desde";
            // 
            // objZalvovexTextEditorEjercicio
            // 
            this.objZalvovexTextEditorEjercicio.Clave = false;
            this.objZalvovexTextEditorEjercicio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEjercicio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorEjercicio.Location = new System.Drawing.Point(418, 20);
            this.objZalvovexTextEditorEjercicio.MaxLength = 2;
            this.objZalvovexTextEditorEjercicio.ModificableDiseño = true;
            this.objZalvovexTextEditorEjercicio.ModificableHabilitado = true;
            this.objZalvovexTextEditorEjercicio.ModificableVisible = false;
            this.objZalvovexTextEditorEjercicio.Name = "objZalvovexTextEditorEjercicio";
            this.objZalvovexTextEditorEjercicio.ZalvovexVisible = true;
            this.objZalvovexTextEditorEjercicio.Size = new System.Drawing.Size(30, 21);
            this.objZalvovexTextEditorEjercicio.SoloLectura = false;
            this.objZalvovexTextEditorEjercicio.TabIndex = 1;
            this.objZalvovexTextEditorEjercicio.AfterEnterEditMode += new System.EventHandler(this.objZalvovexTextEditorEjercicio_AfterEnterEditMode);
            this.objZalvovexTextEditorEjercicio.Leave += new System.EventHandler(this.objZalvovexTextEditorEjercicio_Leave);
            // 
            // objZalvovexLabelEjercicio
            // 
            this.objZalvovexLabelEjercicio.Clave = false;
            this.objZalvovexLabelEjercicio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEjercicio.Location = new System.Drawing.Point(362, 23);
            this.objZalvovexLabelEjercicio.ModificableDiseño = true;
            this.objZalvovexLabelEjercicio.ModificableHabilitado = true;
            this.objZalvovexLabelEjercicio.ModificableVisible = true;
            this.objZalvovexLabelEjercicio.Name = "objZalvovexLabelEjercicio";
            this.objZalvovexLabelEjercicio.ZalvovexVisible = true;
            this.objZalvovexLabelEjercicio.Size = new System.Drawing.Size(50, 23);
            this.objZalvovexLabelEjercicio.SoloLectura = false;
            this.objZalvovexLabelEjercicio.TabIndex = 2;
            this.objZalvovexLabelEjercicio.Text = "Ejercicio";
            // 
            // objZalvovexTextEditorDenominacion
            // 
            this.objZalvovexTextEditorDenominacion.Clave = false;
            this.objZalvovexTextEditorDenominacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDenominacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDenominacion.Location = new System.Drawing.Point(151, 20);
            this.objZalvovexTextEditorDenominacion.MaxLength = 30;
            this.objZalvovexTextEditorDenominacion.ModificableDiseño = true;
            this.objZalvovexTextEditorDenominacion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDenominacion.ModificableVisible = false;
            this.objZalvovexTextEditorDenominacion.Name = "objZalvovexTextEditorDenominacion";
            this.objZalvovexTextEditorDenominacion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDenominacion.Size = new System.Drawing.Size(188, 21);
            this.objZalvovexTextEditorDenominacion.SoloLectura = false;
            this.objZalvovexTextEditorDenominacion.TabIndex = 0;
            // 
            // objZalvovexTextEditorEmpresa
            // 
            this.objZalvovexTextEditorEmpresa.Clave = false;
            this.objZalvovexTextEditorEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorEmpresa.Location = new System.Drawing.Point(65, 20);
            this.objZalvovexTextEditorEmpresa.MaxLength = 10;
            this.objZalvovexTextEditorEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorEmpresa.Name = "objZalvovexTextEditorEmpresa";
            this.objZalvovexTextEditorEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpresa.Size = new System.Drawing.Size(50, 21);
            this.objZalvovexTextEditorEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorEmpresa.TabIndex = 0;
            this.objZalvovexTextEditorEmpresa.AfterEnterEditMode += new System.EventHandler(this.objZalvovexTextEditorEmpresa_AfterEnterEditMode);
            this.objZalvovexTextEditorEmpresa.Leave += new System.EventHandler(this.objZalvovexTextEditorEmpresa_Leave);
            // 
            // objZalvovexLabelEmpresa
            // 
            this.objZalvovexLabelEmpresa.Clave = false;
            this.objZalvovexLabelEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEmpresa.Location = new System.Drawing.Point(10, 23);
            this.objZalvovexLabelEmpresa.ModificableDiseño = true;
            this.objZalvovexLabelEmpresa.ModificableHabilitado = true;
            this.objZalvovexLabelEmpresa.ModificableVisible = true;
            this.objZalvovexLabelEmpresa.Name = "objZalvovexLabelEmpresa";
            this.objZalvovexLabelEmpresa.ZalvovexVisible = true;
            this.objZalvovexLabelEmpresa.Size = new System.Drawing.Size(50, 18);
            this.objZalvovexLabelEmpresa.SoloLectura = false;
            this.objZalvovexLabelEmpresa.TabIndex = 0;
            this.objZalvovexLabelEmpresa.Text = "Empresa";
            // 
            // objZalvovexGroupBoxDestino
            // 
            this.objZalvovexGroupBoxDestino.Clave = false;
            this.objZalvovexGroupBoxDestino.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDestino.Controls.Add(this.zalvovexGroupBoxEmpresasDestino);
            this.objZalvovexGroupBoxDestino.Location = new System.Drawing.Point(8, 392);
            this.objZalvovexGroupBoxDestino.ModificableDiseño = true;
            this.objZalvovexGroupBoxDestino.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDestino.ModificableVisible = true;
            this.objZalvovexGroupBoxDestino.Name = "objZalvovexGroupBoxDestino";
            this.objZalvovexGroupBoxDestino.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDestino.Size = new System.Drawing.Size(648, 269);
            this.objZalvovexGroupBoxDestino.SoloLectura = false;
            this.objZalvovexGroupBoxDestino.TabIndex = 0;
            this.objZalvovexGroupBoxDestino.TabStop = false;
            this.objZalvovexGroupBoxDestino.Text = "Destino";
            // 
            // zalvovexGroupBoxEmpresasDestino
            // 
            this.zalvovexGroupBoxEmpresasDestino.Clave = false;
            this.zalvovexGroupBoxEmpresasDestino.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBoxEmpresasDestino.Controls.Add(this.objZalvovexWinGridEmpresasDestino);
            this.zalvovexGroupBoxEmpresasDestino.Location = new System.Drawing.Point(8, 16);
            this.zalvovexGroupBoxEmpresasDestino.ModificableDiseño = true;
            this.zalvovexGroupBoxEmpresasDestino.ModificableHabilitado = true;
            this.zalvovexGroupBoxEmpresasDestino.ModificableVisible = true;
            this.zalvovexGroupBoxEmpresasDestino.Name = "zalvovexGroupBoxEmpresasDestino";
            this.zalvovexGroupBoxEmpresasDestino.ZalvovexVisible = true;
            this.zalvovexGroupBoxEmpresasDestino.Size = new System.Drawing.Size(632, 247);
            this.zalvovexGroupBoxEmpresasDestino.SoloLectura = false;
            this.zalvovexGroupBoxEmpresasDestino.TabIndex = 0;
            this.zalvovexGroupBoxEmpresasDestino.TabStop = false;
            this.zalvovexGroupBoxEmpresasDestino.Text = "Empresas de destino";
            // 
            // objZalvovexWinGridEmpresasDestino
            // 
            this.objZalvovexWinGridEmpresasDestino.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridEmpresasDestino.Clave = false;
            this.objZalvovexWinGridEmpresasDestino.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridEmpresasDestino.Location = new System.Drawing.Point(8, 23);
            this.objZalvovexWinGridEmpresasDestino.ModificableDiseño = true;
            this.objZalvovexWinGridEmpresasDestino.ModificableHabilitado = true;
            this.objZalvovexWinGridEmpresasDestino.ModificableVisible = false;
            this.objZalvovexWinGridEmpresasDestino.Name = "objZalvovexWinGridEmpresasDestino";
            this.objZalvovexWinGridEmpresasDestino.ZalvovexVisible = true;
            this.objZalvovexWinGridEmpresasDestino.Size = new System.Drawing.Size(618, 218);
            this.objZalvovexWinGridEmpresasDestino.SoloLectura = false;
            this.objZalvovexWinGridEmpresasDestino.TabIndex = 0;
            this.objZalvovexWinGridEmpresasDestino.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridEmpresasDestino_CellChange);
            // 
            // objZalvovexButtonLimpiar
            // 
            this.objZalvovexButtonLimpiar.Clave = false;
            this.objZalvovexButtonLimpiar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonLimpiar.Location = new System.Drawing.Point(678, 397);
            this.objZalvovexButtonLimpiar.ModificableDiseño = true;
            this.objZalvovexButtonLimpiar.ModificableHabilitado = true;
            this.objZalvovexButtonLimpiar.ModificableVisible = true;
            this.objZalvovexButtonLimpiar.Name = "objZalvovexButtonLimpiar";
            this.objZalvovexButtonLimpiar.ZalvovexVisible = true;
            this.objZalvovexButtonLimpiar.Size = new System.Drawing.Size(75, 23);
            this.objZalvovexButtonLimpiar.SoloLectura = false;
            this.objZalvovexButtonLimpiar.TabIndex = 1;
            this.objZalvovexButtonLimpiar.Text = "Limpiar";
            this.objZalvovexButtonLimpiar.Click += new System.EventHandler(this.objZalvovexButtonLimpiar_Click);
            // 
            // objZalvovexButtonCopiar
            // 
            this.objZalvovexButtonCopiar.Clave = false;
            this.objZalvovexButtonCopiar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCopiar.Location = new System.Drawing.Point(678, 437);
            this.objZalvovexButtonCopiar.ModificableDiseño = true;
            this.objZalvovexButtonCopiar.ModificableHabilitado = true;
            this.objZalvovexButtonCopiar.ModificableVisible = true;
            this.objZalvovexButtonCopiar.Name = "objZalvovexButtonCopiar";
            this.objZalvovexButtonCopiar.ZalvovexVisible = true;
            this.objZalvovexButtonCopiar.Size = new System.Drawing.Size(75, 23);
            this.objZalvovexButtonCopiar.SoloLectura = false;
            this.objZalvovexButtonCopiar.TabIndex = 2;
            this.objZalvovexButtonCopiar.Text = "Copiar";
            this.objZalvovexButtonCopiar.Click += new System.EventHandler(this.objZalvovexButtonCopiar_Click);
            // 
            // objZalvovexButtonSalir
            // 
            this.objZalvovexButtonSalir.Clave = false;
            this.objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSalir.Location = new System.Drawing.Point(678, 477);
            this.objZalvovexButtonSalir.ModificableDiseño = true;
            this.objZalvovexButtonSalir.ModificableHabilitado = true;
            this.objZalvovexButtonSalir.ModificableVisible = true;
            this.objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
            this.objZalvovexButtonSalir.ZalvovexVisible = true;
            this.objZalvovexButtonSalir.Size = new System.Drawing.Size(75, 23);
            this.objZalvovexButtonSalir.SoloLectura = false;
            this.objZalvovexButtonSalir.TabIndex = 3;
            this.objZalvovexButtonSalir.Text = "Salir";
            this.objZalvovexButtonSalir.Click += new System.EventHandler(this.objZalvovexButtonSalir_Click);
            // 
            // objErrorProviderEmpresa
            // 
            this.objErrorProviderEmpresa.ContainerControl = this;
            // 
            // objErrorProviderEjercicio
            // 
            this.objErrorProviderEjercicio.ContainerControl = this;
            // 
            // objErrorProviderFHasta
            // 
            this.objErrorProviderFHasta.ContainerControl = this;
            // 
            // objErrorProviderGridAsientos
            // 
            this.objErrorProviderGridAsientos.ContainerControl = this;
            // 
            // objErrorProviderCopiar
            // 
            this.objErrorProviderCopiar.ContainerControl = this;
            // 
            // FormCopiaAsientos
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(842, 667);
            this.Controls.Add(this.objZalvovexButtonSalir);
            this.Controls.Add(this.objZalvovexButtonCopiar);
            this.Controls.Add(this.objZalvovexButtonLimpiar);
            this.Controls.Add(this.objZalvovexGroupBoxOrigen);
            this.Controls.Add(this.objZalvovexGroupBoxDestino);
            this.Name = "FormCopiaAsientos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Copia de Asientos Contables";
            this.Closed += new System.EventHandler(this.FormCopiaAsientos_Closed);
            this.objZalvovexGroupBoxOrigen.ResumeLayout(false);
            this.objZalvovexGroupBoxDatosAsientos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDatosAsientos)).EndInit();
            this.objZalvovexGroupBoxFiltros.ResumeLayout(false);
            this.objZalvovexGroupBoxFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEjercicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDenominacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).EndInit();
            this.objZalvovexGroupBoxDestino.ResumeLayout(false);
            this.zalvovexGroupBoxEmpresasDestino.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridEmpresasDestino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEjercicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridAsientos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCopiar)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Inicializa todos los campos
        /// </summary>
        private void InitializeForm()
        {
            // Both search buttons share the same image; the calls that follow only change
            // appearance and do not change any behaviour.
            objZalvovexButtonBuscarEmpresa.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarEjercicio.Appearance.Image = Imagenes.GetBotonBuscarConcreto();

            objZalvovexButtonActualizar.Appearance.Image = Imagenes.GetBotonRefrescar();
            objZalvovexButtonLimpiar.Appearance.Image = Imagenes.GetBotonEliminar();
            objZalvovexButtonCopiar.Appearance.Image = Imagenes.GetBotonConfirmar();
            objZalvovexButtonSalir.Appearance.Image = Imagenes.GetBotonSalir();

            // Copiar stays disabled until at least one entry line is ticked; HabilitarCopia,
            // MarcarLineasDeAsiento and the check box enable it again.
            objZalvovexButtonCopiar.Enabled = false;


            // Sets icon placement for the error providers once, before any validation can call
            // SetError on them.
            ConfigurarErrorProviders();
            // The denomination box is read-only for the user; only the company search and the
            // company Leave lookup ever fill it.
            objZalvovexTextEditorDenominacion.Enabled = false;

            // Clearing these fields also matters when CargarGridAsientos calls InitializeForm
            // again after an empty result: an empty company makes the next load take the no-rows
            // query branch.
            objZalvovexTextEditorDenominacion.Text = string.Empty;
            objZalvovexTextEditorEjercicio.Text = string.Empty;
            objZalvovexTextEditorEmpresa.Text = string.Empty;
            objZalvovexTextEditorEmpresa.Focus();
            // With a null value, the date editors report their MinDate through DateTime. The
            // validation and query code treats that as "no date entered".
            objZalvovexDateTimeEditorFDesde.Value = null;
            objZalvovexDateTimeEditorFHasta.Value = null;
             
            // Disabled until a load returns rows, so that mark-all never runs on an empty grid.
            objZalvovexCheckEditorMarcar.Enabled = false;

            #region Grid de los asientos
            // The helper is built with an empty SELECT and a fresh DataSet; CargarGridAsientos
            // supplies the real query text later through SelectTxt.
            BBDD conexion = BBDDOrathor.GetConexionPrincipal();
            DataSet dtsAux = new DataSet();
            string stSelectTxt = string.Empty;
           
            objZalvovexGridClassAsientos = new ZalvovexGridSoloClass(ref objZalvovexWinGridDatosAsientos, stSelectTxt, ref dtsAux, false, conexion, new string[] { "Movimien" });
            // Two header lines, so that captions containing a newline, such as the entry and
            // movement number captions, show on two rows.
            objZalvovexGridClassAsientos.setHeaderLines(2);
            
            // SEL comes first so that it sits at position 0, the position later given to
            // setColumnaExterna for this column.
            objZalvovexGridClassAsientos.InsertarColumnaGrid("SEL", "Sel", 60, 50, 120, 6, false, false, true, "Derecha", 0);
            objZalvovexGridClassAsientos.InsertarColumnaGrid("ASINRO", "N°\nAsi.", 90, 50, 150, 10, false, true, true, "Derecha", 0);
            objZalvovexGridClassAsientos.InsertarColumnaGrid("MOVFASI", "Fecha", 90, 50, 200, 10, false, true, true, "Derecha", 0);
            objZalvovexGridClassAsientos.InsertarColumnaGrid("MOVNRO", "N°\nMov.", 90, 50, 200, 7, false, true, true, "Derecha", 0);
            objZalvovexGridClassAsientos.InsertarColumnaGrid("MOVDOC", "N°\nDoc.", 90, 50, 200, 10, false, true, true, "Derecha", 0);
            objZalvovexGridClassAsientos.InsertarColumnaGrid("MOVCTAC", "Cuenta", 90, 50, 300, 15, false, true, true, "Izquierda", 0);
            objZalvovexGridClassAsientos.InsertarColumnaGrid("CTADES", "Descripción", 150, 50, 600, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassAsientos.InsertarColumnaGrid("MOVCON", "Concepto", 150, 50, 400, 40, false, true, true, "Izquierda", 0);
            objZalvovexGridClassAsientos.InsertarColumnaGrid("MOVDEB", "Imp.\nDEBE", 90, 50, 300, 18, false, true, true, "Derecha", 0);
            objZalvovexGridClassAsientos.InsertarColumnaGrid("MOVHAB", "Imp.\nHABER", 90, 50, 300, 18, false, true, true, "Derecha", 0);
            objZalvovexGridClassAsientos.InsertarColumnaGrid("MOVTIP", "Tipo", 60, 50, 120, 2, false, true, true, "Izquierda", 0);
            // Company and year are loaded with each line so that the CTADES lookup can match the
            // account in the right company and year; they differ from the shown columns only in
            // the ninth argument.
            objZalvovexGridClassAsientos.InsertarColumnaGrid("ASIEMP", "Empresa", 90, 50, 200, 10, false, true, false, "Izquierda", 0);
            objZalvovexGridClassAsientos.InsertarColumnaGrid("ASIEJE", "Ejercicio", 90, 50, 120, 2, false, true, false, "Izquierda", 0);

            // Shows the entry date as day/month/four-digit year.
            objZalvovexGridClassAsientos.setFecha("MOVFASI", "dd/MM/yyyy");
            // SEL and CTADES are not in the SELECT built by CargarGridAsientos, so they are
            // declared external; CTADES takes position 6, after the account code column.
            objZalvovexGridClassAsientos.setColumnaExterna("SEL", true, 0);
            objZalvovexGridClassAsientos.setColumnaExterna("CTADES", true, 6);
            // Turns SEL into a check box column; the code reads its state through the cell Text
            // compared with "TRUE".
            objZalvovexGridClassAsientos.SetCheck("SEL");

            // Summaries and filters make no sense on the selection column, so both are switched
            // off for it.
            objZalvovexGridClassAsientos.setPermitirSumarios("SEL", false);
            objZalvovexGridClassAsientos.setPermitirFiltros("SEL", false);
            // Debit and credit are shown as money amounts, and they keep summaries enabled; every
            // other data column has its summary turned off below.
            objZalvovexGridClassAsientos.setMoneda("MOVDEB");
            objZalvovexGridClassAsientos.setMoneda("MOVHAB");
            // Rows can only be selected, never added or deleted, because the grid only reflects
            // Movimien data.
            objZalvovexGridClassAsientos.setPermitirBorradoFilas(false);
            objZalvovexGridClassAsientos.setPermitirInsercionFilas(false);
            objZalvovexGridClassAsientos.setPermitirSumarios("ASINRO", false);
            objZalvovexGridClassAsientos.setPermitirSumarios("MOVFASI", false);
            objZalvovexGridClassAsientos.setPermitirSumarios("MOVNRO", false);
            objZalvovexGridClassAsientos.setPermitirSumarios("MOVDOC", false);
            objZalvovexGridClassAsientos.setPermitirSumarios("MOVCTAC", false);
            objZalvovexGridClassAsientos.setPermitirSumarios("CTADES", false);
            objZalvovexGridClassAsientos.setPermitirSumarios("MOVCON", false);
            objZalvovexGridClassAsientos.setPermitirSumarios("MOVTIP", false);
          
            // The form id and a grid-specific tag ending in "-1" identify this grid; the
            // destination grid uses the same form id with "-2".
            objZalvovexGridClassAsientos.IdFormulario = "0400104";
            objZalvovexWinGridDatosAsientos.Tag = "0400104-1";
            objZalvovexGridClassAsientos.IdGrid = objZalvovexWinGridDatosAsientos.Tag.ToString();

            ////////////////
            // PERFILES
            ////////////////
            
            bool bExiste = false;
            // objRol is kept outside the loop so that after the loop it still refers to the role
            // that granted permission.
            RolOrathor objRol = null;
            // Reads the user's roles through the lazily created core.
            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            // Stops at the first role that has permission for this screen. If no role has it, or
            // the list is empty, IdRol is left unset.
            for (int i = 0; i < roles.getSize() && !bExiste; i++)
            {
                objRol = (RolOrathor)roles.getAt(i);
                bExiste = objRol.tienePermisos("0400104");
            }
            if (bExiste)
            {
                // Only reached when a permitted role was found, so objRol cannot be null here.
                objZalvovexGridClassAsientos.IdRol = objRol.Codigo;
            }

            // ColExterna CTADES
            ArrayList arCond = new ArrayList();
            // The PlanCtas key columns (company, year, account) and the grid columns that feed
            // them are listed in matching order, three each.
            ArrayList arColMost = new ArrayList();
            arCond.Add("EmibCod");
            arCond.Add("EjCod");
            arCond.Add("CtaCod");
            arColMost.Add("AsiEmp");
            arColMost.Add("AsiEje");
            arColMost.Add("MovCtaC");
            // CTADES is filled from PlanCtas.CTADES, looked up with the company, year and account
            // code of each grid row.
            objZalvovexGridClassAsientos.setParametrosColExterna("CTADES", "CTADES", "PlanCtas", arCond, arColMost);

            // Empties any rows left from a previous load before the grid is reloaded.
            objZalvovexGridClassAsientos.VaciarGrid();

            // On first construction the company field is empty, so this runs the no-rows query and
            // then builds an empty destination grid, with no message.
            CargarGridAsientos();

            #endregion
        }



        /// <summary>
        /// Empty and numeric fields get the icon at their middle right. The grid gets it at its top
        /// right so that it stays visible on a tall control.
        /// </summary>
        private void ConfigurarErrorProviders()
        {
            objErrorProviderEmpresa.SetIconAlignment(objZalvovexTextEditorEmpresa, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            objErrorProviderEmpresa.SetIconPadding(objZalvovexTextEditorEmpresa, 2);

            objErrorProviderEjercicio.SetIconAlignment(objZalvovexTextEditorEjercicio, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            objErrorProviderEjercicio.SetIconPadding(objZalvovexTextEditorEjercicio, 2);

            objErrorProviderFHasta.SetIconAlignment(objZalvovexDateTimeEditorFHasta, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            objErrorProviderFHasta.SetIconPadding(objZalvovexDateTimeEditorFHasta, 2);

            objErrorProviderGridAsientos.SetIconAlignment(objZalvovexWinGridDatosAsientos, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderGridAsientos.SetIconPadding(objZalvovexWinGridDatosAsientos, 2);

            objErrorProviderCopiar.SetIconAlignment(objZalvovexButtonCopiar, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            objErrorProviderCopiar.SetIconPadding(objZalvovexButtonCopiar, 2);
        }

        /// <summary>
        /// Two branches: with a company entered, it selects that company and year and adds an
        /// optional date filter. Without one, it uses a condition that can never be true, which
        /// gives the grid its columns but no rows.
        /// </summary>
        private void CargarGridAsientos()
        {
            // Repaints the form before the query so that the screen is not left half drawn while
            // the database call blocks.
            this.Refresh();

            BBDD conexion = BBDDOrathor.GetConexionPrincipal();
            string stSelectTxt = "";
            if (!objZalvovexTextEditorEmpresa.Text.Trim().Equals(string.Empty))
            {
                // Company and year values are passed through the connection's TratarCadena before
                // being joined into the SQL text.
                string stEmpresa = conexion.SQL.TratarCadena(objZalvovexTextEditorEmpresa.Value);
                string stEjercicio = conexion.SQL.TratarCadena(objZalvovexTextEditorEjercicio.Value);
                // An empty date editor returns its MinDate here, and the checks below rely on that
                // to tell an empty date from an entered one.
                DateTime dtDesde = objZalvovexDateTimeEditorFDesde.DateTime;
                DateTime dtHasta = objZalvovexDateTimeEditorFHasta.DateTime;

                stSelectTxt = "SELECT Movimien.AsiNro, Movimien.MovFAsi, Movimien.MovNro, Movimien.MovDoc, " +
                    "Movimien.MovCtaC, Movimien.MovCon, Movimien.MovDeb, Movimien.MovHab, Movimien.MovTip, " +
                    "Movimien.AsiEmp, Movimien.AsiEje " +
                    "FROM Movimien " +
                    "WHERE Movimien.AsiEmp = " + stEmpresa + "AND Movimien.AsiEje = " + stEjercicio;

                // With both dates entered the filter is a BETWEEN range; with only one, a single
                // >= or <= bound; with neither, all dates of the year are returned.
                if (!dtDesde.Equals(objZalvovexDateTimeEditorFDesde.MinDate) && !dtHasta.Equals(objZalvovexDateTimeEditorFHasta.MinDate))
                {
                    // For example, entering both From and To dates restricts MovFAsi to that
                    // closed range, inclusive at both ends.
                    stSelectTxt += " AND MovFAsi BETWEEN" + conexion.SQL.TratarFecha(dtDesde) + "AND" + conexion.SQL.TratarFecha(dtHasta);
                }
                else
                {
                    if (!dtDesde.Equals(objZalvovexDateTimeEditorFDesde.MinDate))
                    {
                        // Only the lower bound applies when F. Hasta is empty.
                        stSelectTxt += " AND MovFAsi >=" + conexion.SQL.TratarFecha(dtDesde);
                    }

                    if (!dtHasta.Equals(objZalvovexDateTimeEditorFHasta.MinDate))
                    {
                        // Only the upper bound applies when F. Desde is empty.
                        stSelectTxt += " AND MovFAsi <=" + conexion.SQL.TratarFecha(dtHasta);
                    }
                }
            }
            else
            {
                // The condition 2=1 is always false, so the query yields the same columns as the
                // real one and no rows.
                stSelectTxt = "SELECT Movimien.AsiNro, Movimien.MovFAsi, Movimien.MovNro, Movimien.MovDoc, " +
                   "Movimien.MovCtaC, Movimien.MovCon, Movimien.MovDeb, Movimien.MovHab, Movimien.MovTip, " +
                   "Movimien.AsiEmp, Movimien.AsiEje " +
                   "FROM Movimien " +
                   "WHERE 2=1";
            }    

            // The helper keeps its columns and settings from InitializeForm; only the SELECT text
            // changes before the refresh.
            objZalvovexGridClassAsientos.SelectTxt = stSelectTxt;
            objZalvovexGridClassAsientos.RefrescarGrid();

            // SEL is external and not filled by the query, so every row is set to unticked after
            // each load; the mark-all check box becomes usable.
            if (objZalvovexWinGridDatosAsientos.Rows.Count > 0)
            {
                foreach (UltraGridRow objUltraRow in objZalvovexWinGridDatosAsientos.Rows)
                {
                    objUltraRow.Cells["SEL"].Value = false;
                }

                objZalvovexCheckEditorMarcar.Enabled = true;
            }else if(!objZalvovexTextEditorEmpresa.Text.Trim().Equals(string.Empty)) 
            {
                // The message only appears when a company was entered, so the empty startup load
                // stays silent.
                ZalvovexMessageBox.Show("No existen registros asociados.", "Búsqueda de Asientos");
                // Resets all fields and reloads. Inside that reload the company is empty, so the
                // nested CargarGridAsientos takes the no-rows branch and does not recurse again.
                // CargarGridEmpresas then runs both inside that call and again below.
                InitializeForm();
            }

            // The destination list depends on the source company and year, so it is rebuilt after
            // every load of the entry lines.
            CargarGridEmpresas();
        }


        /// <summary>
        /// Lists possible destination company and year pairs for the current source. Each gets a
        /// fresh grid helper with a SEL check column, and every row starts unticked.
        /// </summary>
        private void CargarGridEmpresas()
        {
            BBDD conexion = BBDDOrathor.GetConexionPrincipal();
            string stSelectTxt = "";
            if (!objZalvovexTextEditorEmpresa.Text.Trim().Equals(string.Empty))
            {
                // Same TratarCadena handling of the source company and year as in
                // CargarGridAsientos.
                string stEmpresa = conexion.SQL.TratarCadena(objZalvovexTextEditorEmpresa.Value);
                string stEjercicio = conexion.SQL.TratarCadena(objZalvovexTextEditorEjercicio.Value);
                // Keeps only other companies whose year has no closing date (null, or the literal
                // default date) and the same EjNNivel as the source year. The HAVING clause
                // further requires the largest NivelCta.EjNLon to equal the source's largest.
                stSelectTxt = "SELECT Ejercici.EmibCod, Empresas.EmibDen, Ejercici.EjCod, Ejercici.EjFIni, Ejercici.EjFFin, Ejercici.EjN_Asi, MAX(NivelCta.EjNLon) EjNLon " +
                              "FROM Ejercici INNER JOIN Empresas ON (Ejercici.EmibCod = Empresas.EmibCod) " +
                                            "INNER JOIN NivelCta ON (Ejercici.EmibCod = NivelCta.EmibCod AND Ejercici.EjCod = NivelCta.EjCod) " +
                              "WHERE Ejercici.EmibCod != " + stEmpresa + "AND (EjFCie is null OR EjFCie = '01/01/0001') AND Ejercici.EjNNivel = (SELECT EjNNivel FROM Ejercici WHERE EmibCod = " + stEmpresa + " AND EjCod = " + stEjercicio + ") " +
                              "GROUP BY Ejercici.EmibCod, Empresas.EmibDen, Ejercici.EjCod, Ejercici.EjFIni, Ejercici.EjFFin, Ejercici.EjN_Asi " +
                              "HAVING MAX(NivelCta.EjNLon) = (SELECT MAX(EjNLon) FROM NivelCta WHERE EmibCod = " + stEmpresa + " AND EjCod = " + stEjercicio + ")";
            }
            else
            {
                // EmibCod and EjCod are aliased as EmibDen and EjNLon so that the empty result has
                // the same column names as the real query; 2=1 returns no rows.
                stSelectTxt = "SELECT Ejercici.EmibCod, Ejercici.EmibCod as EmibDen, Ejercici.EjCod, Ejercici.EjFIni, Ejercici.EjFFin, Ejercici.EjN_Asi, Ejercici.EjCod as EjNLon " +
                              "FROM Ejercici " +
                              "WHERE 2=1";
            }
            
            DataSet dtsAux = new DataSet();
            // A new helper is built on every call with the current SELECT, unlike the entry grid,
            // whose helper is reused.
            objZalvovexGridClassEmpresas = new ZalvovexGridSoloClass(ref objZalvovexWinGridEmpresasDestino, stSelectTxt, ref dtsAux, false, conexion, new string[]{"EMPRESAS"});
            // Event setup is done here for the destination helper; InitializeForm does not make
            // this call for the entry helper.
            objZalvovexGridClassEmpresas.inicializarEventos();

            objZalvovexGridClassEmpresas.InsertarColumnaGrid("SEL", "Sel", 50, 50, 50, 6, false, false, true, "Derecha", 0);
            objZalvovexGridClassEmpresas.InsertarColumnaGrid("EMIBCOD", "Empresa", 70, 50, 80, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassEmpresas.InsertarColumnaGrid("EMIBDEN", "Descripción", 200, 50, 300, 30, false, true, true, "Izquierda", 0);
            objZalvovexGridClassEmpresas.InsertarColumnaGrid("EJCOD", "Ejercicio", 50, 50, 80, 2, false, true, true, "Izquierda", 0);
            objZalvovexGridClassEmpresas.InsertarColumnaGrid("EJFINI", "Inicio", 100, 50, 200, 10, false, true, true, "Derecha", 0);
            objZalvovexGridClassEmpresas.InsertarColumnaGrid("EJFFIN", "Fin", 100, 50, 200, 10, false, true, true, "Derecha", 0);
            objZalvovexGridClassEmpresas.InsertarColumnaGrid("EJN_ASI", "Ult. Nro", 80, 50, 200, 10, false, true, true, "Derecha", 0);
            // The maximum account length is carried in the grid alongside the displayed columns.
            objZalvovexGridClassEmpresas.InsertarColumnaGrid("EJNLON", "EjNLon", 50, 50, 100, 2, false, true, false, "Derecha", 0);


            // SEL is external at position 0 and rendered as a check box, as in the entry grid.
            objZalvovexGridClassEmpresas.setColumnaExterna("SEL", true, 0);
            objZalvovexGridClassEmpresas.SetCheck("SEL");
            objZalvovexGridClassEmpresas.setPermitirSumarios("SEL", false);
            objZalvovexGridClassEmpresas.setPermitirFiltros("SEL", false);

            objZalvovexGridClassEmpresas.setPermitirBorradoFilas(false);
            objZalvovexGridClassEmpresas.setPermitirInsercionFilas(false);
            objZalvovexGridClassEmpresas.setPermitirSumarios("EMIBCOD", false);
            objZalvovexGridClassEmpresas.setPermitirSumarios("EMIBDEN", false);
            objZalvovexGridClassEmpresas.setPermitirSumarios("EJCOD", false);
            objZalvovexGridClassEmpresas.setPermitirSumarios("EJFINI", false);
            objZalvovexGridClassEmpresas.setPermitirSumarios("EJFFIN", false);
            objZalvovexGridClassEmpresas.setPermitirSumarios("EJN_ASI", false);
           

            // Tag ending in "-2" keeps this grid's identity apart from the entry grid, which
            // shares the same form id.
            objZalvovexGridClassEmpresas.IdFormulario = "0400104";
            objZalvovexWinGridEmpresasDestino.Tag = "0400104-2";
            objZalvovexGridClassEmpresas.IdGrid = objZalvovexWinGridEmpresasDestino.Tag.ToString();

            ////////////////
            // PERFILES
            ////////////////
            
            bool bExiste = false;
            RolOrathor objRol = null;
            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            // Same first-permitted-role search as in InitializeForm; it reads the roles again on
            // each call.
            for (int i = 0; i < roles.getSize() && !bExiste; i++)
            {
                objRol = (RolOrathor)roles.getAt(i);
                bExiste = objRol.tienePermisos("0400104");
            }
            if (bExiste)
            {
                objZalvovexGridClassEmpresas.IdRol = objRol.Codigo;
            }

            // Runs the query only after the columns, options and role are all set.
            objZalvovexGridClassEmpresas.RefrescarGrid();

            // SEL has no source column, so each destination starts unticked and must be ticked
            // explicitly before copying.
            foreach (UltraGridRow objUltraRow in objZalvovexWinGridEmpresasDestino.Rows)
            {
                objUltraRow.Cells["SEL"].Value = false;
            }
        }

        /// <summary>
        /// Método para obtener una instancia del core
        /// </summary>
        /// <returns>instancia del core</returns>
        private ICore GetCore()
        {
            // Creates the core only on first use; later calls return the same instance.
            if ( objCore == null )
            {
                objCore = CoreFactory.createCore();
            }

            return objCore;
        }



        /// <summary>
        /// Comprueba que si el usuario desea cargar un periodo superior de tiempo a para el que
        /// est asignado el ejercicio en curso
        /// </summary>
        private bool ConfirmaCarga()
        {
            // The title is the form's Text lowercased and passed through traducirTexto, and so is
            // the question text.
            DialogResult dlgResult = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("La carga se demorará, ¿desea continuar?"),
                 Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);

            // Only Yes returns true; No, or closing the box, returns false and the caller cancels
            // the load.
            if (dlgResult == DialogResult.Yes )
            {
               return true;
            }

            return false;
        }

        /// <summary>
        /// Comprobación de que la empresa, el ejercicio y las fechas seleccionadas 
        /// existen en la tabla EJERCICI
        /// </summary>
        /// <returns>true si todas las comprobaciones fueron exitosas. Caso contrario, false</returns>
        private bool ComprobacionesErrorProvider()
        {
            // Validates the filters in order. Company and year come first, and the date checks run
            // only if those both passed. Each failed rule puts a message on its field's error
            // provider and returns false.
            BBDD conexion = BBDDOrathor.GetConexionPrincipal();
            // These read MinDate for an empty editor, which is why the comparisons below are
            // against MinDate.
            DateTime dtDesde = objZalvovexDateTimeEditorFDesde.DateTime;
            DateTime dtHasta = objZalvovexDateTimeEditorFHasta.DateTime;

            bool bDevolucion = true;
            
            #region Fecha Empresa
            // An empty company is reported before any database lookup; a non-empty one must exist
            // in Empresa.
            if (objZalvovexTextEditorEmpresa.Text.Equals(""))
            {
                objErrorProviderEmpresa.SetError(objZalvovexTextEditorEmpresa, "Debe seleccionar un código de empresa");
                bDevolucion = false;
            }
            else if (!VelvoRia.SQLOrathor.Tablas.Empresa.Existe(this.objZalvovexTextEditorEmpresa.Text, conexion))
            {
                objErrorProviderEmpresa.SetError(objZalvovexTextEditorEmpresa, "El código de empresa seleccionado no existe");
                bDevolucion = false;
            }
            else
            {
                // A valid company clears its earlier error here. The year error is not cleared in
                // this method; entering the field, the search button or Limpiar clear it.
                objErrorProviderEmpresa.SetError(objZalvovexTextEditorEmpresa, "");
            }

            if (objZalvovexTextEditorEjercicio.Text.Equals(""))
            {
                objErrorProviderEjercicio.SetError(objZalvovexTextEditorEjercicio, "Debe seleccionar un ejercicio");
                bDevolucion = false;
            }

            #endregion

            #region  Fecha
            // The date rules are skipped when company or year already failed, so only the first
            // group of errors shows.
            if (bDevolucion) // Si se cumplen las condiciones anteriores
            {
                if (!dtDesde.Equals(objZalvovexDateTimeEditorFDesde.MinDate))
                {
                    if (!dtHasta.Equals(objZalvovexDateTimeEditorFHasta.MinDate))
                    {
                        // F. Desde must not be later than F. Hasta; equal dates give a span of 0
                        // days and pass.
                        if (objZalvovexDateTimeEditorFDesde.DateTime.CompareTo(objZalvovexDateTimeEditorFHasta.DateTime) <= 0)
                        {                             
                            // tsDif.Days counts whole days. A From date plus 15 days, as set by
                            // the Leave handlers, gives 15, which stays under the 31-day limit
                            // below.
                            TimeSpan tsDif = objZalvovexDateTimeEditorFHasta.DateTime.Subtract(objZalvovexDateTimeEditorFDesde.DateTime);
                            // Spans of 0 to 30 days go straight to the check that the dates belong
                            // to the given company and year.
                            if (tsDif.Days < 31) // no hace falta comprobar con 29/02
                            {
                                // Comprueba intervalo de fechas seleccionadas vs la tabla Ejercicio
                                
                                bDevolucion = Ejercicio.Existe(objZalvovexTextEditorEjercicio.Text, objZalvovexTextEditorEmpresa.Text,
                                                                                objZalvovexDateTimeEditorFDesde.DateTime, objZalvovexDateTimeEditorFHasta.DateTime, conexion);
                                // The Ejercicio.Existe failure is reported on the F. Hasta
                                // provider, not on the year field.
                                if (!bDevolucion)
                                {
                                    objErrorProviderFHasta.SetError(objZalvovexDateTimeEditorFHasta, "El ejercicio no existe o las fechas ingresadas no corresponden al mismo. Verifique");
                                }
                                else
                                {
                                    objErrorProviderFHasta.SetError(objZalvovexDateTimeEditorFHasta, "");
                                }
                            }
                            else
                            {
                                GregorianCalendar gc = new GregorianCalendar();
                                // Spans of 31 days up to the number of days in F. Desde's year
                                // need confirmation. In a 366-day leap year, a 366-day span is
                                // still allowed; 367 days is rejected.
                                if (tsDif.Days <= gc.GetDaysInYear(objZalvovexDateTimeEditorFDesde.DateTime.Year))
                                {
                                    // Consulta, por si se cargara un periodo mayor de tiempo
                                    if (ConfirmaCarga())
                                    {
                                        // After the user confirms, the same company, year and date
                                        // check as for short spans is run.
                                        bDevolucion = Ejercicio.Existe(objZalvovexTextEditorEjercicio.Text, objZalvovexTextEditorEmpresa.Text,
                                                                objZalvovexDateTimeEditorFDesde.DateTime, objZalvovexDateTimeEditorFHasta.DateTime, conexion);
                                        if (!bDevolucion)
                                        {
                                            objErrorProviderFHasta.SetError(objZalvovexDateTimeEditorFHasta, "El ejercicio no existe o las fechas ingresadas no corresponden al mismo. Verifique");
                                        }
                                        else
                                        {
                                            objErrorProviderFHasta.SetError(objZalvovexDateTimeEditorFHasta, "");
                                        }
                                    }
                                    else
                                    {
                                        // Answering No cancels the load without setting any error
                                        // icon.
                                        bDevolucion = false;
                                    }
                                }
                                else
                                {
                                    // Spans longer than the days in F. Desde's year are rejected
                                    // outright, with no confirmation asked.
                                    objErrorProviderFHasta.SetError(objZalvovexDateTimeEditorFHasta, "El periodo entre fechas no debe ser mayor a 12 meses");
                                    bDevolucion = false;
                                }
                            }
                        }
                        else
                        {
                            // F. Desde later than F. Hasta is rejected.
                            objErrorProviderFHasta.SetError(objZalvovexDateTimeEditorFHasta, "La F. Hasta debe ser mayor o igual que la F. Desde");
                            bDevolucion = false;
                        }
                    }
                    else
                    {
                        // Both dates are required once company and year are valid; either one
                        // missing gives the same message.
                        objErrorProviderFHasta.SetError(objZalvovexDateTimeEditorFHasta, "Debe indicar Fecha Desde y Fecha Hasta");
                        bDevolucion = false;
                    }
                }
                else 
                {
                    objErrorProviderFHasta.SetError(objZalvovexDateTimeEditorFHasta, "Debe indicar Fecha Desde y Fecha Hasta");
                    bDevolucion = false;
                }
            }
            #endregion

            return bDevolucion;
        }

        /// <summary>
        /// Marco las líneas del asiento en el grid, si fue seleccionado por el usuario
        /// </summary>
        /// <param name="objUltraCell">celda actualmente seleccionada</param>
        private void MarcarLineasDeAsiento(UltraGridCell objUltraCell)
        {
            // Ticking or unticking one line applies the same state to every line with the same
            // ASINRO. For example, an entry with three movement lines is ticked as a whole when
            // any one of them is clicked.
            UltraGridRow objUltraRow = objUltraCell.Row;
            string number = objUltraRow.Cells["ASINRO"].Value.ToString();
            // The cell's Text is read and compared case-insensitively with "TRUE", the same test
            // HabilitarCopia and ComprobacionesDeCopia use.
            if (objUltraCell.Text.ToUpper() == "TRUE")
            {
                foreach (UltraGridRow dataGridRow in objZalvovexWinGridDatosAsientos.Rows)
                {
                    if (dataGridRow.Cells["ASINRO"].Value.ToString() == number)
                    {
                        dataGridRow.Cells["SEL"].Value = true;
                    }
                }
                // Only ticking enables Copiar here. After an untick, the CellChange handler calls
                // HabilitarCopia, which disables it when no line is left ticked.
                objZalvovexButtonCopiar.Enabled = true;
            }
            else
            {
                foreach (UltraGridRow dataGridRow in objZalvovexWinGridDatosAsientos.Rows)
                {
                    if (dataGridRow.Cells["ASINRO"].Value.ToString() == number)
                    {
                        dataGridRow.Cells["SEL"].Value = false;
                    }
                }
            }
            // Repaints so that the programmatic changes to the other lines show at once.
            this.Refresh();
        }


        /// <summary>
        /// Comprueba que no se cumplan algunas condiciones antes de realizar la copia
        /// (por ej. que no existan facturas duplicadas o problemas de fechas)
        /// </summary>
        /// <returns>true si todas las comprobaciones fueron exitosas. Caso contrario, false</returns>
        private bool ComprobacionesDeCopia()
        {
            // Copies every distinct ticked entry into every ticked destination. Each entry and
            // destination pair runs its checks and inserts in its own transaction, so one failure
            // rolls back only that pair. Messages from all pairs are gathered and shown on the
            // Copiar button.
            bool bDevolucion = true;
            // These flags are set when an entry has invoices and are not reset inside the loops,
            // so they stay true for the later entries and destinations of the same call.
            bool bFacRep = false;
            bool bFacSop = false;
            string sttEmpresaSeleccionada = string.Empty;
            string sttEjercicioSeleccionado = string.Empty;
            string stMensaje = "";
            // Parallel lists: index i holds one distinct entry number and the date taken from the
            // first ticked line of that entry.
            ArrayList arNumerosDeAsientos = new ArrayList();
            ArrayList arFechasAsientos = new ArrayList();
            DataTable dtFacturas = new DataTable();
            // Set by GetNroAsiento for each pair and used as the destination entry number by every
            // insert of that pair.
            long nuevoNroDeAsiento = 0;
            
            // comp facRep y facSop duplicadas, asiento duplicado
            string stEmpresaOrigen = objZalvovexTextEditorEmpresa.Text;
            string stEjercicioOrigen = objZalvovexTextEditorEjercicio.Text;

            // Wait cursor for the whole run; it is set back to default at the end, after the
            // result message.
            Cursor.Current = Cursors.WaitCursor;

            #region Creación de arraylist con los nros de asientos, seleccionados de a uno.
            // Genero los elementos necesarios para iterar por cada asiento
            foreach (UltraGridRow objUltraRow in objZalvovexWinGridDatosAsientos.Rows)
            {
                    // The Contains test keeps each entry once. For example, ticked lines of
                    // entries 15, 15, 15, 20 and 20 give the numbers [15, 20] and two dates.
                    if (objUltraRow.Cells["SEL"].Text.ToUpper() == "TRUE" && !arNumerosDeAsientos.Contains(objUltraRow.Cells["ASINRO"].Value.ToString()))
                    {
                        arNumerosDeAsientos.Add(objUltraRow.Cells["ASINRO"].Value.ToString());
                        arFechasAsientos.Add(objUltraRow.Cells["MOVFASI"].Value.ToString());
                    }
            }
            #endregion
            #region Consultas de comp duplicados y creación en nuevo asiento
            // Recorro las empresas de destino
            // (número de ejercicio / nros de asientos) SON UNICOS
            BBDD conexion = BBDDOrathor.GetConexionPrincipal();
            // Only ticked destination rows are processed. With none ticked, nothing is copied,
            // stMensaje stays empty and the success message still shows.
            foreach (UltraGridRow objUltraRow in objZalvovexWinGridEmpresasDestino.Rows)
            {
                if (objUltraRow.Cells["SEL"].Text.ToUpper() == "TRUE")
                {
                    // Company code is trimmed; the year code is taken as it stands.
                    sttEmpresaSeleccionada = objUltraRow.Cells["EMIBCOD"].Value.ToString().Trim();
                    sttEjercicioSeleccionado = objUltraRow.Cells["EJCOD"].Value.ToString();

                    // Recorro los asientos seleccionados
                    
                    for (int nIndiceAsiento = 0; nIndiceAsiento < arNumerosDeAsientos.Count; nIndiceAsiento++)
                    {
                        try
                        {
                            // Reset for each pair, so that a failure in one pair does not stop the
                            // checks of the next.
                            bDevolucion = true;

                            // Opens the transaction before the first check, so every path below
                            // must end with a commit or a rollback on this connection.
                            conexion.beginTransaction();
                            
                            // Compruebo que la fecha del asiento a copiar se corresponda con los Ejercicios destino
                            if (!Ejercicio.Existe(sttEjercicioSeleccionado, sttEmpresaSeleccionada, Convert.ToDateTime(arFechasAsientos[nIndiceAsiento].ToString()), DateTime.MinValue, conexion))
                            {
                                stMensaje += "Fecha del asiento origen " + arNumerosDeAsientos[nIndiceAsiento] + " no se corresponde con la definición de Empresa-Ejercicio destino " + sttEmpresaSeleccionada + "-" + sttEjercicioSeleccionado + "\n";
                                bDevolucion = false;
                            }

                            // Compruebo que no esté duplicado el nro de asiento
                            if (bDevolucion)
                            {
                                // A result of zero or less is treated as a failure to get a
                                // number; a positive number must not already exist as an entry in
                                // the destination.
                                nuevoNroDeAsiento = Ejercicio.GetNroAsiento(sttEmpresaSeleccionada, sttEjercicioSeleccionado, conexion);
                                if (nuevoNroDeAsiento > 0)
                                {
                                    if (Asientos.AsientoDuplicado(sttEmpresaSeleccionada, sttEjercicioSeleccionado, nuevoNroDeAsiento, conexion))
                                    {
                                        stMensaje += "El asiento ya existe en la empresa de destino. Error en el contador \n";
                                        bDevolucion = false;
                                    }
                                }
                                else
                                {
                                    stMensaje += "Error al generar número de asiento \n";
                                    bDevolucion = false;
                                }

                            
                            }
                            
                        // Copio las cuentas de un asiento si no existieran en destino
                            if (bDevolucion && PlanCtas.CopiaPlanCuentas(stEmpresaOrigen, stEjercicioOrigen, Convert.ToInt64(arNumerosDeAsientos[nIndiceAsiento]), sttEmpresaSeleccionada,  sttEjercicioSeleccionado, conexion) < 0)
                            {
                                stMensaje += "Error al crear cuentas en el Plan de Cuentas de la Empresa " + sttEmpresaSeleccionada + ", Ejercicio " + sttEjercicioSeleccionado + "\n";
                                bDevolucion = false;
                            }

                        // Comp periodo declarado
                            if (bDevolucion)
                            {
                                // Comprobar Asiento desenlazado de Factura
                                if (Movimien.AsientoCFactura(stEmpresaOrigen, stEjercicioOrigen, Convert.ToInt64(arNumerosDeAsientos[nIndiceAsiento]), conexion) > 0)
                                {
                                    // La carga no está dentro del periodo declarado
                                    if (DeIvaIrp.PeriodoIvaDeclarado(sttEmpresaSeleccionada, sttEjercicioSeleccionado, Convert.ToDateTime(arFechasAsientos[nIndiceAsiento].ToString()), conexion) != 0L)
                                    {
                                        stMensaje += "La fecha del asiento origen " + arNumerosDeAsientos[nIndiceAsiento] + " corresponde a un periodo ya Declarado en la Empresa " + sttEmpresaSeleccionada + " y el Ejercicio " + sttEjercicioSeleccionado + "\n";
                                        bDevolucion = false;
                                    }
                                }
                                else
                                {
                                    stMensaje += "El asiento origen " + arNumerosDeAsientos[nIndiceAsiento] + " no tiene factura asociada y no se copió en la Empresa " + sttEmpresaSeleccionada + " y el Ejercicio " + sttEjercicioSeleccionado + "\n";
                                    bDevolucion = false;
                                }
                            }
                        
                        // Comp FACREP duplicado
                            if (bDevolucion)
                            {
                                // Busco las FacturasRep en Movimien del asiento origen
                                dtFacturas = FacRep.FacturasRepDeAsiento(stEmpresaOrigen, stEjercicioOrigen, Convert.ToInt64(arNumerosDeAsientos[nIndiceAsiento]), conexion);
                                if (dtFacturas.Rows.Count > 0)
                                {
                                    bFacRep = true;
                                }
                                for (int nIndiceFac = 0; nIndiceFac < dtFacturas.Rows.Count; nIndiceFac++)
                                {
                                    // A match in the destination company fails the pair, but the
                                    // loop still checks the remaining invoices; only one message
                                    // is added per match.
                                    if (FacRep.ExisteFacturaRep(dtFacturas.Rows[nIndiceFac]["FRNRO"].ToString(), dtFacturas.Rows[nIndiceFac]["FRSER"].ToString(), Convert.ToDateTime(dtFacturas.Rows[nIndiceFac]["FRFEC"].ToString()), sttEmpresaSeleccionada, conexion))
                                    {
                                        stMensaje += "La factura incluida en el asiento origen " + arNumerosDeAsientos[nIndiceAsiento] + " ya existe en la Empresa " + sttEmpresaSeleccionada + " y el Ejercicio " + sttEjercicioSeleccionado + " de destino \n";
                                        bDevolucion = false;
                                    }
                                }
                            }

                        // Comp FACSOP duplicado
                            if (bDevolucion)
                            {
                                // Busco las FacturasSop en Movimien del asiento origen
                                dtFacturas.Clear();
                                // Received invoices are checked the same way, by supplier, number
                                // and date, in the destination company.
                                dtFacturas = FacSop.FacturasSopDeAsiento(stEmpresaOrigen, stEjercicioOrigen, Convert.ToInt64(arNumerosDeAsientos[nIndiceAsiento]), conexion);
                                if (dtFacturas.Rows.Count > 0)
                                {
                                    bFacSop = true;
                                }
                                for (int n = 0; n < dtFacturas.Rows.Count; n++)
                                {
                                    if (FacSop.ExisteFacturaSop(dtFacturas.Rows[n]["FSPRO"].ToString(), dtFacturas.Rows[n]["FSNRO"].ToString(), Convert.ToDateTime(dtFacturas.Rows[n]["FSFEC"].ToString()), sttEmpresaSeleccionada, conexion))
                                    {
                                        stMensaje += "La factura incluida en el asiento origen " + arNumerosDeAsientos[nIndiceAsiento] + " ya existe en la Empresa " + sttEmpresaSeleccionada + " y el Ejercicio " + sttEjercicioSeleccionado + " de destino \n";
                                        bDevolucion = false;
                                    }
                                }
                            }

                        if (bDevolucion) // sí no hay errores, empieza copia
                            {
                                // Inserts go header first, then movement lines, then invoices and
                                // their VAT lines, all under the new entry number and in the same
                                // transaction.
                                Asientos.InsertFromSelect(sttEmpresaSeleccionada, sttEjercicioSeleccionado, nuevoNroDeAsiento, stEmpresaOrigen, stEjercicioOrigen, Convert.ToInt64(arNumerosDeAsientos[nIndiceAsiento]), conexion);
                                Movimien.InsertFromSelect(sttEmpresaSeleccionada, sttEjercicioSeleccionado, nuevoNroDeAsiento, stEmpresaOrigen, stEjercicioOrigen, Convert.ToInt64(arNumerosDeAsientos[nIndiceAsiento]), conexion);
                                
                                // si hay FACREP
                                if (bFacRep)
                                {
                                    FacRep.InsertFromSelect(sttEmpresaSeleccionada, sttEjercicioSeleccionado, nuevoNroDeAsiento, stEmpresaOrigen, stEjercicioOrigen, Convert.ToInt64(arNumerosDeAsientos[nIndiceAsiento]), conexion);
                                    // The VAT lines receive the destination company and the source
                                    // keys, but no destination year or new entry number.
                                    IvaRep.InsertFromSelect(sttEmpresaSeleccionada, stEmpresaOrigen, stEjercicioOrigen, Convert.ToInt64(arNumerosDeAsientos[nIndiceAsiento]), conexion);
                                }
                                // si hay FACSOP
                                if (bFacSop)
                                {
                                    FacSop.InsertFromSelect(sttEmpresaSeleccionada, sttEjercicioSeleccionado, nuevoNroDeAsiento, stEmpresaOrigen, stEjercicioOrigen, Convert.ToInt64(arNumerosDeAsientos[nIndiceAsiento]), conexion);
                                    IvaSop.InsertFromSelect(sttEmpresaSeleccionada, stEmpresaOrigen, stEjercicioOrigen, Convert.ToInt64(arNumerosDeAsientos[nIndiceAsiento]), conexion);
                                }

                                // Commit only happens when every check for this pair passed.
                                conexion.commitTransaction();
                            }else
                            { // Else quiere decir que hubo errores
                                conexion.rollbackTransaction();
                            }
                        }
                        #region Manejo de errores
                        catch (GarlaVan.BrariTorException ex)
                        {
                            // An exception rolls back this pair and shows the error dialog. It
                            // adds nothing to stMensaje, so the loop moves on and the final
                            // message can still report success.
                            conexion.rollbackTransaction();
                            FormException fe = new FormException(ex);
                            fe.ShowDialog();
                        }
                        catch (Exception ex)
                        {
                            conexion.rollbackTransaction();
                            FormException fe = new FormException(ex);
                            fe.ShowDialog();
                        }
                        #endregion
                    }
                }
            }
            #endregion
            #region Manejo de errores y retornos
            // An empty message means no check failed. It does not mean that any entry was copied,
            // since caught exceptions and an empty destination selection also leave it empty.
            if(stMensaje.Equals(""))
            {
                ZalvovexMessageBox.Show(this, "La copia fue exitosa", "Copia de Asientos", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                objErrorProviderCopiar.SetError(objZalvovexButtonCopiar, "");
            }
            else
            {
                // All gathered lines are shown together as the tip of the Copiar button's error
                // icon.
                objErrorProviderCopiar.SetError(objZalvovexButtonCopiar, stMensaje);
            }
            Cursor.Current = Cursors.Default;

            // Reflects only the last pair processed, or true when no pair ran; the click handler
            // ignores it.
            return bDevolucion;
            #endregion
        }

        #region Eventos


        /// <summary>
        /// Busco una Empresa
        /// </summary>
        private void objZalvovexButtonBuscarEmpresa_Click(object sender, System.EventArgs e)
        {
            // Clears the old company error before searching, so that a stale message does not stay
            // after a new pick.
            objErrorProviderEmpresa.SetError(objZalvovexTextEditorEmpresa, "");
            try
            {
                DataTable objDataTable = Busquedas.Empresas();
                // An empty search result leaves the company and denomination fields unchanged.
                if (objDataTable.Rows.Count > 0)
                {
                    // Column 0 of the first row is taken as the company code and column 1 as its
                    // denomination.
                    objZalvovexTextEditorEmpresa.Text = Convert.ToString(objDataTable.Rows[0][0]);
                    objZalvovexTextEditorDenominacion.Text = Convert.ToString(objDataTable.Rows[0][1]);
                }
            }
            catch (GarlaVan.BrariTorException ex)
            {
                FormException fe = new FormException(ex);
                fe.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.ShowDialog();
            }
        }

        /// <summary>
        /// Busco un ejercicio
        /// </summary>
        private void objZalvovexButtonBuscarEjercicio_Click(object sender, System.EventArgs e)
        {
            DataTable objDataTable;
            // Clears the year error before the search, as the company search does for its field.
            objErrorProviderEjercicio.SetError(objZalvovexTextEditorEjercicio, "");
            try
            {                
                // Busco el ejercicio en curso de la empresa seleccionada
                objDataTable = Busquedas.Ejercicios(objZalvovexTextEditorEmpresa.Text.Trim());
                
                if (objDataTable.Rows.Count > 0)
                {
                    objZalvovexTextEditorEjercicio.Text = Convert.ToString(objDataTable.Rows[0][0]);
                    // Armo la fecha de acuerdo al Ejercicio seleccionado
                    string stA = DateTime.Today.Year.ToString().Substring(0, 2) + objZalvovexTextEditorEjercicio.Text;
                    objZalvovexDateTimeEditorFDesde.DateTime = new DateTime(Convert.ToInt32(stA), 1, 1, 0, 0, 0);
                    // F. Hasta is set 15 days after F. Desde, which keeps the span under the
                    // 31-day limit that triggers the confirmation question.
                    objZalvovexDateTimeEditorFHasta.DateTime = objZalvovexDateTimeEditorFDesde.DateTime.AddDays(15);
                }
            }
            catch (GarlaVan.BrariTorException ex)
            {
                FormException fe = new FormException(ex);
                fe.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.ShowDialog();
            }

        }

        /// <summary>
        /// Cierro la pantalla
        /// </summary>
        private void objZalvovexButtonSalir_Click(object sender, System.EventArgs e)
        {
            // Closing raises Closed, whose handler releases the form's reference.
            this.Close();
        }

        /// <summary>
        /// Actualiza los asientos seleccionados
        /// </summary>
        private void objZalvovexButtonActualizar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Loading happens only after every filter check passed; a failure leaves the grids
                // as they were and shows the error icons.
                if (ComprobacionesErrorProvider())
                {                    
                    // The busy animation comes from the main menu form, through its
                    // IFormMenuPrincipal interface.
                    Animacion objAnimacion = new Animacion(((IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());
                    objAnimacion.IniciarAnimacion();
                    Cursor.Current = Cursors.WaitCursor;
            
                    // Reloads the entry lines and, through that call, the destination companies as
                    // well.
                    CargarGridAsientos();
        
                    Cursor.Current = Cursors.Default;
                    objAnimacion.DetenerAnimacion();
                }
            }
            catch (GarlaVan.BrariTorException ex)
            {
                FormException fe = new FormException(ex);
                fe.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.ShowDialog();
            }
        }


        /// <summary>
        /// Realiza la copia de los asientos seleccionados
        /// </summary>
        private void objZalvovexButtonCopiar_Click(object sender, System.EventArgs e)
        {
            // Clears the previous copy message first, so that the icon afterwards reflects only
            // this run.
            objErrorProviderCopiar.SetError(objZalvovexButtonCopiar, "");
            // The returned flag is not used; the outcome is shown through the message box or the
            // error icon.
            ComprobacionesDeCopia();
        }

        /// <summary>
        /// Quita los errorProvider de todos los campos
        /// </summary>
        private void objZalvovexButtonLimpiar_Click(object sender, System.EventArgs e)
        {
            // The grid error provider is not cleared here; only these four are reset.
            objErrorProviderEmpresa.SetError(objZalvovexTextEditorEmpresa, "");
            objErrorProviderEjercicio.SetError(objZalvovexTextEditorEjercicio, "");
            objErrorProviderFHasta.SetError(objZalvovexDateTimeEditorFHasta, "");
            objErrorProviderCopiar.SetError(objZalvovexButtonCopiar, "");
        }

        /// <summary>
        /// Busco la empresa
        /// </summary>
        private void objZalvovexTextEditorEmpresa_Leave(object sender, System.EventArgs e)
        {
            // An empty company is skipped on Leave; validation reports it later when Actualizar is
            // pressed.
            if (!objZalvovexTextEditorEmpresa.Text.Equals(""))
            {
                BBDD conexion = BBDDOrathor.GetConexionPrincipal();

                if (!VelvoRia.SQLOrathor.Tablas.Empresa.Existe(this.objZalvovexTextEditorEmpresa.Text, conexion))
                {
                    objErrorProviderEmpresa.SetError(objZalvovexTextEditorEmpresa, "El código de empresa seleccionado no existe");
                }
                else
                {
                    // Fills the read-only denomination only when the company exists; on failure
                    // the previous denomination stays.
                    objZalvovexTextEditorDenominacion.Text = VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(this.objZalvovexTextEditorEmpresa.Text, conexion);
                }
            }
        }

        /// <summary>
        /// Elimino el error al modificar el campo
        /// </summary>
        private void objZalvovexTextEditorEmpresa_AfterEnterEditMode(object sender, System.EventArgs e)
        {
            // Entering the field to edit removes its error icon.
            objErrorProviderEmpresa.SetError(objZalvovexTextEditorEmpresa, "");
        }

        /// <summary>
        /// Elimino el error al modificar el campo
        /// </summary>
        private void objZalvovexTextEditorEjercicio_AfterEnterEditMode(object sender, System.EventArgs e)
        {
            // The date error is cleared too, because the date range is checked against the year.
            objErrorProviderEjercicio.SetError(objZalvovexTextEditorEjercicio, "");
            objErrorProviderFHasta.SetError(objZalvovexDateTimeEditorFHasta, "");            
        }

        /// <summary>
        /// Checks the year when focus leaves it and derives the date range from it. A two-digit
        /// year fills the dates; a one-digit year clears them; a non-numeric value clears them and
        /// marks the field.
        /// </summary>
        private void objZalvovexTextEditorEjercicio_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (!objZalvovexTextEditorEjercicio.Text.Equals("")) // Pueden estar vacías las fechas
                {
                    // The result is discarded; the conversion only serves to throw on non-numeric
                    // text such as "ab", which lands in the catch below.
                    Convert.ToInt32(objZalvovexTextEditorEjercicio.Text);

                    // The field allows at most two characters, so only a full two-digit year
                    // builds dates; for example, "7" clears both dates.
                    if (objZalvovexTextEditorEjercicio.Text.Length == 2)
                    {
                        string stMes;
                        stMes = DateTime.Today.Year.ToString().Substring(0, 2) + objZalvovexTextEditorEjercicio.Text;
                        // Same century-prefix rule as the year search: the current year's first
                        // two digits followed by the field give the year, starting on 1 January.
                        objZalvovexDateTimeEditorFDesde.DateTime = new DateTime(Convert.ToInt32(stMes), 1, 1, 0, 0, 0);
                        objZalvovexDateTimeEditorFHasta.DateTime = objZalvovexDateTimeEditorFDesde.DateTime.AddDays(15);
                    }
                    else
                    {
                        objZalvovexDateTimeEditorFDesde.Value = null;
                        objZalvovexDateTimeEditorFHasta.Value = null;
                    }
                }
            }
            catch
            {
                // Any failure while converting or building the date clears both dates and flags
                // the year.
                objZalvovexDateTimeEditorFDesde.Value = null;
                objZalvovexDateTimeEditorFHasta.Value = null;
                objErrorProviderEjercicio.SetError(objZalvovexTextEditorEjercicio, "Ejercicio incorrecto");
            }

        }

        private void objZalvovexDateTimeEditorFDesde_AfterEnterEditMode(object sender, System.EventArgs e)
        {
            // Editing either date clears the single date-range error, which is always shown on the
            // F. Hasta editor.
            objErrorProviderFHasta.SetError(objZalvovexDateTimeEditorFHasta, "");
        }

        private void objZalvovexDateTimeEditorFHasta_AfterEnterEditMode(object sender, System.EventArgs e)
        {
            objErrorProviderFHasta.SetError(objZalvovexDateTimeEditorFHasta, "");
        }

        /// <summary>
        /// Le sumo 15 días para no tener inconvenientes con el período declarado
        /// </summary>
        private void objZalvovexDateTimeEditorFDesde_Leave(object sender, System.EventArgs e)
        {
            // An empty F. Desde leaves F. Hasta untouched; otherwise any F. Hasta already entered
            // is overwritten.
            if (objZalvovexDateTimeEditorFDesde.Value != null)
            {        
                // F. Hasta becomes F. Desde plus 15 days, a 15-day span that passes the
                // under-31-day rule without a confirmation question.
                objZalvovexDateTimeEditorFHasta.DateTime = objZalvovexDateTimeEditorFDesde.DateTime.AddDays(15);
            }
        }

        /// <summary>
        /// Libera la referencia
        /// </summary>
        private void FormCopiaAsientos_Closed(object sender, System.EventArgs e)
        {
            // Passes the form's Name to the accounting daily-processes module, which handles the
            // reference held under that name.
            ORATHOR.Comunicacion.ModuloContabilidad.ProcesosDiarios.liberarReferencia(this.Name);
        }

        /// <summary>
        /// Elimina el error en el encabezado
        /// </summary>
        private void objZalvovexWinGridDatosAsientos_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Any edit in the entry grid clears the last copy message.
            objErrorProviderCopiar.SetError(objZalvovexButtonCopiar, "");

            if (e.Cell.Column.Key == "SEL")
            {
                // Only changes to SEL spread to the other lines of the same entry; other columns
                // are left alone.
                MarcarLineasDeAsiento(e.Cell);
            }
            // Recounts the ticked lines after the change, so Copiar is disabled once the last line
            // is unticked.
            HabilitarCopia();
        }

        /// <summary>
        /// Elimina el error en el encabezado
        /// </summary>
        private void objZalvovexWinGridEmpresasDestino_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Ticking destinations clears the copy message but does not change whether Copiar is
            // enabled; that depends only on the entry grid.
            objErrorProviderCopiar.SetError(objZalvovexButtonCopiar, "");
        }

        #endregion
       
        public void setScreenId()
        {
            // Builds the identifier from a module code and the screen code and appends its text to
            // the window title.
            ScreenId screenId = new ScreenId("04", "0400104");
            this.Text = this.Text + screenId.ToString();
        }


        /// <summary>
        /// Marco y desmarco todos los asientos del grid al seleccionar el checkBox,
        /// se habilitan o deshabilita el botón copiar
        /// </summary>
        private void objZalvovexCheckEditorMarcar_CheckedChanged(object sender, System.EventArgs e)
        {
            // Marks or unmarks every line, then enables or disables Copiar to match, without
            // counting lines as HabilitarCopia does.
            Cursor.Current = Cursors.WaitCursor;
            if (objZalvovexCheckEditorMarcar.Checked)
            {
                // Ticking every row also ticks every line of each entry, so no per-entry grouping
                // is needed here.
                foreach (UltraGridRow objUltraRow in objZalvovexWinGridDatosAsientos.Rows)
                {
                    objUltraRow.Cells["SEL"].Value = true;
                }
                objZalvovexButtonCopiar.Enabled = true;
            }
            else
            {
                foreach (UltraGridRow objUltraRow in objZalvovexWinGridDatosAsientos.Rows)
                {
                    objUltraRow.Cells["SEL"].Value = false;
                }
                objZalvovexButtonCopiar.Enabled = false;
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Habilita el botón copiar si algún asiento está seleccionados
        /// </summary>
        private void HabilitarCopia()
        {
            // Counts ticked lines by their Text, the same test used by the copy, and enables
            // Copiar when the count is one or more.
            int nCantAsientosSel = 0;
            foreach (UltraGridRow objUltraRow in objZalvovexWinGridDatosAsientos.Rows)
            {
                if (objUltraRow.Cells["SEL"].Text.ToUpper() == "TRUE")
                {
                    nCantAsientosSel++;
                }
            }
            if (nCantAsientosSel > 0)
            {
                objZalvovexButtonCopiar.Enabled = true;
            }
            else
            {
                objZalvovexButtonCopiar.Enabled = false;
            }
        }
    }
}
