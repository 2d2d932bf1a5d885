/*
 * Windows Forms screen for choosing and authorising suppliers for each article of a work (Obra),
 * plus a printable price comparison. The user types or looks up a work code, and Refrescar
 * validates it. It then rebuilds a two-band grid from a freshly loaded dataset, with articles on
 * band 0 and supplier offers on band 1. Each article row is coloured by its state, and rows whose
 * state forbids edits are locked. Ticking Propuest or Autoriza on a supplier row clears that flag
 * on the article's other suppliers and saves the change at once in its own transaction. The mode
 * string given to the constructor decides the check-column setup, the title, which states lock
 * supplier rows, and the value handed back on close. The comparison button flattens a
 * supplier-keyed report into a table with four supplier slots per row for a report form.
 */
using System;
using System.Drawing;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using GarlaVan;
using Zalvovex.Interfaces;
using Zalvovex.WinForms.Util;
using BrariTor;
using WelriTor;
using Zalvovex.BasesDatos;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.WinForms.Util;
using VelvoRia.LogicaNegocio;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor.EstructuraLogica;
using VelvoRia.SQLOrathor.Tablas;
using ORATHOR.Comunicacion;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.AsignacionProveedores
{
    /// <summary>
    /// Descripción breve de FormAsignacionProveedores.
    /// </summary>
    public class FormAsignacionProveedores : System.Windows.Forms.Form, IScreenId
    {
        private ZalvovexPanel zalvovexPanel1;		
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
        private ZalvovexLabel zalvovexLabel1;        
        private ZalvovexButton objZalvovexButtonBusquedaObras;        
        private ZalvovexButton objZalvovexButtonRefrescar;
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Grid helper built by InicializarForm over the grid and objDataSet. A new instance
        /// replaces it on every refresh, so all column setup has to live in InicializarForm and be
        /// re-applied each time.
        /// </summary>
        private ZalvovexGridBaseClass objZalvovexGridBaseClass;
        /// <summary>
        /// Dataset loaded by CrearDataSet for the code box text. It is passed by reference to the
        /// grid helper, so it must be reloaded before a new helper is created.
        /// </summary>
        private DataSet objDataSet;
        private ZalvovexWinGrid objZalvovexWinGrid_AsignacionProveedores;
        private System.Windows.Forms.ErrorProvider objErrorProviderCodigoObra;
        /// <summary>
        /// Screen mode that drives the Propuest/Autoriza column flags and whether authorised
        /// articles lock their suppliers. Only "AsignacionProveedores" is tested explicitly, so any
        /// other value, including this default, gets the Autorizacion column setup.
        /// </summary>
        private string EstadoPantalla = "AutorizacionProveedores";
        private ZalvovexLabel objZalvovexLabelContratado;
        private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxContratado;
        private ZalvovexLabel objZalvovexLabelAutorizado;
        private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxAutorizado;
        private ZalvovexLabel objZalvovexLabelPropuesto;
        private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxPropuesto;
        private ZalvovexLabel objZalvovexLabelRecibidoPrecio;
        private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxRecibidoPrecio;
		/// <summary>
		/// Mode string handed to LiberarReferencia when the form closes. Only the string
		/// constructor sets it, and only for the two known modes; the parameterless constructor or
		/// an unknown mode leaves it empty.
		/// </summary>
		private string Estado = string.Empty;
        /// <summary>
        /// Article filter passed to the dataset query; it is initialised to an empty string.
        /// </summary>
        private string articulo = string.Empty;
        /// <summary>
        /// Supplier code of the row last ticked in Propuest or Autoriza. It is empty after an
        /// untick, and getProveedorSeleccionado exposes it.
        /// </summary>
        private string proveedorSeleccionado = string.Empty;
        /// <summary>
        /// The current user's roles, re-read on every InicializarForm call to find the first role
        /// with permissions on screen 0700132.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        private ZalvovexButton zalvovexButtonImprimirComparativo;
        /// <summary>
        /// Created on first use by GetCore and reused for the role lookup and the comparison
        /// report.
        /// </summary>
        private ICore objCore;

        /// <summary>
        /// Parameterless constructor: it keeps the default Autorizacion mode and the designer
        /// title, and leaves Estado empty.
        /// </summary>
        public FormAsignacionProveedores()
        {
            InitializeComponent();
            InicializarForm();
            // Translates the control texts of screen 0700132 into the user's language, after the
            // grid and legend are set up.
            Regionalizar.recorrerControles(this, "0700132", DatosUser.Idioma);
            // Called last because it appends the screen id to whatever title the steps above left.
            setScreenId();
        }

        public FormAsignacionProveedores(string Estado)
        {
            InitializeComponent();
            // EstadoPantalla is assigned before InicializarForm, so the first grid build already
            // uses the column setup of the mode passed in.
			this.EstadoPantalla = Estado;
            InicializarForm();

            // Each known mode sets its own title and records itself in Estado. Any other string
            // keeps the designer title and leaves Estado empty.
            if (Estado == "AsignacionProveedores")
            {
                this.Text = "Asignación de Proveedores";
                this.Estado = Estado;
            }

            if (Estado == "AutorizacionProveedores")
            {
                this.Text = "Autorización de Proveedores";
                this.Estado = Estado;
                // Autorizacion mode hides the price comparison button; Asignacion mode keeps it
                // visible.
                this.zalvovexButtonImprimirComparativo.Visible = false;
            }

            // Translation runs after the mode-specific title is set; setScreenId then appends the
            // id to the result.
            Regionalizar.recorrerControles(this, "0700132", DatosUser.Idioma);
            setScreenId();
        }
        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the ErrorProvider was created with
            // that container, so it is released along with it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAsignacionProveedores));
            this.zalvovexPanel1 = new ZalvovexPanel();
            this.zalvovexButtonImprimirComparativo = new ZalvovexButton();
            this.objZalvovexTextEditorDescripcionObra = new ZalvovexTextEditor();
            this.objZalvovexTextEditorCodigoObra = new ZalvovexTextEditor();
            this.zalvovexLabel1 = new ZalvovexLabel();
            this.objZalvovexButtonBusquedaObras = new ZalvovexButton();
            this.objZalvovexButtonRefrescar = new ZalvovexButton();
            this.objZalvovexWinGrid_AsignacionProveedores = new ZalvovexWinGrid();
            this.objErrorProviderCodigoObra = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexLabelContratado = new ZalvovexLabel();
            this.objZalvovexUltraPictureBoxContratado = new ZalvovexUltraPictureBox();
            this.objZalvovexLabelAutorizado = new ZalvovexLabel();
            this.objZalvovexUltraPictureBoxAutorizado = new ZalvovexUltraPictureBox();
            this.objZalvovexLabelPropuesto = new ZalvovexLabel();
            this.objZalvovexUltraPictureBoxPropuesto = new ZalvovexUltraPictureBox();
            this.objZalvovexLabelRecibidoPrecio = new ZalvovexLabel();
            this.objZalvovexUltraPictureBoxRecibidoPrecio = new ZalvovexUltraPictureBox();
            this.zalvovexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_AsignacionProveedores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).BeginInit();
            this.SuspendLayout();
            // 
            // zalvovexPanel1
            // 
            this.zalvovexPanel1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right);
            this.zalvovexPanel1.Clave = false;
            this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel1.Controls.Add(this.zalvovexButtonImprimirComparativo);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorCodigoObra);
            this.zalvovexPanel1.Controls.Add(this.zalvovexLabel1);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonBusquedaObras);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonRefrescar);
            this.zalvovexPanel1.Location = new System.Drawing.Point(8, 8);
            this.zalvovexPanel1.ModificableDiseño = true;
            this.zalvovexPanel1.ModificableHabilitado = true;
            this.zalvovexPanel1.ModificableVisible = false;
            this.zalvovexPanel1.Name = "zalvovexPanel1";
            this.zalvovexPanel1.ZalvovexVisible = true;
            this.zalvovexPanel1.Size = new System.Drawing.Size(761, 32);
            this.zalvovexPanel1.SoloLectura = false;
            this.zalvovexPanel1.TabIndex = 0;
            // 
            // zalvovexButtonImprimirComparativo
            // 
            this.zalvovexButtonImprimirComparativo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.zalvovexButtonImprimirComparativo.Clave = false;
            this.zalvovexButtonImprimirComparativo.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexButtonImprimirComparativo.Location = new System.Drawing.Point(607, 4);
            this.zalvovexButtonImprimirComparativo.ModificableDiseño = true;
            this.zalvovexButtonImprimirComparativo.ModificableHabilitado = true;
            this.zalvovexButtonImprimirComparativo.ModificableVisible = true;
            this.zalvovexButtonImprimirComparativo.Name = "zalvovexButtonImprimirComparativo";
            this.zalvovexButtonImprimirComparativo.ZalvovexVisible = true;
            this.zalvovexButtonImprimirComparativo.Size = new System.Drawing.Size(138, 23);
            this.zalvovexButtonImprimirComparativo.SoloLectura = false;
            this.zalvovexButtonImprimirComparativo.TabIndex = 4;
            this.zalvovexButtonImprimirComparativo.Text = "Comparativo de Precios";
            this.zalvovexButtonImprimirComparativo.Click += new System.EventHandler(this.zalvovexButtonImprimirComparativo_Click);
            // 
            // objZalvovexTextEditorDescripcionObra
            // 
            this.objZalvovexTextEditorDescripcionObra.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right);
            this.objZalvovexTextEditorDescripcionObra.Clave = false;
            this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionObra.Enabled = false;
            this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(134, 5);
            this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
            this.objZalvovexTextEditorDescripcionObra.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(373, 21);
            this.objZalvovexTextEditorDescripcionObra.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionObra.TabIndex = 3;
            this.objZalvovexTextEditorDescripcionObra.TabStop = false;
            // 
            // objZalvovexTextEditorCodigoObra
            // 
            this.objZalvovexTextEditorCodigoObra.Clave = false;
            this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(53, 5);
            this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
            this.objZalvovexTextEditorCodigoObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(48, 21);
            this.objZalvovexTextEditorCodigoObra.SoloLectura = false;
            this.objZalvovexTextEditorCodigoObra.TabIndex = 1;
            this.objZalvovexTextEditorCodigoObra.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_ValueChanged);
            this.objZalvovexTextEditorCodigoObra.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_Leave);
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(8, 8);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(43, 14);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 0;
            this.zalvovexLabel1.Text = "Obra";
            // 
            // objZalvovexButtonBusquedaObras
            // 
            this.objZalvovexButtonBusquedaObras.Clave = false;
            this.objZalvovexButtonBusquedaObras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaObras.Location = new System.Drawing.Point(103, 5);
            this.objZalvovexButtonBusquedaObras.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaObras.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaObras.ModificableVisible = true;
            this.objZalvovexButtonBusquedaObras.Name = "objZalvovexButtonBusquedaObras";
            this.objZalvovexButtonBusquedaObras.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaObras.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBusquedaObras.SoloLectura = false;
            this.objZalvovexButtonBusquedaObras.TabIndex = 2;
            this.objZalvovexButtonBusquedaObras.Text = "B";
            this.objZalvovexButtonBusquedaObras.Click += new System.EventHandler(this.objZalvovexButtonBusquedaObras_Click);
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(514, 4);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 1;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexWinGrid_AsignacionProveedores
            // 
            this.objZalvovexWinGrid_AsignacionProveedores.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexWinGrid_AsignacionProveedores.Clave = false;
            this.objZalvovexWinGrid_AsignacionProveedores.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_AsignacionProveedores.Location = new System.Drawing.Point(8, 50);
            this.objZalvovexWinGrid_AsignacionProveedores.ModificableDiseño = true;
            this.objZalvovexWinGrid_AsignacionProveedores.ModificableHabilitado = true;
            this.objZalvovexWinGrid_AsignacionProveedores.ModificableVisible = false;
            this.objZalvovexWinGrid_AsignacionProveedores.Name = "objZalvovexWinGrid_AsignacionProveedores";
            this.objZalvovexWinGrid_AsignacionProveedores.ZalvovexVisible = true;
            this.objZalvovexWinGrid_AsignacionProveedores.Size = new System.Drawing.Size(763, 488);
            this.objZalvovexWinGrid_AsignacionProveedores.SoloLectura = false;
            this.objZalvovexWinGrid_AsignacionProveedores.TabIndex = 2;
            this.objZalvovexWinGrid_AsignacionProveedores.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid_AsignacionProveedores.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_AsignacionProveedores_CellChange);
            // 
            // objErrorProviderCodigoObra
            // 
            this.objErrorProviderCodigoObra.ContainerControl = this;
            // 
            // objZalvovexLabelContratado
            // 
            this.objZalvovexLabelContratado.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.objZalvovexLabelContratado.Clave = false;
            this.objZalvovexLabelContratado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelContratado.Location = new System.Drawing.Point(480, 544);
            this.objZalvovexLabelContratado.ModificableDiseño = true;
            this.objZalvovexLabelContratado.ModificableHabilitado = true;
            this.objZalvovexLabelContratado.ModificableVisible = true;
            this.objZalvovexLabelContratado.Name = "objZalvovexLabelContratado";
            this.objZalvovexLabelContratado.ZalvovexVisible = true;
            this.objZalvovexLabelContratado.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelContratado.SoloLectura = false;
            this.objZalvovexLabelContratado.TabIndex = 10;
            this.objZalvovexLabelContratado.Text = "Contratado";
            // 
            // objZalvovexUltraPictureBoxContratado
            // 
            this.objZalvovexUltraPictureBoxContratado.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.objZalvovexUltraPictureBoxContratado.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxContratado.Clave = false;
            this.objZalvovexUltraPictureBoxContratado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxContratado.Location = new System.Drawing.Point(440, 544);
            this.objZalvovexUltraPictureBoxContratado.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxContratado.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxContratado.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxContratado.Name = "objZalvovexUltraPictureBoxContratado";
            this.objZalvovexUltraPictureBoxContratado.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxContratado.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxContratado.SoloLectura = false;
            this.objZalvovexUltraPictureBoxContratado.TabIndex = 9;
            // 
            // objZalvovexLabelAutorizado
            // 
            this.objZalvovexLabelAutorizado.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.objZalvovexLabelAutorizado.Clave = false;
            this.objZalvovexLabelAutorizado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelAutorizado.Location = new System.Drawing.Point(336, 544);
            this.objZalvovexLabelAutorizado.ModificableDiseño = true;
            this.objZalvovexLabelAutorizado.ModificableHabilitado = true;
            this.objZalvovexLabelAutorizado.ModificableVisible = true;
            this.objZalvovexLabelAutorizado.Name = "objZalvovexLabelAutorizado";
            this.objZalvovexLabelAutorizado.ZalvovexVisible = true;
            this.objZalvovexLabelAutorizado.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelAutorizado.SoloLectura = false;
            this.objZalvovexLabelAutorizado.TabIndex = 8;
            this.objZalvovexLabelAutorizado.Text = "Autorizado";
            // 
            // objZalvovexUltraPictureBoxAutorizado
            // 
            this.objZalvovexUltraPictureBoxAutorizado.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.objZalvovexUltraPictureBoxAutorizado.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxAutorizado.Clave = false;
            this.objZalvovexUltraPictureBoxAutorizado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxAutorizado.Location = new System.Drawing.Point(296, 544);
            this.objZalvovexUltraPictureBoxAutorizado.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxAutorizado.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxAutorizado.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxAutorizado.Name = "objZalvovexUltraPictureBoxAutorizado";
            this.objZalvovexUltraPictureBoxAutorizado.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxAutorizado.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxAutorizado.SoloLectura = false;
            this.objZalvovexUltraPictureBoxAutorizado.TabIndex = 7;
            // 
            // objZalvovexLabelPropuesto
            // 
            this.objZalvovexLabelPropuesto.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.objZalvovexLabelPropuesto.Clave = false;
            this.objZalvovexLabelPropuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPropuesto.Location = new System.Drawing.Point(192, 544);
            this.objZalvovexLabelPropuesto.ModificableDiseño = true;
            this.objZalvovexLabelPropuesto.ModificableHabilitado = true;
            this.objZalvovexLabelPropuesto.ModificableVisible = true;
            this.objZalvovexLabelPropuesto.Name = "objZalvovexLabelPropuesto";
            this.objZalvovexLabelPropuesto.ZalvovexVisible = true;
            this.objZalvovexLabelPropuesto.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelPropuesto.SoloLectura = false;
            this.objZalvovexLabelPropuesto.TabIndex = 6;
            this.objZalvovexLabelPropuesto.Text = "Propuesto";
            // 
            // objZalvovexUltraPictureBoxPropuesto
            // 
            this.objZalvovexUltraPictureBoxPropuesto.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.objZalvovexUltraPictureBoxPropuesto.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxPropuesto.Clave = false;
            this.objZalvovexUltraPictureBoxPropuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxPropuesto.Location = new System.Drawing.Point(152, 544);
            this.objZalvovexUltraPictureBoxPropuesto.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxPropuesto.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxPropuesto.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxPropuesto.Name = "objZalvovexUltraPictureBoxPropuesto";
            this.objZalvovexUltraPictureBoxPropuesto.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxPropuesto.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxPropuesto.SoloLectura = false;
            this.objZalvovexUltraPictureBoxPropuesto.TabIndex = 5;
            // 
            // objZalvovexLabelRecibidoPrecio
            // 
            this.objZalvovexLabelRecibidoPrecio.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.objZalvovexLabelRecibidoPrecio.Clave = false;
            this.objZalvovexLabelRecibidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelRecibidoPrecio.Location = new System.Drawing.Point(48, 544);
            this.objZalvovexLabelRecibidoPrecio.ModificableDiseño = true;
            this.objZalvovexLabelRecibidoPrecio.ModificableHabilitado = true;
            this.objZalvovexLabelRecibidoPrecio.ModificableVisible = true;
            this.objZalvovexLabelRecibidoPrecio.Name = "objZalvovexLabelRecibidoPrecio";
            this.objZalvovexLabelRecibidoPrecio.ZalvovexVisible = true;
            this.objZalvovexLabelRecibidoPrecio.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelRecibidoPrecio.SoloLectura = false;
            this.objZalvovexLabelRecibidoPrecio.TabIndex = 4;
            this.objZalvovexLabelRecibidoPrecio.Text = "Recibido precio";
            // 
            // objZalvovexUltraPictureBoxRecibidoPrecio
            // 
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.objZalvovexUltraPictureBoxRecibidoPrecio.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Clave = false;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Location = new System.Drawing.Point(8, 544);
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Name = "objZalvovexUltraPictureBoxRecibidoPrecio";
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxRecibidoPrecio.SoloLectura = false;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.TabIndex = 3;
            // 
            // FormAsignacionProveedores
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(781, 566);
            this.Controls.Add(this.objZalvovexLabelContratado);
            this.Controls.Add(this.objZalvovexUltraPictureBoxContratado);
            this.Controls.Add(this.objZalvovexLabelAutorizado);
            this.Controls.Add(this.objZalvovexUltraPictureBoxAutorizado);
            this.Controls.Add(this.objZalvovexLabelPropuesto);
            this.Controls.Add(this.objZalvovexUltraPictureBoxPropuesto);
            this.Controls.Add(this.objZalvovexLabelRecibidoPrecio);
            this.Controls.Add(this.objZalvovexUltraPictureBoxRecibidoPrecio);
            this.Controls.Add(this.objZalvovexWinGrid_AsignacionProveedores);
            this.Controls.Add(this.zalvovexPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAsignacionProveedores";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Asignación de Proveedores";
            this.Closed += new System.EventHandler(this.FormAsignacionProveedores_Closed);
            this.zalvovexPanel1.ResumeLayout(false);
            this.zalvovexPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_AsignacionProveedores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void FormAsignacionProveedores_Closed(object sender, EventArgs e)
        {
			// Passes Estado back when the form closes. With the parameterless constructor, or an
			// unknown mode, this is an empty string.
			ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia (Estado);
		}

        private void objZalvovexButtonBusquedaObras_Click(object sender, EventArgs e)
        {
			// Fetches the works in progress for the user's company.
			DataTable dt = Busquedas.ObrasEnEjecucion(DatosUserGeneral.Empresa);

            // Only the first returned row is used: column 0 becomes the work code and column 1 its
            // description. An empty table leaves both boxes as they were.
            if (dt.Rows.Count > 0)
            {
                objZalvovexTextEditorCodigoObra.Text = Convert.ToString(dt.Rows[0][0]);
                objZalvovexTextEditorDescripcionObra.Text = Convert.ToString(dt.Rows[0][1]);
            }
        }

        private void objZalvovexTextEditorCodigoObra_Leave(object sender, EventArgs e)
        {
            //Antes de chequear el textEditor
            // comprobamos si esta o no vacia la caja de texto.
            if (!objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
            {
                objZalvovexTextEditorDescripcionObra.Text = Obra.Descripcion(objZalvovexTextEditorCodigoObra.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
            }
            else
            {
                objZalvovexTextEditorDescripcionObra.Text = "";
            }
        }		

		#region Funciones

		/// <summary>
		/// Nuestra función de inicialización para variables nuestras o 
		/// independientes de los distintos componentes que tengamos en el form
		/// </summary>
        private void InicializarForm()
        {
            // InicializarForm runs from both constructors and again on every refresh. Each run
            // reloads the dataset for the current code, builds a new grid helper, re-adds every
            // column and re-reads the user's roles. These two lines put the error icon to the left
            // of the code box with 2 px of padding.
            objErrorProviderCodigoObra.SetIconAlignment(objZalvovexTextEditorCodigoObra,
                System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            objErrorProviderCodigoObra.SetIconPadding(objZalvovexTextEditorCodigoObra, 2);            

            // Legend swatches at the foot of the form get the same appearances that
            // FormateoDatosGrilla applies to article rows, so grid colours match the legend.
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Appearance = Apariencias.GetApariencia(EstadoArticulo.RecibidoPrecio);
            this.objZalvovexUltraPictureBoxPropuesto.Appearance = Apariencias.GetApariencia(EstadoArticulo.Propuesto);
            this.objZalvovexUltraPictureBoxAutorizado.Appearance = Apariencias.GetApariencia(EstadoArticulo.Autorizado);
            this.objZalvovexUltraPictureBoxContratado.Appearance = Apariencias.GetApariencia(EstadoArticulo.Contratado);
            
            // Has to run before the helper is created, because the helper takes objDataSet by
            // reference.
            this.CrearDataSet();

            // The new helper binds the grid to the dataset just loaded. Users cannot add or delete
            // rows through it.
            objZalvovexGridBaseClass = new ZalvovexGridBaseClass(ref objZalvovexWinGrid_AsignacionProveedores,
                    ref objDataSet, false, BBDDOrathor.GetConexionPrincipal(), new string[] { "" });
            
            objZalvovexGridBaseClass.setPermitirBorradoFilas(false);
            objZalvovexGridBaseClass.setPermitirInsercionFilas(false);

			// The last argument is the band: 0 for article rows and 1 for the supplier rows nested
			// under each article.
			objZalvovexGridBaseClass.InsertarColumnaGrid("EmIBCod", "Empresa", 100, 50, 160, 15, false, true, false, "Izquierda", 0);

            objZalvovexGridBaseClass.InsertarColumnaGrid("ArtCod", "Artículo", 100, 50, 160, 15, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ArtDes", "Descripción Artículo", 220, 50, 500, 40, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Unidades", "Unidades", 90, 50, 240, 20, false, true, true, "Derecha", 0);


            // ArtCod is repeated in band 1 so each supplier row carries its own article code,
            // which CellChange reads from the edited row.
            objZalvovexGridBaseClass.InsertarColumnaGrid("ArtCod", "Artículo", 100, 50, 160, 15, false, true, false, "Izquierda", 1);

            objZalvovexGridBaseClass.InsertarColumnaGrid("PrRCod", "Proveedor", 70, 50, 190, 5, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("PrRDesc", "Nombre Proveedor", 220, 50, 500, 40, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Precio", "Precio", 90, 50, 240, 20, false, true, true, "Derecha", 1);            
            
            // Form id, grid tag and IdGrid identify this grid to the helper as grid 1 of screen
            // 0700132.
            objZalvovexGridBaseClass.IdFormulario = "0700132";
            objZalvovexWinGrid_AsignacionProveedores.Tag = "0700132-1";
            objZalvovexGridBaseClass.IdGrid = objZalvovexWinGrid_AsignacionProveedores.Tag.ToString();

            bool encontrado = false;
            RolOrathor rol = null;

            // Roles are looked up by the user's name through the lazily created core.
            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);

            // Stops at the first role with permissions on 0700132, so rol is left on that role.
            // With no roles, or no match, the loop ends with encontrado false.
            for (int i = 0; i < roles.getSize() && !encontrado; i++)
            {
                rol = roles.getAt(i);
                encontrado = rol.tienePermisos("0700132");
            }

			if (encontrado)
			{
				// IdRol is only set when a role was found; otherwise the helper keeps whatever it
				// had.
				objZalvovexGridBaseClass.IdRol = rol.Codigo;
			}

            // Propuest and Autoriza are the only columns whose flags depend on the mode; the rest
            // of band 1 is the same in both modes. Any mode other than Asignacion takes the else
            // branch.
            if (this.EstadoPantalla == "AsignacionProveedores")
            {
                objZalvovexGridBaseClass.InsertarColumnaGrid("Propuest", "Propuesto", 100, 50, 260, 4, false, false, true, "Derecha", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("Autoriza", "Autorizado", 100, 50, 260, 4, false, true, false, "Derecha", 1);
            }
            else
            {
                objZalvovexGridBaseClass.InsertarColumnaGrid("Propuest", "Propuesto", 100, 50, 260, 4, false, true, true, "Derecha", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("Autoriza", "Autorizado", 100, 50, 260, 4, false, false, true, "Derecha", 1);
            }

            objZalvovexGridBaseClass.InsertarColumnaGrid("FPCod", "F.Pago", 80, 50, 260, 5, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Iva", "I.V.A.", 80, 50, 260, 5, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Descuent", "Descuento", 100, 50, 260, 10, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Retencio", "Retención", 100, 50, 260, 10, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("AvalAcep", "Acepta Aval", 110, 110, 260, 1, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Aval", "Importe Aval", 110, 110, 260, 20, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("DiasEntr", "Días", 70, 50, 260, 4, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("PosObser", "Observaciones", 250, 50, 400, 255, false, true, true, "Izquierda", 1);

            // Formats need the columns above to exist: Unidades gets 3 decimals, Descuent and
            // Retencio 2, Precio and Aval currency. The three flag columns become check boxes, and
            // CellChange reacts to Propuest and Autoriza.
            objZalvovexGridBaseClass.setDecimal("Unidades", 3);
            objZalvovexGridBaseClass.setMoneda("Precio");
            objZalvovexGridBaseClass.setMoneda("Aval");
            objZalvovexGridBaseClass.setDecimal("Descuent", 2);
            objZalvovexGridBaseClass.setDecimal("Retencio", 2);
            objZalvovexGridBaseClass.SetCheck("Propuest");
            objZalvovexGridBaseClass.SetCheck("Autoriza");
            objZalvovexGridBaseClass.SetCheck("AvalAcep");      
            
            // Loads the dataset rows into the freshly configured grid.
            objZalvovexGridBaseClass.RefrescarGrid();
        }

        private void CrearDataSet()
        {
			// Loads the grid dataset for the untrimmed code box text and the articulo field. At
			// construction the code box is still empty, so the first load uses an empty work code.
			BBDD objConexionPrincipal = BBDDOrathor.GetConexionPrincipal ();
            objDataSet = VelvoRia.SQLRenrerix.ServiciosDeConsulta.ImputacionCostos.GestionDeCompras.AsignacionProveedores.dsAsignacionProveedores(objZalvovexTextEditorCodigoObra.Text , this.articulo, objConexionPrincipal);            
        }
        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            // Refrescar is the path that validates the work and reloads and formats the grid.
            FormateoDatosGrilla(string.Empty);
        }

        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            string codArticulo;
            string codProveedor;
            
            // Goes through every article row and sets Propuest to 1 on each supplier row in its
            // first child band.
            foreach (UltraGridRow row1 in objZalvovexWinGrid_AsignacionProveedores.Rows)
            {
                codArticulo = Convert.ToString(row1.Cells["ArtCod"].Value);

                foreach (UltraGridRow row2 in row1.ChildBands[0].Rows)
                {
                    codProveedor = Convert.ToString(row2.Cells["PrRCod"].Value);
                    row2.Cells["Propuest"].Value = 1;
                }
            }
        }		

		#region Comprobaciones

        private bool ComprobacionesErrorProvider()
        {
            // Returns true when there is an error, so callers continue only on false. The icon is
            // cleared first, then both checks always run. If the code is blank and the existence
            // check also fails, SetError keeps only the second message, because an ErrorProvider
            // holds one message per control.
            bool blnResultado = false;
            //Obra
            //Comprobar si esta rellenado
            objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra, "");
            if (objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
            {
                objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra,
                    "Debe introducir el código de la Obra");
                blnResultado = true;
            }
            //Comprobar si existe en la tabla
            if (!Obra.Existe(objZalvovexTextEditorCodigoObra.Text, BBDDOrathor.GetConexionPrincipal()))
            {
                objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra,
                    "No existe ninguna Obra con este código");
                blnResultado = true;
            }
            return blnResultado;
        }

        #endregion

        private void objZalvovexTextEditorCodigoObra_ValueChanged(object sender, EventArgs e)
        {
            // Any edit in the code box clears the icon left by the last validation until it is
            // checked again.
            objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra, "");
        }

        private void FormateoDatosGrilla(string articulo)
        {
            // A failed validation does nothing, leaving the previous grid and its locks in place.
            if (!ComprobacionesErrorProvider())
            {
                // InicializarForm re-runs CrearDataSet, so the grid now shows the data for the
                // validated code.
                InicializarForm();
                objZalvovexGridBaseClass.RefrescarGrid();

				BBDD conexion = BBDDOrathor.GetConexionPrincipal();

                EstadoArticulo estadoArticulo;

                foreach (UltraGridRow row1 in objZalvovexWinGrid_AsignacionProveedores.Rows)
                {
					// One state query per article row, using the trimmed work code, the user's
					// company and the row's ArtCod.
					estadoArticulo = GestionCompras.GetEstadoAticulo(objZalvovexTextEditorCodigoObra.Text.Trim (), DatosUserGeneral.Empresa, Convert.ToString (row1.Cells ["ArtCod"].Value), conexion);
					
					// Colours every cell of the article row with that state's appearance, matching
					// the legend swatches.
					objZalvovexGridBaseClass.setAparienciaCeldasFila(row1, Apariencias.GetApariencia(estadoArticulo));
					// Article rows are always read-only; only supplier rows can be edited, and
					// only when the checks below leave them open.
					row1.Activation = Activation.NoEdit;
					
					// A contracted article locks all of its supplier rows in both modes. Comparing
					// the enum names amounts to comparing the enum values.
					if(estadoArticulo.ToString() == EstadoArticulo.Contratado.ToString())
					{
						foreach(UltraGridRow row2 in row1.ChildBands[0].Rows)
						{
							row2.Activation = Activation.NoEdit;
						}
					}

					// Autorizado locks supplier rows only in Asignacion mode, so in Autorizacion
					// mode an authorised choice can still be changed. Example: a Propuesto article
					// matches neither check and stays editable in both modes.
					if(estadoArticulo.ToString () == EstadoArticulo.Autorizado.ToString () && 
						this.EstadoPantalla == "AsignacionProveedores")
					{
						foreach(UltraGridRow row2 in row1.ChildBands[0].Rows)
						{
							row2.Activation = Activation.NoEdit;
						}
					}
                }
            }
        }

        private void objZalvovexWinGrid_AsignacionProveedores_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Key values come from the edited row, which is a supplier row because article rows
            // are set to NoEdit. PrRCod goes through Convert.ToInt64, so a DBNull or non-numeric
            // value throws before either branch runs.
            string CodObra, ArtCod, EmiBCod;
            long PrRCod;
            CodObra = objZalvovexTextEditorCodigoObra.Text.Trim();
            ArtCod = Convert.ToString(e.Cell.Row.Cells["ArtCod"].Value);
			PrRCod = Convert.ToInt64 (e.Cell.Row.Cells ["PrRCod"].Value);
			EmiBCod = Convert.ToString(e.Cell.Row.Cells ["EmiBCod"].Value);
        
            // Keys are compared upper-cased, so the letter case of the column key does not matter.
            if (e.Cell.Column.Key.ToUpper().Equals("PROPUEST")) //se cambio la columna a propuest
            {
                // Keeps at most one proposed supplier per article: every article row with the same
                // ArtCod has Propuest set to 0 on its other suppliers, matched by PrRCod. Example:
                // ticking supplier 12 under article A clears Propuest on suppliers 15 and 20 under
                // A and leaves supplier 12 as edited.
                foreach (UltraGridRow row1 in objZalvovexWinGrid_AsignacionProveedores.Rows)
                {
                    if (Convert.ToString(row1.Cells["ArtCod"].Value)  == ArtCod)
                    {
                        foreach (UltraGridRow row2 in row1.ChildBands[0].Rows)
                        {
                            if (Convert.ToInt64(row2.Cells["PrRCod"].Value ) != PrRCod)
                            {
                                row2.Cells["Propuest"].Value = 0;
                            }
                        }
                    }
                }

                // Reads Text rather than Value because during CellChange the new check state has
                // not yet been committed to Value. A 1 records the row's supplier and anything
                // else clears the selection.
                if (Convert.ToInt32(e.Cell.Row.Cells["Propuest"].Text) == 1)
                {
                    proveedorSeleccionado = e.Cell.Row.Cells["PrRCod"].Value.ToString();
                }
                else
                {
                    proveedorSeleccionado = string.Empty;
                }
				                                
                // Each change is saved at once in its own transaction on the main connection. On
                // an exception the transaction is rolled back and the error is shown in a dialog.
                BBDD objConexionPrincipal = BBDDOrathor.GetConexionPrincipal();

                try
                {
                    objConexionPrincipal.beginTransaction();
                    // Called with the work code, supplier code, article code and the EmiBCod value
                    // read from the edited row.
                    G7ProCon.UpdatePropuesto(CodObra, PrRCod, ArtCod, EmiBCod, objConexionPrincipal);
                    objConexionPrincipal.commitTransaction();
                }
                catch (Exception ex)
                {
                    objConexionPrincipal.rollbackTransaction();
                    FormException frmException = new FormException(ex);
                    frmException.ShowDialog();
                }
            }
            else
            {
                // Any other column change leaves the grid and the database untouched unless the
                // key is AUTORIZA.
                if (e.Cell.Column.Key.ToUpper().Equals("AUTORIZA")) //se cambio la columna a autoriza
                {
                    // Authorising one supplier clears both Autoriza and Propuest on the article's
                    // other suppliers and sets Propuest on the edited row, so an authorised
                    // supplier is also the proposed one. Unticking Autoriza still sets Propuest to
                    // 1 on that row.
                    foreach (UltraGridRow row1 in objZalvovexWinGrid_AsignacionProveedores.Rows)
                    {
                        if (Convert.ToString(row1.Cells["ArtCod"].Value) == ArtCod)
                        {
                            foreach (UltraGridRow row2 in row1.ChildBands[0].Rows)
                            {
                                if (Convert.ToInt64(row2.Cells["PrRCod"].Value) != PrRCod)
                                {
                                    row2.Cells["Autoriza"].Value = 0;
                                    row2.Cells["Propuest"].Value = 0;
                                }
                                else
                                {
                                    row2.Cells["Propuest"].Value = 1;
                                }
                            }
                        }
                    }

                    // Same Text-based read as in the Propuest branch, because Value still holds
                    // the old state at this point.
                    if (Convert.ToInt32(e.Cell.Row.Cells["Autoriza"].Text) == 1)
                    {
                        proveedorSeleccionado = e.Cell.Row.Cells["PrRCod"].Value.ToString();
                    }
                    else
                    {
                        proveedorSeleccionado = string.Empty;
                    }

					BBDD objConexionPrincipal = BBDDOrathor.GetConexionPrincipal ();

                    try
                    {
                        objConexionPrincipal.beginTransaction();
                        // Same transaction pattern as UpdatePropuesto, with the same four key
                        // values.
                        G7ProCon.UpdateAutorizado(CodObra, PrRCod, ArtCod, EmiBCod, objConexionPrincipal);
                        objConexionPrincipal.commitTransaction();
                    }
                    catch (Exception ex)
                    {
                        objConexionPrincipal.rollbackTransaction();
                        FormException frmException = new FormException(ex);
                        frmException.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the supplier from the latest Propuest or Autoriza change. It is empty if that
        /// change was an untick or if no change has happened yet.
        /// </summary>
        public string getProveedorSeleccionado()
        {
            return this.proveedorSeleccionado;
        }
        #endregion

        private ICore GetCore()
        {
            // Creates the core once and reuses it for every later call from this form.
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }

            return objCore;
        }

        private void zalvovexButtonImprimirComparativo_Click(object sender, EventArgs e)
        {
            // Runs only for a valid work. The core returns the report for the work and the user's
            // company, which generarCuadro flattens for the report form.
            if (!this.ComprobacionesErrorProvider())
            {
                string codigoObra = this.objZalvovexTextEditorCodigoObra.Text;
                string descripcionObra = this.objZalvovexTextEditorDescripcionObra.Text;
                string empresa = DatosUserGeneral.Empresa;

                SortedList hashCuadroComparativo = this.GetCore().getReporteComparativoProveedores(codigoObra, empresa);

                DataSet dataSetCuadro = this.generarCuadro(hashCuadroComparativo);

                // The using block disposes the report form when its modal dialog closes.
                using (Reportes.FormCuadroComparativoProveedor frmCuadro = new Reportes.FormCuadroComparativoProveedor(dataSetCuadro, "Cuadro Comparativo"))
                {
                    frmCuadro.ShowDialog();
                }
            }
        }

        private DataSet generarCuadro(SortedList hashReporteComparativo)
        {
            // Table whose column order every method below relies on, because they write values by
            // index.
            DataTable tablaCuadroComparativo = generarDataTable();

            // hashDescompuestos keeps one entry per breakdown code (field 0) holding fields 0-5.
            // hashProveedores keeps one entry per supplier code (field 6 as Int64) holding fields
            // 6-10 and 15-17.
            SortedList hashDescompuestos = new SortedList();
            SortedList hashProveedores = new SortedList();

            // Despite its name, this array holds the report's keys in SortedList order.
            // procesarProveedores converts them to Int64 and uses them as supplier codes.
            string[] arrayArticulos = new string[hashReporteComparativo.Count];
            int contador = 0;

            IEnumerator enumerator = hashReporteComparativo.GetEnumerator();
            DictionaryEntry dictionaryEntry;
            ArrayList listaDescompuestosRecogidos;

            while (enumerator.MoveNext())
            {
                dictionaryEntry = (DictionaryEntry)enumerator.Current;
                listaDescompuestosRecogidos = (ArrayList)dictionaryEntry.Value;

                arrayArticulos[contador] = dictionaryEntry.Key.ToString();

                contador++;

                for (int i = 0; i < listaDescompuestosRecogidos.Count; i++)
                {
                    string[] lineaRecogida = (string[])listaDescompuestosRecogidos[i];

                    // Only the first line seen for a breakdown code is kept; later lines with the
                    // same code are ignored.
                    if (!hashDescompuestos.ContainsKey(lineaRecogida[0]))
                    {
                        ArrayList array = new ArrayList();
                        array.Add(lineaRecogida[0]);
                        array.Add(lineaRecogida[1]);
                        array.Add(lineaRecogida[2]);
                        array.Add(lineaRecogida[3]);
                        array.Add(lineaRecogida[4]);
                        array.Add(lineaRecogida[5]);
                        hashDescompuestos.Add(lineaRecogida[0], array);
                    }

                    // The supplier key is stored as Int64, and lookups in procesarProveedores also
                    // use Convert.ToInt64, so the key types match.
                    if (!hashProveedores.ContainsKey(Convert.ToInt64(lineaRecogida[6])))
                    {
                        ArrayList array = new ArrayList();
                        array.Add(lineaRecogida[6]);
                        array.Add(lineaRecogida[7]);
                        array.Add(lineaRecogida[8]);
                        array.Add(lineaRecogida[9]);
                        array.Add(lineaRecogida[10]);
                        array.Add(lineaRecogida[15]);
                        array.Add(lineaRecogida[16]);
                        array.Add(lineaRecogida[17]);
                        hashProveedores.Add(Convert.ToInt64(lineaRecogida[6]), array);
                    }
                }
            }

            string proveedores = string.Empty;
            // Suppliers are laid out four per group, matching the four supplier slots in the
            // table.
            int numeroProveedoresColumna = 4;

            string[] codProveedores = new string[numeroProveedoresColumna];

            // Example: 10 suppliers give 2 full groups (10 / 4) and a remainder of 2; 6 suppliers
            // give 1 full group and a remainder of 2.
            int numeroVueltas = arrayArticulos.Length / numeroProveedoresColumna;
            int resto = arrayArticulos.Length - (numeroVueltas * numeroProveedoresColumna);
            int posicionLecturaProveedores = 0;

            // With fewer than four suppliers, a single group is sized to the actual count.
            // Example: 3 suppliers give one group of width 3 and no remainder. With no suppliers
            // no group is processed and the table stays empty.
            if (numeroVueltas == 0 && arrayArticulos.Length > 0)
            {
                numeroVueltas = 1;
                numeroProveedoresColumna = arrayArticulos.Length;
                resto = 0;
            }

            // Each group takes the next codes and joins them, for example "12&15&20&31&", for
            // column 0. It then adds one row per breakdown.
            for (int i = 0; i < numeroVueltas; i++)
            {
                codProveedores = new string[numeroProveedoresColumna];
                proveedores = string.Empty;
                for (int p = 0; p < numeroProveedoresColumna; p++)
                {
                    codProveedores[p] = arrayArticulos[p + posicionLecturaProveedores];
                    proveedores += codProveedores[p] + "&";
                }

                posicionLecturaProveedores += numeroProveedoresColumna;
                procesarProveedores(hashReporteComparativo, hashDescompuestos, hashProveedores, codProveedores, tablaCuadroComparativo, proveedores);
            }

            if (resto > 0)
            {
                // The remainder group keeps an array of four, with null in the unused slots, which
                // procesarProveedores marks as NoHay. Example: 6 suppliers give a last group
                // holding the 5th and 6th codes followed by two nulls.
                posicionLecturaProveedores = numeroProveedoresColumna * numeroVueltas;
                codProveedores = new string[numeroProveedoresColumna];
                proveedores = string.Empty;
                for (int p = 0; p < resto; p++)
                {
                    codProveedores[p] = arrayArticulos[p + posicionLecturaProveedores];
                    proveedores += codProveedores[p] + "&";
                }

                procesarProveedores(hashReporteComparativo, hashDescompuestos, hashProveedores, codProveedores, tablaCuadroComparativo, proveedores);
            }

            // An empty table still gets one placeholder row, so the report form receives the work
            // code and description.
            if (tablaCuadroComparativo.Rows.Count == 0)
            {
                lineaVacia(tablaCuadroComparativo);
            }

            DataSet dataSetCuadro = new DataSet();
            dataSetCuadro.Tables.Add(tablaCuadroComparativo);

            return dataSetCuadro;
        }

        private void procesarProveedores(SortedList hashCuadroComparativo, SortedList hashDescompuestos, SortedList hashProveedores, string[] codProveedores,
                                            DataTable tabla, string proveedores)
        {
            // Adds one row per breakdown, in code order, for the given group, so the table ends up
            // with groups × breakdowns rows; for example 2 groups and 5 breakdowns give 10 rows.
            // Columns 0-6 hold the group string and breakdown data, and 55-56 the work.
            int cont = 1;
            IEnumerator enumerator = hashDescompuestos.GetEnumerator();
            while (enumerator.MoveNext())
            {
                DictionaryEntry dictionaryEntry = (DictionaryEntry)enumerator.Current;
                ArrayList lineaDescompuesto = (ArrayList)dictionaryEntry.Value;
                DataRow dataRow = tabla.NewRow();

                string codArticulo = (string)lineaDescompuesto[0];

                dataRow[0] = proveedores;

                dataRow[1] = lineaDescompuesto[0]; // codigo del descompuesto
                dataRow[2] = lineaDescompuesto[1]; // des art del descompuesto
                dataRow[3] = lineaDescompuesto[2]; // Codigo Unitario
                dataRow[4] = lineaDescompuesto[3]; // Concepto Unitario del descompuesto
                dataRow[5] = lineaDescompuesto[4]; // Unidades
                dataRow[6] = lineaDescompuesto[5]; // importe

                // Slot 1 is filled unconditionally, because every group holds at least one code.
                string codProveedor = codProveedores[0];

                // Looks up this supplier's lines with an Int64 key and finds the line for this
                // breakdown. An empty result makes the slot fall back to the supplier header and
                // zero amounts.
                string[] lineaDescompuestoProveedor = getDescompuestoProveedor((ArrayList)hashCuadroComparativo[Convert.ToInt64(codProveedor)], codArticulo);
                generarFilaProv1(lineaDescompuestoProveedor, dataRow, (ArrayList)hashProveedores[Convert.ToInt64(codProveedor)]);

                // Slots 2-4 need both a long enough array and a non-null code. An empty slot gets
                // "NoHay" in its forma de pago column: 28, 40 or 52.
                if (codProveedores.Length > 1 && codProveedores[1] != null)
                {
                    codProveedor = codProveedores[1];

                    string[] lineaDescompuestoProveedor2 = getDescompuestoProveedor((ArrayList)hashCuadroComparativo[Convert.ToInt64(codProveedor)], codArticulo);
                    generarFilaProv2(lineaDescompuestoProveedor2, dataRow, (ArrayList)hashProveedores[Convert.ToInt64(codProveedor)]);
                }
                else
                {
                    dataRow[28] = "NoHay";
                }

                if (codProveedores.Length > 2 && codProveedores[2] != null)
                {
                    codProveedor = codProveedores[2];
                    string[] lineaDescompuestoProveedor3 = getDescompuestoProveedor((ArrayList)hashCuadroComparativo[Convert.ToInt64(codProveedor)], codArticulo);
                    generarFilaProv3(lineaDescompuestoProveedor3, dataRow, (ArrayList)hashProveedores[Convert.ToInt64(codProveedor)]);
                }
                else
                {
                    dataRow[40] = "NoHay";
                }


                if (codProveedores.Length > 3 && codProveedores[3] != null)
                {
                    codProveedor = codProveedores[3];
                    string[] lineaDescompuestoProveedor4 = getDescompuestoProveedor((ArrayList)hashCuadroComparativo[Convert.ToInt64(codProveedor)], codArticulo);
                    generarFilaProv4(lineaDescompuestoProveedor4, dataRow, (ArrayList)hashProveedores[Convert.ToInt64(codProveedor)]);
                }
                else
                {
                    dataRow[52] = "NoHay";
                }

                // Work code and description are copied from the screen into every row.
                dataRow[55] = objZalvovexTextEditorCodigoObra.Text;
                dataRow[56] = objZalvovexTextEditorDescripcionObra.Text;

                tabla.Rows.Add(dataRow);
                cont++;
            }
        }


        private void generarFilaProv1(string[] linea, DataRow dataRow, ArrayList datosPrv)
        {
            // Fills slot 1, columns 7-18. When the supplier quoted this breakdown, line fields
            // 6-17 are copied in order. Otherwise the supplier header supplies code, name, phone,
            // fax, contact, forma de pago and retencion, and each amount becomes the string
            // "0,00".
            if (linea.Length > 0)
            {
                dataRow[7] = linea[6];    //codprov
                dataRow[8] = linea[7];   //Nombre
                dataRow[9] = linea[8];     // telefono 
                dataRow[10] = linea[9];    // Fax
                dataRow[11] = linea[10];   // contacto
                dataRow[12] = linea[11];  // precio de la empresa
                dataRow[13] = linea[12];  //descuento de la empresa
                dataRow[14] = linea[13];  //importe de la empresa
                dataRow[15] = linea[14];  //propuesto
                dataRow[16] = linea[15];  // forma de pago
                dataRow[17] = linea[16];    //retencion
                dataRow[18] = linea[17];      // aval
            }
            else
            {
                dataRow[7] = (string)datosPrv[0];    //codprov
                dataRow[8] = (string)datosPrv[1];   //Nombre
                dataRow[9] = (string)datosPrv[2];     // telefono 
                dataRow[10] = (string)datosPrv[3];    // Fax
                dataRow[11] = (string)datosPrv[4];   // contacto
                dataRow[12] = "0,00";  // precio de la empresa
                dataRow[13] = "0,00";  //descuento de la empresa
                dataRow[14] = "0,00";  //importe de la empresa
                dataRow[15] = "0,00";  //propuesto
                // datosPrv indexes 5 and 6 hold line fields 15 and 16, as stored in
                // hashProveedores by generarCuadro.
                dataRow[16] = (string)datosPrv[5];  // forma de pago
                dataRow[17] = (string)datosPrv[6];    //retencion
                dataRow[18] = "0,00";      // aval
            }
        }

        private void generarFilaProv2(string[] linea, DataRow dataRow, ArrayList datosPrv)
        {
            // Same mapping as generarFilaProv1, shifted by 12 columns into slot 2 (columns 19-30).
            if (linea.Length > 0)
            {
                dataRow[19] = linea[6];    //codprov
                dataRow[20] = linea[7];   //Nombre
                dataRow[21] = linea[8];     // telefono 
                dataRow[22] = linea[9];    // Fax
                dataRow[23] = linea[10];   // contacto
                dataRow[24] = linea[11];   // precio de la empresa
                dataRow[25] = linea[12];  //descuento de la empresa
                dataRow[26] = linea[13];  //importe de la empresa
                dataRow[27] = linea[14];  //propuesto
                dataRow[28] = linea[15];  // forma de pago
                dataRow[29] = linea[16];    //retencion
                dataRow[30] = linea[17];      // aval
            }
            else
            {
                dataRow[19] = (string)datosPrv[0];    //codprov
                dataRow[20] = (string)datosPrv[1];   //Nombre
                dataRow[21] = (string)datosPrv[2];     // telefono 
                dataRow[22] = (string)datosPrv[3];    // Fax
                dataRow[23] = (string)datosPrv[4];   // contacto
                dataRow[24] = "0,00";   // precio de la empresa
                dataRow[25] = "0,00";  //descuento de la empresa
                dataRow[26] = "0,00";  //importe de la empresa
                dataRow[27] = "0,00";  //propuesto
                dataRow[28] = (string)datosPrv[5];  // forma de pago
                dataRow[29] = (string)datosPrv[6];    //retencion
                dataRow[30] = "0,00";      // aval
            }
        }
        private void generarFilaProv3(string[] linea, DataRow dataRow, ArrayList datosPrv)
        {
            // Same mapping as generarFilaProv1, shifted by 24 columns into slot 3 (columns 31-42).
            if (linea.Length > 0)
            {
                dataRow[31] = linea[6];    //codprov
                dataRow[32] = linea[7];   //Nombre
                dataRow[33] = linea[8];     // telefono 
                dataRow[34] = linea[9];    // Fax
                dataRow[35] = linea[10];   // contacto
                dataRow[36] = linea[11];  // precio de la empresa
                dataRow[37] = linea[12];  //descuento de la empresa
                dataRow[38] = linea[13];  //importe de la empresa
                dataRow[39] = linea[14];  //propuesto
                dataRow[40] = linea[15];  // forma de pago
                dataRow[41] = linea[16];    //retencion
                dataRow[42] = linea[17];      // aval
            }
            else
            {
                dataRow[31] = (string)datosPrv[0];    //codprov
                dataRow[32] = (string)datosPrv[1];   //Nombre
                dataRow[33] = (string)datosPrv[2];     // telefono 
                dataRow[34] = (string)datosPrv[3];    // Fax
                dataRow[35] = (string)datosPrv[4];   // contacto
                dataRow[36] = "0,00";   // precio de la empresa
                dataRow[37] = "0,00";  //descuento de la empresa
                dataRow[38] = "0,00";  //importe de la empresa
                dataRow[39] = "0,00";  //propuesto
                dataRow[40] = (string)datosPrv[5];  // forma de pago
                dataRow[41] = (string)datosPrv[6];    //retencion
                dataRow[42] = "0,00";      // aval
            }
        }

        private void generarFilaProv4(string[] linea, DataRow dataRow, ArrayList datosPrv)
        {
            // Same mapping as generarFilaProv1, shifted by 36 columns into slot 4 (columns 43-54).
            if (linea.Length > 0)
            {
                dataRow[43] = linea[6];    //codprov
                dataRow[44] = linea[7];   //Nombre
                dataRow[45] = linea[8];     // telefono 
                dataRow[46] = linea[9];    // Fax
                dataRow[47] = linea[10];   // contacto
                dataRow[48] = linea[11];  // precio de la empresa
                dataRow[49] = linea[12];  //descuento de la empresa
                dataRow[50] = linea[13];  //importe de la empresa
                dataRow[51] = linea[14];  //propuesto
                dataRow[52] = linea[15];  // forma de pago
                dataRow[53] = linea[16];    //retencion
                dataRow[54] = linea[17];      // aval
            }
            else
            {
                dataRow[43] = (string)datosPrv[0];    //codprov
                dataRow[44] = (string)datosPrv[1];   //Nombre
                dataRow[45] = (string)datosPrv[2];     // telefono 
                dataRow[46] = (string)datosPrv[3];    // Fax
                dataRow[47] = (string)datosPrv[4];   // contacto
                dataRow[48] = "0,00";   // precio de la empresa
                dataRow[49] = "0,00";  //descuento de la empresa
                dataRow[50] = "0,00";  //importe de la empresa
                dataRow[51] = "0,00";  //propuesto
                dataRow[52] = (string)datosPrv[5];  // forma de pago
                dataRow[53] = (string)datosPrv[6];    //retencion
                dataRow[54] = "0,00";      // aval
            }
        }

        private void lineaVacia(DataTable tabla)
        {
            DataRow dataRow = tabla.NewRow();

            // Placeholder row: each slot is marked NoHay in its forma de pago column (16, 28, 40,
            // 52) and the work is filled in. All other columns stay DBNull.
            dataRow[16] = "NoHay";
            dataRow[28] = "NoHay";
            dataRow[40] = "NoHay";
            dataRow[52] = "NoHay";

            dataRow[55] = objZalvovexTextEditorCodigoObra.Text;
            dataRow[56] = objZalvovexTextEditorDescripcionObra.Text;

            tabla.Rows.Add(dataRow);
        }
        private string[] getDescompuestoProveedor(ArrayList listaDescompuestos, string codDescompuesto)
        {
            // Linear search that returns the first line whose field 0 equals the breakdown code,
            // or an empty array. The generarFilaProv methods treat an empty array as no quote from
            // that supplier.
            for (int i = 0; i < listaDescompuestos.Count; i++)
            {
                string[] linea = (string[])listaDescompuestos[i];
                if (linea[0].Equals(codDescompuesto))
                {
                    return linea;
                }
            }
            return new string[0];
        }

        private DataTable generarDataTable()
        {
            // Creamos el esquema de la tabla y por tanto, la definición del dataSet
            DataTable tablaCuadroComparativo = new DataTable();
            // All 57 columns are strings. The column order is what the other methods write to by
            // index: slot n starts at column 7 + 12 × (n − 1), and columns 55-56 hold the work.
            tablaCuadroComparativo.TableName = "CuadroComparativo";

            DataColumn dataColumn = new DataColumn("proveedores", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("codArticulos", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("conceptoArt", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("codUnitarios", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("conceptoUni", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("Unidades", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("Importe", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);

            // Supplier slot 1, columns 7-18. Slots 2-4 below repeat the same twelve fields with
            // suffixes 2-4.
            dataColumn = new DataColumn("codProveedor1", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("Empresa1", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("Telefono1", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("Fax1", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("Contacto1", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("PrecioEmp1", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("DtoEmp1", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("ImporteEmp1", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("propuestEmp1", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("formaPago1", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("retencion1", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("aval1", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);


            dataColumn = new DataColumn("codProveedor2", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("Empresa2", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("Telefono2", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("Fax2", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("Contacto2", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("PrecioEmp2", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("DtoEmp2", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("ImporteEmp2", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("propuestEmp2", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("formaPago2", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("retencion2", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("aval2", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);


            dataColumn = new DataColumn("codProveedor3", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("Empresa3", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("Telefono3", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("Fax3", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("Contacto3", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("PrecioEmp3", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("DtoEmp3", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("ImporteEmp3", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("propuestEmp3", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);

            dataColumn = new DataColumn("formaPago3", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("retencion3", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("aval3", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);


            dataColumn = new DataColumn("codProveedor4", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("Empresa4", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("Telefono4", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("Fax4", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("Contacto4", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("PrecioEmp4", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("DtoEmp4", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("ImporteEmp4", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("propuestEmp4", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);

            dataColumn = new DataColumn("formaPago4", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("retencion4", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("aval4", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);

            // Columns 55 and 56, filled from the code and description boxes by procesarProveedores
            // and lineaVacia.
            dataColumn = new DataColumn("codObra", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            dataColumn = new DataColumn("nombreObra", typeof(string));
            tablaCuadroComparativo.Columns.Add(dataColumn);
            return tablaCuadroComparativo;
        }

        public void setScreenId()
        {
            // Appends the ScreenId text to the current title. Each call appends again, so each
            // constructor calls it once, at the end.
            ScreenId id = new ScreenId("07", "0700132");
            this.Text = this.Text + id;
        }
    }
}
