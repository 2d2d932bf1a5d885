/*
 * Shows the articles whose price requests were made for one obra on one date, lets the user tick
 * rows and pick a template, then builds one RTF price-request document per supplier and can email
 * each one. The constructor stores the caller's values, builds the controls, and then
 * InitializeForm loads the grid, sets up its columns and looks up the user's role for the grid.
 * The template code is shared state: the constructor, the code editor's Leave handler and Mensaje
 * write it, and validation and document generation read it. Clicking Regenerar groups the ticked
 * rows by supplier code and calls RegenerarDocumento, then ReenviarDocumento for each supplier.
 * Closing the form releases its reference by form name.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Collections;

using Infragistics.Win.UltraWinGrid;

using GarlaVan;
using VelvoRia;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;
using VelvoRia.LogicaNegocio;
using Zalvovex.BasesDatos;
using IxraRex;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using BrariTor;
using BrariTor.GeneracionDeDocumentos;
using Zalvovex.WinForms;
using Zalvovex.WinForms.Util;
using WelriTor;

using VelvoRia.Config;

using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using ORATHOR.Comunicacion;
using ORATHOR.Comunicacion.ModuloImputacionCostos;
using EstructuraLogica = VelvoRia.SQLOrathor.EstructuraLogica;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.NecesidadesDeCompra {
	//=======================================================================
	public class FormRegenerarPeticionesArticulos : System.Windows.Forms.Form, IScreenId {
	//=======================================================================
		#region Atributos
		private WelriTor.ZalvovexPanel objZalvovexPanelFiltro;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
		private WelriTor.ZalvovexLabel objZalvovexLabelObra;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
		private WelriTor.ZalvovexLabel objZalvovexLabelTitular;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGridRegeneracion;
		private System.Windows.Forms.Panel objPanelPeticiones;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPlantilla;
		private WelriTor.ZalvovexLabel objZalvovexLabelPlantilla;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaPlantilla;
		private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorImprimir;
		private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorEnviarEmail;
		private WelriTor.ZalvovexButton objZalvovexButtonRegenerarPeticiones;
		private System.Windows.Forms.ErrorProvider objErrorProviderCodigoPlantilla;
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCodigoPlantilla;
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Obra code from the caller, unchanged for the form's life; it drives the grid query, the
		/// documents and the read-only obra boxes.
		/// </summary>
		private string sCodigoObra;
		/// <summary>
		/// Date of the original requests, used in the grid query, the title label and each
		/// regenerated document.
		/// </summary>
		private DateTime objDateTimeRegeneracion;
		/// <summary>
		/// Selected template code; 0 means none, and ComprobacionesErrorProvider then blocks
		/// regeneration. The editor's Leave handler and Mensaje overwrite it.
		/// </summary>
		private long iCodigoPlantilla;
		/// <summary>
		/// Only seeds the Imprimir checkbox; later code reads the checkbox's Checked state, not
		/// this field.
		/// </summary>
		private bool bImprimir;
		/// <summary>
		/// Only seeds the e-mail checkbox; the click handler reads the checkbox itself.
		/// </summary>
		private bool bEnviarEmail;
		
		/// <summary>
		/// Grid wrapper created in InitializeForm over the one-table DataSet; column setup and
		/// permissions go through it.
		/// </summary>
		private ZalvovexGridClass objZalvovexGridClassRegeneracion;
		/// <summary>
		/// The current user's roles, loaded in InitializeForm to find one with permission on this
		/// form's id.
		/// </summary>
		private BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles; 
		
		//Backend.
		private ICore objCore;
		#endregion
		
		#region Constructores
		public FormRegenerarPeticionesArticulos(string sParCodigoObra, DateTime objParDateTimeRegeneracion, long iParCodigoPlantilla, bool bParImprimir, bool bParEnviarEmail) {
		    // These fields must be set before InitializeForm runs, because it reads all five to
		    // fill the controls and query the grid data.
		    this.sCodigoObra = sParCodigoObra;
		    this.objDateTimeRegeneracion = objParDateTimeRegeneracion;
		    this.iCodigoPlantilla = iParCodigoPlantilla;
		    this.bImprimir = bParImprimir;
		    this.bEnviarEmail = bParEnviarEmail;
			
			// Necesario para admitir el Diseñador de Windows Forms
			InitializeComponent();
			
			InitializeForm();
			
			// Runs after InitializeForm, so it walks controls whose texts are already filled; the
			// same id string is used for the grid and permission lookups.
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0700143", VelvoRia.LogicaNegocio.DatosUser.Idioma);
		
			// Runs last so the screen id is appended to the title after the other texts are set.
			setScreenId();
		}	
		#endregion
	
		#region Métodos
	    /// <summary>
	    /// Clean up any resources being used.
	    /// </summary>
	    protected override void Dispose( bool disposing )
	    {
	        // Only the designer container is disposed here; it owns the error provider created
	        // with it.
	        if ( disposing )
	        {
	            if (components != null) 
	            {
	                components.Dispose();
	            }
	        }
			
			base.Dispose( disposing );
	    }

		#region Windows Forms Designer generated code
	    /// <summary>
	    /// Required method for Designer support - do not modify
	    /// the contents of this method with the code editor.
	    /// </summary>
	    private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.objZalvovexPanelFiltro = new WelriTor.ZalvovexPanel();
			this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelObra = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelTitular = new WelriTor.ZalvovexLabel();
			this.objZalvovexWinGridRegeneracion = new WelriTor.ZalvovexWinGrid();
			this.objPanelPeticiones = new System.Windows.Forms.Panel();
			this.objZalvovexTextEditorDescripcionPlantilla = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelPlantilla = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaPlantilla = new WelriTor.ZalvovexButton();
			this.objZalvovexCheckEditorImprimir = new WelriTor.ZalvovexCheckEditor();
			this.objZalvovexCheckEditorEnviarEmail = new WelriTor.ZalvovexCheckEditor();
			this.objZalvovexNumericEditorCodigoPlantilla = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexButtonRegenerarPeticiones = new WelriTor.ZalvovexButton();
			this.objErrorProviderCodigoPlantilla = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexPanelFiltro.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridRegeneracion)).BeginInit();
			this.objPanelPeticiones.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoPlantilla)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexPanelFiltro
			// 
			this.objZalvovexPanelFiltro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelFiltro.Clave = false;
			this.objZalvovexPanelFiltro.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
			this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexLabelObra);
			this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexTextEditorCodigoObra);
			this.objZalvovexPanelFiltro.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexPanelFiltro.ModificableDiseño = true;
			this.objZalvovexPanelFiltro.ModificableHabilitado = true;
			this.objZalvovexPanelFiltro.ModificableVisible = false;
			this.objZalvovexPanelFiltro.Name = "objZalvovexPanelFiltro";
			this.objZalvovexPanelFiltro.ZalvovexVisible = true;
			this.objZalvovexPanelFiltro.Size = new System.Drawing.Size(358, 31);
			this.objZalvovexPanelFiltro.SoloLectura = false;
			this.objZalvovexPanelFiltro.TabIndex = 0;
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
			this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(239, 21);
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
			this.objZalvovexLabelTitular.Text = "Marque, de las peticiones realizadas con fecha 01/01/0001, cuales desea regenerar:";
			// 
			// objZalvovexWinGridRegeneracion
			// 
			this.objZalvovexWinGridRegeneracion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.objZalvovexWinGridRegeneracion.Clave = false;
			this.objZalvovexWinGridRegeneracion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridRegeneracion.Cursor = System.Windows.Forms.Cursors.Default;
			this.objZalvovexWinGridRegeneracion.Location = new System.Drawing.Point(8, 103);
			this.objZalvovexWinGridRegeneracion.ModificableDiseño = true;
			this.objZalvovexWinGridRegeneracion.ModificableHabilitado = true;
			this.objZalvovexWinGridRegeneracion.ModificableVisible = false;
			this.objZalvovexWinGridRegeneracion.Name = "objZalvovexWinGridRegeneracion";
			this.objZalvovexWinGridRegeneracion.ZalvovexVisible = true;
			this.objZalvovexWinGridRegeneracion.Size = new System.Drawing.Size(765, 457);
			this.objZalvovexWinGridRegeneracion.SoloLectura = false;
			this.objZalvovexWinGridRegeneracion.TabIndex = 3;
			this.objZalvovexWinGridRegeneracion.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// objPanelPeticiones
			// 
			this.objPanelPeticiones.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objPanelPeticiones.Controls.Add(this.objZalvovexTextEditorDescripcionPlantilla);
			this.objPanelPeticiones.Controls.Add(this.objZalvovexLabelPlantilla);
			this.objPanelPeticiones.Controls.Add(this.objZalvovexButtonBusquedaPlantilla);
			this.objPanelPeticiones.Controls.Add(this.objZalvovexCheckEditorImprimir);
			this.objPanelPeticiones.Controls.Add(this.objZalvovexCheckEditorEnviarEmail);
			this.objPanelPeticiones.Controls.Add(this.objZalvovexNumericEditorCodigoPlantilla);
			this.objPanelPeticiones.Controls.Add(this.objZalvovexButtonRegenerarPeticiones);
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
			this.objZalvovexTextEditorDescripcionPlantilla.Size = new System.Drawing.Size(207, 21);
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
			this.objZalvovexButtonBusquedaPlantilla.Location = new System.Drawing.Point(111, 6);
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
			// objZalvovexCheckEditorEnviarEmail
			// 
			this.objZalvovexCheckEditorEnviarEmail.Clave = false;
			this.objZalvovexCheckEditorEnviarEmail.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCheckEditorEnviarEmail.Enabled = false;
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
			// objErrorProviderCodigoPlantilla
			// 
			this.objErrorProviderCodigoPlantilla.ContainerControl = this;
			// 
			// FormRegenerarPeticionesArticulos
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.objPanelPeticiones);
			this.Controls.Add(this.objZalvovexPanelFiltro);
			this.Controls.Add(this.objZalvovexLabelTitular);
			this.Controls.Add(this.objZalvovexWinGridRegeneracion);
			this.Name = "FormRegenerarPeticionesArticulos";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Regeneración de peticiones";
			this.Closed += new System.EventHandler(this.FormRegenerarPeticionesArticulos_Closed);
			this.Activated += new System.EventHandler(this.FormRegenerarPeticionesArticulos_Activated);
			this.objZalvovexPanelFiltro.ResumeLayout(false);
			this.objZalvovexPanelFiltro.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridRegeneracion)).EndInit();
			this.objPanelPeticiones.ResumeLayout(false);
			this.objPanelPeticiones.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoPlantilla)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		#region Eventos
		#region Activated
		/// <summary>
		/// Runs on every activation, not just the first, so focus returns to the template search
		/// button each time.
		/// </summary>
		private void FormRegenerarPeticionesArticulos_Activated(object sender, System.EventArgs e) {
			objZalvovexButtonBusquedaPlantilla.Focus();
		}
		#endregion
		#endregion

		#region Otros
		#region InitializeForm
		private void InitializeForm() {
			// One main connection is fetched and reused for every lookup in this method.
			BBDD objConexionBBDDOrathor = Comunicacion.BBDDOrathor.GetConexionPrincipal();
			
			// The error icon sits to the right of the template code editor, 2 pixels away.
			objErrorProviderCodigoPlantilla.SetIconAlignment(this.objZalvovexNumericEditorCodigoPlantilla, ErrorIconAlignment.MiddleRight);
			objErrorProviderCodigoPlantilla.SetIconPadding(this.objZalvovexNumericEditorCodigoPlantilla, 2);
			
			// Obra fields and the template description are display-only; only the template code
			// editor stays editable.
			this.objZalvovexTextEditorCodigoObra.Enabled = false;
			this.objZalvovexTextEditorDescripcionObra.Enabled = false;
			this.objZalvovexTextEditorDescripcionPlantilla.Enabled = false;
			
			this.objZalvovexTextEditorCodigoObra.Text = sCodigoObra;
			this.objZalvovexTextEditorDescripcionObra.Text = VelvoRia.SQLOrathor.Tablas.Obra.Descripcion(sCodigoObra, objConexionBBDDOrathor);
			this.objZalvovexNumericEditorCodigoPlantilla.Value = iCodigoPlantilla;
			// Every template lookup in this form is scoped to the PeticionPrecioArticulos template
			// type, so a code of another type finds no description.
			this.objZalvovexTextEditorDescripcionPlantilla.Text = VelvoRia.SQLOrathor.Tablas.NetPlantillasWord.Descripcion(iCodigoPlantilla, Enumerados.TipoPlantilla.PeticionPrecioArticulos, objConexionBBDDOrathor);
			this.objZalvovexCheckEditorImprimir.Checked = bImprimir;
			this.objZalvovexCheckEditorEnviarEmail.Checked = bEnviarEmail;
			
			this.objZalvovexButtonRegenerarPeticiones.Appearance.Image = IxraRex.Imagenes.GetImagenMailImprimir();

			// Replaces the designer's placeholder date with the regeneration date as
			// day/month/four-digit year.
			objZalvovexLabelTitular.Text = "Marque, de las peticiones realizadas con fecha " + objDateTimeRegeneracion.ToString("dd/MM/yyyy") + ", cuales desea regenerar:";

			DataSet ds = new DataSet();
			// The grid shows the single table returned for this obra and date, and the grid class
			// is bound to it by that table's name.
			ds.Tables.Add(EstructuraLogica.GestionCompras.ArticulosPedidoPrecio(sCodigoObra, objDateTimeRegeneracion, objConexionBBDDOrathor));

			objZalvovexGridClassRegeneracion = new ZalvovexGridClass(ref objZalvovexWinGridRegeneracion, ref ds, false, objConexionBBDDOrathor, ds.Tables[0].TableName);
			// These column names must match the cells read in the click handler: CheckRegeneracion
			// is the tick (read as 1), PrRCod groups rows by supplier, and ArtCod,
			// DescripcionArticulo, Unidades and PreObser fill the document rows.
			objZalvovexGridClassRegeneracion.InsertarColumnaGrid("CheckRegeneracion", "", 20, 20, 20, 0, false, false, true, "Derecha");
			objZalvovexGridClassRegeneracion.InsertarColumnaGrid("PrRCod", "C. Prov", 82, 50, 160, 5, false, true, true, "Derecha");
			objZalvovexGridClassRegeneracion.InsertarColumnaGrid("NombreProveedor", "Nombre proveedor", 220, 110, 440, 255, false, true, true, "Izquierda");
			objZalvovexGridClassRegeneracion.InsertarColumnaGrid("ArtCod", "Artículo", 100, 50, 200, 15, false, true, true, "Izquierda");
			objZalvovexGridClassRegeneracion.InsertarColumnaGrid("DescripcionArticulo", "Descripción artículo", 220, 110, 440, 255, false, true, true, "Izquierda");
			objZalvovexGridClassRegeneracion.InsertarColumnaGrid("Unidades", "Unidades", 100, 50, 240, 20, false, true, true, "Derecha");
			objZalvovexGridClassRegeneracion.InsertarColumnaGrid("PreObser", "Observaciones", 270, 150, 600, 255, false, true, true, "Izquierda");
			// Makes the tick column a checkbox, whose value the click handler converts to 1 when
			// ticked.
			objZalvovexGridClassRegeneracion.SetCheck("CheckRegeneracion");
			objZalvovexGridClassRegeneracion.IdFormulario = "0700143";
			// The grid id is the form id with a "-1" suffix, taken from the grid's Tag.
			objZalvovexWinGridRegeneracion.Tag = "0700143-1";
			objZalvovexGridClassRegeneracion.IdGrid = objZalvovexWinGridRegeneracion.Tag.ToString();

			//Inicio incorporación PERMISOS
			
			bool encontrado = false; 
			Rol rol = null; 

			// Roles are read by the general user name through the lazily created core.
			roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);

			// Stops at the first role with permission on this form; if none has it, rol ends as
			// the last role but is not used.
			for (int i=0; i < roles.getSize() && !encontrado; i++) {
				rol = roles.getAt(i); 
		        encontrado = rol.tienePermisos("0700143"); 
			}
			
			// The grid gets a role code only when a matching role was found; otherwise IdRol is
			// left as it was.
			if (encontrado) {
				objZalvovexGridClassRegeneracion.IdRol = rol.Codigo;
			}

			//Fin incorporación PERMISOS
			objZalvovexGridClassRegeneracion.setPermitirFiltros("CheckRegeneracion", false);
			// The tick column is left out of filters and summaries.
			objZalvovexGridClassRegeneracion.setPermitirSumarios("CheckRegeneracion", false);
			// Row deletion is off, so the list of earlier requests cannot be trimmed from the
			// grid.
			objZalvovexGridClassRegeneracion.setPermitirBorradoFilas(false);
			// Refreshes once, after all column, id and permission settings are in place.
			objZalvovexGridClassRegeneracion.RefrescarGrid();
		}
		#endregion
		
		#region GetCore
		/// <summary>
		/// Creates the core on the first call and returns the same instance afterwards.
		/// </summary>
		private ICore GetCore() {
			//Backend.
			if (objCore == null) {
				objCore = CoreFactory.createCore();
			}
			return objCore;
		}
		#endregion

		#region ComprobacionesErrorProvider
		/// <summary>
		/// Checks the stored template code, not the editor's text: 0 gives a "select a template"
		/// error, a code missing for this template type gives a "does not exist" error, and
		/// otherwise the error text is cleared with an empty string. Returns false when an error
		/// was set.
		/// </summary>
		private bool ComprobacionesErrorProvider() {
			bool bCorrecto = true;
			
			if (iCodigoPlantilla == 0) {
				objErrorProviderCodigoPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "Debe seleccionar un código de plantilla para poder generar peticiones");
				bCorrecto = false;
			} else if (!VelvoRia.SQLOrathor.Tablas.NetPlantillasWord.Existe(iCodigoPlantilla, Enumerados.TipoPlantilla.PeticionPrecioArticulos, Comunicacion.BBDDOrathor.GetConexionPrincipal())) {
				objErrorProviderCodigoPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "No existe ese código de plantilla para el tipo de plantillas " + Enumerados.ToString(Enumerados.TipoPlantilla.PeticionPrecioArticulos));
				bCorrecto = false;
			} else {
				objErrorProviderCodigoPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "");
			}
	
			return bCorrecto;
		}
		#endregion

		#region RegenerarDocumento
		/// <summary>
		/// The document name gets the running counter appended, so the second supplier's document
		/// ends in "artículos2". The Imprimir checkbox is passed through, and the full path of the
		/// generated RTF file is returned for use as the email attachment.
		/// </summary>
		private string RegenerarDocumento(long iContadorDocumentos, long iCodigoProveedor, DataTable objDataTableArticulos) {
			BBDD objConexionBBDDOrathor = Comunicacion.BBDDOrathor.GetConexionPrincipal();
			
			GeneradorDeDocumentos objGeneradorDeDocumentos = new GeneradorDeDocumentos(iCodigoPlantilla, objConexionBBDDOrathor, "Petición de precio de artículos" + Convert.ToString(iContadorDocumentos));
			PlantillaRTF plantilla = new PlantillaRTF(objGeneradorDeDocumentos);
			plantilla.PeticionPrecioArticulos(sCodigoObra, iCodigoProveedor, objDateTimeRegeneracion, objDataTableArticulos, objZalvovexCheckEditorImprimir.Checked);
		
			return objGeneradorDeDocumentos.RutaCompletaYNombreArchivoRTFGenerado();
		}
		#endregion
		
		#region ReenviarDocumento
		/// <summary>
		/// Sends one message with the regenerated file as the only attachment. Sender, SMTP server,
		/// login and password come from the current user's mail settings, the recipient is the
		/// supplier's email, and the body ends with the company description.
		/// </summary>
		private void ReenviarDocumento(long iCodigoProveedor, string sPathFicheroAdjunto) {
			BBDD objConexionBBDDOrathor = Comunicacion.BBDDOrathor.GetConexionPrincipal();
			
			try {
				ArrayList alRutasFicherosAdjuntos = new ArrayList();
				alRutasFicherosAdjuntos.Add(sPathFicheroAdjunto);
				string sBody = "Apreciados Srs.:" + "\n\n" +
				               "Rogamos nos envíen, con la mayor celeridad posible, los precios solicitados en el documento que se adjunta." + "\n\n" +
				               "Reciban un afectuoso saludo." + "\n\n" +
				               VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(objConexionBBDDOrathor);
				
				BrariTor.Email.EnviarCorreo(VelvoRia.SQLOrathor.Tablas.UserSG.MailDireccion(objConexionBBDDOrathor),
								   VelvoRia.SQLOrathor.Tablas.RePro.Email(iCodigoProveedor, objConexionBBDDOrathor), 
								   "Petición de precios", 
								   sBody, 
								   VelvoRia.SQLOrathor.Tablas.UserSG.MailServidorSMTP(objConexionBBDDOrathor), 
								   VelvoRia.SQLOrathor.Tablas.UserSG.MailLogin(objConexionBBDDOrathor), 
								   VelvoRia.SQLOrathor.Tablas.UserSG.MailPassword(objConexionBBDDOrathor), 
								   alRutasFicherosAdjuntos);
			} catch (BrariTorException ex) {
				// Only error code 24 becomes a warning naming the supplier, so the loop goes on
				// with the next one. Any other BrariTorException is rethrown, is not caught in the
				// click handler, and stops the remaining suppliers.
				if (ex.GetCodigo() == 24) {
					ZalvovexMessageBox.Show(Regionalizar.traducirTexto("no se pudo enviar el email al siguiente proveedor: " + RePro.NombreCompleto(iCodigoProveedor, objConexionBBDDOrathor)),
					                   Regionalizar.traducirTexto("atención"),
										Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Aceptar, 
										Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Advertencia);
				} else {
					throw ex;
				}
			}
		}
		#endregion
		
		#region objZalvovexButtonBusquedaPlantilla_Click
		private void objZalvovexButtonBusquedaPlantilla_Click(System.Object sender, System.EventArgs e) {
            // Development mode picks between two modal selection forms; both are passed this
            // form's Name and the same template type.
            if (Configuration.DevelopmentMode) {           
                ModuloComunes.Configuraciones.SeleccionPlantillaBoundForm objSeleccionPlantillaBoundForm = Comunicacion.ModuloComunes.getSeleccionPlantillaBoundForm(Enumerados.TipoPlantilla.PeticionPrecioArticulos, this.Name);
                objSeleccionPlantillaBoundForm.ShowDialog(this);
           } else { 
				ModuloComunes.Configuraciones.FormSeleccionPlantilla objFormSeleccionPlantilla = Comunicacion.ModuloComunes.getFormSeleccionPlantilla(Enumerados.TipoPlantilla.PeticionPrecioArticulos, this.Name);
				objFormSeleccionPlantilla.ShowDialog(this);
           }
			
			// After the dialog closes, both boxes are refreshed from the stored code; if Mensaje
			// did not change it, they show the previous template again.
			this.objZalvovexNumericEditorCodigoPlantilla.Value = iCodigoPlantilla;
			this.objZalvovexTextEditorDescripcionPlantilla.Text = VelvoRia.SQLOrathor.Tablas.NetPlantillasWord.Descripcion(iCodigoPlantilla, Enumerados.TipoPlantilla.PeticionPrecioArticulos, Comunicacion.BBDDOrathor.GetConexionPrincipal());
		}
		#endregion
		
		#region objZalvovexNumericEditorCodigoPlantilla_Leave
		private void objZalvovexNumericEditorCodigoPlantilla_Leave(object sender, System.EventArgs e) {
			// An empty editor keeps the previous template code; otherwise the code is stored and
			// its description looked up.
			if (this.objZalvovexNumericEditorCodigoPlantilla.Value != System.DBNull.Value) {
				iCodigoPlantilla = Convert.ToInt64(this.objZalvovexNumericEditorCodigoPlantilla.Value);
				this.objZalvovexTextEditorDescripcionPlantilla.Text = VelvoRia.SQLOrathor.Tablas.NetPlantillasWord.Descripcion(iCodigoPlantilla, Enumerados.TipoPlantilla.PeticionPrecioArticulos, Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
		}
		#endregion
			
		#region objZalvovexButtonRegenerarPeticiones_Click
		private void objZalvovexButtonRegenerarPeticiones_Click(System.Object sender, System.EventArgs e) {
			// Nothing is generated unless the template validates.
			if (ComprobacionesErrorProvider()) {
				long iContadorDocumentos = 0;
				//Las columnas están hardcodeadas. Si se añaden o quitan columnas hay que recorder las columnas que se añaden seguidas a la tabla
				DataTable objDataTableArticulos = new DataTable("Articulos");
				objDataTableArticulos.Columns.Add("Codigo", System.Type.GetType("System.String"));
				objDataTableArticulos.Columns.Add("Descripcion", System.Type.GetType("System.String"));
				objDataTableArticulos.Columns.Add("Unidades", System.Type.GetType("System.Decimal"));
				objDataTableArticulos.Columns.Add("PreObservaciones", System.Type.GetType("System.String"));
				
				DataRow row;
				// Codes of suppliers already handled; each is stored as a boxed long, and Contains
				// compares by value. Its count also shows whether any row was ticked.
				ArrayList alProveedoresPeticionesPrecio = new ArrayList();
				long iCodigoProveedorActual;
				
				// With ticked rows for suppliers A, B, A, the first A row collects rows 1 and 3
				// into document 1 and the B row gives document 2; the second A row is skipped
				// because A is already in the list.
				foreach (UltraGridRow objUltraGridRow in objZalvovexWinGridRegeneracion.Rows) {
					if (Convert.ToInt64(objUltraGridRow.Cells["CheckRegeneracion"].Value) == 1) {
						iCodigoProveedorActual = Convert.ToInt64(objUltraGridRow.Cells["PrRCod"].Value);
						
						if (!alProveedoresPeticionesPrecio.Contains(iCodigoProveedorActual)) { //Significa que no hemos procesado dicho proveedor
							objDataTableArticulos.Clear();
							alProveedoresPeticionesPrecio.Add(iCodigoProveedorActual);
							
							// Rescans the whole grid for every new supplier, so a supplier's
							// ticked rows do not need to be next to each other.
							foreach (UltraGridRow objUltraGridRowHijo in objZalvovexWinGridRegeneracion.Rows) {
								if ((Convert.ToInt64(objUltraGridRowHijo.Cells["CheckRegeneracion"].Value) == 1) && (Convert.ToInt64(objUltraGridRowHijo.Cells["PrRCod"].Value) == iCodigoProveedorActual)) {
									row = objDataTableArticulos.NewRow();
									row["Codigo"] = Convert.ToString(objUltraGridRowHijo.Cells["ArtCod"].Value);
									row["Descripcion"] = Convert.ToString(objUltraGridRowHijo.Cells["DescripcionArticulo"].Value);
									row["Unidades"] = Convert.ToDecimal(objUltraGridRowHijo.Cells["Unidades"].Value);
									row["PreObservaciones"] = Convert.ToString(objUltraGridRowHijo.Cells["PreObser"].Value);
									objDataTableArticulos.Rows.Add(row);
								}
							}
							
							string sPathFicheroAdjunto = RegenerarDocumento(++iContadorDocumentos, iCodigoProveedorActual, objDataTableArticulos);
							//El envío de cada rectificación de peticiones de precio de artículos se realiza una a una para que parezcan mensajes diferentes y el cliente alerte de que ha recibido nuevos mensajes
							//en lugar de enviar un mensaje con todas las peticiones. Además así en el caso de que existan dos proveedores con el mismo email sólo recibirían un mensaje.
							if (objZalvovexCheckEditorEnviarEmail.Checked)
								ReenviarDocumento(iCodigoProveedorActual, sPathFicheroAdjunto);
						}
					}
				}
				
				// No ticked row means no supplier was added, so the user is told nothing was
				// selected.
				if (alProveedoresPeticionesPrecio.Count == 0) {
					ZalvovexMessageBox.Show("No ha seleccionado ninguna fila.",
										"Información:",
										Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Aceptar, 
										Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
				}				
			}
		}
		#endregion
			
		#region Mensaje
		/// <summary>
		/// Receives the selection form's reply: element 0 is the sending class name and element 1
		/// is the code, which must be a boxed int for the cast. For other senders the code is left
		/// as it was, but the description is refreshed anyway. Any exception is shown in a
		/// FormException dialog instead of propagating.
		/// </summary>
		public void Mensaje(System.Collections.ArrayList objArrayList) {
			try {
				string sNombreClaseOrigen = (string)objArrayList[0];
				
				if (sNombreClaseOrigen == "SeleccionPlantillaBoundForm") {
					iCodigoPlantilla = (int)objArrayList[1];
					this.objZalvovexNumericEditorCodigoPlantilla.Value = iCodigoPlantilla;
				}
				else if (sNombreClaseOrigen == "FormSeleccionPlantilla") {
					iCodigoPlantilla = (int)objArrayList[1];
					this.objZalvovexNumericEditorCodigoPlantilla.Value = iCodigoPlantilla;
				}

				this.objZalvovexTextEditorDescripcionPlantilla.Text = VelvoRia.SQLOrathor.Tablas.NetPlantillasWord.Descripcion(iCodigoPlantilla, Enumerados.TipoPlantilla.PeticionPrecioArticulos, Comunicacion.BBDDOrathor.GetConexionPrincipal());
			} catch (BrariTorException e) {
				var fe = new FormException(e);
				fe.ShowDialog();
			} catch (Exception e) {
				var fe = new FormException(e);
				fe.ShowDialog();
			}
		}
		#endregion
		
		#region FormClosed
		private void FormRegenerarPeticionesArticulos_Closed(object sender, System.EventArgs e) {
			// Releases the reference held under this form's Name.
			ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
		}
		#endregion

		#region setScreenId - IScreenId interface
		public void setScreenId() {
		    ScreenId screenId = new ScreenId("07", "0700143");
            // Appends the screen id's text to the current title, so each call adds it again; the
            // constructor calls it once.
            this.Text = this.Text + screenId;
		}
		#endregion
		
		#endregion
		#endregion
	}
}		
