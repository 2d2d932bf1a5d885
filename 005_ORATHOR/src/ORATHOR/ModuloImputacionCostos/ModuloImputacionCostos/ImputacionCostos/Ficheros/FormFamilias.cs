/*
 * Maintains families (the GFAMILIA header, with a code and a description) and their subfamilies
 * (the GFAMILI1 lines shown in the grid). CargarGrid connects a ZalvovexGridClass to the grid and
 * a ClassCabecera that binds the header editors, the record counter and the navigation buttons to
 * the same DataSet. Each handler that changes or leaves the record (new, refresh, first, back,
 * forward, last, close) first asks VerificarSiHayCambios about unsaved data. On Yes it runs
 * ComprobacionesErrorProvider, and only if that succeeds does it confirm and move. Validation
 * errors appear through three ErrorProviders, and editing the fields clears them. Subfamily lines
 * are added directly when the family already exists in the database; otherwise the user is offered
 * to confirm the family first.
 */
namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.Ficheros
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    using Zalvovex.Interfaces;
    using WelriTor;
    using Zalvovex.BasesDatos;
    using GarlaVan;
    using Zalvovex.WinForms.Util;
    using Zalvovex.Interfaces.Util;
    using IxraRex;
    using BrariTor;

    using Infragistics.Win.UltraWinGrid;

    using VelvoRia.Core;
    using VelvoRia.LogicaNegocio;
    using VelvoRia.Core.Seguridad;
    using VelvoRia.SQLOrathor.Tablas;


    /// <summary>
    /// Implements IScreenId through setScreenId, which appends the screen identifier to the window
    /// title.
    /// </summary>
    public class FormFamilias : System.Windows.Forms.Form, IScreenId
    {
        private WelriTor.ZalvovexPanel objZalvovexPanelFamilia;
        private WelriTor.ZalvovexLabel zalvovexLabelCodigoFamilia;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscar;
        private WelriTor.ZalvovexLabel objZalvovexLabelDescripcion;

        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
        private WelriTor.ZalvovexButton objZalvovexButtonInsertarLinea;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigo;
        private System.Windows.Forms.ErrorProvider objErrorProviderSubFamilias;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridSubFamilias;
        private Zalvovex.Interfaces.ClassCabecera objClassCabecera;
        private System.Collections.ArrayList objListaSubFamilias;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevoRegistro;
        private WelriTor.ZalvovexLabel objZalvovexLabelDe;
        private WelriTor.ZalvovexButton objZalvovexButtonEliminar;
        private WelriTor.ZalvovexButton objZalvovexButtonUltimo;
        private WelriTor.ZalvovexButton objZalvovexButtonAdelante;
        private WelriTor.ZalvovexButton objZalvovexButtonAtras;
        private WelriTor.ZalvovexButton objZalvovexButtonPrimero;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumeroRegistro;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;

        private System.Windows.Forms.ErrorProvider objErrorProviderCodigoFamilia;
        private System.Windows.Forms.ErrorProvider objErrorProviderDescripcionFamilia;
        /// <summary>
        /// Created in CargarGrid and passed by reference into ClassCabecera, so header and lines
        /// work on the same grid helper; also queried for unsaved changes.
        /// </summary>
        private ZalvovexGridClass objZalvovexGridClass;


        /// <summary>
        /// Filled in CargarGrid with the roles of the logged-in user; used to find one that has
        /// permission for this screen.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Created lazily by GetCore on first use and then reused.
        /// </summary>
        private ICore objCore;

        public FormFamilias()
        {
            // Controls must exist before InitializeForm, because InitializeForm loads data into
            // the grid and editors.
            InitializeComponent();
            InitializeForm();
            // Runs after the data load so that all controls, the grid included, are already in
            // place when they are walked for the user's language.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0700129", DatosUser.Idioma);

            // Runs last, so the identifier is appended to the title after the steps above.
            this.setScreenId();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only on an explicit Dispose are the components (the ErrorProviders) released; the
            // base call always runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.objZalvovexPanelFamilia = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditorDescripcion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelDescripcion = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBuscar = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigo = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabelCodigoFamilia = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonInsertarLinea = new WelriTor.ZalvovexButton();
            this.objErrorProviderSubFamilias = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexWinGridSubFamilias = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButtonNuevoRegistro = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelDe = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonEliminar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonUltimo = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAdelante = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAtras = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonPrimero = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelNumeroRegistro = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNumeroRegistro = new WelriTor.ZalvovexTextEditor();
            this.objErrorProviderCodigoFamilia = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderDescripcionFamilia = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexPanelFamilia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderSubFamilias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridSubFamilias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoFamilia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDescripcionFamilia)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexPanelFamilia
            // 
            this.objZalvovexPanelFamilia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanelFamilia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelFamilia.Clave = false;
            this.objZalvovexPanelFamilia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelFamilia.Controls.Add(this.objZalvovexTextEditorDescripcion);
            this.objZalvovexPanelFamilia.Controls.Add(this.objZalvovexLabelDescripcion);
            this.objZalvovexPanelFamilia.Controls.Add(this.objZalvovexButtonBuscar);
            this.objZalvovexPanelFamilia.Controls.Add(this.objZalvovexTextEditorCodigo);
            this.objZalvovexPanelFamilia.Controls.Add(this.zalvovexLabelCodigoFamilia);
            this.objZalvovexPanelFamilia.Location = new System.Drawing.Point(8, 39);
            this.objZalvovexPanelFamilia.ModificableDiseño = true;
            this.objZalvovexPanelFamilia.ModificableHabilitado = true;
            this.objZalvovexPanelFamilia.ModificableVisible = false;
            this.objZalvovexPanelFamilia.Name = "objZalvovexPanelFamilia";
            this.objZalvovexPanelFamilia.ZalvovexVisible = true;
            this.objZalvovexPanelFamilia.Size = new System.Drawing.Size(582, 39);
            this.objZalvovexPanelFamilia.SoloLectura = false;
            this.objZalvovexPanelFamilia.TabIndex = 0;
            // 
            // objZalvovexTextEditorDescripcion
            // 
            this.objZalvovexTextEditorDescripcion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorDescripcion.Clave = false;
            this.objZalvovexTextEditorDescripcion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcion.Location = new System.Drawing.Point(237, 7);
            this.objZalvovexTextEditorDescripcion.MaxLength = 30;
            this.objZalvovexTextEditorDescripcion.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcion.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcion.Name = "objZalvovexTextEditorDescripcion";
            this.objZalvovexTextEditorDescripcion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcion.Size = new System.Drawing.Size(335, 21);
            this.objZalvovexTextEditorDescripcion.SoloLectura = false;
            this.objZalvovexTextEditorDescripcion.TabIndex = 4;
            this.objZalvovexTextEditorDescripcion.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorDescripcion_ValueChanged);

            // 
            // objZalvovexLabelDescripcion
            // 
            this.objZalvovexLabelDescripcion.Clave = false;
            this.objZalvovexLabelDescripcion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDescripcion.Location = new System.Drawing.Point(168, 12);
            this.objZalvovexLabelDescripcion.ModificableDiseño = true;
            this.objZalvovexLabelDescripcion.ModificableHabilitado = true;
            this.objZalvovexLabelDescripcion.ModificableVisible = true;
            this.objZalvovexLabelDescripcion.Name = "objZalvovexLabelDescripcion";
            this.objZalvovexLabelDescripcion.ZalvovexVisible = true;
            this.objZalvovexLabelDescripcion.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelDescripcion.SoloLectura = false;
            this.objZalvovexLabelDescripcion.TabIndex = 3;
            this.objZalvovexLabelDescripcion.Text = "Descripción";
            // 
            // objZalvovexButtonBuscar
            // 
            this.objZalvovexButtonBuscar.Clave = false;
            this.objZalvovexButtonBuscar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscar.Location = new System.Drawing.Point(130, 5);
            this.objZalvovexButtonBuscar.ModificableDiseño = true;
            this.objZalvovexButtonBuscar.ModificableHabilitado = true;
            this.objZalvovexButtonBuscar.ModificableVisible = true;
            this.objZalvovexButtonBuscar.Name = "objZalvovexButtonBuscar";
            this.objZalvovexButtonBuscar.ZalvovexVisible = true;
            this.objZalvovexButtonBuscar.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscar.SoloLectura = false;
            this.objZalvovexButtonBuscar.TabIndex = 2;
            this.objZalvovexButtonBuscar.Click += new System.EventHandler(this.objZalvovexButtonBuscar_Click);
            // 
            // objZalvovexTextEditorCodigo
            // 
            this.objZalvovexTextEditorCodigo.Clave = false;
            this.objZalvovexTextEditorCodigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigo.Location = new System.Drawing.Point(53, 7);
            this.objZalvovexTextEditorCodigo.MaxLength = 5;
            this.objZalvovexTextEditorCodigo.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigo.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigo.ModificableVisible = false;
            this.objZalvovexTextEditorCodigo.Name = "objZalvovexTextEditorCodigo";
            this.objZalvovexTextEditorCodigo.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigo.Size = new System.Drawing.Size(70, 21);
            this.objZalvovexTextEditorCodigo.SoloLectura = false;
            this.objZalvovexTextEditorCodigo.TabIndex = 1;
            this.objZalvovexTextEditorCodigo.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCodigo_ValueChanged);
            this.objZalvovexTextEditorCodigo.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigo_Leave);
            // 
            // zalvovexLabelCodigoFamilia
            // 
            this.zalvovexLabelCodigoFamilia.Clave = false;
            this.zalvovexLabelCodigoFamilia.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabelCodigoFamilia.Location = new System.Drawing.Point(8, 12);
            this.zalvovexLabelCodigoFamilia.ModificableDiseño = true;
            this.zalvovexLabelCodigoFamilia.ModificableHabilitado = true;
            this.zalvovexLabelCodigoFamilia.ModificableVisible = true;
            this.zalvovexLabelCodigoFamilia.Name = "zalvovexLabelCodigoFamilia";
            this.zalvovexLabelCodigoFamilia.ZalvovexVisible = true;
            this.zalvovexLabelCodigoFamilia.Size = new System.Drawing.Size(48, 16);
            this.zalvovexLabelCodigoFamilia.SoloLectura = false;
            this.zalvovexLabelCodigoFamilia.TabIndex = 0;
            this.zalvovexLabelCodigoFamilia.Text = "Código";
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(195, 6);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 5;
            this.objZalvovexButtonConfirmar.Text = "Confirmar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonInsertarLinea
            // 
            this.objZalvovexButtonInsertarLinea.Clave = false;
            this.objZalvovexButtonInsertarLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertarLinea.Location = new System.Drawing.Point(8, 87);
            this.objZalvovexButtonInsertarLinea.ModificableDiseño = true;
            this.objZalvovexButtonInsertarLinea.ModificableHabilitado = true;
            this.objZalvovexButtonInsertarLinea.ModificableVisible = true;
            this.objZalvovexButtonInsertarLinea.Name = "objZalvovexButtonInsertarLinea";
            this.objZalvovexButtonInsertarLinea.ZalvovexVisible = true;
            this.objZalvovexButtonInsertarLinea.Size = new System.Drawing.Size(104, 23);
            this.objZalvovexButtonInsertarLinea.SoloLectura = false;
            this.objZalvovexButtonInsertarLinea.TabIndex = 1;
            this.objZalvovexButtonInsertarLinea.Text = "Nueva  Línea";
            this.objZalvovexButtonInsertarLinea.Click += new System.EventHandler(this.objZalvovexButtonInsertarLinea_Click);
            // 
            // objErrorProviderSubFamilias
            // 
            this.objErrorProviderSubFamilias.ContainerControl = this;
            // 
            // objZalvovexWinGridSubFamilias
            // 
            this.objZalvovexWinGridSubFamilias.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridSubFamilias.Clave = false;
            this.objZalvovexWinGridSubFamilias.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridSubFamilias.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGridSubFamilias.Location = new System.Drawing.Point(10, 119);
            this.objZalvovexWinGridSubFamilias.ModificableDiseño = true;
            this.objZalvovexWinGridSubFamilias.ModificableHabilitado = true;
            this.objZalvovexWinGridSubFamilias.ModificableVisible = false;
            this.objZalvovexWinGridSubFamilias.Name = "objZalvovexWinGridSubFamilias";
            this.objZalvovexWinGridSubFamilias.ZalvovexVisible = true;
            this.objZalvovexWinGridSubFamilias.Size = new System.Drawing.Size(673, 330);
            this.objZalvovexWinGridSubFamilias.SoloLectura = false;
            this.objZalvovexWinGridSubFamilias.TabIndex = 2;
            this.objZalvovexWinGridSubFamilias.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridSubFamilias.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGridSubFamilias_AfterExitEditMode);
            this.objZalvovexWinGridSubFamilias.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGridSubFamilias_AfterEnterEditMode);
            // 
            // objZalvovexButtonNuevoRegistro
            // 
            this.objZalvovexButtonNuevoRegistro.Clave = false;
            this.objZalvovexButtonNuevoRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevoRegistro.Location = new System.Drawing.Point(8, 6);
            this.objZalvovexButtonNuevoRegistro.ModificableDiseño = true;
            this.objZalvovexButtonNuevoRegistro.ModificableHabilitado = true;
            this.objZalvovexButtonNuevoRegistro.ModificableVisible = true;
            this.objZalvovexButtonNuevoRegistro.Name = "objZalvovexButtonNuevoRegistro";
            this.objZalvovexButtonNuevoRegistro.ZalvovexVisible = true;
            this.objZalvovexButtonNuevoRegistro.Size = new System.Drawing.Size(109, 23);
            this.objZalvovexButtonNuevoRegistro.SoloLectura = false;
            this.objZalvovexButtonNuevoRegistro.TabIndex = 3;
            this.objZalvovexButtonNuevoRegistro.Text = "Nuevo Registro";
            this.objZalvovexButtonNuevoRegistro.Click += new System.EventHandler(this.objZalvovexButtonNuevoRegistro_Click);
            // 
            // objZalvovexLabelDe
            // 
            appearance1.TextHAlignAsString = "Left";
            this.objZalvovexLabelDe.Appearance = appearance1;            
            this.objZalvovexLabelDe.Clave = false;
            this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDe.Location = new System.Drawing.Point(468, 10);
            this.objZalvovexLabelDe.ModificableDiseño = true;
            this.objZalvovexLabelDe.ModificableHabilitado = true;
            this.objZalvovexLabelDe.ModificableVisible = true;
            this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
            this.objZalvovexLabelDe.ZalvovexVisible = true;
            this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
            this.objZalvovexLabelDe.SoloLectura = false;
            this.objZalvovexLabelDe.TabIndex = 10;
            this.objZalvovexLabelDe.Text = "de";
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(279, 6);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 6;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonEliminar
            // 
            this.objZalvovexButtonEliminar.Clave = false;
            this.objZalvovexButtonEliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(117, 6);
            this.objZalvovexButtonEliminar.ModificableDiseño = true;
            this.objZalvovexButtonEliminar.ModificableHabilitado = true;
            this.objZalvovexButtonEliminar.ModificableVisible = true;
            this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
            this.objZalvovexButtonEliminar.ZalvovexVisible = true;
            this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(78, 23);
            this.objZalvovexButtonEliminar.SoloLectura = false;
            this.objZalvovexButtonEliminar.TabIndex = 4;
            this.objZalvovexButtonEliminar.Text = "Eliminar";
            this.objZalvovexButtonEliminar.Click += new System.EventHandler(this.objZalvovexButtonEliminar_Click);
            // 
            // objZalvovexButtonUltimo
            // 
            this.objZalvovexButtonUltimo.Clave = false;
            this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(547, 6);
            this.objZalvovexButtonUltimo.ModificableDiseño = true;
            this.objZalvovexButtonUltimo.ModificableHabilitado = true;
            this.objZalvovexButtonUltimo.ModificableVisible = true;
            this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
            this.objZalvovexButtonUltimo.ZalvovexVisible = true;
            this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 23);
            this.objZalvovexButtonUltimo.SoloLectura = false;
            this.objZalvovexButtonUltimo.TabIndex = 13;
            this.objZalvovexButtonUltimo.Text = ">>";
            this.objZalvovexButtonUltimo.Click += new System.EventHandler(this.objZalvovexButtonUltimo_Click);
            // 
            // objZalvovexButtonAdelante
            // 
            this.objZalvovexButtonAdelante.Clave = false;
            this.objZalvovexButtonAdelante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(523, 6);
            this.objZalvovexButtonAdelante.ModificableDiseño = true;
            this.objZalvovexButtonAdelante.ModificableHabilitado = true;
            this.objZalvovexButtonAdelante.ModificableVisible = true;
            this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
            this.objZalvovexButtonAdelante.ZalvovexVisible = true;
            this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAdelante.SoloLectura = false;
            this.objZalvovexButtonAdelante.TabIndex = 12;
            this.objZalvovexButtonAdelante.Text = ">";
            this.objZalvovexButtonAdelante.Click += new System.EventHandler(this.objZalvovexButtonAdelante_Click);
            // 
            // objZalvovexButtonAtras
            // 
            this.objZalvovexButtonAtras.Clave = false;
            this.objZalvovexButtonAtras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAtras.Location = new System.Drawing.Point(398, 6);
            this.objZalvovexButtonAtras.ModificableDiseño = true;
            this.objZalvovexButtonAtras.ModificableHabilitado = true;
            this.objZalvovexButtonAtras.ModificableVisible = true;
            this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
            this.objZalvovexButtonAtras.ZalvovexVisible = true;
            this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAtras.SoloLectura = false;
            this.objZalvovexButtonAtras.TabIndex = 8;
            this.objZalvovexButtonAtras.Text = "<";
            this.objZalvovexButtonAtras.Click += new System.EventHandler(this.objZalvovexButtonAtras_Click);
            // 
            // objZalvovexButtonPrimero
            // 
            this.objZalvovexButtonPrimero.Clave = false;
            this.objZalvovexButtonPrimero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(365, 6);
            this.objZalvovexButtonPrimero.ModificableDiseño = true;
            this.objZalvovexButtonPrimero.ModificableHabilitado = true;
            this.objZalvovexButtonPrimero.ModificableVisible = true;
            this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
            this.objZalvovexButtonPrimero.ZalvovexVisible = true;
            this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(33, 23);
            this.objZalvovexButtonPrimero.SoloLectura = false;
            this.objZalvovexButtonPrimero.TabIndex = 7;
            this.objZalvovexButtonPrimero.Text = "<<";
            this.objZalvovexButtonPrimero.Click += new System.EventHandler(this.objZalvovexButtonPrimero_Click);
            // 
            // objZalvovexLabelNumeroRegistro
            // 
            appearance2.TextHAlignAsString = "Left";
            this.objZalvovexLabelNumeroRegistro.Appearance = appearance2;            
            this.objZalvovexLabelNumeroRegistro.Clave = false;
            this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(491, 11);
            this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
            this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
            this.objZalvovexLabelNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(24, 14);
            this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
            this.objZalvovexLabelNumeroRegistro.TabIndex = 11;
            // 
            // objZalvovexTextEditorNumeroRegistro
            // 
            appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            appearance3.TextHAlignAsString = "Right";
            this.objZalvovexTextEditorNumeroRegistro.Appearance = appearance3;            
            this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
            this.objZalvovexTextEditorNumeroRegistro.Clave = false;
            this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
            this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(424, 7);
            this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
            this.objZalvovexTextEditorNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
            this.objZalvovexTextEditorNumeroRegistro.TabIndex = 9;
            // 
            // objErrorProviderCodigoFamilia
            // 
            this.objErrorProviderCodigoFamilia.ContainerControl = this;
            // 
            // objErrorProviderDescripcionFamilia
            // 
            this.objErrorProviderDescripcionFamilia.ContainerControl = this;
            // 
            // FormFamilias
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(704, 455);
            this.Controls.Add(this.objZalvovexButtonNuevoRegistro);
            this.Controls.Add(this.objZalvovexLabelDe);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonEliminar);
            this.Controls.Add(this.objZalvovexButtonUltimo);
            this.Controls.Add(this.objZalvovexButtonAdelante);
            this.Controls.Add(this.objZalvovexButtonAtras);
            this.Controls.Add(this.objZalvovexButtonPrimero);
            this.Controls.Add(this.objZalvovexLabelNumeroRegistro);
            this.Controls.Add(this.objZalvovexTextEditorNumeroRegistro);
            this.Controls.Add(this.objZalvovexWinGridSubFamilias);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexButtonInsertarLinea);
            this.Controls.Add(this.objZalvovexPanelFamilia);
            this.Name = "FormFamilias";
            this.Text = "A/B/C/M Familias";
            this.Closed += new System.EventHandler(this.FormFamilias_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormFamilias_Closing);
            this.objZalvovexPanelFamilia.ResumeLayout(false);
            this.objZalvovexPanelFamilia.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderSubFamilias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridSubFamilias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoFamilia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDescripcionFamilia)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Setting an empty message is how an ErrorProvider removes its icon and tooltip from a
        /// control.
        /// </summary>
        private void LimpiarErrorGrid()
        {
            this.objErrorProviderSubFamilias.SetError(this.objZalvovexWinGridSubFamilias, "");
        }
        private void LimpiarErrorCodigo()
        {
            this.objErrorProviderCodigoFamilia.SetError(this.objZalvovexTextEditorCodigo, "");
        }
        private void LimpiarErrorDescripcion()
        {
            this.objErrorProviderDescripcionFamilia.SetError(this.objZalvovexTextEditorDescripcion, "");
        }
        /// <summary>
        /// Uses the non-short-circuit &amp; so that both validators always run, and code,
        /// description and grid errors are all marked in one pass rather than stopping at the first
        /// failure.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            if (ValidarFamilia() & ValidarGrid())
            {
                return true;
            }
            else return false;
        }
        /// <summary>
        /// Marks each empty header field with its own provider and returns false if either is
        /// empty. The comparison is with the exact empty string, without trimming.
        /// </summary>
        private bool ValidarFamilia()
        {
            bool valioCorrectamente = true;

            if (this.objZalvovexTextEditorCodigo.Text.Equals(""))
            {
                this.objErrorProviderCodigoFamilia.SetError(this.objZalvovexTextEditorCodigo, "No puede crear una Familia sin asignarle un código");
                valioCorrectamente = false;
            }
            if (this.objZalvovexTextEditorDescripcion.Text.Equals(""))
            {
                this.objErrorProviderDescripcionFamilia.SetError(this.objZalvovexTextEditorDescripcion, "No puede crear una Familia sin asignarle una descripción");
                valioCorrectamente = false;
            }
            return valioCorrectamente;
        }
        /// <summary>
        /// Builds one combined message for the whole grid. It lists rows whose subfamily code is
        /// DBNull, then lists every pair of rows whose trimmed code text is equal. The whole
        /// message is set as a single error on the grid, and false is returned when any problem is
        /// found.
        /// </summary>
        private bool ValidarGrid()
        {
            bool valioCorrectamente = true;
            string ErrorDescripcion = "";
            int numeroRegistros = 0;
            int count = 0;
            bool tieneRepetidos = false;
            System.Collections.ArrayList lista = new System.Collections.ArrayList();
            string mensajeRepetidos = "Existen códigos de subfamilia  repetidos en las siguientes filas: \n";
            foreach (UltraGridRow row in this.objZalvovexWinGridSubFamilias.Rows)
            {
                // Counts rows in enumeration order, starting at 1, so messages refer to the row
                // number the user sees.
                numeroRegistros += 1;
                count = 0;
                if (row.Cells["FamSCod"].Value == System.DBNull.Value)
                {
                    count += 1;
                    ErrorDescripcion += "Fila " + System.Convert.ToString(numeroRegistros) + "  Columna \"Codigo de Subfamilia\": Debe ingresar un código\n";
                }
                // The pair comparison is quadratic: every row is checked against every other row.
                long fila1 = row.Index + 1;
                foreach (UltraGridRow rowColumna in this.objZalvovexWinGridSubFamilias.Rows)
                {
                    long fila2 = rowColumna.Index + 1;

                    // The key list stores "i-j" so that each pair is reported once. For example,
                    // if rows 1 and 3 both have code A01, the outer row 1 adds "1-3" and the text
                    // "1 y 3". When the outer loop reaches row 3, the check for the reversed key
                    // "1-3" skips the pair. Three equal rows produce the pairs 1-2, 1-3 and 2-3.
                    if ((!lista.Contains(System.Convert.ToString(fila1).Trim() + "-" + System.Convert.ToString(fila2).Trim())) && (!lista.Contains(System.Convert.ToString(fila2).Trim() + "-" + System.Convert.ToString(fila1).Trim())) && (row.Cells["FamSCod"].Text.Trim() == rowColumna.Cells["FamSCod"].Text.Trim()) && (fila1 != fila2))
                    {
                        count += 1;
                        mensajeRepetidos = mensajeRepetidos + System.Convert.ToString(fila1) + " y " + System.Convert.ToString(fila2) + "\n";
                        lista.Add(System.Convert.ToString(fila1).Trim() + "-" + System.Convert.ToString(fila2).Trim());
                        tieneRepetidos = true;
                    }
                }
            }
            //comprobando los errores en filas repetidas
            if (tieneRepetidos)
            {
                // Duplicate pairs are appended after any missing-code lines, so the tooltip lists
                // missing codes first.
                ErrorDescripcion = ErrorDescripcion + mensajeRepetidos;
            }
            // Any accumulated text fails validation; otherwise a stale error from an earlier
            // attempt is cleared.
            if (!ErrorDescripcion.Equals(""))
            {
                this.objErrorProviderSubFamilias.SetError(this.objZalvovexWinGridSubFamilias, ErrorDescripcion);
                valioCorrectamente = false;
            }
            else
            {
                this.LimpiarErrorGrid();
            }
            return valioCorrectamente;
        }
        /// <summary>
        /// Places the three error icons at the top right with a small padding, then builds the grid
        /// and header binding.
        /// </summary>
        private void InitializeForm()
        {
            this.AsignarImagenesABotones();
            this.objErrorProviderSubFamilias.SetIconAlignment(this.objZalvovexWinGridSubFamilias, ErrorIconAlignment.TopRight);
            this.objErrorProviderSubFamilias.SetIconPadding(this.objZalvovexWinGridSubFamilias, 2);
            this.objErrorProviderCodigoFamilia.SetIconAlignment(this.objZalvovexTextEditorCodigo, ErrorIconAlignment.TopRight);
            this.objErrorProviderCodigoFamilia.SetIconPadding(this.objZalvovexTextEditorCodigo, 2);
            this.objErrorProviderDescripcionFamilia.SetIconAlignment(this.objZalvovexTextEditorDescripcion, ErrorIconAlignment.TopRight);
            this.objErrorProviderDescripcionFamilia.SetIconPadding(this.objZalvovexTextEditorDescripcion, 2);

            this.CargarGrid();
            this.objListaSubFamilias = new System.Collections.ArrayList();
        }
        private void AsignarImagenesABotones()
        {
            this.objZalvovexButtonConfirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
            this.objZalvovexButtonRefrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
            this.objZalvovexButtonInsertarLinea.Appearance.Image = Imagenes.GetBotonInsertarLinea();
            this.objZalvovexButtonBuscar.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
        }
        /// <summary>
        /// Builds the data binding for the screen. It creates the grid helper over GFAMILI1,
        /// defines the three grid columns, resolves the user's role for permissions, and creates
        /// the header object over GFAMILIA with GFAMILI1 as its lines. It then hands the header
        /// object the buttons and editors and initialises it.
        /// </summary>
        private void CargarGrid()
        {
            
            DataSet objDataSetFamilias = new DataSet();
            DataTable objDataTableTotal = new DataTable();
            BBDD objBBDDOrathor = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

            // The grid and the shared DataSet are passed by reference; the same DataSet is then
            // given to ClassCabecera, which ties header rows to their lines.
            this.objZalvovexGridClass = new ZalvovexGridClass(ref this.objZalvovexWinGridSubFamilias ,ref objDataSetFamilias, false, objBBDDOrathor, new string[] { "GFAMILI1" });
            this.objZalvovexGridClass.inicializarEventos();

            // The three columns match the fields selected in sqlSelectLineas: family code,
            // subfamily code and subfamily description.
            this.objZalvovexGridClass.InsertarColumnaGrid("FamCod", "Cód. Familia", 120, 50, 140, 5, false, true, false, "Derecha", 0);
            this.objZalvovexGridClass.InsertarColumnaGrid("FamSCod", "Cód. Subfamilia", 160, 100, 400, 5, false, false, true, "Izquierda", 0);
            this.objZalvovexGridClass.InsertarColumnaGrid("FamSDes", "Descripción", 450, 100, 700, 30, false, false, true, "Izquierda", 0);

            // The same screen identifier is used for regionalisation, the permission check and
            // setScreenId.
            this.objZalvovexGridClass.IdFormulario = "0700129";
            this.objZalvovexWinGridSubFamilias.Tag = "0700129-1";
            // IdGrid is read back from the Tag, so the grid's Tag and the helper's id stay equal.
            this.objZalvovexGridClass.IdGrid = this.objZalvovexWinGridSubFamilias.Tag.ToString();

            bool tieneRol = false;
            RolOrathor rol = null;
            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            // Stops at the first role that has permission for the screen. When the loop ends with
            // tieneRol false, rol holds the last role checked but is not used.
            for (int i = 0; i < roles.getSize() && !tieneRol; i++)
            {
                rol = roles.getAt(i);
                tieneRol = rol.tienePermisos("0700129");
            }
            // With no permitted role, or no roles at all, IdRol is left unset on the grid helper.
            if (tieneRol)
            {
                this.objZalvovexGridClass.IdRol = rol.Codigo;
            }

            string sqlSelectCabecera = "SELECT FamCod, FamDes from GFAMILIA";
            string sqlSelectLineas = "SELECT FamCod, FamSCod,FamSDes FROM GFAMILI1";

            // Links the header query and the line query, the record-number editor and label, and
            // the grid helper into one navigator over the shared DataSet and table.
            this.objClassCabecera = new ClassCabecera("GFAMILIA", "GFAMILI1", sqlSelectCabecera, sqlSelectLineas, ref objDataTableTotal, ref objDataSetFamilias, ref this.objZalvovexTextEditorNumeroRegistro, ref objZalvovexLabelNumeroRegistro, ref objZalvovexGridClass, objBBDDOrathor);

            // These calls come before SetBotones hands the buttons to the header object. The
            // buttons keep the Click handlers wired in InitializeComponent, which prompt for
            // unsaved changes and then call the header navigation methods themselves.
            this.objClassCabecera.anularBotonAnterior_Click();
            this.objClassCabecera.anularBotonBorrar_Click();
            this.objClassCabecera.anularBotonConfirmar_Click();
            this.objClassCabecera.anularBotonPrimero_Click();
            this.objClassCabecera.anularBotonRefrescar_Click();
            this.objClassCabecera.anularBotonSiguiente_Click();
            this.objClassCabecera.anularBotonUltimo_Click();

            this.objClassCabecera.SetBotones(ref this.objZalvovexButtonEliminar, ref this.objZalvovexButtonAtras, ref this.objZalvovexButtonAdelante, ref this.objZalvovexButtonPrimero, ref this.objZalvovexButtonUltimo, ref this.objZalvovexButtonRefrescar, ref this.objZalvovexButtonConfirmar);
            // The code editor is registered as the key column FamCod; TabularClave later loads the
            // record matching its text.
            this.objClassCabecera.InsertarClaveEditor(ref this.objZalvovexTextEditorCodigo, "FamCod", "System.String");
            this.objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorDescripcion, "FamDes", "System.String");   // columnas que queremos que corresponda con la opcion de select actual!
            // Errors are cleared after initialisation so the freshly loaded record shows no stale
            // icons.
            this.objClassCabecera.Inicializar();
            this.LimpiarErrorCodigo();
            this.LimpiarErrorDescripcion();
            this.LimpiarErrorGrid();
        }
        
        private ICore GetCore()
        {
            if (this.objCore == null)
            {
                this.objCore = CoreFactory.createCore();
            }
            return this.objCore;
        }
        /// <summary>
        /// Appends a blank line through the grid helper and assumes it becomes the last row. Its
        /// FamCod is filled from the code editor so the new subfamily belongs to the family on
        /// screen.
        /// </summary>
        private void CrearFilaVacia()
        {
            this.objZalvovexGridClass.CrearFilaVacia();
            int index = this.objZalvovexWinGridSubFamilias.Rows.Count - 1;
            this.objZalvovexWinGridSubFamilias.Rows[index].Cells["FamCod"].Value = this.objZalvovexTextEditorCodigo.Text;
        }
        private void ActualizarCamposExternos()
        {
            this.objZalvovexTextEditorDescripcion.Text = GFamilia.Descripcion(this.objZalvovexTextEditorCodigo.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
        }
        private void Confirmar()
        {
            this.objClassCabecera.Confirmar();
        }
        /// <summary>
        /// A change counts as pending if either the grid lines or the header are not saved. In that
        /// case the user is asked Yes/No/Cancel, and the answer is also stored in the form's
        /// DialogResult. When nothing is pending it returns None, which every caller treats like
        /// No.
        /// </summary>
        private DialogResult VerificarSiHayCambios(CancelEventArgs e)
        {
            if ((!this.objZalvovexGridClass.IsDatosGuardadosEnBaseDatos() || !this.objClassCabecera.IsDatosGuardadosEnBaseDatos()))
            {
                this.DialogResult = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"),  Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Interrogacion);
                return this.DialogResult;
            }
            else
            {
                return DialogResult.None;
            }
        }
        /// <summary>
        /// The key text is cleared before LimpiarPantalla and TabularClave, so the header object
        /// works from an empty key. Focus then goes to the code field.
        /// </summary>
        private void NuevoRegistro()
        {
            this.objZalvovexTextEditorCodigo.Text = "";
            this.objClassCabecera.LimpiarPantalla();
            this.objClassCabecera.TabularClave();
            this.objZalvovexTextEditorCodigo.Focus();
        }


        #region Eventos Controles
        /// <summary>
        /// Busquedas.Familias returns a table. Column 0 of the first row is taken as the code and
        /// column 1 as the description. An empty table leaves the fields unchanged. TabularClave
        /// then loads the chosen family and its lines.
        /// </summary>
        private void objZalvovexButtonBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable objTabla = Busquedas.Familias();
                if (objTabla.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorCodigo.Text = System.Convert.ToString(objTabla.Rows[0][0]).Trim();
                    this.objZalvovexTextEditorDescripcion.Text = System.Convert.ToString(objTabla.Rows[0][1]).Trim();
                    this.objClassCabecera.TabularClave();
                }
            }
            catch (BrariTorException generalException)
            {
                FormException formException = new FormException(generalException);
                formException.ShowDialog();
            }
            catch (Exception exception)
            {
                FormException formException = new FormException(exception);
                formException.ShowDialog();
            }
        }
        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is saved unless the header fields and the grid pass validation; failures
                // stay visible as error icons.
                if (this.ComprobacionesErrorProvider())
                {
                    this.Confirmar();
                }
            }
            catch (BrariTorException generalException)
            {
                FormException formException = new FormException(generalException);
                formException.ShowDialog();
            }
            catch (Exception exception)
            {
                FormException formException = new FormException(exception);
                formException.ShowDialog();
            }
        }
        private void objZalvovexButtonInsertarLinea_Click(object sender, EventArgs e)
        {
            // Existence is checked against the untrimmed code text.
            if (GFamilia.ExisteFamilia(this.objZalvovexTextEditorCodigo.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                this.CrearFilaVacia();
            }
            else
            {
                //si la familia no existe en base de datos aún.
                if (!this.objZalvovexTextEditorCodigo.Text.Trim().Equals(""))
                {
                    DialogResult res = ZalvovexMessageBox.Show("La familia : " + this.objZalvovexTextEditorCodigo.Text + " no existe aún en base de datos. Para agregarle subfamilias primero deberá confirmar. ¿Desea Confirmar ahora?", "Información:", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Informacion);
                    if (res.Equals(DialogResult.Yes))
                    {
                        // After a successful confirm the family exists, so the blank line can be
                        // appended. If validation fails, no line is added and the error icons
                        // remain.
                        if (this.ComprobacionesErrorProvider())
                        {
                            this.Confirmar();
                            this.CrearFilaVacia();
                        }
                    }
                }
                else
                {
                    ZalvovexMessageBox.Show("Antes de ingresar una subfamilia, debe elegir una familia a la cual asignarla.", "Informacion");
                    this.objZalvovexTextEditorCodigo.Focus();
                }
            }
        }
        private void objZalvovexButtonNuevoRegistro_Click(object sender, EventArgs e)
        {
            // On Cancel neither branch runs, so the current record stays untouched.
            DialogResult r = this.VerificarSiHayCambios(new CancelEventArgs());
            if (r == DialogResult.Yes)
            {
                // If validation fails, the user stays on the current record with the errors shown
                // and no new record is started.
                if (this.ComprobacionesErrorProvider())
                {
                    this.objClassCabecera.Confirmar();
                    this.NuevoRegistro();
                }
            }
            else if (r == DialogResult.No || r == DialogResult.None)
            {
                this.NuevoRegistro();
            }
        }
        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            DialogResult r = this.VerificarSiHayCambios(new CancelEventArgs());
            if (r == DialogResult.Yes)
            {
                // Saves first, then reloads the current key, so the screen shows what was stored.
                if (this.ComprobacionesErrorProvider())
                {
                    this.objClassCabecera.Confirmar();
                    this.objClassCabecera.RefrescarPorClave();
                    this.LimpiarErrorCodigo();
                    this.LimpiarErrorDescripcion();
                    this.LimpiarErrorGrid();
                }
            }
            else if (r == DialogResult.No || r == DialogResult.None)
            {
                // When discarding, the current key is reloaded as stored, as the Yes branch does
                // after saving.
                this.objClassCabecera.RefrescarPorClave();
                this.LimpiarErrorCodigo();
                this.LimpiarErrorDescripcion();
                this.LimpiarErrorGrid();
            }
        }
        private void objZalvovexButtonEliminar_Click(object sender, EventArgs e)
        {
            // Deletes without the unsaved-change prompt used by the other buttons, then clears all
            // error icons.
            this.objClassCabecera.Borrar();
            this.LimpiarErrorCodigo();
            this.LimpiarErrorDescripcion();
            this.LimpiarErrorGrid();
        }
        /// <summary>
        /// Same pattern as the other navigation buttons: Yes saves after validation and then moves;
        /// No or None moves without saving; Cancel stays. Only the Yes branch clears the error
        /// icons.
        /// </summary>
        private void objZalvovexButtonPrimero_Click(object sender, EventArgs e)
        {
            DialogResult r = this.VerificarSiHayCambios(new CancelEventArgs());
            if (r == DialogResult.Yes)
            {
                if (this.ComprobacionesErrorProvider())
                {
                    this.objClassCabecera.Confirmar();
                    this.objClassCabecera.PrimerRegistro();
                    this.LimpiarErrorCodigo();
                    this.LimpiarErrorDescripcion();
                    this.LimpiarErrorGrid();
                }
            }
            else if (r == DialogResult.No || r == DialogResult.None)
            {
                this.objClassCabecera.PrimerRegistro();
            }
        }
        private void objZalvovexButtonAtras_Click(object sender, EventArgs e)
        {
            DialogResult r = this.VerificarSiHayCambios(new CancelEventArgs());
            if (r == DialogResult.Yes)
            {
                if (this.ComprobacionesErrorProvider())
                {
                    this.objClassCabecera.Confirmar();
                    this.objClassCabecera.Anterior();
                    this.LimpiarErrorCodigo();
                    this.LimpiarErrorDescripcion();
                    this.LimpiarErrorGrid();
                }
            }
            else if (r == DialogResult.No || r == DialogResult.None)
            {
                this.objClassCabecera.Anterior();
            }
        }
        private void objZalvovexButtonAdelante_Click(object sender, EventArgs e)
        {
            DialogResult r = this.VerificarSiHayCambios(new CancelEventArgs());
            if (r == DialogResult.Yes)
            {
                if (this.ComprobacionesErrorProvider())
                {
                    this.objClassCabecera.Confirmar();
                    this.objClassCabecera.Siguiente();
                    this.LimpiarErrorCodigo();
                    this.LimpiarErrorDescripcion();
                    this.LimpiarErrorGrid();
                }
            }
            else if (r == DialogResult.No || r == DialogResult.None)
            {
                this.objClassCabecera.Siguiente();
            }
        }

        private void objZalvovexButtonUltimo_Click(object sender, EventArgs e)
        {
            DialogResult r = this.VerificarSiHayCambios(new CancelEventArgs());
            if (r == DialogResult.Yes)
            {
                if (this.ComprobacionesErrorProvider())
                {
                    this.objClassCabecera.Confirmar();
                    this.objClassCabecera.UltimoRegistro();
                    this.LimpiarErrorCodigo();
                    this.LimpiarErrorDescripcion();
                    this.LimpiarErrorGrid();
                }
            }
            else if (r == DialogResult.No || r == DialogResult.None)
            {
                this.objClassCabecera.UltimoRegistro();
            }
        }
        /// <summary>
        /// Leaving the code field loads the record for the typed key. If no such family exists in
        /// the database, the description is blanked and receives focus, so the user can enter a new
        /// family.
        /// </summary>
        private void objZalvovexTextEditorCodigo_Leave(object sender, EventArgs e)
        {
            this.objClassCabecera.TabularClave();
            if (!GFamilia.ExisteFamilia(this.objZalvovexTextEditorCodigo.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                this.objZalvovexTextEditorDescripcion.Text = "";
                this.objZalvovexTextEditorDescripcion.Focus();
            }
        }
        /// <summary>
        /// Any edit to the code removes its error icon until the next validation.
        /// </summary>
        private void objZalvovexTextEditorCodigo_ValueChanged(object sender, EventArgs e)
        {
            this.LimpiarErrorCodigo();
        }
        private void objZalvovexTextEditorDescripcion_ValueChanged(object sender, EventArgs e)
        {
            this.LimpiarErrorDescripcion();
        }

        /// <summary>
        /// After editing the subfamily code cell, if a code is present and that subfamily already
        /// exists under the current family in the database, its stored description is filled into
        /// the row. Unknown codes leave the description as typed.
        /// </summary>
        private void objZalvovexWinGridSubFamilias_AfterExitEditMode(object sender, EventArgs e)
        {   
            if (this.objZalvovexWinGridSubFamilias.ActiveCell == this.objZalvovexWinGridSubFamilias.ActiveRow.Cells["FamSCod"])
            {
                if (this.objZalvovexWinGridSubFamilias.ActiveRow.Cells["FamSCod"].Value != System.DBNull.Value)
                {
                    
                    if (GFamili1.ExisteSubFamilia(this.objZalvovexTextEditorCodigo.Text, this.objZalvovexWinGridSubFamilias.ActiveRow.Cells["FamSCod"].Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                    {
                        this.objZalvovexWinGridSubFamilias.ActiveRow.Cells["FamSDes"].Value = GFamili1.Descripcion(this.objZalvovexTextEditorCodigo.Text, this.objZalvovexWinGridSubFamilias.ActiveRow.Cells["FamSCod"].Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                }
            }
        }
        /// <summary>
        /// Starting to edit a subfamily code clears the grid-wide error, since the duplicate or
        /// missing-code message may no longer apply.
        /// </summary>
        private void objZalvovexWinGridSubFamilias_AfterEnterEditMode(object sender, EventArgs e)
        {
            if (this.objZalvovexWinGridSubFamilias.ActiveCell == this.objZalvovexWinGridSubFamilias.ActiveRow.Cells["FamSCod"])
            {
                this.LimpiarErrorGrid();
            }
        }

        private void FormFamilias_Closed(object sender, EventArgs e)
        {
            // Asks the module's ImputacionCostos object to release the reference registered under
            // this form's Name.
            ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
        }

        /// <summary>
        /// Setting e.Cancel keeps the form open. That happens when the user cancels, or answers Yes
        /// but validation fails; in both cases the form is reactivated. After a valid Yes the data
        /// is confirmed and the header navigator is moved to the next record before the form
        /// closes. No or None closes without saving.
        /// </summary>
        private void FormFamilias_Closing(object sender, CancelEventArgs e)
        {
            DialogResult r = this.VerificarSiHayCambios(e);
            if (r == DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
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
            else if (r == DialogResult.Cancel)
            {
                this.Activate();
                e.Cancel = true;
            }
        }
        #endregion


        #region Seguridades
        /// <summary>
        /// Añade al título del formulario el identificador de pantalla.
        /// </summary>
        public void setScreenId()
        {
            // The identifier is built from a module code and the screen identifier, and is
            // appended to the existing title through string concatenation.
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("07", "0700129");
            this.Text = Text + screenId;
        }
        #endregion
    }
}
