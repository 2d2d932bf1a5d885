/*
 * Shows the subcontract price requests made for one work and chapter on a given day, lets the user
 * tick which to redo, and regenerates them as template-based documents, one per supplier,
 * optionally printed and e-mailed. The constructor stores its arguments before InitializeComponent
 * and InitializeForm, which fill the read-only header, the template controls and the grid. The
 * template code lives in iCodigoPlantilla and can change through the editor's Leave event or
 * through Mensaje while a selection dialog is open. The regenerate button checks that code in
 * ComprobacionesErrorProvider, groups the ticked rows by supplier and passes each group to
 * RegenerarDocumento and, if e-mail is ticked, to ReenviarDocumento.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.NecesidadesDeSubcontratas
{
    public class FormRegenerarPeticionesSubcontratas : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
    {
        //Controles del formulario
        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexLabel objZalvovexLabelTitular;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridRegeneracion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionCapitulo;
        private WelriTor.ZalvovexLabel objZalvovexLabelCapitulo;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoCapitulo;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
        private WelriTor.ZalvovexLabel objZalvovexLabelObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
        private System.Windows.Forms.Panel objPanelPeticiones;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorImprimir;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorEnviarEmail;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPlantilla;
        private WelriTor.ZalvovexLabel objZalvovexLabelPlantilla;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaPlantilla;
        private WelriTor.ZalvovexButton objZalvovexButtonRegenerarPeticiones;
        private WelriTor.ZalvovexPanel objZalvovexPanelFiltro;
        private System.Windows.Forms.ErrorProvider objErrorProviderCodigoPlantilla;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCodigoPlantilla;

        //Campos de constructor
        private string sCodigoObra;
        private string sCodigoCapitulo;
        /// <summary>
        /// Holds only the date part of the constructor argument; it is used for the grid query, the
        /// title text and every regenerated document.
        /// </summary>
        private DateTime objDateTimeRegeneracion;
        /// <summary>
        /// Shared template code. The constructor, the editor's Leave handler and Mensaje set it.
        /// Validation and document generation read this field, not the editor, so a typed value
        /// counts only after the editor is left.
        /// </summary>
        private long iCodigoPlantilla;
        private bool bImprimir;
        private bool bEnviarEmail;

        //Campos del formulario
        private Zalvovex.Interfaces.ZalvovexGridClass objZalvovexGridClassRegeneracion;
        /// <summary>
        /// Roles of the current user, loaded once in InitializeForm to find a role with permission
        /// on this screen.
        /// </summary>
        private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
        /// <summary>
        /// Created lazily by GetCore; stays null until first needed.
        /// </summary>
        private VelvoRia.Core.ICore objCore;

        //CONSTRUCCION DEL FORMULARIO

        public FormRegenerarPeticionesSubcontratas(string sParCodigoObra, string sParCodigoCapitulo, DateTime objParDateTimeRegeneracion, long iParCodigoPlantilla, bool bParImprimir, bool bParEnviarEmail)
        {
            sCodigoObra = sParCodigoObra;
            sCodigoCapitulo = sParCodigoCapitulo;
            // Rebuilds the date from year, month and day so any time of day is dropped; a value at
            // 15:30 becomes midnight of the same day.
            objDateTimeRegeneracion = new DateTime(objParDateTimeRegeneracion.Year, objParDateTimeRegeneracion.Month, objParDateTimeRegeneracion.Day);
            iCodigoPlantilla = iParCodigoPlantilla;
            bImprimir = bParImprimir;
            bEnviarEmail = bParEnviarEmail;

            // InitializeForm reads the fields set above and the controls created here, so it must
            // run after both.
            InitializeComponent();
            InitializeForm();

            // The same screen identifier is used for translation, the grid's form id, the
            // permission check on roles and setScreenId.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "1200185", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            // Runs after translation, so the identifier is appended to the already translated
            // title.
            setScreenId();
        }

        //CODIGO GENERADO POR EL DISEÑADOR DE WINDOWS FORMS
        //
        #region Código generado por el Diseñador de Windows Forms
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the ErrorProvider created with it.
            if (disposing && components != null)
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
            this.objZalvovexWinGridRegeneracion = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexLabelTitular = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionCapitulo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCapitulo = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoCapitulo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelObra = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexPanelFiltro = new WelriTor.ZalvovexPanel();
            this.objPanelPeticiones = new System.Windows.Forms.Panel();
            this.objZalvovexTextEditorDescripcionPlantilla = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPlantilla = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBusquedaPlantilla = new WelriTor.ZalvovexButton();
            this.objZalvovexCheckEditorImprimir = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexButtonRegenerarPeticiones = new WelriTor.ZalvovexButton();
            this.objZalvovexCheckEditorEnviarEmail = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexNumericEditorCodigoPlantilla = new WelriTor.ZalvovexNumericEditor();
            this.objErrorProviderCodigoPlantilla = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridRegeneracion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCapitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCapitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
            this.objZalvovexPanelFiltro.SuspendLayout();
            this.objPanelPeticiones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoPlantilla)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGridRegeneracion
            // 
            this.objZalvovexWinGridRegeneracion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexWinGridRegeneracion.Clave = false;
            this.objZalvovexWinGridRegeneracion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridRegeneracion.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGridRegeneracion.Location = new System.Drawing.Point(8, 106);
            this.objZalvovexWinGridRegeneracion.ModificableDiseño = true;
            this.objZalvovexWinGridRegeneracion.ModificableHabilitado = true;
            this.objZalvovexWinGridRegeneracion.ModificableVisible = false;
            this.objZalvovexWinGridRegeneracion.Name = "objZalvovexWinGridRegeneracion";
            this.objZalvovexWinGridRegeneracion.ZalvovexVisible = true;
            this.objZalvovexWinGridRegeneracion.Size = new System.Drawing.Size(765, 454);
            this.objZalvovexWinGridRegeneracion.SoloLectura = false;
            this.objZalvovexWinGridRegeneracion.TabIndex = 3;
            this.objZalvovexWinGridRegeneracion.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexLabelTitular
            // 
            this.objZalvovexLabelTitular.Clave = false;
            this.objZalvovexLabelTitular.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTitular.Location = new System.Drawing.Point(8, 88);
            this.objZalvovexLabelTitular.ModificableDiseño = true;
            this.objZalvovexLabelTitular.ModificableHabilitado = true;
            this.objZalvovexLabelTitular.ModificableVisible = true;
            this.objZalvovexLabelTitular.Name = "objZalvovexLabelTitular";
            this.objZalvovexLabelTitular.ZalvovexVisible = true;
            this.objZalvovexLabelTitular.Size = new System.Drawing.Size(431, 14);
            this.objZalvovexLabelTitular.SoloLectura = false;
            this.objZalvovexLabelTitular.TabIndex = 2;
            this.objZalvovexLabelTitular.Text = "Marque, de las peticiones realizadas con fecha 01/01/0001, cuales desea regenerar" +
                ":";
            // 
            // objZalvovexTextEditorDescripcionCapitulo
            // 
            this.objZalvovexTextEditorDescripcionCapitulo.Clave = false;
            this.objZalvovexTextEditorDescripcionCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionCapitulo.Location = new System.Drawing.Point(524, 5);
            this.objZalvovexTextEditorDescripcionCapitulo.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionCapitulo.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionCapitulo.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionCapitulo.Name = "objZalvovexTextEditorDescripcionCapitulo";
            this.objZalvovexTextEditorDescripcionCapitulo.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionCapitulo.Size = new System.Drawing.Size(236, 21);
            this.objZalvovexTextEditorDescripcionCapitulo.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionCapitulo.TabIndex = 5;
            // 
            // objZalvovexLabelCapitulo
            // 
            this.objZalvovexLabelCapitulo.Clave = false;
            this.objZalvovexLabelCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCapitulo.Location = new System.Drawing.Point(375, 8);
            this.objZalvovexLabelCapitulo.ModificableDiseño = true;
            this.objZalvovexLabelCapitulo.ModificableHabilitado = true;
            this.objZalvovexLabelCapitulo.ModificableVisible = true;
            this.objZalvovexLabelCapitulo.Name = "objZalvovexLabelCapitulo";
            this.objZalvovexLabelCapitulo.ZalvovexVisible = true;
            this.objZalvovexLabelCapitulo.Size = new System.Drawing.Size(48, 15);
            this.objZalvovexLabelCapitulo.SoloLectura = false;
            this.objZalvovexLabelCapitulo.TabIndex = 3;
            this.objZalvovexLabelCapitulo.Text = "Capítulo";
            // 
            // objZalvovexTextEditorCodigoCapitulo
            // 
            this.objZalvovexTextEditorCodigoCapitulo.Clave = false;
            this.objZalvovexTextEditorCodigoCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoCapitulo.Location = new System.Drawing.Point(426, 5);
            this.objZalvovexTextEditorCodigoCapitulo.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoCapitulo.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoCapitulo.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoCapitulo.Name = "objZalvovexTextEditorCodigoCapitulo";
            this.objZalvovexTextEditorCodigoCapitulo.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoCapitulo.Size = new System.Drawing.Size(96, 21);
            this.objZalvovexTextEditorCodigoCapitulo.SoloLectura = false;
            this.objZalvovexTextEditorCodigoCapitulo.TabIndex = 4;
            // 
            // objZalvovexTextEditorDescripcionObra
            // 
            this.objZalvovexTextEditorDescripcionObra.Clave = false;
            this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(111, 5);
            this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
            this.objZalvovexTextEditorDescripcionObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(236, 21);
            this.objZalvovexTextEditorDescripcionObra.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionObra.TabIndex = 2;
            // 
            // objZalvovexLabelObra
            // 
            this.objZalvovexLabelObra.Clave = false;
            this.objZalvovexLabelObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelObra.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexLabelObra.ModificableDiseño = true;
            this.objZalvovexLabelObra.ModificableHabilitado = true;
            this.objZalvovexLabelObra.ModificableVisible = true;
            this.objZalvovexLabelObra.Name = "objZalvovexLabelObra";
            this.objZalvovexLabelObra.ZalvovexVisible = true;
            this.objZalvovexLabelObra.Size = new System.Drawing.Size(29, 15);
            this.objZalvovexLabelObra.SoloLectura = false;
            this.objZalvovexLabelObra.TabIndex = 0;
            this.objZalvovexLabelObra.Text = "Obra";
            // 
            // objZalvovexTextEditorCodigoObra
            // 
            this.objZalvovexTextEditorCodigoObra.Clave = false;
            this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(57, 5);
            this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
            this.objZalvovexTextEditorCodigoObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(52, 21);
            this.objZalvovexTextEditorCodigoObra.SoloLectura = false;
            this.objZalvovexTextEditorCodigoObra.TabIndex = 1;
            // 
            // objZalvovexPanelFiltro
            // 
            this.objZalvovexPanelFiltro.Clave = false;
            this.objZalvovexPanelFiltro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexTextEditorDescripcionCapitulo);
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexLabelCapitulo);
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexTextEditorCodigoCapitulo);
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexLabelObra);
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexTextEditorCodigoObra);
            this.objZalvovexPanelFiltro.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexPanelFiltro.ModificableDiseño = true;
            this.objZalvovexPanelFiltro.ModificableHabilitado = true;
            this.objZalvovexPanelFiltro.ModificableVisible = false;
            this.objZalvovexPanelFiltro.Name = "objZalvovexPanelFiltro";
            this.objZalvovexPanelFiltro.ZalvovexVisible = true;
            this.objZalvovexPanelFiltro.Size = new System.Drawing.Size(765, 31);
            this.objZalvovexPanelFiltro.SoloLectura = false;
            this.objZalvovexPanelFiltro.TabIndex = 0;
            // 
            // objPanelPeticiones
            // 
            this.objPanelPeticiones.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objPanelPeticiones.Controls.Add(this.objZalvovexTextEditorDescripcionPlantilla);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexLabelPlantilla);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexButtonBusquedaPlantilla);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexCheckEditorImprimir);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexButtonRegenerarPeticiones);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexCheckEditorEnviarEmail);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexNumericEditorCodigoPlantilla);
            this.objPanelPeticiones.Location = new System.Drawing.Point(8, 47);
            this.objPanelPeticiones.Name = "objPanelPeticiones";
            this.objPanelPeticiones.Size = new System.Drawing.Size(765, 33);
            this.objPanelPeticiones.TabIndex = 1;
            // 
            // objZalvovexTextEditorDescripcionPlantilla
            // 
            this.objZalvovexTextEditorDescripcionPlantilla.Clave = false;
            this.objZalvovexTextEditorDescripcionPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionPlantilla.Location = new System.Drawing.Point(143, 6);
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionPlantilla.Name = "objZalvovexTextEditorDescripcionPlantilla";
            this.objZalvovexTextEditorDescripcionPlantilla.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionPlantilla.Size = new System.Drawing.Size(204, 21);
            this.objZalvovexTextEditorDescripcionPlantilla.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionPlantilla.TabIndex = 3;
            // 
            // objZalvovexLabelPlantilla
            // 
            this.objZalvovexLabelPlantilla.Clave = false;
            this.objZalvovexLabelPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPlantilla.Location = new System.Drawing.Point(8, 9);
            this.objZalvovexLabelPlantilla.ModificableDiseño = true;
            this.objZalvovexLabelPlantilla.ModificableHabilitado = true;
            this.objZalvovexLabelPlantilla.ModificableVisible = true;
            this.objZalvovexLabelPlantilla.Name = "objZalvovexLabelPlantilla";
            this.objZalvovexLabelPlantilla.ZalvovexVisible = true;
            this.objZalvovexLabelPlantilla.Size = new System.Drawing.Size(46, 15);
            this.objZalvovexLabelPlantilla.SoloLectura = false;
            this.objZalvovexLabelPlantilla.TabIndex = 0;
            this.objZalvovexLabelPlantilla.Text = "Plantilla";
            // 
            // objZalvovexButtonBusquedaPlantilla
            // 
            this.objZalvovexButtonBusquedaPlantilla.Clave = false;
            this.objZalvovexButtonBusquedaPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaPlantilla.Location = new System.Drawing.Point(111, 4);
            this.objZalvovexButtonBusquedaPlantilla.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaPlantilla.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaPlantilla.ModificableVisible = true;
            this.objZalvovexButtonBusquedaPlantilla.Name = "objZalvovexButtonBusquedaPlantilla";
            this.objZalvovexButtonBusquedaPlantilla.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaPlantilla.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaPlantilla.SoloLectura = false;
            this.objZalvovexButtonBusquedaPlantilla.TabIndex = 2;
            this.objZalvovexButtonBusquedaPlantilla.Text = "B";
            this.objZalvovexButtonBusquedaPlantilla.Click += new System.EventHandler(this.objZalvovexButtonBusquedaPlantilla_Click);
            // 
            // objZalvovexCheckEditorImprimir
            // 
            this.objZalvovexCheckEditorImprimir.Clave = false;
            this.objZalvovexCheckEditorImprimir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorImprimir.Location = new System.Drawing.Point(456, 9);
            this.objZalvovexCheckEditorImprimir.ModificableDiseño = true;
            this.objZalvovexCheckEditorImprimir.ModificableHabilitado = true;
            this.objZalvovexCheckEditorImprimir.ModificableVisible = true;
            this.objZalvovexCheckEditorImprimir.Name = "objZalvovexCheckEditorImprimir";
            this.objZalvovexCheckEditorImprimir.ZalvovexVisible = true;
            this.objZalvovexCheckEditorImprimir.Size = new System.Drawing.Size(62, 14);
            this.objZalvovexCheckEditorImprimir.SoloLectura = false;
            this.objZalvovexCheckEditorImprimir.TabIndex = 4;
            this.objZalvovexCheckEditorImprimir.Text = "Imprimir";
            // 
            // objZalvovexButtonRegenerarPeticiones
            // 
            this.objZalvovexButtonRegenerarPeticiones.Clave = false;
            this.objZalvovexButtonRegenerarPeticiones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRegenerarPeticiones.Location = new System.Drawing.Point(620, 5);
            this.objZalvovexButtonRegenerarPeticiones.ModificableDiseño = true;
            this.objZalvovexButtonRegenerarPeticiones.ModificableHabilitado = true;
            this.objZalvovexButtonRegenerarPeticiones.ModificableVisible = true;
            this.objZalvovexButtonRegenerarPeticiones.Name = "objZalvovexButtonRegenerarPeticiones";
            this.objZalvovexButtonRegenerarPeticiones.ZalvovexVisible = true;
            this.objZalvovexButtonRegenerarPeticiones.Size = new System.Drawing.Size(139, 23);
            this.objZalvovexButtonRegenerarPeticiones.SoloLectura = false;
            this.objZalvovexButtonRegenerarPeticiones.TabIndex = 6;
            this.objZalvovexButtonRegenerarPeticiones.Text = "Regenerar peticiones";
            this.objZalvovexButtonRegenerarPeticiones.Click += new System.EventHandler(this.objZalvovexButtonRegenerarPeticiones_Click);
            // 
            // objZalvovexCheckEditorEnviarEmail
            // 
            this.objZalvovexCheckEditorEnviarEmail.Clave = false;
            this.objZalvovexCheckEditorEnviarEmail.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorEnviarEmail.Location = new System.Drawing.Point(520, 9);
            this.objZalvovexCheckEditorEnviarEmail.ModificableDiseño = true;
            this.objZalvovexCheckEditorEnviarEmail.ModificableHabilitado = true;
            this.objZalvovexCheckEditorEnviarEmail.ModificableVisible = true;
            this.objZalvovexCheckEditorEnviarEmail.Name = "objZalvovexCheckEditorEnviarEmail";
            this.objZalvovexCheckEditorEnviarEmail.ZalvovexVisible = true;
            this.objZalvovexCheckEditorEnviarEmail.Size = new System.Drawing.Size(87, 14);
            this.objZalvovexCheckEditorEnviarEmail.SoloLectura = false;
            this.objZalvovexCheckEditorEnviarEmail.TabIndex = 5;
            this.objZalvovexCheckEditorEnviarEmail.Text = "Enviar e-mail";
            // 
            // objZalvovexNumericEditorCodigoPlantilla
            // 
            this.objZalvovexNumericEditorCodigoPlantilla.Clave = false;
            this.objZalvovexNumericEditorCodigoPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCodigoPlantilla.Location = new System.Drawing.Point(57, 6);
            this.objZalvovexNumericEditorCodigoPlantilla.MaxValue = 999;
            this.objZalvovexNumericEditorCodigoPlantilla.MinValue = 0;
            this.objZalvovexNumericEditorCodigoPlantilla.ModificableDiseño = true;
            this.objZalvovexNumericEditorCodigoPlantilla.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCodigoPlantilla.ModificableVisible = true;
            this.objZalvovexNumericEditorCodigoPlantilla.Name = "objZalvovexNumericEditorCodigoPlantilla";
            this.objZalvovexNumericEditorCodigoPlantilla.PromptChar = ' ';
            this.objZalvovexNumericEditorCodigoPlantilla.ZalvovexVisible = true;
            this.objZalvovexNumericEditorCodigoPlantilla.Size = new System.Drawing.Size(52, 21);
            this.objZalvovexNumericEditorCodigoPlantilla.SoloLectura = false;
            this.objZalvovexNumericEditorCodigoPlantilla.TabIndex = 1;
            this.objZalvovexNumericEditorCodigoPlantilla.Leave += new System.EventHandler(this.objZalvovexNumericEditorCodigoPlantilla_Leave);
            // 
            // objErrorProviderCodigoPlantilla
            // 
            this.objErrorProviderCodigoPlantilla.ContainerControl = this;
            // 
            // FormRegenerarPeticionesSubcontratas
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.objPanelPeticiones);
            this.Controls.Add(this.objZalvovexPanelFiltro);
            this.Controls.Add(this.objZalvovexLabelTitular);
            this.Controls.Add(this.objZalvovexWinGridRegeneracion);
            this.Name = "FormRegenerarPeticionesSubcontratas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Regeneración de peticiones";
            this.Closed += new System.EventHandler(this.FormRegenerarPeticiones_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridRegeneracion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCapitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCapitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
            this.objZalvovexPanelFiltro.ResumeLayout(false);
            this.objZalvovexPanelFiltro.PerformLayout();
            this.objPanelPeticiones.ResumeLayout(false);
            this.objPanelPeticiones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoPlantilla)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

        //CODIGO GENERADO POR EL USUARIO
        //
        #region Código generado por el usuario

        /// <summary>
        /// INICIALIZACION DE COMPONENTES
        /// </summary>
        private void InitializeForm()
        {
            // One main connection is reused for every lookup and the grid query in this method.
            Zalvovex.BasesDatos.BBDD objBBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

            objErrorProviderCodigoPlantilla.SetIconAlignment(this.objZalvovexNumericEditorCodigoPlantilla, ErrorIconAlignment.MiddleRight);
            objErrorProviderCodigoPlantilla.SetIconPadding(this.objZalvovexNumericEditorCodigoPlantilla, 2);

            // The work, chapter and template description boxes are display-only; their values come
            // from the constructor and from database lookups.
            objZalvovexTextEditorCodigoObra.Enabled = false;
            objZalvovexTextEditorDescripcionObra.Enabled = false;
            objZalvovexTextEditorCodigoCapitulo.Enabled = false;
            objZalvovexTextEditorDescripcionCapitulo.Enabled = false;
            objZalvovexTextEditorDescripcionPlantilla.Enabled = false;

            objZalvovexTextEditorCodigoObra.Text = sCodigoObra;
            objZalvovexTextEditorDescripcionObra.Text = VelvoRia.SQLOrathor.Tablas.Obra.Descripcion(sCodigoObra, objBBDD);

            objZalvovexTextEditorCodigoCapitulo.Text = sCodigoCapitulo;
            objZalvovexTextEditorDescripcionCapitulo.Text = VelvoRia.SQLOrathor.Tablas.Capitulo.Descripcion(sCodigoObra, sCodigoCapitulo, objBBDD);

            // Shows the template passed in and looks up its description for the price request
            // template type; an unknown code yields whatever Descripcion returns for it.
            objZalvovexNumericEditorCodigoPlantilla.Value = iCodigoPlantilla;
            objZalvovexTextEditorDescripcionPlantilla.Text = VelvoRia.SQLOrathor.Tablas.NetPlantillasWord.Descripcion(iCodigoPlantilla, VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PeticionPrecioDescompuestos, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

            objZalvovexCheckEditorImprimir.Checked = bImprimir;
            objZalvovexCheckEditorEnviarEmail.Checked = bEnviarEmail;

            objZalvovexButtonRegenerarPeticiones.Appearance.Image = IxraRex.Imagenes.GetImagenMailImprimir();

            // Replaces the designer placeholder with the regeneration date formatted as
            // day/month/year.
            objZalvovexLabelTitular.Text = "Marque, de las peticiones realizadas con fecha " + objDateTimeRegeneracion.ToString("dd/MM/yyyy") + ", cuales desea regenerar:";

            DataSet objDataSetDescompuestosPedidoPrecio = new DataSet();
            // Loads the price requests for this work, chapter and date into a single table, which
            // the grid wrapper binds by name.
            objDataSetDescompuestosPedidoPrecio.Tables.Add(VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.DescompuestosPedidoPrecio(sCodigoObra, sCodigoCapitulo, objDateTimeRegeneracion, objBBDD));

            objZalvovexGridClassRegeneracion = new Zalvovex.Interfaces.ZalvovexGridClass(ref objZalvovexWinGridRegeneracion, ref objDataSetDescompuestosPedidoPrecio, false, objBBDD, new string[] { objDataSetDescompuestosPedidoPrecio.Tables[0].TableName });

            // CheckRegeneracion is the tick column read by the regenerate button; a value of 1
            // marks a row as selected. Filters and summaries are turned off for it below.
            objZalvovexGridClassRegeneracion.InsertarColumnaGrid("CheckRegeneracion", "", 20, 20, 20, 0, false, false, true, "Derecha", 0);
            objZalvovexGridClassRegeneracion.InsertarColumnaGrid("PrRCod", "C. Prov", 82, 50, 160, 5, false, true, true, "Derecha", 0);
            objZalvovexGridClassRegeneracion.InsertarColumnaGrid("NombreProveedor", "Nombre proveedor", 220, 110, 440, 255, false, true, true, "Izquierda", 0);
            objZalvovexGridClassRegeneracion.InsertarColumnaGrid("ParDesCod", "Descomp.", 100, 50, 200, 15, false, true, true, "Izquierda", 0);
            objZalvovexGridClassRegeneracion.InsertarColumnaGrid("DescripcionDescompuesto", "Descripción descompuesto", 220, 110, 440, 255, false, true, true, "Izquierda", 0);
            // TipoSubc carries the raw subcontract type copied into the Tipo column of each
            // document row; DescripcionTipoSubc is its shown description.
            objZalvovexGridClassRegeneracion.InsertarColumnaGrid("TipoSubc", "TipoSubc", 100, 50, 200, 20, false, true, false, "Derecha", 0);
            objZalvovexGridClassRegeneracion.InsertarColumnaGrid("DescripcionTipoSubc", "Tipo", 100, 50, 200, 20, false, true, true, "Izquierda", 0);
            objZalvovexGridClassRegeneracion.InsertarColumnaGrid("Unidades", "Unidades", 100, 50, 240, 20, false, true, true, "Derecha", 0);
            objZalvovexGridClassRegeneracion.InsertarColumnaGrid("Aval", "Aval", 100, 50, 200, 18, false, true, true, "Derecha", 0);
            objZalvovexGridClassRegeneracion.InsertarColumnaGrid("PreObser", "Observaciones", 270, 150, 600, 255, false, true, true, "Izquierda", 0);

            objZalvovexGridClassRegeneracion.SetCheck("CheckRegeneracion");
            objZalvovexGridClassRegeneracion.setPermitirFiltros("CheckRegeneracion", false);
            objZalvovexGridClassRegeneracion.setPermitirSumarios("CheckRegeneracion", false);
            // Rows cannot be deleted from this grid; the user only ticks them.
            objZalvovexGridClassRegeneracion.setPermitirBorradoFilas(false);

            objZalvovexGridClassRegeneracion.IdFormulario = "1200185";

            objZalvovexWinGridRegeneracion.Tag = "1200185-1";
            objZalvovexGridClassRegeneracion.IdGrid = objZalvovexWinGridRegeneracion.Tag.ToString();

            // Scans the user's roles and stops at the first one with permission on this screen.
            bool encontrado = false;
            VelvoRia.Core.Seguridad.RolOrathor objRolOrathor = null;
            roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
            for (int i = 0; i < roles.getSize() && !encontrado; i++)
            {
                objRolOrathor = roles.getAt(i);
                encontrado = objRolOrathor.tienePermisos("1200185");
            }

            // objRolOrathor keeps the last role examined even when none matched, so IdRol is set
            // only when a match was found; otherwise the grid keeps its default role.
            if (encontrado)
            {
                objZalvovexGridClassRegeneracion.IdRol = objRolOrathor.Codigo;
            }

            // Applies the column and permission setup before the form is shown.
            objZalvovexGridClassRegeneracion.RefrescarGrid();
        }

        /// <summary>
        /// Creates the core on first use and returns the same instance afterwards.
        /// </summary>
        private VelvoRia.Core.ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = VelvoRia.Core.CoreFactory.createCore();
            }

            return objCore;
        }

        /// <summary>
        /// COMPROBACIONES DEL ERRORPROVIDER
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            bool lRetorno = true;

            // Zero means no template chosen. A nonzero code must exist for the price request
            // template type. In either failure the editor shows the error icon and false is
            // returned.
            if (iCodigoPlantilla == 0)
            {
                objErrorProviderCodigoPlantilla.SetError(this.objZalvovexNumericEditorCodigoPlantilla, "Debe seleccionar un código de plantilla para poder generar peticiones");
                lRetorno = false;
            }
            else if (!VelvoRia.SQLOrathor.Tablas.NetPlantillasWord.Existe(iCodigoPlantilla, VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PeticionPrecioDescompuestos, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                objErrorProviderCodigoPlantilla.SetError(this.objZalvovexNumericEditorCodigoPlantilla, "No existe ese código de plantilla para el tipo de plantillas " + VelvoRia.LogicaNegocio.Enumerados.ToString(VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PeticionPrecioDescompuestos));
                lRetorno = false;
            }
            else
            {
                // An empty message removes any icon left by an earlier failed check.
                objErrorProviderCodigoPlantilla.SetError(this.objZalvovexNumericEditorCodigoPlantilla, "");
            }

            return lRetorno;
        }

        /// <summary>
        /// EVENTOS DE CONTROLES
        /// </summary>
        private void objZalvovexButtonBusquedaPlantilla_Click(object sender, System.EventArgs e)
        {
            // Development mode picks the bound selection form, otherwise the classic one; both
            // receive this form's Name and the price request template type.
            if (VelvoRia.Config.Configuration.DevelopmentMode)
            {
                ORATHOR.ModuloComunes.Configuraciones.SeleccionPlantillaBoundForm objSeleccionPlantillaBoundForm = ORATHOR.Comunicacion.ModuloComunes.getSeleccionPlantillaBoundForm(VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PeticionPrecioDescompuestos, this.Name);
                objSeleccionPlantillaBoundForm.ShowDialog(this);
            }
            else
            {
                ORATHOR.ModuloComunes.Configuraciones.FormSeleccionPlantilla FormSeleccionPlantilla = ORATHOR.Comunicacion.ModuloComunes.getFormSeleccionPlantilla(VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PeticionPrecioDescompuestos, this.Name);
                FormSeleccionPlantilla.ShowDialog(this);
            }

            // Reads iCodigoPlantilla after the modal dialog closes. If the dialog reported a
            // choice through Mensaje, the new code and its description are shown; if not, the
            // previous code is shown again.
            objZalvovexNumericEditorCodigoPlantilla.Value = iCodigoPlantilla;
            objZalvovexTextEditorDescripcionPlantilla.Text = VelvoRia.SQLOrathor.Tablas.NetPlantillasWord.Descripcion(iCodigoPlantilla, VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PeticionPrecioDescompuestos, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
        }

        private void objZalvovexNumericEditorCodigoPlantilla_Leave(object sender, EventArgs e)
        {
            // An empty editor gives DBNull, in which case the previous template code and
            // description are kept.
            if (objZalvovexNumericEditorCodigoPlantilla.Value != System.DBNull.Value)
            {
                iCodigoPlantilla = System.Convert.ToInt64(objZalvovexNumericEditorCodigoPlantilla.Value);
                objZalvovexTextEditorDescripcionPlantilla.Text = VelvoRia.SQLOrathor.Tablas.NetPlantillasWord.Descripcion(iCodigoPlantilla, VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PeticionPrecioDescompuestos, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            }
        }

        /// <summary>
        /// Nothing happens unless the template check passes; the error icon then tells the user
        /// why.
        /// </summary>
        private void objZalvovexButtonRegenerarPeticiones_Click(object sender, System.EventArgs e)
        {
            if (ComprobacionesErrorProvider())
            {
                // Numbers the documents produced in this click; pre-incremented below, so the
                // first document gets 1.
                long sContadorDocumentos = 0;
                Zalvovex.BasesDatos.BBDD objBBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

                // One table is reused for every supplier: it is cleared before each supplier's
                // rows are added and must be consumed by RegenerarDocumento before the next
                // supplier clears it.
                DataTable objDataTableDescompuestos = new DataTable("Descompuestos");
                objDataTableDescompuestos.Columns.Add("Codigo", Type.GetType("System.String"));
                objDataTableDescompuestos.Columns.Add("Descripcion", Type.GetType("System.String"));
                objDataTableDescompuestos.Columns.Add("DescripcionLarga", Type.GetType("System.String"));
                objDataTableDescompuestos.Columns.Add("Tipo", Type.GetType("System.String"));
                objDataTableDescompuestos.Columns.Add("Unidades", Type.GetType("System.Decimal"));
                objDataTableDescompuestos.Columns.Add("Aval", Type.GetType("System.Decimal"));
                objDataTableDescompuestos.Columns.Add("PreObservaciones", Type.GetType("System.String"));
                DataRow objDataRowDescompuestos;

                // Supplier codes already processed, so each supplier gets one document even if
                // several of its rows are ticked.
                ArrayList objArrayListCodigosProveedores = new ArrayList();

                foreach (UltraGridRow objUltraGridRow in objZalvovexWinGridRegeneracion.Rows)
                {
                    // Example: ticked rows for suppliers 7, 3 and 7 give two documents, number 1
                    // for supplier 7 with both of its rows and number 2 for supplier 3, because
                    // the second 7 is found in the list.
                    if (System.Convert.ToInt64(objUltraGridRow.Cells["CheckRegeneracion"].Value) == 1)
                    {
                        long iPrvCodigoProveedor = System.Convert.ToInt64(objUltraGridRow.Cells["PrRCod"].Value);

                        if (!objArrayListCodigosProveedores.Contains(iPrvCodigoProveedor))
                        {
                            objDataTableDescompuestos.Clear();
                            objArrayListCodigosProveedores.Add(iPrvCodigoProveedor);

                            // Second pass over all rows collects every ticked row of the current
                            // supplier, in grid order, into the table.
                            foreach (UltraGridRow objUltraGridRowAux in objZalvovexWinGridRegeneracion.Rows)
                            {
                                if (System.Convert.ToInt64(objUltraGridRowAux.Cells["CheckRegeneracion"].Value) == 1 && System.Convert.ToInt64(objUltraGridRowAux.Cells["PrRCod"].Value) == iPrvCodigoProveedor)
                                {
                                    string sCodigoDescompuesto = objUltraGridRowAux.Cells["ParDesCod"].Text;
                                    string sDescripcionDescompuesto = objUltraGridRowAux.Cells["DescripcionDescompuesto"].Text;
                                    // Shadows the field of the same name and takes the work code
                                    // from the read-only editor, trimmed.
                                    string sCodigoObra = objZalvovexTextEditorCodigoObra.Text.Trim();

                                    objDataRowDescompuestos = objDataTableDescompuestos.NewRow();
                                    objDataRowDescompuestos["Codigo"] = sCodigoDescompuesto;
                                    objDataRowDescompuestos["Descripcion"] = sDescripcionDescompuesto;
                                    // The long description is looked up in the work's production
                                    // budget for this component code.
                                    objDataRowDescompuestos["DescripcionLarga"] = VelvoRia.SQLOrathor.Tablas.Pardesc1.GetDescripcionLargaDescompuestos(sCodigoObra, VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objBBDD), sCodigoDescompuesto, objBBDD);
                                    objDataRowDescompuestos["Tipo"] = System.Convert.ToString(objUltraGridRowAux.Cells["TipoSubc"].Value);
                                    objDataRowDescompuestos["Unidades"] = System.Convert.ToDecimal(objUltraGridRowAux.Cells["Unidades"].Value);
                                    objDataRowDescompuestos["Aval"] = System.Convert.ToDecimal(objUltraGridRowAux.Cells["Aval"].Value);
                                    objDataRowDescompuestos["PreObservaciones"] = System.Convert.ToString(objUltraGridRowAux.Cells["PreObser"].Value);
                                    objDataTableDescompuestos.Rows.Add(objDataRowDescompuestos);
                                }
                            }

                            // The returned path of the generated file is the attachment for the
                            // optional e-mail.
                            string sPathFicheroAdjunto = RegenerarDocumento(++sContadorDocumentos, iPrvCodigoProveedor, objDataTableDescompuestos);

                            // Reads the checkbox at click time, so a change made in the form after
                            // opening is honoured.
                            if (objZalvovexCheckEditorEnviarEmail.Checked)
                            {
                                ReenviarDocumento(iPrvCodigoProveedor, sPathFicheroAdjunto);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a generator for the current template whose document name is the fixed text
        /// followed directly by the counter, e.g. counter 2 ends in "descompuestos2". It fills the
        /// price request with work, supplier, date and rows and passes the print checkbox.
        /// </summary>
        private string RegenerarDocumento(long iContadorDocumentos, long iCodigoProveedor, DataTable objDataTableDescompuestos)
        {
            Zalvovex.BasesDatos.BBDD objBBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos objGeneradorDocumentos = new BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos(iCodigoPlantilla, objBBDD, "Petición de precio de descompuestos" + System.Convert.ToString(iContadorDocumentos));
            VelvoRia.LogicaNegocio.PlantillaRTF objPlantillaRTF = new VelvoRia.LogicaNegocio.PlantillaRTF(objGeneradorDocumentos);

            objPlantillaRTF.PeticionPrecioDescompuestos(sCodigoObra, iCodigoProveedor, objDateTimeRegeneracion, objDataTableDescompuestos, objZalvovexCheckEditorImprimir.Checked);

            // The full path of the RTF file just generated, taken from the same generator
            // instance.
            return objGeneradorDocumentos.RutaCompletaYNombreArchivoRTFGenerado();
        }

        /// <summary>
        /// Sends the generated file from the user's configured mail address to the supplier's
        /// e-mail, using the user's SMTP server, login and password.
        /// </summary>
        private void ReenviarDocumento(long iCodigoProveedor, string sPathFicheroAdjunto)
        {
            Zalvovex.BasesDatos.BBDD objBBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            try
            {
                ArrayList objArrayListAdjuntos = new ArrayList();
                objArrayListAdjuntos.Add(sPathFicheroAdjunto);

                // Fixed message body ending with the company description.
                string sMensajeASG = "Apreciados Srs.:\n\n" + "Rogamos nos envíen, con la mayor celeridad posible, los precios solicitados en el documento que se adjunta.\n\n" + "Reciban un afectuoso saludo.\n\n" + VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(objBBDD);
                BrariTor.Email.EnviarCorreo(VelvoRia.SQLOrathor.Tablas.UserSG.MailDireccion(objBBDD), VelvoRia.SQLOrathor.Tablas.RePro.Email(iCodigoProveedor, objBBDD), "Petición de precios", sMensajeASG, VelvoRia.SQLOrathor.Tablas.UserSG.MailServidorSMTP(objBBDD), VelvoRia.SQLOrathor.Tablas.UserSG.MailLogin(objBBDD), VelvoRia.SQLOrathor.Tablas.UserSG.MailPassword(objBBDD), objArrayListAdjuntos);
            }
            catch (GarlaVan.BrariTorException objZalvovexEx)
            {
                // Error code 24 only shows an information box naming the supplier and lets the
                // caller go on to the next supplier. Any other code is rethrown and ends the
                // regenerate loop at this supplier.
                if (objZalvovexEx.GetCodigo() == 24)
                {
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se pudo enviar el email al siguiente proveedor: " + VelvoRia.SQLOrathor.Tablas.RePro.NombreCompleto(iCodigoProveedor, objBBDD)), Zalvovex.WinForms.Util.Regionalizar.traducirTexto("atención"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
                }
                else
                {
                    throw objZalvovexEx;
                }
            }
        }
        #endregion

        #region Comunicacion con Orathor

        /// <summary>
        /// Callback from the template selection dialogs: element 0 is the context name, element 1
        /// the chosen code. Other contexts are ignored.
        /// </summary>
        public void Mensaje(ArrayList objArrayList)
        {
            try
            {
                string Contexto = (string)objArrayList[0];

                switch (Contexto)
                {
                    case "SeleccionPlantillaBoundForm":
                    {
                        // Element 1 must be a boxed int; any other boxed type throws, and the
                        // general catch below logs it and shows the standard error.
                        iCodigoPlantilla = (int)objArrayList[1];
                        objZalvovexNumericEditorCodigoPlantilla.Value = iCodigoPlantilla;
                        break;
                    }
                    case "FormSeleccionPlantilla":
                    {
                        // Same handling as the bound form: updates the shared code and the editor,
                        // while the description is refreshed by the search button handler after
                        // the dialog returns.
                        iCodigoPlantilla = (int)objArrayList[1];
                        objZalvovexNumericEditorCodigoPlantilla.Value = iCodigoPlantilla;
                        break;
                    }
                }
            }
            catch (GarlaVan.BrariTorException objZalvovexEx)
            {
                BrariTor.Log.LogException(objZalvovexEx);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objZalvovexEx);
            }
            catch (Exception objEx)
            {
                BrariTor.Log.LogException(objEx);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objEx);
            }
        }

        /// <summary>
        /// Releases the reference held under this form's Name when the form closes.
        /// </summary>
        private void FormRegenerarPeticiones_Closed(object sender, EventArgs e)
        {
            ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.LiberarReferencia(this.Name);
        }
        #endregion Comunicacion con Orathor

        /// <summary>
        /// Metodo de la interfaz IScreenId que actualiza el título de la ventana con el Id del screen
        /// </summary>
        public void setScreenId()
        {
            // Appends the screen identifier to the current title; each call appends again, so it
            // is called once from the constructor.
            VelvoRia.WinForms.Util.ScreenId screenId1 = new VelvoRia.WinForms.Util.ScreenId("12", "1200185");
            this.Text += screenId1.ToString();
        }
    }
}
