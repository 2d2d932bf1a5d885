/*
 * Lists, for one work (obra), the providers that have articles waiting for a contract, shown as a
 * parent band of providers with a child band of their articles. The user ticks providers, picks a
 * document template and generates one contract per ticked provider inside a single database
 * transaction, producing one RTF document each and optionally emailing it. The parameterless
 * constructor lets the user choose the work and loads through RefrescarGrid with the user's
 * company. The four-argument constructor fixes company, work and article, locks the work controls,
 * loads at once and ticks every row. The empresaFromUsuario flag keeps later refreshes on the same
 * path, and the template code in iCodigoPlantilla is shared by Mensaje, the template editor and
 * GenerarDocumento.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using VelvoRia.Core;
using Zalvovex.Interfaces.Util;
using Zalvovex.Interfaces;
using VelvoRia.Core.Seguridad;
using BrariTor;
using VelvoRia.LogicaNegocio;
using static VelvoRia.LogicaNegocio.Enumerados;
using Zalvovex.WinForms.Util;
using Zalvovex.BasesDatos;
using BrariTor.GeneracionDeDocumentos;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.WinForms;
using VelvoRia.WinForms.Util;


namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.GeneracionContratos
{
	/// <summary>
	/// Implements IScreenId through setScreenId, which stamps the screen identifier into the window
	/// title.
	/// </summary>
	public class FormGeneracionContratos : System.Windows.Forms.Form, IScreenId
	{
        #region VARIABLES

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
            private WelriTor.ZalvovexWinGrid objZalvovexWinGrid;
            private WelriTor.ZalvovexButton objZalvovexButtonSeleccionarTodos;
            private WelriTor.ZalvovexButton objZalvovexButtonGenerarContratos;
            private System.Windows.Forms.Panel objPanelPlantilla;
            private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
            /// <summary>
            /// Required designer variable.
            /// </summary>
            private System.ComponentModel.IContainer components = null;

            /// <summary>
            /// Roles of the current user, read once in ConstruirGrid to find the first role with
            /// permission on this screen.
            /// </summary>
            private BusinessContainer<RolOrathor> roles;
            /// <summary>
            /// Created lazily by GetCore; stays null until the first call.
            /// </summary>
            private ICore objCore;

            /// <summary>
            /// Replaced on every refresh. Table 0 holds providers and Relations[0] links each
            /// provider to its article rows. GenerarContratos reads it after GuardarGridEnDataSet
            /// has copied the grid's ticks back into it.
            /// </summary>
            private DataSet objDataSetArticulos;

            private ZalvovexGridBaseClass objZalvovexGridBaseClass;

            /// <summary>
            /// Company and work used when contracts are written. RefrescarGrid overwrites both with
            /// the user's company and the work text box, so generation uses the values from the
            /// last refresh or from the constructor.
            /// </summary>
            private string sCodEmpresa;
            private string sCodObra;

            /// <summary>
            /// Template selected for document generation. It is set by Mensaje or by leaving the
            /// template editor, and it is what DatosIntroducidosCorrectos validates, not the editor
            /// text.
            /// </summary>
            private Int64 iCodigoPlantilla;

            /// <summary>
            /// Article filter given to the query in RefrescarGridCodEmpresa; RefrescarGrid passes
            /// string.Empty instead.
            /// </summary>
            private string articulo;
            private string proveedor;

            /// <summary>
            /// True for the parameterless constructor. It decides whether refreshes re-read the
            /// work from the screen and the company from the user (RefrescarGrid) or reuse the
            /// constructor values (RefrescarGridCodEmpresa).
            /// </summary>
            private bool empresaFromUsuario;
        #endregion
        #region CONSTRUCTORES
            /// <summary>
            /// InitializeComponent must run first because InicializarForm configures the controls
            /// it creates. The grid is only laid out here; no data loads until the user presses
            /// Refrescar.
            /// </summary>
            public FormGeneracionContratos()
            {
				   //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
                InicializarForm();

                //Regionalización
                Regionalizar.recorrerControles(this, "0700135", DatosUser.Idioma);

			    // Runs after regionalization so the identifier is appended to the already
			    // translated title.
			    setScreenId();
                empresaFromUsuario = true;
            }
            /// <summary>
            /// The fields must be assigned before RefrescarGridCodEmpresa, which reads them instead
            /// of the screen. The work description is looked up once here because the work controls
            /// are then disabled.
            /// </summary>
            public FormGeneracionContratos(string empresa, string obra, string articulo, string proveedor)
            {
				  //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
                InicializarForm();                

                //Regionalización
                Regionalizar.recorrerControles(this, "0700135", DatosUser.Idioma);

                this.setScreenId();

                this.sCodEmpresa = empresa;
                this.sCodObra = obra;
                this.articulo = articulo;
                this.proveedor = proveedor;
                
                this.empresaFromUsuario = false;

                this.objZalvovexTextEditorCodigoObra.Text = obra;
                this.objZalvovexTextEditorDescripcionObra.Text = Obra.Descripcion(obra, Comunicacion.BBDDOrathor.GetConexionPrincipal());

                this.deshabilitarControles();

                this.RefrescarGridCodEmpresa();

                // Calls the click handler directly with null arguments, which it ignores, so every
                // provider row left visible after the load starts ticked.
                this.objZalvovexButtonSeleccionarTodos_Click(null, null);
            }

            /// <summary>
            /// Only the work controls are locked; the template selection stays editable.
            /// </summary>
            private void deshabilitarControles()
            {
                this.objZalvovexTextEditorCodigoObra.Enabled = false;
                this.objZalvovexTextEditorDescripcionObra.Enabled = false;
                this.objZalvovexButtonBusquedaObras.Enabled = false;
            }

            
            /// <summary>
            /// Places the error icons at the top-left of their editors. Generation stays disabled
            /// until a refresh finds at least one visible provider, and printing is on by default.
            /// </summary>
            private void InicializarForm()
            {
                this.objErrorProviderObra.SetIconAlignment(this.objZalvovexTextEditorCodigoObra, System.Windows.Forms.ErrorIconAlignment.TopLeft);
                this.objErrorProviderObra.SetIconPadding(this.objZalvovexTextEditorCodigoObra, 2);
                this.objErrorProviderPlantilla.SetIconAlignment(this.objZalvovexNumericEditorCodigoPlantilla, System.Windows.Forms.ErrorIconAlignment.TopLeft);
                this.objErrorProviderPlantilla.SetIconPadding(this.objZalvovexNumericEditorCodigoPlantilla, 2);

				this.objZalvovexButtonGenerarContratos.Enabled= false;
                this.objZalvovexCheckEditorImprimir.Checked = true;

                this.ConstruirGrid();
            }
        #endregion
        #region METODOS

            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            protected override void Dispose( bool disposing )
            {
                if( disposing )
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose( disposing );
            }

            #region Windows Form Designer generated code
            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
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


            /// <summary>
            /// Defines the grid columns before any data exists, so objDataSetArticulos is still
            /// null when passed by ref. The last argument of InsertarColumnaGrid is the band: 0 for
            /// the provider rows ("Proveedores"), 1 for the article rows ("Articulos").
            /// </summary>
            private void ConstruirGrid()
            {
                objZalvovexGridBaseClass = new ZalvovexGridBaseClass(ref this.objZalvovexWinGrid, ref this.objDataSetArticulos, false, Comunicacion.BBDDOrathor.GetConexionPrincipal(), new string[] { "Proveedores", "Articulos"});
                objZalvovexGridBaseClass.InsertarColumnaGrid("CheckContratar", "Contratar", 80, 40, 600, 50, false, false, true, "Centro", 0);
                objZalvovexGridBaseClass.SetCheck("CheckContratar");
                objZalvovexGridBaseClass.setPermitirSumarios("CheckContratar", false);
                objZalvovexGridBaseClass.InsertarColumnaGrid("PrRCod", "Cód.proveedor", 40, 10, 600, 50, false, true, true, "Izquierda", 0);
                objZalvovexGridBaseClass.setPermitirSumarios("PrRCod", false);
                objZalvovexGridBaseClass.setPermitirFiltros("PrRCod", false); 
                objZalvovexGridBaseClass.InsertarColumnaGrid("PrREmpr", "Nombre proveedor", 200, 10, 800, 50, false, true, true, "Izquierda", 0);
                objZalvovexGridBaseClass.setPermitirSumarios("PrREmpr", false);
                objZalvovexGridBaseClass.InsertarColumnaGrid("FPCod", "Forma Pago", 80, 10, 800, 50, false, true, true, "Izquierda", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("Retencio", "Retención", 80, 10, 800, 50, false, true, true, "Derecha", 0);
                objZalvovexGridBaseClass.setDecimal("Retencio");
                objZalvovexGridBaseClass.InsertarColumnaGrid("Anticipo", "Anticipo", 90, 10, 800, 50, false, true, true, "Derecha", 0);
                objZalvovexGridBaseClass.setDecimal("Anticipo");
                objZalvovexGridBaseClass.InsertarColumnaGrid("Aval", "Aval", 80, 10, 800, 50, false, true, true, "Derecha", 0);
                objZalvovexGridBaseClass.setMoneda("Aval");

                objZalvovexGridBaseClass.InsertarColumnaGrid("CheckContratar", "Contratar", 80, 40, 600, 50, false, false, true, "Centro", 0);
                objZalvovexGridBaseClass.SetCheck("CheckContratar");
                objZalvovexGridBaseClass.setPermitirSumarios("CheckContratar", false);
                // The provider code in the article band is inserted with zero sizes and the flag
                // false, unlike the visible columns around it.
                objZalvovexGridBaseClass.InsertarColumnaGrid("PrRCod", "Cód.proveedor", 0, 0, 0, 50, false, true, false, "Izquierda", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("ArtCod", "Cód.artículo", 80, 10, 600, 50, false, true, true, "Izquierda", 1);
                objZalvovexGridBaseClass.setPermitirSumarios("ArtCod", false);
                objZalvovexGridBaseClass.setPermitirFiltros("ArtCod", false); 
				objZalvovexGridBaseClass.InsertarColumnaGrid("ArtDes", "Nombre artículo", 200, 10, 800, 50, false, true, true, "Izquierda", 1);
                objZalvovexGridBaseClass.setPermitirSumarios("ArtDes", false);
                objZalvovexGridBaseClass.setPermitirFiltros("ArtDes", false); 
                objZalvovexGridBaseClass.InsertarColumnaGrid("FePetici", "Fecha petición", 100, 10, 200, 15, false, true, true, "Izquierda", 1);
                objZalvovexGridBaseClass.setFecha("FePetici", "dd/MM/yyyy");
                objZalvovexGridBaseClass.setPermitirSumarios("FePetici", false);
                objZalvovexGridBaseClass.InsertarColumnaGrid("FeRecepc", "Fecha recepción", 100, 10, 200, 15, false, true, true, "Izquierda", 1);
                objZalvovexGridBaseClass.setFecha("FeRecepc", "dd/MM/yyyy");
                objZalvovexGridBaseClass.setPermitirSumarios("FeRecepc", false);
                objZalvovexGridBaseClass.InsertarColumnaGrid("Precio", "Precio", 100, 1, 600, 40, false, true, true, "Derecha", 1);
                objZalvovexGridBaseClass.setMoneda("Precio");
                objZalvovexGridBaseClass.InsertarColumnaGrid("Unidades", "Unidades", 90, 1, 600, 20, false, true, true, "Derecha", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("DiasEntr", "Días entrega", 80, 10, 800, 50, false, true, true, "Derecha", 1);

                // The grid identifier is derived from the Tag, giving "0700135-1" for the screen
                // "0700135".
                objZalvovexGridBaseClass.IdFormulario = "0700135";
                this.objZalvovexWinGrid.Tag = "0700135-1";
                objZalvovexGridBaseClass.IdGrid = this.objZalvovexWinGrid.Tag.ToString();

                // Stops at the first role that has permission on "0700135". If no role has it,
                // IdRol is left unset. rol keeps the last role examined and is read only when
                // encontrado is true.
                bool encontrado = false;
                RolOrathor rol = null;
                this.roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
                for (int i = 0; i < roles.getSize() && !encontrado; i++)
                {
                    rol = this.roles.getAt(i);
                    encontrado = rol.tienePermisos("0700135");
                }
                if (encontrado)
                {
                    objZalvovexGridBaseClass.IdRol = rol.Codigo;
                }
            }
            /// <summary>
            /// Lazy creation: the first call builds the core through CoreFactory and later calls
            /// return the same instance.
            /// </summary>
            private ICore GetCore()
            {
                if (this.objCore == null)
                {
                    this.objCore = CoreFactory.createCore();
                }
                return this.objCore;
            }

            /// <summary>
            /// Both the work and the template are checked even when the first check fails, so both
            /// error icons are updated in one pass. An empty message clears an icon. For example,
            /// an empty work and a valid template returns false with only the work icon set.
            /// </summary>
            private bool DatosIntroducidosCorrectos()
            {
                bool respuesta = true;

                if (objZalvovexTextEditorCodigoObra.Text == "")
                {
                    this.objErrorProviderObra.SetError(this.objZalvovexTextEditorCodigoObra, Regionalizar.traducirTexto("debe seleccionar una obra"));
                    respuesta = false;
                }
                else if (!Obra.Existe(objZalvovexTextEditorCodigoObra.Text, Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderObra.SetError(this.objZalvovexTextEditorCodigoObra, Regionalizar.traducirTexto("la obra seleccionada no existe"));
                    respuesta = false;
                }
                else
                {
                    this.objErrorProviderObra.SetError(this.objZalvovexTextEditorCodigoObra, "");
                }

                if (objZalvovexNumericEditorCodigoPlantilla.Value == null)
                {
                    this.objErrorProviderPlantilla.SetError(this.objZalvovexNumericEditorCodigoPlantilla, Regionalizar.traducirTexto("debe seleccionar una plantilla"));
                    respuesta = false;
                }
                else if (!NetPlantillasWord.Existe(iCodigoPlantilla, Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderPlantilla.SetError(this.objZalvovexNumericEditorCodigoPlantilla, Regionalizar.traducirTexto("la plantilla no es correcta"));
                    respuesta = false;
                }
                else
                {
                    this.objErrorProviderPlantilla.SetError(this.objZalvovexNumericEditorCodigoPlantilla, "");
                }

                return respuesta;
            }

            /// <summary>
            /// Reloads from the screen: it takes the work from the text box and the company from
            /// the current user, overwriting sCodObra and sCodEmpresa, and applies no article
            /// filter.
            /// </summary>
            private void RefrescarGrid()
            {
                try
                {
                      sCodObra = objZalvovexTextEditorCodigoObra.Text;
                    
                    sCodEmpresa = DatosUserGeneral.Empresa;
                    objDataSetArticulos = VelvoRia.SQLOrathor.EstructuraLogica.GestionCompras.ProveedoresYArticulosConfirmadosNoContratados(sCodObra, sCodEmpresa, string.Empty, Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    objZalvovexGridBaseClass.RefrescarGrid(objDataSetArticulos);

                    // Providers with no child article rows are hidden. Generation is enabled only
                    // if some provider stays visible. For example, with three providers of which
                    // one has no articles, two remain visible and the button is enabled.
                    if (objDataSetArticulos.Tables[0].Rows.Count > 0)
                    {
                        foreach (UltraGridRow row in this.objZalvovexWinGrid.Rows)
                        {
                            if (row.ChildBands[0].Rows.Count == 0)
                            {
                                row.Hidden = true;
                            }
                        }

                        if (objZalvovexWinGrid.Rows.VisibleRowCount > 0)
                        {
                            this.objZalvovexButtonGenerarContratos.Enabled = true;
                        }
                        else
                        {
                            this.objZalvovexButtonGenerarContratos.Enabled = false;
                        }
                    }
                    else
                    {
                        this.objZalvovexButtonGenerarContratos.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("ocurrió un error inesperado al cargar los datos"), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Error);
                    Log.LogException(ex);
                }
            }

             /// <summary>
             /// Same load as RefrescarGrid, but with the company, work and article given to the
             /// constructor. The text box is not read, since it is disabled on this path.
             /// </summary>
             private void RefrescarGridCodEmpresa()
            {
                try
                {
                    objDataSetArticulos = VelvoRia.SQLOrathor.EstructuraLogica.GestionCompras.ProveedoresYArticulosConfirmadosNoContratados(sCodObra, sCodEmpresa, articulo, Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    objZalvovexGridBaseClass.RefrescarGrid(objDataSetArticulos);

                    if (objDataSetArticulos.Tables[0].Rows.Count > 0)
                    {
                        foreach (UltraGridRow row in this.objZalvovexWinGrid.Rows)
                        {
                            if (row.ChildBands[0].Rows.Count == 0)
                            {
                                row.Hidden = true;
                            }
                        }

                        if (objZalvovexWinGrid.Rows.VisibleRowCount > 0)
                        {
                            this.objZalvovexButtonGenerarContratos.Enabled = true;
                        }
                        else
                        {
                            this.objZalvovexButtonGenerarContratos.Enabled = false;
                        }
                    }
                    else
                    {
                        this.objZalvovexButtonGenerarContratos.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("ocurrió un error inesperado al cargar los datos"), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Error);
                    Log.LogException(ex);
                }
            }

            /// <summary>
            /// Does nothing beyond showing error icons if validation fails. Otherwise every
            /// contract, article assignment and document runs on one connection inside one
            /// transaction, which is committed only after all ticked providers are done.
            /// </summary>
            private void GenerarContratos()
            {
                if (DatosIntroducidosCorrectos())
                {
                    Int64 iCodigoProveedor, iCodigoContrato;
                    string sCodigoArticulo;
                    // One timestamp is taken so every contract in this run gets the same date.
                    DateTime dtFechaActual = DateTime.Now;

                    Int64 iContadorDocumentos = 0;

                    BBDD objTransaccion =  Comunicacion.BBDDOrathor.GetConexionPrincipal();

                    try
                    {
                        //Cargar la información del inputgrid en el DataSet.
                        this.objZalvovexGridBaseClass.GuardarGridEnDataSet();

                        objTransaccion.beginTransaction(true);

                      
                        foreach (DataRow rProv in objDataSetArticulos.Tables[0].Rows)
                        {
                            // Only the provider row's tick is read; ticks on article rows are
                            // ignored, and every article of a ticked provider is assigned to its
                            // contract.
                            if (Convert.ToInt32(rProv["CheckContratar"]) == 1)
                            {
                                //Guardamos el proveedor...
                                iCodigoProveedor = Convert.ToInt64(rProv["PrRCod"]);

                                //Creamos un nuevo contrato para cada proveedor.
                                iCodigoContrato = G7Contra.CrearNuevoContrato(sCodObra, iCodigoProveedor, dtFechaActual, objTransaccion);
                                //Recorremos los artículos del proveedor....
                                foreach (DataRow rArtic in rProv.GetChildRows(objDataSetArticulos.Relations[0]))
                                {
                                    //Guardamos el código del artículo
                                    sCodigoArticulo = Convert.ToString(rArtic["ArtCod"]);
                                    
                                    //Asignamos el N.Contrato a cada registro de G7ProCon....
                                    G7ProCon.AsignarContratoArticulo(sCodObra, iCodigoProveedor, sCodEmpresa, sCodigoArticulo, iCodigoContrato, objTransaccion);
                                }

                                //Generar Documento...
                                string sPathFicheroAdjunto = GenerarDocumento(iContadorDocumentos = iContadorDocumentos + 1, iCodigoContrato, objTransaccion);
                                
                                //Comprobar si hay que enviar e-mail
                                if (this.objZalvovexCheckEditorEnviarEmail.Checked)
                                {
                                    // Runs inside the transaction. An email error that
                                    // EnviarDocumento rethrows aborts the loop and rolls back
                                    // every contract of this run.
                                    EnviarDocumento(iCodigoProveedor, sPathFicheroAdjunto, objTransaccion);
                                }
                            }
                        }
                        // The grid is refreshed only after the commit, through the same path that
                        // loaded it, so it re-queries with the committed assignments.
                        objTransaccion.commitTransaction();
                        //Refrescamos el grid....


                        if (empresaFromUsuario)
                        {
                            RefrescarGrid();  
                        }
                        else
                        {
                            RefrescarGridCodEmpresa();
                        } 
                       

                        //Msg de contratos generados....
                        ZalvovexMessageBox.Show(Regionalizar.traducirTexto("contratos generados:") + " " + iContadorDocumentos, Regionalizar.traducirTexto("información"), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        // Any failure rolls back every contract of this run, and the message tells
                        // the user that none was generated.
                        Log.LogException(ex);
                        objTransaccion.rollbackTransaction();
                        ZalvovexMessageBox.Show(Regionalizar.traducirTexto("error inesperado al generar los contratos.", "no se generó ningún nuevo contrato"), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Error);                        
                    }
                }
            }

            /// <summary>
            /// The output name is "ContratoArticulos" plus the counter, for example
            /// "ContratoArticulos2" for the second contract. The document uses the selected
            /// template and the Imprimir check, and the returned full path becomes the email
            /// attachment.
            /// </summary>
            private string GenerarDocumento(Int64 iContadorDocumentos, Int64 iCodigoContrato, BBDD objBBDD)
            {
                GeneradorDeDocumentos obGeneradorDocumentos = new GeneradorDeDocumentos(this.iCodigoPlantilla, objBBDD, "ContratoArticulos" + Convert.ToString(iContadorDocumentos));
                PlantillaRTF plantilla = new PlantillaRTF(obGeneradorDocumentos);
                plantilla.ContratoSuministroArticulos(iCodigoContrato, this.objZalvovexCheckEditorImprimir.Checked);
                return obGeneradorDocumentos.RutaCompletaYNombreArchivoRTFGenerado();
            }

            /// <summary>
            /// Sender address, SMTP server and login come from UserSG, and the recipient from the
            /// provider's record. The body ends with the company description read through the same
            /// transaction.
            /// </summary>
            private void EnviarDocumento(Int64 iCodigoProveedor, string sPathFicheroAdjunto, BBDD objTransaccion)
            {
                try
                {
                    ArrayList arrayList = new ArrayList();
                    arrayList.Add((object)sPathFicheroAdjunto);
                    string mensaje = "Apreciados Srs.:\n\nRogamos revisen y firmen, en caso de conformidad, el contrato que se adjunta.\n\nReciban un afectuoso saludo.\n\n" + Empresa.Descripcion(objTransaccion);
                    BrariTor.Email.EnviarCorreo(UserSG.MailDireccion(objTransaccion), RePro.Email(iCodigoProveedor, objTransaccion), "Firma de contrato", mensaje, UserSG.MailServidorSMTP(objTransaccion), UserSG.MailLogin(objTransaccion), UserSG.MailPassword(objTransaccion), arrayList);
                }
                catch (GarlaVan.BrariTorException e)
                {
                    // Code 24 only shows a message naming the provider, so generation continues
                    // with the next provider. Any other code is rethrown to GenerarContratos,
                    // which rolls back.
                    if (e.GetCodigo() == 24)
                    {
                        ZalvovexMessageBox.Show(Regionalizar.traducirTexto("no se pudo enviar el email al siguiente proveedor: " + RePro.NombreCompleto(iCodigoProveedor, objTransaccion)), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Error);
                    }
                    else
                    {
                        throw e;
                    }
                }
            }

            /// <summary>
            /// Callback from the template selection forms. Element 0 is the command name and
            /// element 1 must be a boxed Int32, or the cast throws and the error form is shown.
            /// Unknown commands are ignored.
            /// </summary>
            public void Mensaje(ArrayList objArrayList)
            {
                try
                {
                    string command = (string)objArrayList[0];
                    // Both command names match the two forms opened in
                    // objZalvovexButtonBusquedaPlantilla_Click and are handled alike.
                    if (command == "SeleccionPlantillaBoundForm")
                    {
                        this.iCodigoPlantilla = (Int32)objArrayList[1];
                   
                        this.objZalvovexNumericEditorCodigoPlantilla.Value = iCodigoPlantilla;
                        this.objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodigoPlantilla, Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                    else if (command == "FormSeleccionPlantilla")
                    {
                        this.iCodigoPlantilla = (Int32)objArrayList[1];
                 
                        this.objZalvovexNumericEditorCodigoPlantilla.Value = iCodigoPlantilla;
                        this.objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodigoPlantilla, Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                }
                catch (GarlaVan.BrariTorException e)
                {
                    Zalvovex.WinForms.Util.FormException objGarlaVanistema = new FormException(e);
                    objGarlaVanistema.ShowDialog();
                }
                catch (Exception e)
                {
                    Zalvovex.WinForms.Util.FormException objGarlaVanistema = new FormException(e);
                    objGarlaVanistema.ShowDialog();
                }
            }
        #endregion
        #region EVENTOS

            /// <summary>
            /// The company selector of the main menu is disabled each time this form becomes active
            /// and re-enabled when it closes. Focus returns to the work code on every activation.
            /// </summary>
            private void FormGeneracionContratos_Activated(object sender, System.EventArgs e)
            {
                Comunicacion.MenuPrincipal.getFormMenuPrincipal().DisableComboEmpresa();
                this.objZalvovexTextEditorCodigoObra.Focus();
            }

            /// <summary>
            /// Only the first row of the search result is used, with column 0 as the code and
            /// column 1 as the description. An empty result leaves both fields unchanged.
            /// </summary>
            private void objZalvovexButtonBusquedaObras_Click(object sender, System.EventArgs e)
            {
                try
                {
                    DataTable codObra = Busquedas.ObrasEnEjecucion(DatosUserGeneral.Empresa);

                    if (codObra.Rows.Count > 0)
                    {
                        objZalvovexTextEditorCodigoObra.Text = Convert.ToString(codObra.Rows[0][0]);
                        objZalvovexTextEditorDescripcionObra.Text = Convert.ToString(codObra.Rows[0][1]);
                    }
                }
                catch (GarlaVan.BrariTorException ex)
                {
                    Zalvovex.WinForms.Util.FormException objGarlaVanistema = new FormException(ex);
                    objGarlaVanistema.ShowDialog();
                }
                catch (Exception ex)
                {
                    Zalvovex.WinForms.Util.FormException objGarlaVanistema = new FormException(ex);
                    objGarlaVanistema.ShowDialog();
                }
            }

            /// <summary>
            /// Looks up the description with the trimmed code but leaves the typed text untrimmed.
            /// An empty or blank code skips the lookup and keeps the old description.
            /// </summary>
            private void objZalvovexTextEditorCodigoObra_Leave(object sender, System.EventArgs e)
            {
                try
                {
                    if (!this.objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
                    {
                        this.objZalvovexTextEditorDescripcionObra.Text = Obra.Descripcion(this.objZalvovexTextEditorCodigoObra.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                }
                catch (GarlaVan.BrariTorException ex)
                {
                    Zalvovex.WinForms.Util.FormException objGarlaVanistema = new FormException(ex);
                    objGarlaVanistema.ShowDialog();
                }
                catch (Exception ex)
                {
                    Zalvovex.WinForms.Util.FormException objGarlaVanistema = new FormException(ex);
                    objGarlaVanistema.ShowDialog();
                }
            }

            /// <summary>
            /// The dialog is modal, so when it returns Mensaje may already have set
            /// iCodigoPlantilla. The editor and description are then refreshed from the field, so
            /// closing without a selection shows the previous code again, which starts at 0.
            /// </summary>
            private void objZalvovexButtonBusquedaPlantilla_Click(object sender, System.EventArgs e)
            {
                if (VelvoRia.Config.Configuration.DevelopmentMode)
                {
                    ORATHOR.ModuloComunes.Configuraciones.SeleccionPlantillaBoundForm form = Comunicacion.ModuloComunes.getSeleccionPlantillaBoundForm(TipoPlantilla.SuministroArticulos, this.Name);
                    form.ShowDialog(this);
                }
                else
                {
                    ORATHOR.ModuloComunes.Configuraciones.FormSeleccionPlantilla form = Comunicacion.ModuloComunes.getFormSeleccionPlantilla(TipoPlantilla.SuministroArticulos, this.Name);
                    form.ShowDialog(this);
                }
                this.objZalvovexNumericEditorCodigoPlantilla.Value = this.iCodigoPlantilla;
                this.objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(this.iCodigoPlantilla, TipoPlantilla.SuministroArticulos, Comunicacion.BBDDOrathor.GetConexionPrincipal());
            }

            /// <summary>
            /// An empty editor leaves iCodigoPlantilla and the description as they were.
            /// </summary>
            private void objZalvovexNumericEditorCodigoPlantilla_Leave(object sender, System.EventArgs e)
            {
                if (this.objZalvovexNumericEditorCodigoPlantilla.Value != System.DBNull.Value)
                {
                    this.iCodigoPlantilla = Convert.ToInt64(this.objZalvovexNumericEditorCodigoPlantilla.Value);
                    this.objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(this.iCodigoPlantilla, TipoPlantilla.SuministroArticulos, Comunicacion.BBDDOrathor.GetConexionPrincipal());
                }
            }

            /// <summary>
            /// Keeps using the load path chosen by the constructor.
            /// </summary>
            private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
            {
                if (this.empresaFromUsuario)
                {
                    RefrescarGrid();
                }
                else
                {
                    RefrescarGridCodEmpresa();
                }
            }

            private void objZalvovexButtonGenerarContratos_Click(object sender, System.EventArgs e)
            {
                GenerarContratos();
            }

            /// <summary>
            /// Only top-level provider rows are affected, and hidden providers are skipped. Article
            /// rows are not ticked because generation reads only the provider tick.
            /// </summary>
            private void objZalvovexButtonSeleccionarTodos_Click(object sender, System.EventArgs e)
            {
                foreach (UltraGridRow row in this.objZalvovexWinGrid.Rows)
                {
                    if (!row.Hidden)
                    {
                        row.Cells["CheckContratar"].Value = 1;
                    }
                }
            }

            private void objZalvovexTextEditorCodigoObra_ValueChanged(object sender, System.EventArgs e)
            {
                this.objErrorProviderObra.SetError(this.objZalvovexTextEditorCodigoObra, "");
            }

            /// <summary>
            /// Undoes the company selector lock from Activated and releases this form's reference,
            /// keyed by its Name.
            /// </summary>
            private void FormGeneracionContratos_Closed(object sender, System.EventArgs e)
            {
                Comunicacion.MenuPrincipal.getFormMenuPrincipal().EnableComboEmpresa();
                Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
            }
            /// <summary>
            /// Appends the identifier to the current title. It is called once per constructor; a
            /// second call would append it again.
            /// </summary>
            public void setScreenId()
            {
                ScreenId id = new ScreenId("07", "0700135");
                this.Text = this.Text + id;
            }

        /// <summary>
        /// Casts the Int64 field to int. Values from the editor are limited to 0–999 and Mensaje
        /// sets it from an Int32, so the cast keeps the value.
        /// </summary>
        public int getCodigoPlantilla()
        {
            return (int)iCodigoPlantilla;
        }

        #endregion
    }
}
