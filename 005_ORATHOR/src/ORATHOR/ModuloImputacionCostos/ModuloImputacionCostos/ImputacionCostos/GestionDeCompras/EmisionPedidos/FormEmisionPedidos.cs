/*
 * Implements the purchase-order issuing screen for a single work code: it lists contracted
 * articles in a grid, lets the user enter the units to order and the delivery date, and turns
 * those rows into order headers, order lines and generated documents. InitializeForm builds the
 * grid and loads role settings. The Leave and search handlers fill the work code, the template
 * code and their descriptions. objZalvovexButtonGenerarPedidos_Click validates through
 * ComprobacionesErrorProvider, groups grid rows into local orders, writes them inside one
 * transaction, and calls GenerarDocumento and EnviarDocumento once per order. Template codes and
 * the regeneration date arrive from the dialogs through Mensaje, which writes them into the shared
 * fields iCodigoPlantilla and objDateTimeRegeneracion.
 */
using Infragistics.Win.UltraWinGrid;
using ORATHOR.Comunicacion;
using ORATHOR.ModuloComunes.Configuraciones;
using Zalvovex.BasesDatos;
using WelriTor;
using GarlaVan;
using BrariTor;
using BrariTor.GeneracionDeDocumentos;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.Config;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using TipoPlantilla = VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.EmisionPedidos
{
	/// <summary>
	/// Descripción breve de FormEmisionPedidos.
	/// </summary>
	public class FormEmisionPedidos : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
		private WelriTor.ZalvovexPanel objZalvovexPanelFiltro;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
		private WelriTor.ZalvovexLabel objZalvovexLabelObra;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaObras;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGridPedidos;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPlantilla;
		private WelriTor.ZalvovexLabel objZalvovexLabelPlantilla;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaPlantilla;
		private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorImprimir;
		private WelriTor.ZalvovexButton objZalvovexButtonRegenerarPedidos;
		private WelriTor.ZalvovexButton objZalvovexButtonGenerarPedidos;
		private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorEnviarEmail;
		/// <summary>
		/// Template code entry limited to 0–999 by the designer; its Leave handler copies the value
		/// into iCodigoPlantilla, which is the value validation and document generation actually
		/// use.
		/// </summary>
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCodigoPlantilla;
		private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
		private System.Windows.Forms.ErrorProvider objErrorProviderCodigoObra;
		private System.Windows.Forms.ErrorProvider objErrorProviderCodigoPlantilla;
		/// <summary>
		/// Variable del diseñador requerida
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Selected template code; 0 means none is selected, and ComprobacionesErrorProvider
		/// rejects that value. It is set by the numeric editor's Leave handler and by Mensaje when
		/// a selection dialog replies.
		/// </summary>
		private long iCodigoPlantilla = 0;
		/// <summary>
		/// Data behind the pedidos grid; Refrescar replaces it with a new DataSet on every refresh
		/// instead of refilling it.
		/// </summary>
		private System.Data.DataSet objDataSetPedidos;
		private WelriTor.ZalvovexPanel zalvovexPanel1;
		/// <summary>
		/// Wrapper that binds objDataSetPedidos to the grid and owns column setup, per-role layout
		/// and refreshes.
		/// </summary>
		private Zalvovex.Interfaces.ZalvovexGridClass objZalvovexGridClassPedidos;
		/// <summary>
		/// Roles of the current user, read once in InitializeForm to find the first role that
		/// grants this screen.
		/// </summary>
		private BusinessContainer<RolOrathor> roles;
		/// <summary>
		/// Created on first use by GetCore; do not read it directly, because it stays null until
		/// then.
		/// </summary>
		private ICore objCore = null;
		/// <summary>
		/// Regeneration limit date. The regenerate handler resets it before showing the date
		/// dialog, and Mensaje writes it when the message comes from "FormPeticionFecha".
		/// </summary>
		private System.DateTime objDateTimeRegeneracion = new DateTime();
		
		/// <summary>
		/// The call order matters: controls must exist before InitializeForm configures them and
		/// loads data. The translation pass runs over the finished control tree, and setScreenId
		/// runs last so its suffix is appended to whatever title is in place by then.
		/// </summary>
		public FormEmisionPedidos()
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
			InitializeForm();
			// Translates the form's controls for the user's language using the same screen id
			// "0700133" that is used for permissions and grid layout.
			Regionalizar.recorrerControles(this, "0700133", DatosUser.Idioma);
			// Appends the screen identifier to the window title.
			this.setScreenId();
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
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

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador, no se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.objZalvovexPanelFiltro = new WelriTor.ZalvovexPanel();
			this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexLabelObra = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonBusquedaObras = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGridPedidos = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexTextEditorDescripcionPlantilla = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelPlantilla = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaPlantilla = new WelriTor.ZalvovexButton();
			this.objZalvovexCheckEditorImprimir = new WelriTor.ZalvovexCheckEditor();
			this.objZalvovexButtonRegenerarPedidos = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonGenerarPedidos = new WelriTor.ZalvovexButton();
			this.objZalvovexCheckEditorEnviarEmail = new WelriTor.ZalvovexCheckEditor();
			this.objZalvovexNumericEditorCodigoPlantilla = new WelriTor.ZalvovexNumericEditor();
			this.objErrorProviderCodigoObra = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderCodigoPlantilla = new System.Windows.Forms.ErrorProvider(this.components);
			this.zalvovexPanel1 = new WelriTor.ZalvovexPanel();
			this.objZalvovexPanelFiltro.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridPedidos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoPlantilla)).BeginInit();
			this.zalvovexPanel1.SuspendLayout();
			this.SuspendLayout();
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
			this.objZalvovexPanelFiltro.Size = new System.Drawing.Size(761, 33);
			this.objZalvovexPanelFiltro.SoloLectura = false;
			this.objZalvovexPanelFiltro.TabIndex = 0;
			// 
			// objZalvovexTextEditorDescripcionObra
			// 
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
			this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(489, 21);
			this.objZalvovexTextEditorDescripcionObra.SoloLectura = true;
			this.objZalvovexTextEditorDescripcionObra.TabIndex = 3;
			this.objZalvovexTextEditorDescripcionObra.TabStop = false;
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(664, 6);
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
			// objZalvovexLabelObra
			// 
			this.objZalvovexLabelObra.Clave = false;
			this.objZalvovexLabelObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelObra.Location = new System.Drawing.Point(8, 9);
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
			// objZalvovexWinGridPedidos
			// 
			this.objZalvovexWinGridPedidos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridPedidos.Clave = false;
			this.objZalvovexWinGridPedidos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridPedidos.Cursor = System.Windows.Forms.Cursors.Default;
			this.objZalvovexWinGridPedidos.Location = new System.Drawing.Point(8, 90);
			this.objZalvovexWinGridPedidos.ModificableDiseño = true;
			this.objZalvovexWinGridPedidos.ModificableHabilitado = true;
			this.objZalvovexWinGridPedidos.ModificableVisible = false;
			this.objZalvovexWinGridPedidos.Name = "objZalvovexWinGridPedidos";
			this.objZalvovexWinGridPedidos.ZalvovexVisible = true;
			this.objZalvovexWinGridPedidos.Size = new System.Drawing.Size(767, 469);
			this.objZalvovexWinGridPedidos.SoloLectura = false;
			this.objZalvovexWinGridPedidos.TabIndex = 3;
			this.objZalvovexWinGridPedidos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridPedidos.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.objZalvovexWinGridPedidos_InitializeLayout);
			// 
			// objZalvovexTextEditorDescripcionPlantilla
			// 
			this.objZalvovexTextEditorDescripcionPlantilla.Clave = false;
			this.objZalvovexTextEditorDescripcionPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionPlantilla.Enabled = false;
			this.objZalvovexTextEditorDescripcionPlantilla.Location = new System.Drawing.Point(143, 5);
			this.objZalvovexTextEditorDescripcionPlantilla.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionPlantilla.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionPlantilla.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionPlantilla.Name = "objZalvovexTextEditorDescripcionPlantilla";
			this.objZalvovexTextEditorDescripcionPlantilla.ReadOnly = true;
			this.objZalvovexTextEditorDescripcionPlantilla.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcionPlantilla.Size = new System.Drawing.Size(182, 21);
			this.objZalvovexTextEditorDescripcionPlantilla.SoloLectura = true;
			this.objZalvovexTextEditorDescripcionPlantilla.TabIndex = 3;
			this.objZalvovexTextEditorDescripcionPlantilla.TabStop = false;
			// 
			// objZalvovexLabelPlantilla
			// 
			this.objZalvovexLabelPlantilla.Clave = false;
			this.objZalvovexLabelPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPlantilla.Location = new System.Drawing.Point(7, 8);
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
			this.objZalvovexButtonBusquedaPlantilla.Location = new System.Drawing.Point(110, 3);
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
			this.objZalvovexCheckEditorImprimir.Location = new System.Drawing.Point(330, 8);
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
			// objZalvovexButtonRegenerarPedidos
			// 
			this.objZalvovexButtonRegenerarPedidos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonRegenerarPedidos.Clave = false;
			this.objZalvovexButtonRegenerarPedidos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRegenerarPedidos.Location = new System.Drawing.Point(624, 4);
			this.objZalvovexButtonRegenerarPedidos.ModificableDiseño = true;
			this.objZalvovexButtonRegenerarPedidos.ModificableHabilitado = true;
			this.objZalvovexButtonRegenerarPedidos.ModificableVisible = true;
			this.objZalvovexButtonRegenerarPedidos.Name = "objZalvovexButtonRegenerarPedidos";
			this.objZalvovexButtonRegenerarPedidos.ZalvovexVisible = true;
			this.objZalvovexButtonRegenerarPedidos.Size = new System.Drawing.Size(124, 23);
			this.objZalvovexButtonRegenerarPedidos.SoloLectura = false;
			this.objZalvovexButtonRegenerarPedidos.TabIndex = 7;
			this.objZalvovexButtonRegenerarPedidos.Text = "Regenerar pedidos";
			this.objZalvovexButtonRegenerarPedidos.Click += new System.EventHandler(this.objZalvovexButtonRegenerarPedidos_Click);
			// 
			// objZalvovexButtonGenerarPedidos
			// 
			this.objZalvovexButtonGenerarPedidos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonGenerarPedidos.Clave = false;
			this.objZalvovexButtonGenerarPedidos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonGenerarPedidos.Location = new System.Drawing.Point(507, 4);
			this.objZalvovexButtonGenerarPedidos.ModificableDiseño = true;
			this.objZalvovexButtonGenerarPedidos.ModificableHabilitado = true;
			this.objZalvovexButtonGenerarPedidos.ModificableVisible = true;
			this.objZalvovexButtonGenerarPedidos.Name = "objZalvovexButtonGenerarPedidos";
			this.objZalvovexButtonGenerarPedidos.ZalvovexVisible = true;
			this.objZalvovexButtonGenerarPedidos.Size = new System.Drawing.Size(112, 23);
			this.objZalvovexButtonGenerarPedidos.SoloLectura = false;
			this.objZalvovexButtonGenerarPedidos.TabIndex = 6;
			this.objZalvovexButtonGenerarPedidos.Text = "Generar pedidos";
			this.objZalvovexButtonGenerarPedidos.Click += new System.EventHandler(this.objZalvovexButtonGenerarPedidos_Click);
			// 
			// objZalvovexCheckEditorEnviarEmail
			// 
			this.objZalvovexCheckEditorEnviarEmail.Clave = false;
			this.objZalvovexCheckEditorEnviarEmail.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCheckEditorEnviarEmail.Enabled = false;
			this.objZalvovexCheckEditorEnviarEmail.Location = new System.Drawing.Point(398, 8);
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
			this.objZalvovexNumericEditorCodigoPlantilla.Location = new System.Drawing.Point(56, 5);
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
			// objErrorProviderCodigoObra
			// 
			this.objErrorProviderCodigoObra.ContainerControl = this;
			// 
			// objErrorProviderCodigoPlantilla
			// 
			this.objErrorProviderCodigoPlantilla.ContainerControl = this;
			// 
			// zalvovexPanel1
			// 
			this.zalvovexPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.zalvovexPanel1.Clave = false;
			this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorDescripcionPlantilla);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonRegenerarPedidos);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelPlantilla);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexNumericEditorCodigoPlantilla);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonBusquedaPlantilla);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexCheckEditorEnviarEmail);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexCheckEditorImprimir);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonGenerarPedidos);
			this.zalvovexPanel1.Location = new System.Drawing.Point(8, 49);
			this.zalvovexPanel1.ModificableDiseño = true;
			this.zalvovexPanel1.ModificableHabilitado = true;
			this.zalvovexPanel1.ModificableVisible = true;
			this.zalvovexPanel1.Name = "zalvovexPanel1";
			this.zalvovexPanel1.ZalvovexVisible = true;
			this.zalvovexPanel1.Size = new System.Drawing.Size(761, 33);
			this.zalvovexPanel1.SoloLectura = false;
			this.zalvovexPanel1.TabIndex = 4;
			// 
			// FormEmisionPedidos
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(781, 566);
			this.Controls.Add(this.zalvovexPanel1);
			this.Controls.Add(this.objZalvovexPanelFiltro);
			this.Controls.Add(this.objZalvovexWinGridPedidos);
			this.Name = "FormEmisionPedidos";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Emisión de pedidos";
			this.Closed += new System.EventHandler(this.FormEmisionPedidos_Closed);
			this.objZalvovexPanelFiltro.ResumeLayout(false);
			this.objZalvovexPanelFiltro.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridPedidos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoPlantilla)).EndInit();
			this.zalvovexPanel1.ResumeLayout(false);
			this.zalvovexPanel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Método que inicializa los diferentes componentes y datos del formulario.
		/// </summary>
		private void InitializeForm()
		{
            // All loading in this method uses the main connection; no transaction is opened here.
            Zalvovex.BasesDatos.BBDD objTransaccion = BBDDOrathor.GetConexionPrincipal();
			objErrorProviderCodigoObra.SetIconAlignment(objZalvovexTextEditorCodigoObra, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
			objErrorProviderCodigoObra.SetIconPadding(objZalvovexTextEditorCodigoObra, 2);
			objErrorProviderCodigoPlantilla.SetIconAlignment(objZalvovexNumericEditorCodigoPlantilla, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
			objErrorProviderCodigoPlantilla.SetIconPadding(objZalvovexNumericEditorCodigoPlantilla, 2);
			objZalvovexButtonBusquedaObras.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			objZalvovexButtonBusquedaPlantilla.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			objZalvovexButtonGenerarPedidos.Appearance.Image = IxraRex.Imagenes.GetImagenMailImprimir();
			objZalvovexButtonRegenerarPedidos.Appearance.Image = IxraRex.Imagenes.GetImagenMailImprimir();
			// Printing is on by default. Its checked state is passed to every generated document
			// and to the regeneration form.
			objZalvovexCheckEditorImprimir.Checked = true;
			//Inicialización data set
			objDataSetPedidos = new DataSet();
			// The initial query gets null as the work code, so the grid holds whatever
			// PedidosDeArticulos returns for no work until the user presses Refrescar.
			objDataSetPedidos.Tables.Add(VelvoRia.SQLOrathor.EstructuraLogica.GestionCompras.PedidosDeArticulos(null, objTransaccion));
			//Inicializar grids
			objZalvovexGridClassPedidos = new ZalvovexGridClass(ref objZalvovexWinGridPedidos, ref objDataSetPedidos, false, objTransaccion, new string[]{objDataSetPedidos.Tables[0].TableName});
			//No dejamos añadir filas
			objZalvovexGridClassPedidos.inicializarEventos();
			// Insert events are removed and row insertion is disabled, and row deletion is
			// disabled further down, so the grid can only edit rows that came from the query.
			objZalvovexGridClassPedidos.anularEventoAfterRowInsert();
			objZalvovexGridClassPedidos.anularEventoBeforeRowInsert();
			objZalvovexGridClassPedidos.setPermitirInsercionFilas(false);
			//Definición columnas
			objZalvovexGridClassPedidos.InsertarColumnaGrid("ContrCod", "C. Contrato", 100, 50, 200, 10, false, true, true, "Derecha", 0);
			objZalvovexGridClassPedidos.InsertarColumnaGrid("Fepetici", "F. Petición", 100, 50, 200, 20, false, false, false, "Derecha", 0);
			objZalvovexGridClassPedidos.InsertarColumnaGrid("DiasEntr", "Días entrega", 100, 50, 200, 16, false, true, false, "Derecha", 0);
			objZalvovexGridClassPedidos.InsertarColumnaGrid("FPCod", "F. Pago", 100, 50, 200, 10, false, true, true, "Izquierda", 0);
			objZalvovexGridClassPedidos.InsertarColumnaGrid("ArtCod", "C. artículo", 100, 50, 200, 15, false, true, true, "Izquierda", 0);
			objZalvovexGridClassPedidos.InsertarColumnaGrid("DescripcionArticulo", "Descripción artículo", 170, 85, 340, 255, false, true, true, "Izquierda", 0);
			objZalvovexGridClassPedidos.InsertarColumnaGrid("PrRCod", "Proveedor", 100, 38, 152, 5, false, true, true, "Derecha", 0);
			objZalvovexGridClassPedidos.InsertarColumnaGrid("NombreProveedor", "Nombre proveedor", 210, 105, 420, 255, false, true, true, "Izquierda", 0);
			objZalvovexGridClassPedidos.InsertarColumnaGrid("Precio", "Precio", 120, 60, 240, 18, false, true, true, "Derecha", 0);
			objZalvovexGridClassPedidos.InsertarColumnaGrid("UnidadesContratadas", "U. Contratadas", 120, 60, 240, 16, false, true, true, "Derecha", 0);
			objZalvovexGridClassPedidos.InsertarColumnaGrid("UnidadesPedidas", "U. Pedidas", 120, 60, 240, 16, false, true, true, "Derecha", 0);
			objZalvovexGridClassPedidos.InsertarColumnaGrid("UnidadesPendientes", "U. Pendientes", 120, 60, 240, 16, false, true, true, "Derecha", 0);
			objZalvovexGridClassPedidos.InsertarColumnaGrid("UnidadesApedir", "U. A pedir", 120, 60, 240, 16, false, false, true, "Derecha", 0);
			objZalvovexGridClassPedidos.InsertarColumnaGrid("FechaEntrega", "F. Entrega", 100, 50, 200, 20, false, false, true, "Derecha", 0);
			objZalvovexGridClassPedidos.InsertarColumnaGrid("NumeroPedido", "N. Pedido", 100, 50, 200, 10, false, true, false, "Derecha", 0);
			// Precio is shown as currency and the four unit columns as decimals; the generate
			// handler converts these values with Convert.ToDecimal.
			objZalvovexGridClassPedidos.setMoneda("Precio");
			objZalvovexGridClassPedidos.setDecimal("UnidadesContratadas");
			objZalvovexGridClassPedidos.setDecimal("UnidadesPedidas");
			objZalvovexGridClassPedidos.setDecimal("UnidadesPendientes");
			objZalvovexGridClassPedidos.setDecimal("UnidadesApedir");
			objZalvovexGridClassPedidos.setPermitirBorradoFilas(false);
			//Marcamos por controlar multi columnas
			objZalvovexGridClassPedidos.IdFormulario = "0700133";
			objZalvovexWinGridPedidos.Tag = "0700133-1";
			objZalvovexGridClassPedidos.IdGrid = objZalvovexWinGridPedidos.Tag.ToString();
			//Cargamos los roles del usuario
			bool boEncontrado = false;
			RolOrathor objRol = null;
			// Loads the roles of the logged-in user through the lazily created core.
			roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			// Buscamos el formulario para el primer rol que lo contenga
			for(int i=0;i<roles.getSize() && !boEncontrado;i++)
			{
				// The loop condition stops at the first role where tienePermisos("0700133") is
				// true, so objRol is left pointing at that role. If no role matches, objRol ends
				// at the last role checked, but boEncontrado stays false.
				objRol = roles.getAt(i);
				boEncontrado = objRol.tienePermisos("0700133");
			}
			if (boEncontrado)
			{
				// IdRol is assigned only when a granting role was found; otherwise the grid class
				// keeps its default.
				objZalvovexGridClassPedidos.IdRol = objRol.Codigo;
			}
			//Refrescamos el grid
			objZalvovexGridClassPedidos.RefrescarGrid();
			// Applies the sizing and multi-line overrides after the refresh. GridCliente also runs
			// on InitializeLayout and after the Refrescar button, so the overrides survive
			// rebinding.
			GridCliente();
		}

		/// <summary>
		/// Creates the core through CoreFactory on the first call and returns the same instance on
		/// every later call.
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
		/// Método que realiza comprobaciones de los errorproviders
		/// </summary>
		/// <returns></returns>
		private bool ComprobacionesErrorProvider()
		{
			// Validates the template and the work code for both generate and regenerate. Both
			// checks always run, so both error icons can show at once, and each valid field has
			// its error text cleared with "".
			Zalvovex.BasesDatos.BBDD objTransaccion = BBDDOrathor.GetConexionPrincipal();
			bool boCorrecto = true;
			// Zero is the "no template" value left by the field initializer, and also the value a
			// user can type, since the editor allows 0.
			if (iCodigoPlantilla == 0)
			{
				this.objErrorProviderCodigoPlantilla.SetError(this.objZalvovexNumericEditorCodigoPlantilla, "Debe seleccionar un código de plantilla para poder generar o regenerar pedidos");
				boCorrecto = false;
			}
			else if(!NetPlantillasWord.Existe(this.iCodigoPlantilla, TipoPlantilla.PedidoArticulos, objTransaccion))
			{
				this.objErrorProviderCodigoPlantilla.SetError(this.objZalvovexNumericEditorCodigoPlantilla, "No existe ese código de plantilla para el tipo de plantillas " + VelvoRia.LogicaNegocio.Enumerados.ToString(TipoPlantilla.PedidoArticulos));
				boCorrecto = false;
			}
			else
			{
				// Clears an error left by an earlier failed attempt.
				this.objErrorProviderCodigoPlantilla.SetError(this.objZalvovexNumericEditorCodigoPlantilla, "");
			}
			// The work code is trimmed before the emptiness check and the existence check,
			// matching how the other handlers read it.
			if (this.objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
			{
				this.objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "Debe seleccionar un código de obra para poder generar o regenerar pedidos");
				boCorrecto = false;
			}
			else if(!Obra.Existe(this.objZalvovexTextEditorCodigoObra.Text.Trim(), objTransaccion))
			{
				this.objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "No existe ese código de obra");
				boCorrecto = false;
			}
			else
			{
				this.objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "");
			}
			// The result is true only if neither branch above set boCorrecto to false.
			return boCorrecto;
		}

		/// <summary>
		/// Método que se activa al hacer click en refrescar
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			// Reloads the grid for the current work code and then reapplies the layout overrides;
			// any exception is shown in FormException.
			try
			{
				Refrescar();
				GridCliente();
			}
			catch(BrariTorException ex)
			{
				FormException objFormException = new FormException(ex);
				objFormException.ShowDialog();
			}
			catch(Exception ex)
			{
				FormException objFormException = new FormException(ex);
				objFormException.ShowDialog();
			}
		}

		private void Refrescar()
		{
			// Builds a fresh DataSet for the trimmed work code and rebinds the grid with it.
			// Unsaved edits in the grid, such as units to order, are lost. It is also called after
			// a successful generation to show updated quantities.
			objDataSetPedidos = new DataSet();
			objDataSetPedidos.Tables.Add(VelvoRia.SQLOrathor.EstructuraLogica.GestionCompras.PedidosDeArticulos(objZalvovexTextEditorCodigoObra.Text.Trim(), BBDDOrathor.GetConexionPrincipal()));
			//Actualizamos la información de precio y disponibilidad en el grid
			objZalvovexGridClassPedidos.RefrescarGrid(objDataSetPedidos);
		}

		/// <summary>
		/// Método que se activa al hacer click sobre la busqueda de obra
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexButtonBusquedaObras_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Opens the search for works in execution of the user's company; the returned
				// table holds the chosen row.
				System.Data.DataTable objDataTable = Busquedas.ObrasEnEjecucion(DatosUserGeneral.Empresa);
				// An empty table means nothing was chosen and both fields keep their values.
				// Otherwise column 0 gives the code and column 1 the description.
				if (objDataTable.Rows.Count > 0)
				{
					this.objZalvovexTextEditorCodigoObra.Text = System.Convert.ToString(objDataTable.Rows[0][0]);
					this.objZalvovexTextEditorDescripcionObra.Text = System.Convert.ToString(objDataTable.Rows[0][1]);
				}
			}
			catch(BrariTorException ex)
			{
				FormException objFormException = new FormException(ex);
				objFormException.ShowDialog();
			}
			catch(Exception ex)
			{
				FormException objFormException = new FormException(ex);
				objFormException.ShowDialog();
			}
		}

		/// <summary>
		/// Método que se activa al cambiar el valor de la obra
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexTextEditorCodigoObra_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// A blank code leaves the description as it was; a non-blank code is looked up on
				// every leave.
				if (!this.objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
				{
					this.objZalvovexTextEditorDescripcionObra.Text = Obra.Descripcion(this.objZalvovexTextEditorCodigoObra.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
				}
			}
			catch(BrariTorException ex)
			{
				FormException objFormException = new FormException(ex);
				objFormException.ShowDialog();
			}
			catch(Exception ex)
			{
				FormException objFormException = new FormException(ex);
				objFormException.ShowDialog();
			}
		}

		/// <summary>
		/// Método que se activa al hacer click sobre la búsqueda de plantillas
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexButtonBusquedaPlantilla_Click(object sender, System.EventArgs e)
		{
			// DevelopmentMode picks which of two selection dialogs is shown. Both receive this
			// form's Name so they can send their choice back through Mensaje, which sets
			// iCodigoPlantilla before ShowDialog returns.
			if (Configuration.DevelopmentMode)
			{
				SeleccionPlantillaBoundForm objform = ORATHOR.Comunicacion.ModuloComunes.getSeleccionPlantillaBoundForm(TipoPlantilla.PedidoArticulos, this.Name);
				objform.ShowDialog(this);
			}
			else
			{
				FormSeleccionPlantilla objform = ORATHOR.Comunicacion.ModuloComunes.getFormSeleccionPlantilla(TipoPlantilla.PedidoArticulos, this.Name);
				objform.ShowDialog(this);
			}
			// Runs after the dialog closes whether or not a template was chosen; if none was
			// chosen, the editor is reset to the current iCodigoPlantilla.
			this.objZalvovexNumericEditorCodigoPlantilla.Value = this.iCodigoPlantilla;
			this.objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(this.iCodigoPlantilla, TipoPlantilla.PedidoArticulos, BBDDOrathor.GetConexionPrincipal());
		}

		/// <summary>
		/// Método que se activa al cambiar el código de plantilla
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexNumericEditorCodigoPlantilla_Leave(object sender, System.EventArgs e)
		{
			// A cleared editor (DBNull) leaves iCodigoPlantilla and the description unchanged, so
			// the previous template stays selected.
			if (this.objZalvovexNumericEditorCodigoPlantilla.Value != System.DBNull.Value)
			{
				this.iCodigoPlantilla = System.Convert.ToInt64(this.objZalvovexNumericEditorCodigoPlantilla.Value);
                this.objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(this.iCodigoPlantilla, TipoPlantilla.PedidoArticulos, BBDDOrathor.GetConexionPrincipal());
			}
		}

		/// <summary>
		/// Método que se activa al hacer click sobre el botón 'Generar pedidos'
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexButtonGenerarPedidos_Click(object sender, System.EventArgs e)
		{
			// Nothing happens unless both codes pass validation. After that, every database write,
			// document and e-mail for the run happens inside one transaction on the main
			// connection.
			if (ComprobacionesErrorProvider())
			{
				Zalvovex.BasesDatos.BBDD objTransaccion = BBDDOrathor.GetConexionPrincipal();
				//Generación de documentos
				System.Data.DataTable objDataTablePedidos;
				try
				{
					// The transaction is committed in the empty-grid branch and after all orders,
					// and rolled back in both catch blocks.
					objTransaccion.beginTransaction();
					//Estructura de datos conteniendo la información del pedido
					objDataTablePedidos = new DataTable();
					// Working table of local orders: one row per grid row with non-zero units,
					// tagged with a local order number that groups rows sharing contract, payment
					// form, supplier and delivery date.
					objDataTablePedidos.Columns.Add("NumeroPedido", System.Type.GetType("System.Int64"));
					objDataTablePedidos.Columns.Add("UnidadesApedir", System.Type.GetType("System.Decimal"));
					objDataTablePedidos.Columns.Add("CodigoContrato", System.Type.GetType("System.Int64"));
					objDataTablePedidos.Columns.Add("FormaPago", System.Type.GetType("System.String"));
					objDataTablePedidos.Columns.Add("FechaEntrega", System.Type.GetType("System.DateTime"));
					objDataTablePedidos.Columns.Add("CodigoArticulo", System.Type.GetType("System.String"));
					objDataTablePedidos.Columns.Add("DescripcionArticulo", System.Type.GetType("System.String"));
					objDataTablePedidos.Columns.Add("CodigoProveedor", System.Type.GetType("System.Int64"));
					objDataTablePedidos.Columns.Add("Precio", System.Type.GetType("System.Decimal"));
					string sCodigoObra = this.objZalvovexTextEditorCodigoObra.Text.Trim();
					// The company is taken from the work, and it scopes the order and line
					// numbering below.
					string sCodigoEmpresa = Obra.Empresa(sCodigoObra, objTransaccion);
					// Local order counter, starting at 0 and pre-incremented, so the first new
					// group gets number 1.
					long iNumeroDePedido = 0;
					//Guarda el número de la fila en curso
					int iPosicionFila = 0;
					// First pass: grid rows with UnidadesApedir equal to 0 are skipped;
					// iPosicionFila counts every grid row, skipped or not.
					foreach (UltraGridRow objUltraGridRow in this.objZalvovexWinGridPedidos.Rows)
					{
						if (System.Convert.ToDecimal(objUltraGridRow.Cells["UnidadesApedir"].Value) != 0)
						{
							DataRow objRow = objDataTablePedidos.NewRow();
							decimal decUnidadesApedir = System.Convert.ToDecimal(objUltraGridRow.Cells["UnidadesApedir"].Value);
							long iCodigoContrato = System.Convert.ToInt64(objUltraGridRow.Cells["ContrCod"].Value);
							string sCodigoFp = System.Convert.ToString(objUltraGridRow.Cells["FPCod"].Value);
							System.DateTime objFechaEntrega = System.Convert.ToDateTime(objUltraGridRow.Cells["FechaEntrega"].Value);
							string sCodigoArticulo = System.Convert.ToString(objUltraGridRow.Cells["ArtCod"].Value);
							string sDescripcionArticulo = System.Convert.ToString(objUltraGridRow.Cells["DescripcionArticulo"].Value);
							long iCodigoProveedor = System.Convert.ToInt64(objUltraGridRow.Cells["PrRCod"].Value);
							decimal decPrecio = System.Convert.ToDecimal(objUltraGridRow.Cells["Precio"].Value);
							bool Encontrado = false;
							int i = 0;
							// Looks for an existing working row with the same contract, payment
							// form, supplier and delivery date, a non-zero order number and
							// non-zero units, whose index i in the working table differs from
							// iPosicionFila. The article is not part of the key, so different
							// articles fall into the same order. The first match gives its order
							// number to the new row.
							foreach (DataRow objFila in objDataTablePedidos.Rows)
							{
								/*
								 * iPosicionFila debe ser diferente a la posición de la fila actual para evitar duplicidades si el
								 * usuario ha marcado más de un artículo del mismo tipo, validación principal para evitar errores
								 */
								if (iPosicionFila != i && System.Convert.ToInt64(objFila["NumeroPedido"]) != 0 && System.Convert.ToDecimal(objFila["UnidadesApedir"]) != 0 && System.Convert.ToInt64(objFila["CodigoContrato"]) == iCodigoContrato && System.Convert.ToString(objFila["FormaPago"]).Equals(sCodigoFp) && System.Convert.ToInt64(objFila["CodigoProveedor"]) == iCodigoProveedor && System.Convert.ToDateTime(objFila["FechaEntrega"]) == objFechaEntrega)
								{
									//Si el pedido de ese contrato, de ese proveedor, para esa forma de pago y para esa fecha de entrega ya existe, añadimos las unidades a pedir del artículo
									objRow["NumeroPedido"] = System.Convert.ToInt64(objFila["NumeroPedido"]);
									objRow["UnidadesApedir"] = decUnidadesApedir;
									objRow["CodigoContrato"] = iCodigoContrato;
									objRow["FormaPago"] = sCodigoFp;
									objRow["FechaEntrega"] = objFechaEntrega;
									objRow["CodigoArticulo"] = sCodigoArticulo;
									objRow["DescripcionArticulo"] = sDescripcionArticulo;
									objRow["CodigoProveedor"] = iCodigoProveedor;
									objRow["Precio"] = decPrecio;
									objDataTablePedidos.Rows.Add(objRow);
									Encontrado = true;
									break;
								}
								i++;
							}
							// No match means a new group, so the row takes the next local number.
							// Example: rows for (contract 5, supplier 12, date D) and (contract 5,
							// supplier 12, date E) get numbers 1 and 2 because their dates differ.
							if (Encontrado == false)
							{
								//Si el pedido de ese contrato, de ese proveedor, para esa forma de pago y para esa fecha de entrega no existe, creamos otro nuevo pedido
								objRow["NumeroPedido"] = ++iNumeroDePedido;
								objRow["UnidadesApedir"] = decUnidadesApedir;
								objRow["CodigoContrato"] = iCodigoContrato;
								objRow["FormaPago"] = sCodigoFp;
								objRow["FechaEntrega"] = objFechaEntrega;
								objRow["CodigoArticulo"] = sCodigoArticulo;
								objRow["DescripcionArticulo"] = sDescripcionArticulo;
								objRow["CodigoProveedor"] = iCodigoProveedor;
								objRow["Precio"] = decPrecio;
								objDataTablePedidos.Rows.Add(objRow);
							}
						}
						// Incremented for every grid row, including skipped ones, so it is the
						// grid position and not the working-table position.
						iPosicionFila++;
					}
					//Controlamos en caso de que el grid esté vacío
					if (objDataTablePedidos.Rows.Count == 0)
					{
						Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("No se han introducido unidades a pedir en ninguna fila.", "Información:", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Aceptar, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Informacion);
						// With nothing to order, only the message is shown and the still-empty
						// transaction is committed.
						objTransaccion.commitTransaction();
					}
					else
					{
						//Contador de documentos generados
						long iContadorDocumentos = 0;
						/*Estructura data table para la comunicación con la clase generadora de documentos:
						 * Codigo
						 * Descripcion
						 * Descuento
						 * Unidades
						 * Precio
						 * Importe
						 */
						System.Data.DataTable objDataTableArticulos = new DataTable();
						// Lines of the order currently being built, in the column layout expected
						// by PlantillaRTF.PedidoArticulos. The table is cleared each time a new
						// order header starts.
						objDataTableArticulos.Columns.Add("Codigo", System.Type.GetType("System.String"));
						objDataTableArticulos.Columns.Add("Descripcion", System.Type.GetType("System.String"));
						objDataTableArticulos.Columns.Add("Descuento", System.Type.GetType("System.Decimal"));
						objDataTableArticulos.Columns.Add("Unidades", System.Type.GetType("System.Decimal"));
						objDataTableArticulos.Columns.Add("Precio", System.Type.GetType("System.Decimal"));
						objDataTableArticulos.Columns.Add("Importe", System.Type.GetType("System.Decimal"));
						// iNumeroPedidoAnterior starts at 0, and local numbers start at 1, so the
						// first row always opens a header.
						long iNumeroPedidoAnterior = 0;
						long iNumeroPedidoCabecera = 0;
						long iUltimaLineaGeneradaPedido = 0;
						iPosicionFila = 0;
						//Ordenamos por número de pedido local para que las filas de un mismo pedido queden consecutivas
						objDataTablePedidos.DefaultView.Sort = "NumeroPedido";
						// The default view is sorted by NumeroPedido and ToTable copies the rows
						// in that order, so rows of one local order become adjacent for the header
						// and document logic below.
						objDataTablePedidos = objDataTablePedidos.DefaultView.ToTable();
						foreach (DataRow objFila in objDataTablePedidos.Rows)
						{
							// iPosicionFila is reused here: the pre-increment reads the following
							// row and leaves the counter on it, and -1 marks the last row. Example
							// with sorted numbers 1,1,2: row 0 sees next 1, row 1 sees next 2, row
							// 2 sees -1.
							long iNumeroPedidoActual = System.Convert.ToInt64(objFila["NumeroPedido"]);
							long iNumeroPedidoSiguiente;
							if (iPosicionFila < objDataTablePedidos.Rows.Count - 1)
							{
								iNumeroPedidoSiguiente = System.Convert.ToInt64(objDataTablePedidos.Rows[++iPosicionFila]["NumeroPedido"]);
							}
							else
							{
								iNumeroPedidoSiguiente = -1;
							}
							//Datos necesarios para las líneas de pedido
							long iCodigoProveedor = System.Convert.ToInt64(objFila["CodigoProveedor"]);
							string sCodigoFp = System.Convert.ToString(objFila["FormaPago"]);
							System.DateTime objFechaEntrega = System.Convert.ToDateTime(objFila["FechaEntrega"]);
							System.DateTime objFechaCreacionPedido = System.DateTime.Now;
							string sCodigoArticulo = System.Convert.ToString(objFila["CodigoArticulo"]);
							decimal decPrecioBase = System.Convert.ToDecimal(objFila["Precio"]);
							// Discount and VAT are looked up per work, supplier, company and
							// article inside the transaction.
							decimal decDescuento = VelvoRia.SQLOrathor.Tablas.G7ProCon.Descuento(sCodigoObra, iCodigoProveedor, sCodigoEmpresa, sCodigoArticulo, objTransaccion);
							string sPorcentajeIva = VelvoRia.SQLOrathor.Tablas.G7ProCon.Iva(sCodigoObra, iCodigoProveedor, sCodigoEmpresa, sCodigoArticulo, objTransaccion);
							// The line amount is price × units minus that product's discount
							// percentage. Example: price 10, units 5, discount 20 gives 50 −
							// 50/100×20 = 40. It is stored both as Importe and as the order line's
							// amount.
							decimal decUnidadesaPedir = System.Convert.ToDecimal(objFila["UnidadesApedir"]);
							//El importe de la línea siempre será el precio base por las unidades menos el descuento
							decimal decPrecio = decPrecioBase * decUnidadesaPedir - decPrecioBase * decUnidadesaPedir / 100 * decDescuento;
							//Datos necesarios en la cabecera del pedido
							DataRow objRowProveedor = VelvoRia.SQLOrathor.Tablas.RePro.GetDatosProveedor(iCodigoProveedor, objTransaccion).Rows[0];
							string sCifProveedor = System.Convert.ToString(objRowProveedor["PrRDNI"]);
							string sNombreProveedor = VelvoRia.SQLOrathor.Tablas.RePro.NombreCompleto(iCodigoProveedor, objTransaccion);
							string sDireccionProveedor = System.Convert.ToString(objRowProveedor["PrRDir"]);
							long iCodigoPostalProveedor = System.Convert.ToInt64(objRowProveedor["PrRCP"]);
							string sTelefonoProveedor = System.Convert.ToString(objRowProveedor["PrRTel"]);
							//Datos necesarios para las líneas de pedido referentes al nombre de unidad (no ID)
							string sIdMunitari = VelvoRia.SQLOrathor.Tablas.AcopNece.GetUnitarioCorrespondienteAArticulo(sCodigoObra, sCodigoEmpresa, sCodigoArticulo, objTransaccion);
							string sUnitari = VelvoRia.SQLOrathor.Tablas.Munitari.DescripcionUnitario(VelvoRia.SQLOrathor.Tablas.Obra.BaseDatosPrecios(sCodigoObra, objTransaccion), sIdMunitari, objTransaccion);
							// A change of local order number starts a new real order: it gets the
							// next order number, updates the company counter, clears the line
							// table and inserts the header before its first line.
							if (iNumeroPedidoActual != iNumeroPedidoAnterior)
							{
								// The real order number is the company's last order code plus one,
								// read inside the same transaction, so earlier orders in this run
								// are already counted.
								iNumeroPedidoCabecera = VelvoRia.SQLOrathor.Tablas.PediCab.UltimoCodigoPedido(sCodigoEmpresa, objTransaccion) + 1;
								// Line numbering continues from the last line stored for this new
								// order number; each insert pre-increments it, so the first line
								// gets that value + 1.
								iUltimaLineaGeneradaPedido = VelvoRia.SQLOrathor.Tablas.PediLin.UltimoCodigoLinea(sCodigoEmpresa, iNumeroPedidoCabecera, objTransaccion);
								//Actualizamos el último código de pedido en la tabla de empresas
								VelvoRia.SQLOrathor.Tablas.Empresa.SetPedido(sCodigoEmpresa, iNumeroPedidoCabecera, objTransaccion);
								//Insertamos una nueva fila en el dataTable
								objDataTableArticulos.Clear();
								// The first article of the order goes into the freshly cleared
								// line table.
								DataRow objRow = objDataTableArticulos.NewRow();
								objRow["Codigo"] = sCodigoArticulo;
								objRow["Descripcion"] = System.Convert.ToString(objFila["DescripcionArticulo"]);
								objRow["Descuento"] = decDescuento;
								objRow["Unidades"] = decUnidadesaPedir;
								objRow["Precio"] = decPrecioBase;
								//El importe siempre será precio por menos el descuento
								objRow["Importe"] = decPrecio;
								objDataTableArticulos.Rows.Add(objRow);
								//Guardamos la cabecera del pedido
								VelvoRia.SQLOrathor.Tablas.PediCab.Insert(sCodigoEmpresa, iNumeroPedidoCabecera, sCodigoFp, sCifProveedor, sNombreProveedor, sDireccionProveedor, iCodigoPostalProveedor, sTelefonoProveedor, objFechaEntrega, 0, 0, iCodigoProveedor, objFechaCreacionPedido, 0, objTransaccion);
								//Guardamos las lineas del pedido
								VelvoRia.SQLOrathor.Tablas.PediLin.Insert(sCodigoEmpresa, iNumeroPedidoCabecera, (iUltimaLineaGeneradaPedido += 1), iCodigoProveedor, sCodigoFp, objFechaEntrega, sCodigoArticulo, VelvoRia.LogicaNegocio.Enumerados.CentroDeNegocio.CC.ToString(), sCodigoObra + " " + VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objTransaccion), sCodigoObra, null, null, sIdMunitari, sUnitari, 0, decPrecioBase, decDescuento, sPorcentajeIva, decPrecio, decUnidadesaPedir, 0, 0, null, null, null, null, null, null, null, null, null, objFechaCreacionPedido, System.Convert.ToInt64(objFila["CodigoContrato"]), objTransaccion);
								// Records the open order so that following rows with the same
								// local number only add lines.
								iNumeroPedidoAnterior = iNumeroPedidoActual;
							}
							else
							{
								//Guardamos la línea del pedido
								DataRow objRow = objDataTableArticulos.NewRow();
								objRow["Codigo"] = sCodigoArticulo;
								objRow["Descripcion"] = System.Convert.ToString(objFila["DescripcionArticulo"]);
								objRow["Descuento"] = decDescuento;
								objRow["Unidades"] = decUnidadesaPedir;
								objRow["Precio"] = decPrecioBase;
								//El importe siempre será precio por menos el descuento
								objRow["Importe"] = decPrecio;
								objDataTableArticulos.Rows.Add(objRow);
								// Same line insert as for the first line, using the header number
								// and counter of the order already open.
								VelvoRia.SQLOrathor.Tablas.PediLin.Insert(sCodigoEmpresa, iNumeroPedidoCabecera, (iUltimaLineaGeneradaPedido += 1), iCodigoProveedor, sCodigoFp, objFechaEntrega, sCodigoArticulo, VelvoRia.LogicaNegocio.Enumerados.CentroDeNegocio.CC.ToString(), sCodigoObra + " " + VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objTransaccion), sCodigoObra, null, null, sIdMunitari, sUnitari, 0, decPrecioBase, decDescuento, sPorcentajeIva, decPrecio, decUnidadesaPedir, 0, 0, null, null, null, null, null, null, null, null, null, objFechaCreacionPedido, System.Convert.ToInt64(objFila["CodigoContrato"]), objTransaccion);
							}
							//Controlar si el siguiente pedido es de distinto número o si es el último registro de la tabla
							if (iNumeroPedidoActual != iNumeroPedidoSiguiente)
							{
								//Generación del documento (pedido/pedidos)
								string sPathFicheroAdjunto = GenerarDocumento(++iContadorDocumentos, iNumeroPedidoCabecera, sCodigoObra, iCodigoProveedor, objFechaCreacionPedido, objDataTableArticulos, objTransaccion);
								//Envío del documento al proveedor si está marcado
								if (this.objZalvovexCheckEditorEnviarEmail.Checked) EnviarDocumento(iCodigoProveedor, sPathFicheroAdjunto, objTransaccion);
							}
						}
						// Commits headers, lines and the company counter only after every document
						// and e-mail of the run has been handled; any exception before this point
						// rolls everything back.
						objTransaccion.commitTransaction();
						//Refrescamos el grid una vez hecho los pedidos
						Refrescar();
						//Mensaje explicativo final
						if (iContadorDocumentos > 0)
						{
							// iContadorDocumentos counts one document per real order, so this
							// reports the number of orders generated.
							Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Se han generado correctamente " + System.Convert.ToString(iContadorDocumentos) + " pedidos.", "Información:", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Aceptar, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Informacion);
						}
					}
				}
				catch(BrariTorException ex)
				{
					// Undoes every header, line and counter update of the run. Documents and
					// e-mails already produced are not affected by the rollback.
					objTransaccion.rollbackTransaction();
					FormException objFormException = new FormException(ex);
					objFormException.ShowDialog();
				}
				catch(Exception ex)
				{
					objTransaccion.rollbackTransaction();
					FormException objFormException = new FormException(ex);
					objFormException.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Método que genera el documento con la plantilla seleccionada
		/// </summary>
		/// <param name="iContadorDocumentos">Número de documento a generar</param>
		/// <param name="iNumeroPedido">Número del pedido relativo a esa empresa</param>
		/// <param name="sCodigoObra">Código de la obra seleccionada</param>
		/// <param name="iCodigoProveedor">Código del proveedor</param>
		/// <param name="objDateTimePedido">Fecha del pedido</param>
		/// <param name="objDataTableArticulos">Información necesaria de los artículos</param>
		/// <param name="objBBDD">Transacción</param>
		/// <returns>Path del fichero que ha sido generado</returns>
		private string GenerarDocumento(long iContadorDocumentos, long iNumeroPedido, string sCodigoObra, long iCodigoProveedor, System.DateTime objDateTimePedido, System.Data.DataTable objDataTableArticulos, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			//Motor de generación de documentos
			GeneradorDeDocumentos objGeneradorDeDocumentos = new GeneradorDeDocumentos(this.iCodigoPlantilla, objBBDD, "Pedido de artículos" + System.Convert.ToString(iContadorDocumentos));
			// The document name is "Pedido de artículos" followed by the run's document counter,
			// and the document uses the selected template through the given transaction.
			PlantillaRTF objPlantillaRTF = new PlantillaRTF(objGeneradorDeDocumentos);
			// Fills the template with the order number, work, supplier, date and article lines;
			// the Imprimir checkbox state is passed as the last argument.
			objPlantillaRTF.PedidoArticulos(iNumeroPedido, sCodigoObra, iCodigoProveedor, objDateTimePedido, objDataTableArticulos, this.objZalvovexCheckEditorImprimir.Checked);
			// Returns the path of the generated RTF, which EnviarDocumento attaches.
			return objGeneradorDeDocumentos.RutaCompletaYNombreArchivoRTFGenerado();
		}

		/// <summary>
		/// Envía el documento por correo electrónico al proveedor seleccionado
		/// </summary>
		/// <param name="iCodigoProveedor">Código del proveedor</param>
		/// <param name="sPathFicheroAdjunto">Path del fichero a adjuntar</param>
		/// <param name="objTransaccion">Transacción</param>
		private void EnviarDocumento(long iCodigoProveedor, string sPathFicheroAdjunto, BBDD objTransaccion)
		{
			try
			{
				// The generated document is the only attachment.
				ArrayList objAdjuntos = new ArrayList();
				objAdjuntos.Add(sPathFicheroAdjunto);
				string sCuerpoMensaje = "Apreciados Srs.:\n\nRogamos nos envíen, con la mayor celeridad posible, los artículos solicitados en el documento que se adjunta.\n\nReciban un afectuoso saludo.\n\n" + Empresa.Descripcion(objTransaccion);
				// Sender address, SMTP server and credentials come from UserSG, and the recipient
				// is the supplier's e-mail from RePro.
				BrariTor.Email.EnviarCorreo(UserSG.MailDireccion(objTransaccion),
					VelvoRia.SQLOrathor.Tablas.RePro.Email(iCodigoProveedor,objTransaccion),
					"Pedido de precios",sCuerpoMensaje,
					UserSG.MailServidorSMTP(objTransaccion), UserSG.MailLogin(objTransaccion),UserSG.MailPassword(objTransaccion),objAdjuntos);
			}
			catch (BrariTorException e)
			{
				// Error code 24 from the mail call only shows a warning with the supplier's name,
				// so generation goes on. Any other BrariTorException is rethrown to the generate
				// handler, which rolls back the transaction.
				if (e.GetCodigo() == 24)
				{
					Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto( "no se pudo enviar el email al siguiente proveedor: " + VelvoRia.SQLOrathor.Tablas.RePro.NombreCompleto(iCodigoProveedor,objTransaccion)), Zalvovex.WinForms.Util.Regionalizar.traducirTexto("atención"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Aceptar, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Aviso);
				}
				else
				{
					throw e;
				}
			}
		}

		/// <summary>
		/// Método de regeneración de pedidos ya generados tanto abiertos como cerrados
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexButtonRegenerarPedidos_Click(object sender, System.EventArgs e)
		{
			if (ComprobacionesErrorProvider())
			{
				// Runs only after the same template and work validation as generation; errors are
				// shown but nothing is rolled back here.
				try
				{
					//Limpiamos la variable
					objDateTimeRegeneracion = new DateTime();
					//Primero leemos la fecha límite de regeneración
					ORATHOR.Comunicacion.Global.GetFormPeticionFecha(this.Name).ShowDialog();
					//Si hemos leído la fecha, regeneraremos los pedidos
					if (!BBDDOrathor.GetConexionPrincipal().IsNulo(objDateTimeRegeneracion, System.Type.GetType("System.DateTime")))
					{
						// Regeneration is delegated to another form, which receives the work code,
						// the limit date, the template and both checkbox states.
						ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormRegenerarPedidosArticulos(this.objZalvovexTextEditorCodigoObra.Text.Trim(), objDateTimeRegeneracion, this.iCodigoPlantilla, this.objZalvovexCheckEditorImprimir.Checked, this.objZalvovexCheckEditorEnviarEmail.Checked).ShowDialog();
					}
				}
				catch(BrariTorException ex)
				{
					FormException objFormException = new FormException(ex);
					objFormException.ShowDialog();
				}
				catch(Exception ex)
				{
					FormException objFormException = new FormException(ex);
					objFormException.ShowDialog();
				}
			}
		}
		#region Implementación de Interfaces

		/// <summary>
		/// Recepción de mensajes mediante interfaz IMessageable
		/// </summary>
		/// <param name="objArrayList">ArrayList de objetos con información del emisor</param>
		public void Mensaje(ArrayList objArrayList)
		{
			try
			{
				// Element 0 is the sender's name, and it selects how element 1 is read.
				string sName = (string)objArrayList[0];
				//Forms de selección fecha regeneración
				if (sName.Equals("FormPeticionFecha"))
				{
					// Stores the date chosen in the date dialog for the regeneration handler.
					objDateTimeRegeneracion = System.Convert.ToDateTime(objArrayList[1]);
				}
				//RING 12.0: Selección de plantilla desde FormSeleccionPlantillaBoundForm
				if (sName == "SeleccionPlantillaBoundForm") 
				{
					// Both selection dialogs send the code as a boxed int, which the cast unboxes
					// before it is widened into the long field.
					this.iCodigoPlantilla = (int)objArrayList[1];
					this.objZalvovexNumericEditorCodigoPlantilla.Value = this.iCodigoPlantilla;
				}
					//RING 11.0: Selección de plantilla desde FormSeleccionPlantilla
				else if(sName == "FormSeleccionPlantilla") 
				{
					this.iCodigoPlantilla = (int)objArrayList[1];
					this.objZalvovexNumericEditorCodigoPlantilla.Value = this.iCodigoPlantilla;
				}
				// Runs for every message, including the date message, so the template description
				// is always reloaded from iCodigoPlantilla.
				this.objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(this.iCodigoPlantilla, TipoPlantilla.PedidoArticulos, BBDDOrathor.GetConexionPrincipal());
			}
			catch(BrariTorException ex)
			{
				FormException objFormException = new FormException(ex);
				objFormException.ShowDialog();
			}
			catch(Exception ex)
			{
				FormException objFormException = new FormException(ex);
				objFormException.ShowDialog();
			}
		}


		#endregion

		/// <summary>
		/// Método que se activa al cerrar el formulario y libera la referencia
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormEmisionPedidos_Closed(object sender, System.EventArgs e)
		{
			// Releases this form's entry, keyed by its Name, in the module's form registry.
			ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
		}

		#region Implementación de interfaces
		public void setScreenId()
		{
			// Builds the identifier from module "07" and screen "0700133" and appends it to the
			// title.
			ScreenId objScreenId = new ScreenId("07","0700133");
			this.Text = this.Text + objScreenId.ToString();
		}
		#endregion

		#region Métodos Privados
		
		private void objZalvovexWinGridPedidos_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// Reapplies the client overrides whenever the grid lays out a new data source.
			GridCliente();
		}
		private void GridCliente()
		{
			// Disables column resizing and enables multi-line cells and free row sizing.
			this.objZalvovexWinGridPedidos.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
			this.objZalvovexWinGridPedidos.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
			this.objZalvovexWinGridPedidos.DisplayLayout.Override.ColumnSizingArea =Infragistics.Win.UltraWinGrid.ColumnSizingArea.EntireColumn;
			this.objZalvovexWinGridPedidos.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
		}
		#endregion

	}
}
