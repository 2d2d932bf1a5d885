/*
 * A Windows Forms screen for listing and editing tasks in a grid, filtered by task, user and a
 * Desde/Hasta date range. The constructor fills the filter combos and creates a first grid helper
 * without data. Refrescar (button or F5) builds SQL from the filters and sets up the grid through
 * CargarDatos and CargarGrid. Confirmar (button or F2) validates every row, fills blank initial
 * dates from the task date, saves through the grid helper and reloads. The helper field
 * objZalvovexGridSoloClass is replaced on each load, so the handlers work on the newest instance.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.WinForms.Util;
using WelriTor;
using BrariTor;
using Zalvovex.BasesDatos;
using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;
using Zalvovex.Interfaces;
using IxraRex;
using GarlaVan;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.WinForms.Util;



namespace ORATHOR.ModuloCRM.CRM
{
    /// <summary>
    /// FormTareas
    /// </summary>
    public class FormTareas : FormKey, IScreenId
    {
        private ZalvovexPanel objZalvovexPanelFiltros;
        private ZalvovexComboEditor objZalvovexComboEditorTareas;
        private ZalvovexComboEditor objZalvovexComboEditorUsuarios;
        private ZalvovexLabel objZalvovexLabelTareas;      
        private ZalvovexLabel objZalvovexLabelUsuarios;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorDesde;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorHasta;
        private ZalvovexLabel objZalvovexLabelDesde;
        private ZalvovexLabel objZalvovexLabelHasta;
        private ZalvovexButton objZalvovexButtonRefrescar;
        private ZalvovexButton objZalvovexButtonConfirmar;
        private ZalvovexLabel objZalvovexLabelMensaje;
        private ZalvovexButton objZalvovexButtonInsertar;
        private ZalvovexGridSoloClass objZalvovexGridSoloClass;
        /// <summary>
        /// Passed by ref to each ZalvovexGridSoloClass constructor and read directly by validation
        /// and by the grid event handlers.
        /// </summary>
        public ZalvovexWinGrid objZalvovexWinGridTareas;
        private ErrorProvider objErrorProviderGridTareas;
        private ZalvovexButton objZalvovexButtonCancel;
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Filled in CargarGrid with the roles of the current user, to pick the role that has
        /// permission for screen 140003.
        /// </summary>
        BusinessContainer<RolOrathor> roles;

        /// <summary>
        /// Created on first use by GetCore and reused after that.
        /// </summary>
        private ICore objCore;

        /// <summary>
        /// InitializeComponent must run first so the controls exist before InitializeForm fills
        /// them. Translation then walks the controls for screen 140003 in the user's language.
        /// setScreenId runs last, so the id is appended to the title after translation.
        /// </summary>
        public FormTareas()
        {
            InitializeComponent();
            InitializeForm();            
            Regionalizar.recorrerControles(this, "140003", VelvoRia.LogicaNegocio.DatosUser.Idioma); //Traducciones 140003
			setScreenId(); //Traducciones 140003
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. Confirmar and Insertar start disabled and are enabled only by
        /// HabilitarBotones after the first grid load. The grid's edit-exit, cell-button and
        /// row-insert events and the form's Closed event are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTareas));
            this.objZalvovexPanelFiltros = new WelriTor.ZalvovexPanel();
            this.objZalvovexLabelMensaje = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelHasta = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelDesde = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorHasta = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexDateTimeEditorDesde = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelUsuarios = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelTareas = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEditorUsuarios = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexComboEditorTareas = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
            this.objErrorProviderGridTareas = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexWinGridTareas = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButtonCancel = new WelriTor.ZalvovexButton();
            this.objZalvovexPanelFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorUsuarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTareas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridTareas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTareas)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexPanelFiltros
            // 
            this.objZalvovexPanelFiltros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanelFiltros.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelFiltros.Clave = false;
            this.objZalvovexPanelFiltros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelFiltros.Controls.Add(this.objZalvovexLabelHasta);
            this.objZalvovexPanelFiltros.Controls.Add(this.objZalvovexLabelDesde);
            this.objZalvovexPanelFiltros.Controls.Add(this.objZalvovexDateTimeEditorHasta);
            this.objZalvovexPanelFiltros.Controls.Add(this.objZalvovexDateTimeEditorDesde);
            this.objZalvovexPanelFiltros.Controls.Add(this.objZalvovexLabelUsuarios);
            this.objZalvovexPanelFiltros.Controls.Add(this.objZalvovexLabelTareas);
            this.objZalvovexPanelFiltros.Controls.Add(this.objZalvovexComboEditorUsuarios);
            this.objZalvovexPanelFiltros.Controls.Add(this.objZalvovexComboEditorTareas);
            this.objZalvovexPanelFiltros.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexPanelFiltros.ModificableDiseño = true;
            this.objZalvovexPanelFiltros.ModificableHabilitado = true;
            this.objZalvovexPanelFiltros.ModificableVisible = false;
            this.objZalvovexPanelFiltros.Name = "objZalvovexPanelFiltros";
            this.objZalvovexPanelFiltros.ZalvovexVisible = true;
            this.objZalvovexPanelFiltros.Size = new System.Drawing.Size(969, 72);
            this.objZalvovexPanelFiltros.SoloLectura = false;
            this.objZalvovexPanelFiltros.TabIndex = 0;
            // 
            // objZalvovexLabelMensaje
            // 
            this.objZalvovexLabelMensaje.Clave = false;
            this.objZalvovexLabelMensaje.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMensaje.Location = new System.Drawing.Point(406, 86);
            this.objZalvovexLabelMensaje.ModificableDiseño = true;
            this.objZalvovexLabelMensaje.ModificableHabilitado = true;
            this.objZalvovexLabelMensaje.ModificableVisible = true;
            this.objZalvovexLabelMensaje.Name = "objZalvovexLabelMensaje";
            this.objZalvovexLabelMensaje.ZalvovexVisible = true;
            this.objZalvovexLabelMensaje.Size = new System.Drawing.Size(214, 28);
            this.objZalvovexLabelMensaje.SoloLectura = false;
            this.objZalvovexLabelMensaje.TabIndex = 32;
            this.objZalvovexLabelMensaje.Text = "Establezca los filtros para los datos que desea ver y pulse el boton Refrescar o " +
                "F5";
            // 
            // objZalvovexLabelHasta
            // 
            appearance5.TextHAlignAsString = "Right";
            this.objZalvovexLabelHasta.Appearance = appearance5;
            this.objZalvovexLabelHasta.Clave = false;
            this.objZalvovexLabelHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelHasta.Location = new System.Drawing.Point(205, 43);
            this.objZalvovexLabelHasta.ModificableDiseño = true;
            this.objZalvovexLabelHasta.ModificableHabilitado = true;
            this.objZalvovexLabelHasta.ModificableVisible = true;
            this.objZalvovexLabelHasta.Name = "objZalvovexLabelHasta";
            this.objZalvovexLabelHasta.ZalvovexVisible = true;
            this.objZalvovexLabelHasta.Size = new System.Drawing.Size(40, 16);
            this.objZalvovexLabelHasta.SoloLectura = false;
            this.objZalvovexLabelHasta.TabIndex = 10;
            this.objZalvovexLabelHasta.Text = "Hasta";
            // 
            // objZalvovexLabelDesde
            // 
            appearance2.TextHAlignAsString = "Right";
            this.objZalvovexLabelDesde.Appearance = appearance2;
            this.objZalvovexLabelDesde.Clave = false;
            this.objZalvovexLabelDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDesde.Location = new System.Drawing.Point(5, 43);
            this.objZalvovexLabelDesde.ModificableDiseño = true;
            this.objZalvovexLabelDesde.ModificableHabilitado = true;
            this.objZalvovexLabelDesde.ModificableVisible = true;
            this.objZalvovexLabelDesde.Name = "objZalvovexLabelDesde";
            this.objZalvovexLabelDesde.ZalvovexVisible = true;
            this.objZalvovexLabelDesde.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelDesde.SoloLectura = false;
            this.objZalvovexLabelDesde.TabIndex = 9;
            this.objZalvovexLabelDesde.Text = "Desde";
            // 
            // objZalvovexDateTimeEditorHasta
            // 
            this.objZalvovexDateTimeEditorHasta.Clave = false;
            this.objZalvovexDateTimeEditorHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorHasta.Location = new System.Drawing.Point(262, 40);
            this.objZalvovexDateTimeEditorHasta.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorHasta.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorHasta.ModificableVisible = true;
            this.objZalvovexDateTimeEditorHasta.Name = "objZalvovexDateTimeEditorHasta";
            this.objZalvovexDateTimeEditorHasta.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorHasta.Size = new System.Drawing.Size(96, 21);
            this.objZalvovexDateTimeEditorHasta.SoloLectura = false;
            this.objZalvovexDateTimeEditorHasta.TabIndex = 8;
            // 
            // objZalvovexDateTimeEditorDesde
            // 
            this.objZalvovexDateTimeEditorDesde.Clave = false;
            this.objZalvovexDateTimeEditorDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorDesde.Location = new System.Drawing.Point(58, 40);
            this.objZalvovexDateTimeEditorDesde.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorDesde.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorDesde.ModificableVisible = true;
            this.objZalvovexDateTimeEditorDesde.Name = "objZalvovexDateTimeEditorDesde";
            this.objZalvovexDateTimeEditorDesde.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorDesde.Size = new System.Drawing.Size(96, 21);
            this.objZalvovexDateTimeEditorDesde.SoloLectura = false;
            this.objZalvovexDateTimeEditorDesde.TabIndex = 7;
            // 
            // objZalvovexLabelUsuarios
            // 
            appearance3.TextHAlignAsString = "Right";
            this.objZalvovexLabelUsuarios.Appearance = appearance3;
            this.objZalvovexLabelUsuarios.Clave = false;
            this.objZalvovexLabelUsuarios.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelUsuarios.Location = new System.Drawing.Point(210, 14);
            this.objZalvovexLabelUsuarios.ModificableDiseño = true;
            this.objZalvovexLabelUsuarios.ModificableHabilitado = true;
            this.objZalvovexLabelUsuarios.ModificableVisible = true;
            this.objZalvovexLabelUsuarios.Name = "objZalvovexLabelUsuarios";
            this.objZalvovexLabelUsuarios.ZalvovexVisible = true;
            this.objZalvovexLabelUsuarios.Size = new System.Drawing.Size(49, 16);
            this.objZalvovexLabelUsuarios.SoloLectura = false;
            this.objZalvovexLabelUsuarios.TabIndex = 6;
            this.objZalvovexLabelUsuarios.Text = "Usuarios";
            // 
            // objZalvovexLabelTareas
            // 
            appearance4.TextHAlignAsString = "Right";
            this.objZalvovexLabelTareas.Appearance = appearance4;
            this.objZalvovexLabelTareas.Clave = false;
            this.objZalvovexLabelTareas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTareas.Location = new System.Drawing.Point(6, 15);
            this.objZalvovexLabelTareas.ModificableDiseño = true;
            this.objZalvovexLabelTareas.ModificableHabilitado = true;
            this.objZalvovexLabelTareas.ModificableVisible = true;
            this.objZalvovexLabelTareas.Name = "objZalvovexLabelTareas";
            this.objZalvovexLabelTareas.ZalvovexVisible = true;
            this.objZalvovexLabelTareas.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelTareas.SoloLectura = false;
            this.objZalvovexLabelTareas.TabIndex = 5;
            this.objZalvovexLabelTareas.Text = "Tareas";
            // 
            // objZalvovexComboEditorUsuarios
            // 
            this.objZalvovexComboEditorUsuarios.Clave = false;
            this.objZalvovexComboEditorUsuarios.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorUsuarios.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorUsuarios.Location = new System.Drawing.Point(262, 12);
            this.objZalvovexComboEditorUsuarios.ModificableDiseño = true;
            this.objZalvovexComboEditorUsuarios.ModificableHabilitado = true;
            this.objZalvovexComboEditorUsuarios.ModificableVisible = false;
            this.objZalvovexComboEditorUsuarios.Name = "objZalvovexComboEditorUsuarios";
            this.objZalvovexComboEditorUsuarios.ZalvovexVisible = true;
            this.objZalvovexComboEditorUsuarios.Size = new System.Drawing.Size(206, 21);
            this.objZalvovexComboEditorUsuarios.SoloLectura = false;
            this.objZalvovexComboEditorUsuarios.TabIndex = 3;
            // 
            // objZalvovexComboEditorTareas
            // 
            this.objZalvovexComboEditorTareas.Clave = false;
            this.objZalvovexComboEditorTareas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTareas.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorTareas.Location = new System.Drawing.Point(58, 14);
            this.objZalvovexComboEditorTareas.ModificableDiseño = true;
            this.objZalvovexComboEditorTareas.ModificableHabilitado = true;
            this.objZalvovexComboEditorTareas.ModificableVisible = false;
            this.objZalvovexComboEditorTareas.Name = "objZalvovexComboEditorTareas";
            this.objZalvovexComboEditorTareas.ZalvovexVisible = true;
            this.objZalvovexComboEditorTareas.Size = new System.Drawing.Size(144, 21);
            this.objZalvovexComboEditorTareas.SoloLectura = false;
            this.objZalvovexComboEditorTareas.TabIndex = 2;
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Enabled = true;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(227, 89);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 7;
            this.objZalvovexButtonRefrescar.Text = "Refrescar [F5]";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Enabled = false;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(118, 89);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 6;
            this.objZalvovexButtonConfirmar.Text = "Confirmar [F2]";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonInsertar
            // 
            this.objZalvovexButtonInsertar.Clave = false;
            this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertar.Enabled = false;
            this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(9, 89);
            this.objZalvovexButtonInsertar.ModificableDiseño = true;
            this.objZalvovexButtonInsertar.ModificableHabilitado = true;
            this.objZalvovexButtonInsertar.ModificableVisible = true;
            this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
            this.objZalvovexButtonInsertar.ZalvovexVisible = true;
            this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonInsertar.SoloLectura = false;
            this.objZalvovexButtonInsertar.TabIndex = 5;
            this.objZalvovexButtonInsertar.Text = "Insertar [F3]";
            this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertarLinea_Click);
            // 
            // objErrorProviderGridTareas
            // 
            this.objErrorProviderGridTareas.ContainerControl = this;
            // 
            // objZalvovexWinGridTareas
            // 
            this.objZalvovexWinGridTareas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridTareas.Clave = false;
            this.objZalvovexWinGridTareas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridTareas.Location = new System.Drawing.Point(5, 119);
            this.objZalvovexWinGridTareas.ModificableDiseño = true;
            this.objZalvovexWinGridTareas.ModificableHabilitado = true;
            this.objZalvovexWinGridTareas.ModificableVisible = false;
            this.objZalvovexWinGridTareas.Name = "objZalvovexWinGridTareas";
            this.objZalvovexWinGridTareas.ZalvovexVisible = true;
            this.objZalvovexWinGridTareas.Size = new System.Drawing.Size(972, 519);
            this.objZalvovexWinGridTareas.SoloLectura = false;
            this.objZalvovexWinGridTareas.TabIndex = 8;
            this.objZalvovexWinGridTareas.Text = "Tareas";
            this.objZalvovexWinGridTareas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridTareas.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGridTareas_AfterExitEditMode);
            this.objZalvovexWinGridTareas.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridTareas_ClickCellButton);
            this.objZalvovexWinGridTareas.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridTareas_AfterRowInsert);
            // 
            // objZalvovexButtonCancel
            // 
            this.objZalvovexButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonCancel.Clave = false;
            this.objZalvovexButtonCancel.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancel.Location = new System.Drawing.Point(874, 89);
            this.objZalvovexButtonCancel.ModificableDiseño = true;
            this.objZalvovexButtonCancel.ModificableHabilitado = true;
            this.objZalvovexButtonCancel.ModificableVisible = true;
            this.objZalvovexButtonCancel.Name = "objZalvovexButtonCancel";
            this.objZalvovexButtonCancel.ZalvovexVisible = true;
            this.objZalvovexButtonCancel.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonCancel.SoloLectura = false;
            this.objZalvovexButtonCancel.TabIndex = 9;
            this.objZalvovexButtonCancel.Text = "Cancelar [Esc]";
            this.objZalvovexButtonCancel.Click += new System.EventHandler(this.objZalvovexButtonCancel_Click);
            // 
            // FormTareas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(984, 642);
            this.Controls.Add(this.objZalvovexLabelMensaje);
            this.Controls.Add(this.objZalvovexButtonCancel);
            this.Controls.Add(this.objZalvovexWinGridTareas);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexButtonInsertar);
            this.Controls.Add(this.objZalvovexPanelFiltros);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormTareas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Pendientes";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closed += new System.EventHandler(this.FormTareas_Closed);
            this.objZalvovexPanelFiltros.ResumeLayout(false);
            this.objZalvovexPanelFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorUsuarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTareas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridTareas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTareas)).EndInit();
            this.ResumeLayout(false);

        }



        /// <summary>
        /// Método que carga los datos en los controles de la ventana.
        /// </summary>
        private void CargarDatos()
        {
            // Error messages from ValidarGrid appear on an icon at the grid's top right, 2 pixels
            // out. This is set on each refresh, before the grid is rebuilt.
            objErrorProviderGridTareas.SetIconAlignment(objZalvovexWinGridTareas, ErrorIconAlignment.TopRight);
            objErrorProviderGridTareas.SetIconPadding(objZalvovexWinGridTareas, 2);
            CargarGrid();
        }


        /// <summary>
        /// inicializar los componentes del formulario.
        /// </summary>
        private void InitializeForm()
        {
            // The users combo is loaded from the main connection. Both combos feed CrearSqlGrid as
            // filter values.
            LogicaNegocio.CargarComboTareas(objZalvovexComboEditorTareas);
            LogicaNegocio.CargarComboUsuarios(objZalvovexComboEditorUsuarios, BBDDOrathor.GetConexionPrincipal());
            AsignarImagenesABotones();
            // Desde starts empty. CrearSqlGrid turns a null value into an empty string through
            // Convert.ToString.
            objZalvovexDateTimeEditorDesde.Value = null;            
            // This helper has no SQL and no data set. CargarGrid replaces it on the first refresh.
            objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref objZalvovexWinGridTareas, BBDDOrathor.GetConexionPrincipal());
        }


        /// <summary>
        /// Metodo que asigna imágenes a los botones
        /// </summary>
        private void AsignarImagenesABotones()
        {
            objZalvovexButtonConfirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
            objZalvovexButtonRefrescar.Appearance.Image = Imagenes.GetBotonRefrescar();            
            objZalvovexButtonInsertar.Appearance.Image = Imagenes.GetBotonInsertarLinea();
        }

        /// <summary>
        /// Rellena el Grid
        /// </summary>
        private void CargarGrid()
        {            
            // The SQL is built from the filter values at the moment of the call, so every refresh
            // or post-save reload uses the current filters.
            BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            DataSet objDataSetCL = new DataSet();
            string strSqlDatosGridCL = CrearSqlGrid(objBBDD);
            //Traducciones inicio
            string[] colocultascol = {"Net14Tareas"};            
            //Traducciones fin
            objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref objZalvovexWinGridTareas, strSqlDatosGridCL, ref objDataSetCL, false, objBBDD, colocultascol/*Traducciones*/);
            // A new helper is built for each load, with the fresh SQL and an empty data set, and
            // with Net14Tareas in the array passed as hidden columns. Its events are hooked up
            // right after construction.
            objZalvovexGridSoloClass.inicializarEventos();

            // Each call registers one column by key and caption, followed by numbers and flags
            // that the helper interprets. The keys must match the ones used in ValidarGrid and the
            // grid event handlers.
            objZalvovexGridSoloClass.InsertarColumnaGrid("TAREACODIGO", "Cód. Tarea", 180, 50, 140, 15, true, true, false, "Derecha", 0);            
            objZalvovexGridSoloClass.InsertarColumnaGrid("REALIZADA", "Realizada", 85, 85, 100, 18, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("FECHATAREA", "Fecha", 180, 50, 160, 30, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("USUARIOSCODIGO", "Cod. Usuario.", 120, 80, 150, 5, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("USUARIO", "Usuario", 150, 150, 190, 2, false, true, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("CLIENTESCODIGO", "Cod. Cliente.", 120, 150, 726, 5, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("CLIENTE", "Cliente", 210, 150, 420, 30, false, true, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("DESCRIPCION", "Descripción", 400, 200, 1000, 255, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("FECHACREACIONREGISTRO", "Creación registro", 180, 50, 160, 30, false, true, true, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("USUARIOSCODIGOCREACIONREGISTRO", "Usuario creador", 150, 75, 300, 5, false, true, true, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("FECHATAREAINICIAL", "Fec. Tarea Inic. ", 180, 50, 160, 30, false, true, true, "Derecha", 0);
 
            // The Tag must be set before IdGrid reads it back, which gives "140003-1".
            objZalvovexGridSoloClass.IdFormulario = "140003";  // para los informes            
            objZalvovexWinGridTareas.Tag = "140003"+"-1";  // Asegura el acceso al Grid que tiene multiIdioma         

 
            objZalvovexGridSoloClass.IdGrid = objZalvovexWinGridTareas.Tag.ToString();  // para los informes

            // Stops at the first role that has permission for 140003, and that role's code becomes
            // IdRol. For roles [A no, B yes, C yes] the loop ends at B. With no match, hayRol
            // stays false and IdRol is not set.
            bool hayRol = false;
            RolOrathor rol = null;
            roles = this.GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            for ( int i = 0; i < roles.getSize() && ! hayRol ; i++ ) {
                rol = roles.getAt(i);

                hayRol = rol.tienePermisos("140003");
            }
            if ( hayRol ) {
                objZalvovexGridSoloClass.IdRol = rol.Codigo;
            }
            
            // USUARIO is an external column taken from UserNom in Usersg. USERCOD goes in the
            // values-to-take list and the grid column USUARIOSCODIGO in the where list.
            objZalvovexGridSoloClass.setColumnaExterna("USUARIO", true, 4);
            ArrayList objArrayValoresACoger = new ArrayList();
            ArrayList objArrayWhere = new ArrayList();
            objArrayValoresACoger.Add("USERCOD");            
            objArrayWhere.Add("USUARIOSCODIGO");
            objZalvovexGridSoloClass.setParametrosColExterna("USUARIO", "UserNom", "Usersg", objArrayValoresACoger, objArrayWhere);
            
            // Same setup for CLIENTE, from ClientesNombreEmpresa in Net14ClientesCab, with
            // ClientesCodigo and the grid column CLIENTESCODIGO.
            objZalvovexGridSoloClass.setColumnaExterna("CLIENTE", true, 6);
            ArrayList objArrayValoresACogerCL = new ArrayList();
            ArrayList objArrayWhereCL = new ArrayList();
            objArrayValoresACogerCL.Add("ClientesCodigo");                        
            objArrayWhereCL.Add("CLIENTESCODIGO");            
            objZalvovexGridSoloClass.setParametrosColExterna("CLIENTE", "ClientesNombreEmpresa", "Net14ClientesCab", objArrayValoresACogerCL, objArrayWhereCL);


            // REALIZADA becomes a check box. The two code columns get lookup buttons, which raise
            // ClickCellButton. The three date columns get date-time editing.
            objZalvovexGridSoloClass.SetCheck("REALIZADA");            
            objZalvovexGridSoloClass.setBotonEditar("USUARIOSCODIGO", Imagenes.GetBotonBuscarConcreto());
            objZalvovexGridSoloClass.setBotonEditar("CLIENTESCODIGO", Imagenes.GetBotonBuscarConcreto());            
            objZalvovexGridSoloClass.setFechaHora("FECHATAREA");
            objZalvovexGridSoloClass.setFechaHora("FECHACREACIONREGISTRO");
            objZalvovexGridSoloClass.setFechaHora("FECHATAREAINICIAL");  
            
            // Enabling here means Insertar and Confirmar can only act once a helper with data
            // exists.
            HabilitarBotones();
            // The data is refreshed after all the column setup, and any earlier validation message
            // is cleared because it described the previous rows.
            objZalvovexGridSoloClass.RefrescarGrid();
            objErrorProviderGridTareas.SetError(objZalvovexWinGridTareas, "");
        }

        /// <summary>
        /// Creates the core through CoreFactory only when no instance is held yet.
        /// </summary>
        private ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }

            return objCore;
        }

        /// <summary>
        /// Turns on all three action buttons. No code in this form turns them off again.
        /// </summary>
        private void HabilitarBotones()
        {
            objZalvovexButtonConfirmar.Enabled = true;
            objZalvovexButtonRefrescar.Enabled = true;
            objZalvovexButtonInsertar.Enabled = true;                        
        }


        /// <summary>
        /// Crea el sql para rellenar el grid
        /// </summary>
        /// <param name="objBBDD">conexión a la BBDD</param>
        /// <returns>sentencia SQL</returns>
        private string CrearSqlGrid(BBDD objBBDD)
        {            
            // The four filters are passed in the order Desde, Hasta, task, user, each as a string.
            // An empty editor or combo gives an empty string.
            return Net14Tareas.GetSQLGridTareas(Convert.ToString(objZalvovexDateTimeEditorDesde.Value),
                Convert.ToString(objZalvovexDateTimeEditorHasta.Value), Convert.ToString(objZalvovexComboEditorTareas.Value),
                Convert.ToString(objZalvovexComboEditorUsuarios.Value), objBBDD);
        }

        /// <summary>
        /// Metodo para la comprobacion de errores en ErrorProvider
        /// </summary>
        /// <returns></returns>
        private bool ComprobacionesErrorProvider()
        {
            // Confirmar calls this check before it saves, and at present it only runs the grid
            // validation.
            return ValidarGrid();
        }


        /// <summary>
        /// Método para el control de los datos ingresados en el grid
        /// </summary>
        /// <returns></returns>
        private bool ValidarGrid()
        {
            // Goes through every row and adds one message line per problem, then reports all of
            // them at once on the error icon. Example: row 2 with no date and user code X9 not in
            // the database gives two lines, "Fila 2 Columna "Fecha": …" and "Fila 2 Columna "Cód.
            // Usuario": X9 Código Inválido".
            bool bRes = true;
            String strMensError = "";
            // nFil is the row number shown in the messages and counts from 1.
            int nFil=0, nMsgFilActual=0;
            foreach(UltraGridRow fila in objZalvovexWinGridTareas.Rows ) {
                nFil = nFil + 1;
                nMsgFilActual = 0;
                if (fila.Cells["FECHATAREA"].Value == System.DBNull.Value)
                {
                    nMsgFilActual += 1;
                    strMensError = strMensError + "Fila " + Convert.ToString(nFil) + " Columna \"Fecha\": Debe ingresar una fecha para la tarea\n";
                }
                if (fila.Cells["USUARIOSCODIGO"].Value == System.DBNull.Value)
                {
                    nMsgFilActual += 1;
                    strMensError = strMensError + "Fila " + Convert.ToString(nFil) + " Columna \"Usuario\": Debe ingresar un usuario\n";
                }
                else
                {

                    // The user code is checked against the database only when the cell is not
                    // empty, so an empty cell gives just the missing-user message.
                    if (!LogicaNegocio.IsCodigoUsuarioEnBBDD(fila.Cells["USUARIOSCODIGO"].Text))
                    {
                        nMsgFilActual += 1;
                        strMensError = strMensError + "Fila " + Convert.ToString(nFil) + " Columna \"Cód. Usuario\": " + fila.Cells["USUARIOSCODIGO"].Text
                            + " Código Inválido\n";
                    }

                }
                // A client is optional. When present, its text is read with long.Parse, so the
                // cell must hold a whole number, and that number must match a client on the main
                // connection.
                if (fila.Cells["CLIENTESCODIGO"].Value != System.DBNull.Value)
                {
                    if (!Net14ClientesCab.IsCodigoCliente(long.Parse(fila.Cells["CLIENTESCODIGO"].Text),
                                                          BBDDOrathor.
                                                              GetConexionPrincipal()))
                    {
                        nMsgFilActual += 1;
                        strMensError = strMensError + "Fila " + Convert.ToString(nFil) + " Columna \"Cód. Cliente\": " +
                                       fila.Cells["CLIENTESCODIGO"].Text +
                                       " Código Inválido\n";
                    }
                }
            }


            // Any message at all makes the check fail and puts the whole text on the grid's icon.
            // With no message the icon is cleared.
            if (!strMensError.Equals(""))
            {

                objErrorProviderGridTareas.SetError(objZalvovexWinGridTareas, strMensError);
                bRes = false;
            }
            else
            {
                objErrorProviderGridTareas.SetError(objZalvovexWinGridTareas, "");
            }
            
             
            return bRes;
        }
        

        /// <summary>
        /// Recorre cada fila del grid y establece la fecha de tarea igual a la fecha de tarea inicial si esta se ha dejado en blanco.
        /// </summary>
        private void EstablecerFechasTareaInicial()
        {
            foreach (UltraGridRow fila in objZalvovexWinGridTareas.Rows)
            {
                // Rows with no initial date get a copy of FECHATAREA. Because this runs after
                // validation, FECHATAREA is never empty at this point.
                if (fila.Cells["FECHATAREAINICIAL"].Value == System.DBNull.Value)
                {
                    fila.Cells["FECHATAREAINICIAL"].Value = fila.Cells["FECHATAREA"].Value;
                }
            }
        }

        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            // Reloads with the current filters. Unsaved edits in the grid are dropped with the old
            // helper.
            CargarDatos();
        }
        
        private void objZalvovexButtonInsertarLinea_Click(object sender, System.EventArgs e)
        {
            // Adds an empty row through the helper and clears any old validation text, since row
            // numbers in it may no longer match.
            objZalvovexGridSoloClass.CrearFilaVacia();
            objErrorProviderGridTareas.SetError(objZalvovexWinGridTareas, "");
        }
        
        private void FormTareas_Closed(object sender, System.EventArgs e)
        {	
            // The form is released by its Name, "FormTareas", in the CRM communication module.
            ORATHOR.Comunicacion.ModuloCRM.CRM.LiberarReferencia(this.Name);
            
        }        
                
        
        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            // The order is fixed: validate, fill initial dates, save, reload. When validation
            // fails nothing is saved and the messages stay on the grid.
            if (ComprobacionesErrorProvider())
            {
                EstablecerFechasTareaInicial();
                objZalvovexGridSoloClass.Confirmar();
                CargarGrid();
            }            
        }

        private void objZalvovexWinGridTareas_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            

            DataTable dataTable;

            // Column keys are compared in upper case. A lookup dialog returns a table, and only
            // its first row is used. An empty result leaves the cell as it was.
            if (e.Cell.Column.Key.ToUpper().Equals("USUARIOSCODIGO"))
            {

                dataTable = Busquedas.Usuarios();

                if (dataTable.Rows.Count > 0)
                {
                    // For users, the code and the name are both written straight from columns 0
                    // and 1 of the result.
                    objZalvovexWinGridTareas.Rows[e.Cell.Row.Index].Cells["USUARIOSCODIGO"].Value = Convert.ToString(dataTable.Rows[0][0]).Trim();
                    objZalvovexWinGridTareas.Rows[e.Cell.Row.Index].Cells["USUARIO"].Value = Convert.ToString(dataTable.Rows[0][1]).Trim();
                }
            }

            if (e.Cell.Column.Key.ToUpper().Equals("CLIENTESCODIGO"))
            {

                dataTable = Busquedas.ClientesCRM();

                if (dataTable.Rows.Count > 0)
                {
                    // For clients, only the code is written, and the helper then refreshes the
                    // external columns so CLIENTE gets filled from the database.
                    objZalvovexWinGridTareas.Rows[e.Cell.Row.Index].Cells["CLIENTESCODIGO"].Value = Convert.ToString(dataTable.Rows[0][0]).Trim();
                    objZalvovexGridSoloClass.RefrescarColumnasExternas(); 
                }
            }



        }

        private void objZalvovexWinGridTareas_AfterExitEditMode(object sender, System.EventArgs e)
        {
          // Runs on the active row after any cell edit. An empty user code blanks the name, and
          // otherwise the external columns are looked up again.
          if (objZalvovexWinGridTareas.ActiveRow.Cells["USUARIOSCODIGO"].Value == System.DBNull.Value)
          {
              objZalvovexWinGridTareas.ActiveRow.Cells["USUARIO"].Value = "";
          }
          else
          {
              objZalvovexGridSoloClass.RefrescarColumnasExternas();

          }

        }

        private void objZalvovexWinGridTareas_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            try
            {                                
                // New rows start not done (0), stamped with the current time and the current
                // user's name as creator. Any exception is logged and not rethrown, so the insert
                // itself is not cancelled.
                objZalvovexWinGridTareas.ActiveRow.Cells["REALIZADA"].Value = 0;
                objZalvovexWinGridTareas.ActiveRow.Cells["FECHACREACIONREGISTRO"].Value = System.DateTime.Now;
                objZalvovexWinGridTareas.ActiveRow.Cells["USUARIOSCODIGOCREACIONREGISTRO"].Value = DatosUserGeneral.Nombre;                
            }

            catch (BrariTorException objBrariTorException)
            {
                Log.LogException(objBrariTorException);
            }
            catch (Exception exception)
            {
                Log.LogException(exception);
            }

        }
        
        /// <summary>
        /// F2, F3 and F5 call the same handlers as their buttons, but only while the button is
        /// visible and enabled. They return true either way.
        /// </summary>
        protected override bool F2()
        {
            if (objZalvovexButtonConfirmar.Visible && objZalvovexButtonConfirmar.Enabled)
            {
                objZalvovexButtonConfirmar_Click(null, null);
            }
            return true;
        }
        protected override bool F3()
        {
            if (objZalvovexButtonInsertar.Visible && objZalvovexButtonInsertar.Enabled)
            {
                objZalvovexButtonInsertarLinea_Click(null, null);
            }
            return true;
        }
        protected override bool F5()
        {
            if (objZalvovexButtonRefrescar.Visible && objZalvovexButtonRefrescar.Enabled)
            {
                objZalvovexButtonRefrescar_Click(null, null);
            }
            return true;
        }

        #region Asigna el indetificador de la pantalla
        /// <summary>
		/// Asigna el texto indicador de la pantalla asi como su script.
		/// </summary>
        public void setScreenId()
        {
            // Appends the screen identifier for module 14 and screen 140003 to the window title.
            ScreenId scrId = new ScreenId("14", "140003");
            this.Text = this.Text + scrId;
        }
        #endregion

        protected override bool Escape()
        {
            // Escape closes the form just as Cancelar does, which in turn raises Closed.
            this.Close();
            return true;
        }

        private void objZalvovexButtonCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }


       
    }
}
