/*
 * Lists the suppliers and articles that are confirmed but not yet contracted for one work (obra),
 * lets the user tick suppliers, and creates one contract per ticked supplier inside a single
 * database transaction. Each contract gets every child article row of its supplier, an RTF
 * document built from the chosen template and, if the e-mail box is checked, an e-mail with that
 * document attached. The constructors decide where the company, work and article filter come from,
 * and empresaFromUsuario later chooses between the two grid reload methods. The template code
 * lives in iCodigoPlantilla, which the selection dialogs (through Mensaje), the numeric editor and
 * the search button update, and which validation, document generation and the workflow getters
 * read. Through the workflow interface the form returns its company, work and article as
 * parameters, plus a success flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using VelvoRia.Core;
using VelvoRia.WinForms.Util;
using Zalvovex.BasesDatos;
using BrariTor;
using BrariTor.GeneracionDeDocumentos;
using VelvoRia.Core.WorkFlow;
using VelvoRia.Core.Seguridad;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using static VelvoRia.LogicaNegocio.Enumerados;
using Zalvovex.WinForms.Util;
using VelvoRia.LogicaNegocio;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using WelriTor;
using GarlaVan;

using ORATHOR.Comunicacion;
using EstructuraLogica = VelvoRia.SQLOrathor.EstructuraLogica;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.GeneracionContratos
{
    public class FormGeneracionContratos2 : System.Windows.Forms.Form, IScreenId, Orathor.Workflow.AgendaDeTareas.IWorkflow
    {
        private System.Windows.Forms.ErrorProvider objErrorProviderPlantilla;
        private System.Windows.Forms.ErrorProvider objErrorProviderObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPlantilla;
        private WelriTor.ZalvovexLabel objZalvovexLabelPlantilla;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaPlantilla;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorImprimir;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorEnviarEmail;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCodigoPlantilla;
        private WelriTor.ZalvovexPanel objZalvovexPanelFiltro;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
        private WelriTor.ZalvovexLabel objZalvovexLabelObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaObras;
        /// <summary>
        /// Two-level grid: suppliers at level 0 and their articles at level 1. It is bound to
        /// objDataSetArticulos through objZalvovexGridBaseClass.
        /// </summary>
        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid;
        private WelriTor.ZalvovexButton objZalvovexButtonSeleccionarTodos;
        /// <summary>
        /// Starts disabled. Each grid reload enables it again only if at least one supplier row
        /// stays visible.
        /// </summary>
        private WelriTor.ZalvovexButton objZalvovexButtonGenerarContratos;
        private System.Windows.Forms.Panel objPanelPlantilla;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Roles of the current user. ConstruirGrid reads them to pick the role ID given to the
        /// grid.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Created on first use by GetCore and reused afterwards.
        /// </summary>
        private ICore objCore;
        /// <summary>
        /// Replaced on every reload. GenerarContratos reads the supplier rows from Tables[0] and
        /// their articles through Relations[0].
        /// </summary>
        private System.Data.DataSet objDataSetArticulos;
        /// <summary>
        /// Built by ConstruirGrid with references to the grid and the dataset, so it must exist
        /// before any reload or save.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridBaseClass;

        /// <summary>
        /// Company code used for the query and for article assignment. RefrescarGrid overwrites it
        /// with the user's company, while the other paths keep the value the constructor received.
        /// </summary>
        private string sCodEmpresa;
        private string sCodObra;
        /// <summary>
        /// Current template code. It stays 0 until a selection dialog, the numeric editor's Leave
        /// handler or Mensaje sets it.
        /// </summary>
        private Int64 iCodigoPlantilla;

        //atributos para solución parcheada
        private string articulo;
        private string proveedor;
        /// <summary>
        /// True only for the parameterless constructor. It makes refreshes go through
        /// RefrescarGrid, which takes the company from the user session, instead of through
        /// RefrescarGridCodEmpresa.
        /// </summary>
        private bool empresaFromUsuario;

        //variables para el workflow
        private System.Collections.ArrayList parametrosEntrada;
        private System.Collections.ArrayList parametrosSalida;
        /// <summary>
        /// Set to true after each ticked supplier is processed inside GenerarContratos.
        /// getEjecucionExitosa returns it to the workflow.
        /// </summary>
        private bool ejecExitosa;

        #region Constructores y destructores

        /// <summary>
        /// Standalone entry. The grid starts empty until the user enters a work and presses
        /// Refrescar.
        /// </summary>
        public FormGeneracionContratos2()
        {
            // Must run first: InicializarForm and the translation pass below both work on the
            // controls this creates.
            InitializeComponent();

            InicializarForm();

            // Translates the control texts for screen "0700135" into the user's language.
            Regionalizar.recorrerControles(this, "0700135", DatosUser.Idioma);
            setScreenId();

            this.empresaFromUsuario = true;
        }

        /// <summary>
        /// Entry with a fixed company, work and article. The work controls are locked, the grid is
        /// loaded with the article filter and every visible supplier is ticked in advance.
        /// </summary>
        public FormGeneracionContratos2(string empresa, string obra, string articulo, string proveedor)
        {
            InitializeComponent();

            InicializarForm();

            Regionalizar.recorrerControles(this, "0700135", DatosUser.Idioma);
            setScreenId();

            this.sCodEmpresa = empresa;
            this.sCodObra = obra;
            this.articulo = articulo;
            this.proveedor = proveedor;
            this.empresaFromUsuario = false;

            //copiamos el código de la obra parámetro a los controles pertinentes
            this.objZalvovexTextEditorCodigoObra.Text = obra;

            //obtenemos la descripción de la obra
            this.objZalvovexTextEditorDescripcionObra.Text = Obra.Descripcion(obra, BBDDOrathor.GetConexionPrincipal());

            //deshabilitamos código de obra:
            this.deshabilitarControles();

            //refrescamos el grid
            RefrescarGridCodEmpresa();

            //seleccionamos todos
            this.objZalvovexButtonSeleccionarTodos_Click(null, null);

        }

        /// <summary>
        /// Workflow entry. Element 0 is the company, element 1 the work and element 2 the article,
        /// the same layout getParametrosEntrada produces. empresaFromUsuario keeps its default
        /// false. If parametros is null, the company and work stay null, the work controls stay
        /// enabled and the grid is still loaded.
        /// </summary>
        public FormGeneracionContratos2(ArrayList parametros)
        {
            InitializeComponent();

            Regionalizar.recorrerControles(this, "0700135", DatosUser.Idioma);
            setScreenId();
            
            InicializarForm();
            if (parametros != null)
            {
                //copiamos los datos a las variables locales:
                sCodEmpresa = parametros[0].ToString();

                // A list with only the company leaves the work empty and its controls blank.
                if (parametros.Count > 1)
                {               

                    //copiamos el código de la obra parámetro a los controles pertinentes
                    this.sCodObra = parametros[1].ToString();
                    this.objZalvovexTextEditorCodigoObra.Text = parametros[1].ToString();
                    // Called directly so the work description is filled without the control ever
                    // losing focus.
                    this.objZalvovexTextEditorCodigoObra_Leave(null, null);

                   
                }

                // Without a third element the article filter stays null.
                if (parametros.Count > 2)
                {
                    articulo = Convert.ToString(parametros[2]);
                }

                //deshabilitamos código de obra:
                this.deshabilitarControles();
                
            }

            // Runs whatever the parametros were, using the stored company, work and article.
            RefrescarGridCodEmpresa();

        }
        
        #endregion

        /// <summary>
        /// Locks the work so the contracts are created for the work the caller supplied.
        /// </summary>
        private void deshabilitarControles()
        {
            this.objZalvovexTextEditorCodigoObra.Enabled = false;
            this.objZalvovexTextEditorDescripcionObra.Enabled = false;
            this.objZalvovexButtonBusquedaObras.Enabled = false;
        }

        #region Métodos "inicializadores"
        /// <summary>
        /// Places both error icons at the top left of their editors, leaves generation disabled
        /// until a reload finds rows, ticks Imprimir by default and builds the grid columns.
        /// </summary>
        private void InicializarForm()
        {
            //Configuración de los errorProvider:
            objErrorProviderObra.SetIconAlignment(this.objZalvovexTextEditorCodigoObra, ErrorIconAlignment.TopLeft);
            objErrorProviderObra.SetIconPadding(this.objZalvovexTextEditorCodigoObra, 2);
            objErrorProviderPlantilla.SetIconAlignment(this.objZalvovexNumericEditorCodigoPlantilla, ErrorIconAlignment.TopLeft);
            objErrorProviderPlantilla.SetIconPadding(this.objZalvovexNumericEditorCodigoPlantilla, 2);

            //deshabilitar control de generar contratos
            objZalvovexButtonGenerarContratos.Enabled = false;

            //habilitamos la impresión
            objZalvovexCheckEditorImprimir.Checked = true;

            //Construccion del Grid
            this.ConstruirGrid();
        }
        #endregion
        
        #region Código Generado por Windows Forms
        /// <summary>
        /// Disposes the designer container, which owns the two ErrorProviders.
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
        /// Designer layout. Besides positions, it wires the click handlers, the Leave handlers of
        /// the work code and template code editors, and the form's Activated and Closed events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGeneracionContratos));
            this.objErrorProviderObra = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderPlantilla = new System.Windows.Forms.ErrorProvider(this.components);
            this.objPanelPlantilla = new System.Windows.Forms.Panel();
            this.objZalvovexTextEditorDescripcionPlantilla = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPlantilla = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBusquedaPlantilla = new WelriTor.ZalvovexButton();
            this.objZalvovexCheckEditorImprimir = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexButtonSeleccionarTodos = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonGenerarContratos = new WelriTor.ZalvovexButton();
            this.objZalvovexCheckEditorEnviarEmail = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexNumericEditorCodigoPlantilla = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexPanelFiltro = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelObra = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaObras = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPlantilla)).BeginInit();
            this.objPanelPlantilla.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).BeginInit();
            this.objZalvovexPanelFiltro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // objErrorProviderObra
            // 
            this.objErrorProviderObra.ContainerControl = this;
            this.objErrorProviderObra.DataMember = "";
            // 
            // objErrorProviderPlantilla
            // 
            this.objErrorProviderPlantilla.ContainerControl = this;
            // 
            // objPanelPlantilla
            // 
            this.objPanelPlantilla.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objPanelPlantilla.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objPanelPlantilla.Controls.Add(this.objZalvovexTextEditorDescripcionPlantilla);
            this.objPanelPlantilla.Controls.Add(this.objZalvovexLabelPlantilla);
            this.objPanelPlantilla.Controls.Add(this.objZalvovexButtonBusquedaPlantilla);
            this.objPanelPlantilla.Controls.Add(this.objZalvovexCheckEditorImprimir);
            this.objPanelPlantilla.Controls.Add(this.objZalvovexButtonSeleccionarTodos);
            this.objPanelPlantilla.Controls.Add(this.objZalvovexButtonGenerarContratos);
            this.objPanelPlantilla.Controls.Add(this.objZalvovexCheckEditorEnviarEmail);
            this.objPanelPlantilla.Controls.Add(this.objZalvovexNumericEditorCodigoPlantilla);
            this.objPanelPlantilla.Location = new System.Drawing.Point(7, 49);
            this.objPanelPlantilla.Name = "objPanelPlantilla";
            this.objPanelPlantilla.Size = new System.Drawing.Size(773, 33);
            this.objPanelPlantilla.TabIndex = 2;
            // 
            // objZalvovexTextEditorDescripcionPlantilla
            // 
            this.objZalvovexTextEditorDescripcionPlantilla.Clave = false;
            this.objZalvovexTextEditorDescripcionPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionPlantilla.Enabled = false;
            this.objZalvovexTextEditorDescripcionPlantilla.Location = new System.Drawing.Point(143, 6);
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionPlantilla.Name = "objZalvovexTextEditorDescripcionPlantilla";
            this.objZalvovexTextEditorDescripcionPlantilla.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionPlantilla.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionPlantilla.Size = new System.Drawing.Size(214, 21);
            this.objZalvovexTextEditorDescripcionPlantilla.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionPlantilla.TabIndex = 3;
            this.objZalvovexTextEditorDescripcionPlantilla.TabStop = false;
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
            this.objZalvovexCheckEditorImprimir.Location = new System.Drawing.Point(368, 9);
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
            // objZalvovexButtonSeleccionarTodos
            // 
            this.objZalvovexButtonSeleccionarTodos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonSeleccionarTodos.Clave = false;
            this.objZalvovexButtonSeleccionarTodos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSeleccionarTodos.Location = new System.Drawing.Point(653, 5);
            this.objZalvovexButtonSeleccionarTodos.ModificableDiseño = true;
            this.objZalvovexButtonSeleccionarTodos.ModificableHabilitado = true;
            this.objZalvovexButtonSeleccionarTodos.ModificableVisible = true;
            this.objZalvovexButtonSeleccionarTodos.Name = "objZalvovexButtonSeleccionarTodos";
            this.objZalvovexButtonSeleccionarTodos.ZalvovexVisible = true;
            this.objZalvovexButtonSeleccionarTodos.Size = new System.Drawing.Size(109, 23);
            this.objZalvovexButtonSeleccionarTodos.SoloLectura = false;
            this.objZalvovexButtonSeleccionarTodos.TabIndex = 7;
            this.objZalvovexButtonSeleccionarTodos.Text = "Seleccionar todos";
            this.objZalvovexButtonSeleccionarTodos.Click += new System.EventHandler(this.objZalvovexButtonSeleccionarTodos_Click);
            // 
            // objZalvovexButtonGenerarContratos
            // 
            this.objZalvovexButtonGenerarContratos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonGenerarContratos.Clave = false;
            this.objZalvovexButtonGenerarContratos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonGenerarContratos.Location = new System.Drawing.Point(541, 5);
            this.objZalvovexButtonGenerarContratos.ModificableDiseño = true;
            this.objZalvovexButtonGenerarContratos.ModificableHabilitado = true;
            this.objZalvovexButtonGenerarContratos.ModificableVisible = true;
            this.objZalvovexButtonGenerarContratos.Name = "objZalvovexButtonGenerarContratos";
            this.objZalvovexButtonGenerarContratos.ZalvovexVisible = true;
            this.objZalvovexButtonGenerarContratos.Size = new System.Drawing.Size(109, 23);
            this.objZalvovexButtonGenerarContratos.SoloLectura = false;
            this.objZalvovexButtonGenerarContratos.TabIndex = 6;
            this.objZalvovexButtonGenerarContratos.Text = "Generar contratos";
            this.objZalvovexButtonGenerarContratos.Click += new System.EventHandler(this.objZalvovexButtonGenerarContratos_Click);
            // 
            // objZalvovexCheckEditorEnviarEmail
            // 
            this.objZalvovexCheckEditorEnviarEmail.Clave = false;
            this.objZalvovexCheckEditorEnviarEmail.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorEnviarEmail.Enabled = false;
            this.objZalvovexCheckEditorEnviarEmail.Location = new System.Drawing.Point(431, 9);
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
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(671, 4);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(90, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 1;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexPanelFiltro
            // 
            this.objZalvovexPanelFiltro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanelFiltro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelFiltro.Clave = false;
            this.objZalvovexPanelFiltro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexButtonRefrescar);
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexLabelObra);
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexTextEditorCodigoObra);
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexButtonBusquedaObras);
            this.objZalvovexPanelFiltro.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexPanelFiltro.ModificableDiseño = true;
            this.objZalvovexPanelFiltro.ModificableHabilitado = true;
            this.objZalvovexPanelFiltro.ModificableVisible = false;
            this.objZalvovexPanelFiltro.Name = "objZalvovexPanelFiltro";
            this.objZalvovexPanelFiltro.ZalvovexVisible = true;
            this.objZalvovexPanelFiltro.Size = new System.Drawing.Size(772, 33);
            this.objZalvovexPanelFiltro.SoloLectura = false;
            this.objZalvovexPanelFiltro.TabIndex = 0;
            // 
            // objZalvovexTextEditorDescripcionObra
            // 
            this.objZalvovexTextEditorDescripcionObra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorDescripcionObra.Clave = false;
            this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionObra.Enabled = false;
            this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(144, 6);
            this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
            this.objZalvovexTextEditorDescripcionObra.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(283, 21);
            this.objZalvovexTextEditorDescripcionObra.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionObra.TabIndex = 3;
            this.objZalvovexTextEditorDescripcionObra.TabStop = false;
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
            this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(57, 6);
            this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
            this.objZalvovexTextEditorCodigoObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(52, 21);
            this.objZalvovexTextEditorCodigoObra.SoloLectura = false;
            this.objZalvovexTextEditorCodigoObra.TabIndex = 1;
            this.objZalvovexTextEditorCodigoObra.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_Leave);
            // 
            // objZalvovexButtonBusquedaObras
            // 
            this.objZalvovexButtonBusquedaObras.Clave = false;
            this.objZalvovexButtonBusquedaObras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaObras.Location = new System.Drawing.Point(111, 4);
            this.objZalvovexButtonBusquedaObras.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaObras.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaObras.ModificableVisible = true;
            this.objZalvovexButtonBusquedaObras.Name = "objZalvovexButtonBusquedaObras";
            this.objZalvovexButtonBusquedaObras.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaObras.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaObras.SoloLectura = false;
            this.objZalvovexButtonBusquedaObras.TabIndex = 2;
            this.objZalvovexButtonBusquedaObras.Text = "B";
            this.objZalvovexButtonBusquedaObras.Click += new System.EventHandler(this.objZalvovexButtonBusquedaObras_Click);
            // 
            // objZalvovexWinGrid
            // 
            this.objZalvovexWinGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid.Clave = false;
            this.objZalvovexWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGrid.Location = new System.Drawing.Point(8, 90);
            this.objZalvovexWinGrid.ModificableDiseño = true;
            this.objZalvovexWinGrid.ModificableHabilitado = true;
            this.objZalvovexWinGrid.ModificableVisible = false;
            this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
            this.objZalvovexWinGrid.ZalvovexVisible = true;
            this.objZalvovexWinGrid.Size = new System.Drawing.Size(778, 476);
            this.objZalvovexWinGrid.SoloLectura = false;
            this.objZalvovexWinGrid.TabIndex = 3;
            this.objZalvovexWinGrid.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // FormGeneracionContratos
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.objPanelPlantilla);
            this.Controls.Add(this.objZalvovexPanelFiltro);
            this.Controls.Add(this.objZalvovexWinGrid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormGeneracionContratos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Generación Contratos";
            this.Closed += new System.EventHandler(this.FormGeneracionContratos_Closed);
            this.Activated += new System.EventHandler(this.FormGeneracionContratos_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPlantilla)).EndInit();
            this.objPanelPlantilla.ResumeLayout(false);
            this.objPanelPlantilla.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).EndInit();
            this.objZalvovexPanelFiltro.ResumeLayout(false);
            this.objZalvovexPanelFiltro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Métodos
        
         /// <summary>
        /// Construimos el grid
        /// </summary>
        private void ConstruirGrid()
        {
            // The string array names the two dataset tables, Proveedores and Articulos, that back
            // levels 0 and 1.
            this.objZalvovexGridBaseClass = new Zalvovex.Interfaces.ZalvovexGridBaseClass(ref objZalvovexWinGrid, ref objDataSetArticulos, false, BBDDOrathor.GetConexionPrincipal(), new string[] { "Proveedores", "Articulos" });

            //NIVEL 0
            //insertamos las columnas del nivel 0
            this.objZalvovexGridBaseClass.InsertarColumnaGrid("CheckContratar", "Contratar", 80, 40, 600, 50, false, false, true, "Centro", 0);
            this.objZalvovexGridBaseClass.SetCheck("CheckContratar");
            this.objZalvovexGridBaseClass.setPermitirSumarios("CheckContratar", false);
            // Level 0 holds the supplier code, name, payment terms, retention, advance and
            // guarantee. GenerarContratos reads the supplier code and the CheckContratar tick from
            // this level.
            this.objZalvovexGridBaseClass.InsertarColumnaGrid("PrRCod", "Cód.proveedor", 40, 10, 600, 50, false, true, true, "Izquierda", 0);
            this.objZalvovexGridBaseClass.setPermitirSumarios("PrRCod", false);
            this.objZalvovexGridBaseClass.setPermitirFiltros("PrRCod", false);
            this.objZalvovexGridBaseClass.InsertarColumnaGrid("PrREmpr", "Nombre proveedor", 200, 10, 800, 50, false, true, true, "Izquierda", 0);
            this.objZalvovexGridBaseClass.setPermitirSumarios("PrREmpr", false);
            this.objZalvovexGridBaseClass.InsertarColumnaGrid("FPCod", "Forma Pago", 80, 10, 800, 50, false, true, true, "Izquierda", 0);
            this.objZalvovexGridBaseClass.InsertarColumnaGrid("Retencio", "Retención", 80, 10, 800, 50, false, true, true, "Derecha", 0);
            this.objZalvovexGridBaseClass.setDecimal("Retencio");
            this.objZalvovexGridBaseClass.InsertarColumnaGrid("Anticipo", "Anticipo", 90, 10, 800, 50, false, true, true, "Derecha", 0);
            this.objZalvovexGridBaseClass.setDecimal("Anticipo");
            this.objZalvovexGridBaseClass.InsertarColumnaGrid("Aval", "Aval", 80, 10, 800, 50, false, true, true, "Derecha", 0);
            this.objZalvovexGridBaseClass.setMoneda("Aval");
            this.objZalvovexGridBaseClass.InsertarColumnaGrid("CheckContratar", "Contratar", 80, 40, 600, 50, false, false, true, "Centro", 0);
            this.objZalvovexGridBaseClass.SetCheck("CheckContratar");
            this.objZalvovexGridBaseClass.setPermitirSumarios("CheckContratar", false);


            //insertamos las columnas del nivel 1
            this.objZalvovexGridBaseClass.InsertarColumnaGrid("PrRCod", "Cód.proveedor", 0, 0, 0, 50, false, true, false, "Izquierda", 1);
            // Level 1 lists the articles of each supplier. GenerarContratos reads only ArtCod from
            // this level.
            this.objZalvovexGridBaseClass.InsertarColumnaGrid("ArtCod", "Cód.artículo", 80, 10, 600, 50, false, true, true, "Izquierda", 1);
            this.objZalvovexGridBaseClass.setPermitirSumarios("ArtCod", false);
            this.objZalvovexGridBaseClass.setPermitirFiltros("ArtCod", false);
            this.objZalvovexGridBaseClass.InsertarColumnaGrid("ArtDes", "Nombre artículo", 200, 10, 800, 50, false, true, true, "Izquierda", 1);
            this.objZalvovexGridBaseClass.setPermitirSumarios("ArtDes", false);
            this.objZalvovexGridBaseClass.setPermitirFiltros("ArtDes", false);
            this.objZalvovexGridBaseClass.InsertarColumnaGrid("FePetici", "Fecha petición", 100, 10, 200, 15, false, true, true, "Izquierda", 1);
            // Both date columns are shown as day/month/year.
            this.objZalvovexGridBaseClass.setFecha("FePetici", "dd/MM/yyyy");
            this.objZalvovexGridBaseClass.setPermitirSumarios("FePetici", false);
            this.objZalvovexGridBaseClass.InsertarColumnaGrid("FeRecepc", "Fecha recepción", 100, 10, 200, 15, false, true, true, "Izquierda", 1);
            this.objZalvovexGridBaseClass.setFecha("FeRecepc", "dd/MM/yyyy");
            this.objZalvovexGridBaseClass.setPermitirSumarios("FeRecepc", false);
            this.objZalvovexGridBaseClass.InsertarColumnaGrid("Precio", "Precio", 100, 1, 600, 40, false, true, true, "Derecha", 1);
            this.objZalvovexGridBaseClass.setMoneda("Precio");
            this.objZalvovexGridBaseClass.InsertarColumnaGrid("Unidades", "Unidades", 90, 1, 600, 20, false, true, true, "Derecha", 1);
            this.objZalvovexGridBaseClass.InsertarColumnaGrid("DiasEntr", "Días entrega", 80, 10, 800, 50, false, true, true, "Derecha", 1);

            this.objZalvovexGridBaseClass.IdFormulario = "0700135";
            // The grid ID is the form ID plus "-1", so IdGrid ends up as "0700135-1".
            this.objZalvovexWinGrid.Tag = "0700135" + "-" + "1";
            this.objZalvovexGridBaseClass.IdGrid = this.objZalvovexWinGrid.Tag.ToString();

            #region Obtener el rol
            // Takes the first role of the current user that has permission on screen 0700135. With
            // roles A (no permission), B (permission) and C (permission), the loop stops at B and
            // the grid gets B's code. If no role matches, IdRol is left unset.
            bool bencontrado = false;
            RolOrathor oRol = null;

            this.roles = this.GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            for (int i = 0; i < this.roles.getSize() && bencontrado == false; i++)
            {
                oRol = this.roles.getAt(i);
                bencontrado = oRol.tienePermisos("0700135");
            }
            if (bencontrado == true)
            {
                this.objZalvovexGridBaseClass.IdRol = oRol.Codigo;
            }
            #endregion
        }

        /// <summary>
        /// Centraliza la obtención del core
        /// </summary>
        /// <returns> El core</returns>
        private ICore GetCore()
        {
            // Lazy creation, so every caller shares one core instance.
            if (this.objCore == null)
            {
                this.objCore = CoreFactory.createCore();
            }
            return this.objCore;
        }
        #region Métodos auxiliares

        /// <summary>
        /// Comprueba que la obra y la plantilla introducidas son correctas
        /// </summary>
        private bool DatosIntroducidosCorrectos()
        {
            // Checks the work and the template separately, so both errors can show at once.
            // Setting an empty error string clears an earlier icon.
            bool bInfoCorrecta = true;

            //si no existe la obra
            if (objZalvovexTextEditorCodigoObra.Text == "")
            {
                objErrorProviderObra.SetError(objZalvovexTextEditorCodigoObra, Regionalizar.traducirTexto("debe seleccionar una obra"));
                bInfoCorrecta = false;
            }
            else if (!Obra.Existe(objZalvovexTextEditorCodigoObra.Text, BBDDOrathor.GetConexionPrincipal()))
            {
                objErrorProviderObra.SetError(objZalvovexTextEditorCodigoObra, Regionalizar.traducirTexto("la obra seleccionada no existe"));
                bInfoCorrecta = false;
            }
            else
            {
                objErrorProviderObra.SetError(objZalvovexTextEditorCodigoObra, "");
            }

            //si no existe la plantilla
            if (objZalvovexNumericEditorCodigoPlantilla.Value == null)
            {
                objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, Regionalizar.traducirTexto("debe seleccionar una plantilla"));
                bInfoCorrecta = false;
            }
            else if (!NetPlantillasWord.Existe(iCodigoPlantilla, BBDDOrathor.GetConexionPrincipal()))
            {
                objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, Regionalizar.traducirTexto("la plantilla no es correcta"));
                bInfoCorrecta = false;
            }
            else
            {
                objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "");
            }


            return bInfoCorrecta;
        }

        /// <summary>
        /// Recarga el grid de información
        /// </summary>
        private void RefrescarGrid()
        {
            // Reload used when the company comes from the user session. The work is read from the
            // text box and the article filter is passed as string.Empty.
            try
            {
                // Stores the work and company, which GenerarContratos then uses to create
                // contracts and assign articles.
                this.sCodObra = this.objZalvovexTextEditorCodigoObra.Text;
                this.sCodEmpresa = DatosUserGeneral.Empresa;

                //cargamos la información de proveedores y artículos para el grid con la nueva información filtrada
                this.objDataSetArticulos = EstructuraLogica.GestionCompras.ProveedoresYArticulosConfirmadosNoContratados(sCodObra, sCodEmpresa, string.Empty, BBDDOrathor.GetConexionPrincipal());

                //refrescamos el grid con la nueva información filtrada
                this.objZalvovexGridBaseClass.RefrescarGrid(objDataSetArticulos);

                // Hides suppliers that have no article rows. For example, with three suppliers
                // where one has no articles, two stay visible and generation is enabled. If none
                // has articles, generation is disabled.
                if (objDataSetArticulos.Tables[0].Rows.Count > 0)
                {
                    //ocultar todas las filas del nivel padre que no teiendes filas en la rama del nivel hijo
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow ugrPad in this.objZalvovexWinGrid.Rows)
                    {
                        if (ugrPad.ChildBands[0].Rows.Count == 0)
                        {
                            ugrPad.Hidden = true;
                        }
                    }
                    //habilitamos o deshabilitamos el control de generar contratos
                    if (this.objZalvovexWinGrid.Rows.VisibleRowCount > 0)
                    {
                        objZalvovexButtonGenerarContratos.Enabled = true;
                    }
                    else
                    {
                        objZalvovexButtonGenerarContratos.Enabled = false;
                    }
                }
                else
                {
                     objZalvovexButtonGenerarContratos.Enabled = false;
                }


            }
            catch (System.Exception e)
            {
                // Any failure in the query or the grid refresh is shown to the user and logged,
                // not rethrown.
                ZalvovexMessageBox.Show(Regionalizar.traducirTexto("ocurrió un error inesperado al cargar los datos"), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.ERROR);
                Log.LogException(e);
            }

        }

        /// <summary>
        /// Recarga el grid de información
        /// </summary>
        private void RefrescarGridCodEmpresa()
        {
            // Reload used when a caller supplied the company and work. It uses the stored fields
            // as they are, plus the article filter.
            try
            {
                //cargamos la información de proveedores y artículos para el grid con la nueva información filtrada
                this.objDataSetArticulos = EstructuraLogica.GestionCompras.ProveedoresYArticulosConfirmadosNoContratados(sCodObra, sCodEmpresa, this.articulo, BBDDOrathor.GetConexionPrincipal());

                //refrescamos el grid con la nueva información filtrada
                this.objZalvovexGridBaseClass.RefrescarGrid(objDataSetArticulos);

                // Same hiding and enable rule as RefrescarGrid: a supplier row stays visible only
                // if it has article rows.
                if (objDataSetArticulos.Tables[0].Rows.Count > 0)
                {
                    //ocultar todas las filas del nivel padre que no teiendes filas en la rama del nivel hijo
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow ugrPad in this.objZalvovexWinGrid.Rows)
                    {
                        if (ugrPad.ChildBands[0].Rows.Count == 0)
                        {
                            ugrPad.Hidden = true;
                        }
                    }
                    //habilitamos o deshabilitamos el control de generar contratos
                    if (this.objZalvovexWinGrid.Rows.VisibleRowCount > 0)
                    {
                        objZalvovexButtonGenerarContratos.Enabled = true;
                    }
                    else
                    {
                         objZalvovexButtonGenerarContratos.Enabled = false;
                    }
                }
                else
                {
                    objZalvovexButtonGenerarContratos.Enabled = false;
                }


            }
            catch (System.Exception e)
            {
                ZalvovexMessageBox.Show(Regionalizar.traducirTexto("ocurrió un error inesperado al cargar los datos"), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.ERROR);
                Log.LogException(e);
            }

        }

        /// <summary>
        /// Does nothing unless the work and template pass validation. All contracts in one run
        /// share the same date and are created in one transaction.
        /// </summary>
        private void GenerarContratos()
        {
            if (DatosIntroducidosCorrectos())
            {
                DateTime dtFechaContrato = DateTime.Now;
                Int64 iContadorDocumentos = 0;

                Int64 iCodigoContrato;
                Int64 iCodigoProveedor;
                string sArticulo;

                BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
                try
                {
                    //copiar los datos del grid al dataset:
                    this.objZalvovexGridBaseClass.GuardarGridEnDataSet();

                    //empezamos la transacción
                    objBBDD.beginTransaction(true);

                    foreach (DataRow drProveedores in objDataSetArticulos.Tables[0].Rows)
                    {
                        if (Convert.ToInt32(drProveedores["CheckContratar"]) == Convert.ToInt32(true))
                        {
                            iCodigoProveedor = Convert.ToInt64(drProveedores["PrRCod"]);

                            //creamos un contrato nuevo.
                            iCodigoContrato = G7Contra.CrearNuevoContrato(sCodObra, iCodigoProveedor, dtFechaContrato, objBBDD);

                            // Uses the dataset's first relation to get this supplier's article
                            // rows. Each article is assigned to the new contract.
                            foreach (DataRow drArticulo in drProveedores.GetChildRows(objDataSetArticulos.Relations[0]))
                            {
                                sArticulo = Convert.ToString(drArticulo["ArtCod"]);
                                G7ProCon.AsignarContratoArticulo(sCodObra, iCodigoProveedor, sCodEmpresa, sArticulo, iCodigoContrato, objBBDD);
                            }

                            //generación documento
                            string sPathYArchivoGenerado = GenerarDocumento(++iContadorDocumentos, iCodigoContrato, objBBDD);

                            //enviar email
                            if (objZalvovexCheckEditorEnviarEmail.Checked)
                            {
                                // An e-mail failure other than the handled case escapes from
                                // EnviarDocumento and rolls back the whole run.
                                EnviarDocumento(iCodigoProveedor, sPathYArchivoGenerado, objBBDD);
                            }

                            ejecExitosa = true;
                        }
                    }

                    //acabamos la transacción
                    objBBDD.commitTransaction();

                    //refrescamos el grid:
                    if (empresaFromUsuario)
                    {
                        // Reloads with the variant that matches the constructor, so contracted
                        // articles drop out of the grid.
                        this.RefrescarGrid();
                    }
                    else
                    {
                        this.RefrescarGridCodEmpresa();
                    }

                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("contratos generados:") + " " + iContadorDocumentos.ToString(), Regionalizar.traducirTexto("información"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.INFORMATION);

                }
                catch (System.Exception oException)
                {
                    // Any exception undoes every contract and article assignment of the run.
                    // Documents already written to disk and e-mails already sent are outside the
                    // database and stay.
                    Log.LogException(oException);
                    objBBDD.rollbackTransaction();

                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("error inesperado al generar los contratos.", "no se generó ningún nuevo contrato"), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.ERROR);
                }
               
            }

        }

        /// <summary>
        /// Genera el documento del contrato que se pasa como parámetro.
        /// </summary>
        /// <param name="iCodigoContrato"></param>
        private string GenerarDocumento(Int64 iContadorDocumentos, Int64 iCodigoContrato, BBDD objBBDD)
        {
            // The generator gets the current template code, the transaction's connection and a
            // base name with the run counter, so documents from one run get different names.
            GeneradorDeDocumentos objGenerFfit = new GeneradorDeDocumentos(iCodigoPlantilla, objBBDD, "ContratoArticulos" + Convert.ToString(iContadorDocumentos));
            PlantillaRTF objOrationes = new PlantillaRTF(objGenerFfit);
            // Fills the template with the contract's data. The Imprimir check box decides whether
            // it is also printed.
            objOrationes.ContratoSuministroArticulos(iCodigoContrato, objZalvovexCheckEditorImprimir.Checked);

            // The full path returned here becomes the e-mail attachment.
            return objGenerFfit.RutaCompletaYNombreArchivoRTFGenerado();
        }

        /// <summary>
        /// Envia el documento generado al proveedor pasado como parámetro
        /// </summary>
        /// <param name="iCodigoProveedor"></param>
        private void EnviarDocumento(Int64 iCodigoProveedor, string sPathFicheroAdjunto, BBDD objTransaccion)
        {
            try
            {
                // The generated contract is the only attachment.
                ArrayList alFicherosAdjuntos = new ArrayList();
                alFicherosAdjuntos.Add(sPathFicheroAdjunto);

                // Fixed body text, signed with the company description read through the same
                // transaction.
                string sMensajeCorreo = "Apreciados Srs.:\n\n" +
                                        "Rogamos revisen y firmen, en caso de conformidad, el contrato que se adjunta.\n\n" +
                                        "Reciban un afectuoso saludo.\n\n" +
                                        Empresa.Descripcion(objTransaccion);

                // Sender address, SMTP server and credentials come from the user's mail settings.
                // The recipient is the supplier's e-mail address.
                BrariTor.Email.EnviarCorreo(UserSG.MailDireccion(objTransaccion), RePro.Email(iCodigoProveedor, objTransaccion), "Firma de contrato", sMensajeCorreo, UserSG.MailServidorSMTP(objTransaccion), UserSG.MailLogin(objTransaccion), UserSG.MailPassword(objTransaccion), alFicherosAdjuntos);
            }
            catch (BrariTorException oException)
            {
                //si no tiene correo el proveedor mostramos el código de proveedor que no tiene correo y continuamos con la ejecución
                if (oException.GetCodigo() == 24) //CERepro.NoTieneCorreo
                {
                    // This case only warns with the supplier's full name and lets contract
                    // generation go on.
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("no se pudo enviar el email al siguiente proveedor: " + RePro.NombreCompleto(iCodigoProveedor, objTransaccion)), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.ERROR);
                }
                else
                {
                    // Every other error goes up to GenerarContratos, which rolls back.
                    throw oException;
                }
            }
        }
      
        #endregion
        #endregion

        #region Mensajes
        /// <summary>
        /// Callback for the template selection forms. Element 0 names the sender and element 1 must
        /// be a boxed int, or the cast throws and FormException shows the error. Both branches
        /// store the code and show the template description.
        /// </summary>
        public void Mensaje(System.Collections.ArrayList objArrayList)
        {
            try
            {
                string sTipo = (string)objArrayList[0];

                if (sTipo == "SeleccionPlantillaBoundForm")
                {
                    // Updates the shared field first, because validation and document generation
                    // read the field rather than the editor.
                    iCodigoPlantilla = (int)objArrayList[1];

                    objZalvovexNumericEditorCodigoPlantilla.Value = iCodigoPlantilla; ;

                    objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodigoPlantilla, BBDDOrathor.GetConexionPrincipal());

                }
                else if (sTipo == "FormSeleccionPlantilla")
                {
                    iCodigoPlantilla = (int)objArrayList[1];

                    objZalvovexNumericEditorCodigoPlantilla.Value = iCodigoPlantilla; ;

                    objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodigoPlantilla, BBDDOrathor.GetConexionPrincipal());
                }

            }
            catch (BrariTorException oException)
            {
                FormException frmException = new FormException(oException);
                frmException.ShowDialog();
            }
            catch (System.Exception e)
            {
                FormException frmException = new FormException(e);
                frmException.ShowDialog();
            }
        }
        #endregion

        #region Manejadores de eventos

        //when the form is activated disable all change controls in the combo of "empresa"
        private void FormGeneracionContratos_Activated(object sender, EventArgs e)
        {
            ((ORATHOR.MenuPrincipal.IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).DisableComboEmpresa();

            //Pasamos el foco al textEditor, para que si se utiliza el mouse y el
            //textEditor no es visible, no den un error, y así tendremos el foco en este control
            //aunque sea el ocultado.
            this.objZalvovexTextEditorCodigoObra.Focus();
        }

        //método que abre el formulario de busqueda para obtener la obra del formulario
        private void objZalvovexButtonBusquedaObras_Click(object sender, EventArgs e)
        {
            try
            {
                // Takes the first row of the search result: column 0 is the work code and column 1
                // its description. If no row comes back, the current work is kept. The grid is not
                // reloaded until Refrescar is pressed.
                System.Data.DataTable dtObras = Busquedas.ObrasEnEjecucion(DatosUserGeneral.Empresa);
                if (dtObras.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorCodigoObra.Text = Convert.ToString(dtObras.Rows[0][0]);
                    this.objZalvovexTextEditorDescripcionObra.Text = Convert.ToString(dtObras.Rows[0][1]);
                }
            }
            catch (BrariTorException oException)
            {
                FormException frmException = new FormException(oException);
                frmException.ShowDialog();
            }
            catch (System.Exception e1)
            {
                FormException frmException = new FormException(e1);
                frmException.ShowDialog();
            }
        }

        private void objZalvovexTextEditorCodigoObra_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // The code is trimmed before the lookup. A blank code leaves the previous
                // description in place.
                if (!objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
                {
                    this.objZalvovexTextEditorDescripcionObra.Text = Obra.Descripcion(objZalvovexTextEditorCodigoObra.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
                }
            }
            catch (BrariTorException oException)
            {
                FormException frmException = new FormException(oException);
                frmException.ShowDialog();
            }
            catch (System.Exception e1)
            {
                FormException frmException = new FormException(e1);
                frmException.ShowDialog();
            }
        }

        // Método que abre el formulario de busqueda para obtener la plantilla del formulario
        private void objZalvovexButtonBusquedaPlantilla_Click(object sender, EventArgs e)
        {
            // Development mode opens the bound selection form, otherwise the standard one. Both
            // open modally with the template type and this form's Name.
            if (VelvoRia.Config.Configuration.DevelopmentMode)
            {
                ModuloComunes.Configuraciones.SeleccionPlantillaBoundForm frmSeleccionPlantilla = ORATHOR.Comunicacion.ModuloComunes.getSeleccionPlantillaBoundForm(TipoPlantilla.SuministroArticulos, this.Name);
                frmSeleccionPlantilla.ShowDialog(this);
            }
            else
            {
                ModuloComunes.Configuraciones.FormSeleccionPlantilla oCualParametrizacionPlantilla = ORATHOR.Comunicacion.ModuloComunes.getFormSeleccionPlantilla(TipoPlantilla.SuministroArticulos, this.Name);
                oCualParametrizacionPlantilla.ShowDialog(this);
            }

            // Shows whatever iCodigoPlantilla holds after the dialog closes, for example a value
            // set through Mensaje. If the dialog set nothing, the previous code is shown again.
            objZalvovexNumericEditorCodigoPlantilla.Value = this.iCodigoPlantilla;

            objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodigoPlantilla, TipoPlantilla.SuministroArticulos, BBDDOrathor.GetConexionPrincipal());
        }

        // cuando se modifica el valor del editor numérico de la plantilla, se actualiza la descripción de esta
        private void objZalvovexNumericEditorCodigoPlantilla_Leave(object sender, System.EventArgs e)
        {
            // A cleared editor leaves the field and the description unchanged.
            if (objZalvovexNumericEditorCodigoPlantilla.Value != DBNull.Value)
            {
                iCodigoPlantilla = Convert.ToInt64(objZalvovexNumericEditorCodigoPlantilla.Value);
                objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodigoPlantilla, TipoPlantilla.SuministroArticulos, BBDDOrathor.GetConexionPrincipal());
            }
        }

        //método que refresca los datos del grid según la obra
        private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
        {
            // Picks the reload that matches how the form was opened.
            if (empresaFromUsuario)
            {
                this.RefrescarGrid();
            }
            else
            {
                this.RefrescarGridCodEmpresa();
            }
        }

        private void objZalvovexButtonGenerarContratos_Click(object sender, EventArgs e)
        {
            this.GenerarContratos();
        }

        private void objZalvovexButtonSeleccionarTodos_Click(object sender, EventArgs e)
        {
            // Ticks only visible supplier rows, so suppliers hidden for having no articles stay
            // unticked. Rows already ticked are not cleared.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow UltraGridRow in objZalvovexWinGrid.Rows)
            {
                //si la fila es visible la marcamos como seleccionada
                if (!UltraGridRow.Hidden)
                {
                    UltraGridRow.Cells["CheckContratar"].Value = 1;
                }
            }
        }

        private void objZalvovexTextEditorCodigoObra_ValueChanged(object sender, System.EventArgs e)
        {
            // Clears the work error icon.
            objErrorProviderObra.SetError(objZalvovexTextEditorCodigoObra, "");
        }

        private void FormGeneracionContratos_Closed(object sender, EventArgs e)
        {
            ((ORATHOR.MenuPrincipal.IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).EnableComboEmpresa();

            // Releases the form's registered reference by its Name. The company combo is enabled
            // again just above.
            ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
        }

        #endregion

        #region "Métodos de IScreenId"
        /// <summary>
        /// Método que indica el id que corresponde a la pantalla.
        /// </summary>
        public void setScreenId()
        {
            // Appends the screen ID text to the window title. Each constructor calls this once.
            ScreenId sScreenId = new ScreenId("07", "0700135");

            this.Text += sScreenId.ToString();
        }

        #endregion

        #region "Métodos de IWorkflow"
        public int getCodigoPlantilla()
        {
            // Narrows the Int64 field to int. Codes typed into the editor are limited to 0 to 999.
            return (int) iCodigoPlantilla;
        }

        public ArrayList getParametrosEntrada()
        {
            // Company, work text and article, in the order the ArrayList constructor reads them.
            this.parametrosEntrada = new ArrayList();
            parametrosEntrada.Add(sCodEmpresa);
            parametrosEntrada.Add(this.objZalvovexTextEditorCodigoObra.Text);
            parametrosEntrada.Add(this.articulo);
            return this.parametrosEntrada;
        }

        public ArrayList getParametrosSalida()
        {
            // Same content and order as the input parameters.
            this.parametrosSalida = new ArrayList();
            parametrosSalida.Add(sCodEmpresa);
            parametrosSalida.Add(this.objZalvovexTextEditorCodigoObra.Text);
            parametrosSalida.Add(this.articulo);

            return this.parametrosSalida;
        }
        public VelvoRia.Core.WorkFlow.TiposResultado.TipoResultado getTipoResultado()
        {
            // Returns a new default result object on every call.
            return new VelvoRia.Core.WorkFlow.TiposResultado.TipoResultado();
        }
        public bool getEjecucionExitosa()
        {
            // Reports the flag that GenerarContratos sets.
            return ejecExitosa;
        }
        #endregion       

    }
}
