/*
 * Builds a per-row operating account. Rows come from a query for a company and an optional family
 * range, and each row (keyed by INMCOD) gets costs and incomes summed over a date range, plus a
 * derived margin and margin percentage. The results fill a grid and four totals boxes. A refresh
 * (the Actualizar button or F5) first copies the filter text into the Empresas, FamiliaDesde and
 * FamiliaHasta fields and validates them and the dates. It then replaces objDataSet in
 * GetDatasetCuentas, builds a new grid wrapper over it in InitializeForm and refreshes the grid,
 * and those three steps must run in that order. Search buttons and Leave handlers fill the
 * description boxes from database lookups, and selecting or double-clicking a row opens a detail
 * form for that row and the current dates.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using Zalvovex.Interfaces;
using Zalvovex.WinForms;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using Zalvovex.BasesDatos;
using GarlaVan;
using IxraRex;
using BrariTor;

using ORATHOR.Comunicacion;
using ORATHOR.MenuPrincipal;

using VelvoRia.Core.Seguridad;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;


namespace ORATHOR.ModuloImputacionCostos.Inmovilizado
{
	/// <summary>
	/// Summary description for FormCuentadeExplotacionInmovilizados.
	/// </summary>
	public class FormCuentadeExplotacionInmovilizados : FormKey, IScreenId
	{
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxFiltros;		
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxEmpresa;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigo;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDenominacion;
		private WelriTor.ZalvovexButton objZalvovexButtonActualizar;
		private WelriTor.ZalvovexButton objZalvovexButtonBuscarEmpresa;		
		private Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridClassCuentaExplotacion;
		private WelriTor.ZalvovexLabel objZalvovexLabelEmpresa;
		/// <summary>
		/// Shows messages beside the company code box; the Leave handler and
		/// ComprobacionesErrorProvider set it, and it is cleared on entering edit mode or after a
		/// pick from the company search.
		/// </summary>
		private ErrorProvider objErrorProviderEmpresa;
		private ErrorProvider objErrorProviderEjercicio;
		/// <summary>
		/// Carries every date-range message, and is attached to the F. Hasta editor even when the
		/// missing value is F. Desde.
		/// </summary>
		private ErrorProvider objErrorProviderFHasta;
		private ErrorProvider objErrorProviderGridCuentaExplotacion;
		
		private WelriTor.ZalvovexButton objZalvovexButtonImprimir;
		private WelriTor.ZalvovexButton objZalvovexButtonVerDetalle;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosCuentaExplotacion;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGridCuentaExplotacion;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxFechas;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxFamilia;
		private WelriTor.ZalvovexButton objZalvovexButtonBuscarFamiliaDesde;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDenominacionFamiliaDesde;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoFamiliaDesde;
		private WelriTor.ZalvovexLabel zalvovexLabel1;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFHasta;
		private WelriTor.ZalvovexLabel objZalvovexLabelFHasta;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFDesde;
		private WelriTor.ZalvovexLabel zalvovexLabel3;
		private WelriTor.ZalvovexButton objZalvovexButtonBuscarFamiliaHasta;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDenominacionFamiliaHasta;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoFamiliaHasta;
		private WelriTor.ZalvovexLabel zalvovexLabel2;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxTotales;
		private WelriTor.ZalvovexLabel objZalvovexLabelIngreso;
		private WelriTor.ZalvovexLabel objZalvovexLabelCosto;
		private WelriTor.ZalvovexLabel objZalvovexLabelMargen;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Totals boxes. PropiedadesIniciales disables them, and GetDatasetCuentas writes their
		/// Text as N2-formatted strings after each load.
		/// </summary>
		private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorIngreso;
		private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorMargen;
		private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorCosto;
		private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorPorcentaje;
		private WelriTor.ZalvovexLabel objZalvovexLabeProcentaje;
		/// <summary>
		/// Each GetDatasetCuentas call replaces this with a new DataSet holding one table.
		/// InitializeForm hands the field by ref to a new grid wrapper, and RefrescarGrid then
		/// shows it.
		/// </summary>
		private DataSet objDataSet;

		/// <summary>
		/// Filter values read by GetDatasetCuentas and ComprobacionesErrorProvider.
		/// CargarInformacion copies them from the trimmed code boxes just before validating, so the
		/// load run from the constructor uses all three empty.
		/// </summary>
		private string empresas = String.Empty;
		private string familiaDesde = String.Empty;
		private string familiaHasta = String.Empty;

		/// <summary>
		/// Roles read for the current user in InitializeForm, where the loop picks the one whose
		/// code is handed to the grid wrapper.
		/// </summary>
		private VelvoRia.Core.BusinessContainer<RolOrathor> roles = null;
		/// <summary>
		/// Created on first use by GetCore and reused afterwards.
		/// </summary>
		private VelvoRia.Core.ICore objCore;
		

		public string Empresas
		{
			get
			{
				return empresas;
			}
			set
			{
				empresas = value;
			}
		}

		public string FamiliaDesde
		{
			get
			{
				return familiaDesde;
			}
			set
			{
				familiaDesde = value;
			}
		}
		public string FamiliaHasta
		{
			get
			{
				return familiaHasta;
			}
			set
			{
				familiaHasta = value;
			}
		}
		#region Implementación IDisposable
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) 
		{
			if( disposing ) 
			{
				if(components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion		
		/// <summary>
		/// Clic en la F5.
		/// </summary>
		/// <returns></returns>		
		protected override Boolean F5() 
		{
			// Takes the same refresh path as the Actualizar button and returns true whatever the
			// validation outcome.
			CargarInformacion();			
			return true;
		}
		
		#region Constructor de la Clase
		public FormCuentadeExplotacionInmovilizados()
		{
			InitializeComponent();
			setScreenId();
			PropiedadesIniciales();

			// GetDatasetCuentas must run before InitializeForm so the wrapper is built over the
			// freshly created objDataSet. At this point no filter or date has been typed yet.
			GetDatasetCuentas();
			InitializeForm();
			objZalvovexGridClassCuentaExplotacion.RefrescarGrid(objDataSet);
			// Uses the same screen id 0700209 as setScreenId and InitializeForm, so those values
			// must be kept in step.
			Regionalizar.recorrerControles(this, "0700209",DatosUser.Idioma);
		}

		/// <summary>
		/// Sets button icons and empties every input. Description and totals boxes are disabled
		/// because code fills them from lookups and computations.
		/// </summary>
		private void PropiedadesIniciales()
		{		
			objZalvovexButtonBuscarEmpresa.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			objZalvovexButtonBuscarFamiliaDesde.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			objZalvovexButtonBuscarFamiliaHasta.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();

			objZalvovexButtonActualizar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
			objZalvovexButtonVerDetalle.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
			objZalvovexButtonImprimir.Appearance.Image = IxraRex.Imagenes.GetBotonImprimir();
			
			objZalvovexTextEditorDenominacion.Enabled = false;
			objZalvovexTextEditorDenominacion.Text = string.Empty;			
			objZalvovexTextEditorDenominacionFamiliaDesde.Enabled = false;			
			objZalvovexTextEditorDenominacionFamiliaDesde.Text = string.Empty;
			objZalvovexTextEditorDenominacionFamiliaHasta.Enabled = false;
			objZalvovexTextEditorDenominacionFamiliaHasta.Text = string.Empty;


			objZalvovexCurrencyEditorCosto.Enabled = false;
			objZalvovexCurrencyEditorIngreso.Enabled = false;
			objZalvovexCurrencyEditorMargen.Enabled = false;
			objZalvovexCurrencyEditorPorcentaje.Enabled = false;
			
			objZalvovexTextEditorCodigo.Text = string.Empty;
			objZalvovexTextEditorCodigoFamiliaDesde.Text = string.Empty;
			objZalvovexTextEditorCodigoFamiliaHasta.Text = string.Empty;
			
			objZalvovexDateTimeEditorFDesde.Value = null;
			objZalvovexDateTimeEditorFHasta.Value = null;


			objZalvovexButtonBuscarEmpresa.Focus();	
		}

		#endregion

		#region Inicialización del formulario y de los errores
		/// <summary>
		/// Metodo InitializeComponent
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCuentadeExplotacionInmovilizados));
			this.objZalvovexGroupBoxFiltros = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexGroupBoxFamilia = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexButtonBuscarFamiliaHasta = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorDenominacionFamiliaHasta = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorCodigoFamiliaHasta = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBuscarFamiliaDesde = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorDenominacionFamiliaDesde = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorCodigoFamiliaDesde = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.objZalvovexGroupBoxFechas = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexDateTimeEditorFHasta = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexLabelFHasta = new WelriTor.ZalvovexLabel();
			this.objZalvovexDateTimeEditorFDesde = new WelriTor.ZalvovexDateTimeEditor();
			this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonImprimir = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonVerDetalle = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonActualizar = new WelriTor.ZalvovexButton();
			this.objZalvovexGroupBoxEmpresa = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexButtonBuscarEmpresa = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorDenominacion = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorCodigo = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelEmpresa = new WelriTor.ZalvovexLabel();
			this.objErrorProviderEmpresa = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderEjercicio = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderFHasta = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderGridCuentaExplotacion = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexGroupBoxDatosCuentaExplotacion = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexWinGridCuentaExplotacion = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexGroupBoxTotales = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexCurrencyEditorPorcentaje = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexLabeProcentaje = new WelriTor.ZalvovexLabel();
			this.objZalvovexCurrencyEditorIngreso = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorMargen = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorCosto = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexLabelMargen = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelIngreso = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelCosto = new WelriTor.ZalvovexLabel();
			this.objZalvovexGroupBoxFiltros.SuspendLayout();
			this.objZalvovexGroupBoxFamilia.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDenominacionFamiliaHasta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoFamiliaHasta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDenominacionFamiliaDesde)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoFamiliaDesde)).BeginInit();
			this.objZalvovexGroupBoxFechas.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFHasta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFDesde)).BeginInit();
			this.objZalvovexGroupBoxEmpresa.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDenominacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEjercicio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFHasta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridCuentaExplotacion)).BeginInit();
			this.objZalvovexGroupBoxDatosCuentaExplotacion.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCuentaExplotacion)).BeginInit();
			this.objZalvovexGroupBoxTotales.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPorcentaje)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorIngreso)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMargen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorCosto)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexGroupBoxFiltros
			// 
			this.objZalvovexGroupBoxFiltros.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.objZalvovexGroupBoxFiltros.Clave = false;
			this.objZalvovexGroupBoxFiltros.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexGroupBoxFamilia);
			this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexGroupBoxFechas);
			this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonImprimir);
			this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonVerDetalle);
			this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonActualizar);
			this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexGroupBoxEmpresa);
			this.objZalvovexGroupBoxFiltros.Location = new System.Drawing.Point(8, 4);
			this.objZalvovexGroupBoxFiltros.ModificableDiseño = true;
			this.objZalvovexGroupBoxFiltros.ModificableHabilitado = true;
			this.objZalvovexGroupBoxFiltros.ModificableVisible = true;
			this.objZalvovexGroupBoxFiltros.Name = "objZalvovexGroupBoxFiltros";
			this.objZalvovexGroupBoxFiltros.ZalvovexVisible = true;
			this.objZalvovexGroupBoxFiltros.Size = new System.Drawing.Size(737, 135);
			this.objZalvovexGroupBoxFiltros.SoloLectura = false;
			this.objZalvovexGroupBoxFiltros.TabIndex = 0;
			this.objZalvovexGroupBoxFiltros.TabStop = false;
			this.objZalvovexGroupBoxFiltros.Text = "Parámetro de Proceso";
			// 
			// objZalvovexGroupBoxFamilia
			// 
			this.objZalvovexGroupBoxFamilia.Clave = false;
			this.objZalvovexGroupBoxFamilia.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxFamilia.Controls.Add(this.objZalvovexButtonBuscarFamiliaHasta);
			this.objZalvovexGroupBoxFamilia.Controls.Add(this.objZalvovexTextEditorDenominacionFamiliaHasta);
			this.objZalvovexGroupBoxFamilia.Controls.Add(this.objZalvovexTextEditorCodigoFamiliaHasta);
			this.objZalvovexGroupBoxFamilia.Controls.Add(this.zalvovexLabel2);
			this.objZalvovexGroupBoxFamilia.Controls.Add(this.objZalvovexButtonBuscarFamiliaDesde);
			this.objZalvovexGroupBoxFamilia.Controls.Add(this.objZalvovexTextEditorDenominacionFamiliaDesde);
			this.objZalvovexGroupBoxFamilia.Controls.Add(this.objZalvovexTextEditorCodigoFamiliaDesde);
			this.objZalvovexGroupBoxFamilia.Controls.Add(this.zalvovexLabel1);
			this.objZalvovexGroupBoxFamilia.Location = new System.Drawing.Point(8, 71);
			this.objZalvovexGroupBoxFamilia.ModificableDiseño = true;
			this.objZalvovexGroupBoxFamilia.ModificableHabilitado = true;
			this.objZalvovexGroupBoxFamilia.ModificableVisible = true;
			this.objZalvovexGroupBoxFamilia.Name = "objZalvovexGroupBoxFamilia";
			this.objZalvovexGroupBoxFamilia.ZalvovexVisible = true;
			this.objZalvovexGroupBoxFamilia.Size = new System.Drawing.Size(569, 56);
			this.objZalvovexGroupBoxFamilia.SoloLectura = false;
			this.objZalvovexGroupBoxFamilia.TabIndex = 8;
			this.objZalvovexGroupBoxFamilia.TabStop = false;
			this.objZalvovexGroupBoxFamilia.Text = "Familia";
			// 
			// objZalvovexButtonBuscarFamiliaHasta
			// 
			this.objZalvovexButtonBuscarFamiliaHasta.Clave = false;
			this.objZalvovexButtonBuscarFamiliaHasta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBuscarFamiliaHasta.Location = new System.Drawing.Point(368, 18);
			this.objZalvovexButtonBuscarFamiliaHasta.ModificableDiseño = true;
			this.objZalvovexButtonBuscarFamiliaHasta.ModificableHabilitado = true;
			this.objZalvovexButtonBuscarFamiliaHasta.ModificableVisible = true;
			this.objZalvovexButtonBuscarFamiliaHasta.Name = "objZalvovexButtonBuscarFamiliaHasta";
			this.objZalvovexButtonBuscarFamiliaHasta.ZalvovexVisible = true;
			this.objZalvovexButtonBuscarFamiliaHasta.Size = new System.Drawing.Size(24, 23);
			this.objZalvovexButtonBuscarFamiliaHasta.SoloLectura = false;
			this.objZalvovexButtonBuscarFamiliaHasta.TabIndex = 4;
			this.objZalvovexButtonBuscarFamiliaHasta.Text = "B";
			this.objZalvovexButtonBuscarFamiliaHasta.Click += new System.EventHandler(this.objZalvovexButtonBuscarFamiliaHasta_Click);
			// 
			// objZalvovexTextEditorDenominacionFamiliaHasta
			// 
			this.objZalvovexTextEditorDenominacionFamiliaHasta.Clave = false;
			this.objZalvovexTextEditorDenominacionFamiliaHasta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDenominacionFamiliaHasta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDenominacionFamiliaHasta.Location = new System.Drawing.Point(392, 20);
			this.objZalvovexTextEditorDenominacionFamiliaHasta.MaxLength = 30;
			this.objZalvovexTextEditorDenominacionFamiliaHasta.ModificableDiseño = true;
			this.objZalvovexTextEditorDenominacionFamiliaHasta.ModificableHabilitado = true;
			this.objZalvovexTextEditorDenominacionFamiliaHasta.ModificableVisible = false;
			this.objZalvovexTextEditorDenominacionFamiliaHasta.Name = "objZalvovexTextEditorDenominacionFamiliaHasta";
			this.objZalvovexTextEditorDenominacionFamiliaHasta.ZalvovexVisible = true;
			this.objZalvovexTextEditorDenominacionFamiliaHasta.Size = new System.Drawing.Size(133, 21);
			this.objZalvovexTextEditorDenominacionFamiliaHasta.SoloLectura = false;
			this.objZalvovexTextEditorDenominacionFamiliaHasta.TabIndex = 5;
			// 
			// objZalvovexTextEditorCodigoFamiliaHasta
			// 
			this.objZalvovexTextEditorCodigoFamiliaHasta.Clave = false;
			this.objZalvovexTextEditorCodigoFamiliaHasta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoFamiliaHasta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorCodigoFamiliaHasta.Location = new System.Drawing.Point(318, 20);
			this.objZalvovexTextEditorCodigoFamiliaHasta.MaxLength = 10;
			this.objZalvovexTextEditorCodigoFamiliaHasta.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoFamiliaHasta.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoFamiliaHasta.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoFamiliaHasta.Name = "objZalvovexTextEditorCodigoFamiliaHasta";
			this.objZalvovexTextEditorCodigoFamiliaHasta.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodigoFamiliaHasta.Size = new System.Drawing.Size(50, 21);
			this.objZalvovexTextEditorCodigoFamiliaHasta.SoloLectura = false;
			this.objZalvovexTextEditorCodigoFamiliaHasta.TabIndex = 3;
			this.objZalvovexTextEditorCodigoFamiliaHasta.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoFamiliaHasta_Leave);
			// 
			// zalvovexLabel2
			// 
			this.zalvovexLabel2.Clave = false;
			this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel2.Location = new System.Drawing.Point(279, 23);
			this.zalvovexLabel2.ModificableDiseño = true;
			this.zalvovexLabel2.ModificableHabilitado = true;
			this.zalvovexLabel2.ModificableVisible = true;
			this.zalvovexLabel2.Name = "zalvovexLabel2";
			this.zalvovexLabel2.ZalvovexVisible = true;
			this.zalvovexLabel2.Size = new System.Drawing.Size(50, 18);
			this.zalvovexLabel2.SoloLectura = false;
			this.zalvovexLabel2.TabIndex = 8;
			this.zalvovexLabel2.Text = "Hasta";
			// 
			// objZalvovexButtonBuscarFamiliaDesde
			// 
			this.objZalvovexButtonBuscarFamiliaDesde.Clave = false;
			this.objZalvovexButtonBuscarFamiliaDesde.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBuscarFamiliaDesde.Location = new System.Drawing.Point(104, 18);
			this.objZalvovexButtonBuscarFamiliaDesde.ModificableDiseño = true;
			this.objZalvovexButtonBuscarFamiliaDesde.ModificableHabilitado = true;
			this.objZalvovexButtonBuscarFamiliaDesde.ModificableVisible = true;
			this.objZalvovexButtonBuscarFamiliaDesde.Name = "objZalvovexButtonBuscarFamiliaDesde";
			this.objZalvovexButtonBuscarFamiliaDesde.ZalvovexVisible = true;
			this.objZalvovexButtonBuscarFamiliaDesde.Size = new System.Drawing.Size(24, 23);
			this.objZalvovexButtonBuscarFamiliaDesde.SoloLectura = false;
			this.objZalvovexButtonBuscarFamiliaDesde.TabIndex = 1;
			this.objZalvovexButtonBuscarFamiliaDesde.Text = "B";
			this.objZalvovexButtonBuscarFamiliaDesde.Click += new System.EventHandler(this.objZalvovexButtonBuscarFamiliaDesde_Click);
			// 
			// objZalvovexTextEditorDenominacionFamiliaDesde
			// 
			this.objZalvovexTextEditorDenominacionFamiliaDesde.Clave = false;
			this.objZalvovexTextEditorDenominacionFamiliaDesde.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDenominacionFamiliaDesde.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDenominacionFamiliaDesde.Location = new System.Drawing.Point(128, 20);
			this.objZalvovexTextEditorDenominacionFamiliaDesde.MaxLength = 30;
			this.objZalvovexTextEditorDenominacionFamiliaDesde.ModificableDiseño = true;
			this.objZalvovexTextEditorDenominacionFamiliaDesde.ModificableHabilitado = true;
			this.objZalvovexTextEditorDenominacionFamiliaDesde.ModificableVisible = false;
			this.objZalvovexTextEditorDenominacionFamiliaDesde.Name = "objZalvovexTextEditorDenominacionFamiliaDesde";
			this.objZalvovexTextEditorDenominacionFamiliaDesde.ZalvovexVisible = true;
			this.objZalvovexTextEditorDenominacionFamiliaDesde.Size = new System.Drawing.Size(133, 21);
			this.objZalvovexTextEditorDenominacionFamiliaDesde.SoloLectura = false;
			this.objZalvovexTextEditorDenominacionFamiliaDesde.TabIndex = 2;
			// 
			// objZalvovexTextEditorCodigoFamiliaDesde
			// 
			this.objZalvovexTextEditorCodigoFamiliaDesde.Clave = false;
			this.objZalvovexTextEditorCodigoFamiliaDesde.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoFamiliaDesde.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorCodigoFamiliaDesde.Location = new System.Drawing.Point(54, 20);
			this.objZalvovexTextEditorCodigoFamiliaDesde.MaxLength = 10;
			this.objZalvovexTextEditorCodigoFamiliaDesde.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoFamiliaDesde.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoFamiliaDesde.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoFamiliaDesde.Name = "objZalvovexTextEditorCodigoFamiliaDesde";
			this.objZalvovexTextEditorCodigoFamiliaDesde.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodigoFamiliaDesde.Size = new System.Drawing.Size(50, 21);
			this.objZalvovexTextEditorCodigoFamiliaDesde.SoloLectura = false;
			this.objZalvovexTextEditorCodigoFamiliaDesde.TabIndex = 0;
			this.objZalvovexTextEditorCodigoFamiliaDesde.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoFamiliaDesdeFamiliaDesde_Leave);
			// 
			// zalvovexLabel1
			// 
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(10, 23);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.ZalvovexVisible = true;
			this.zalvovexLabel1.Size = new System.Drawing.Size(50, 18);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 0;
			this.zalvovexLabel1.Text = "Desde";
			// 
			// objZalvovexGroupBoxFechas
			// 
			this.objZalvovexGroupBoxFechas.Clave = false;
			this.objZalvovexGroupBoxFechas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxFechas.Controls.Add(this.objZalvovexDateTimeEditorFHasta);
			this.objZalvovexGroupBoxFechas.Controls.Add(this.objZalvovexLabelFHasta);
			this.objZalvovexGroupBoxFechas.Controls.Add(this.objZalvovexDateTimeEditorFDesde);
			this.objZalvovexGroupBoxFechas.Controls.Add(this.zalvovexLabel3);
			this.objZalvovexGroupBoxFechas.Location = new System.Drawing.Point(291, 15);
			this.objZalvovexGroupBoxFechas.ModificableDiseño = true;
			this.objZalvovexGroupBoxFechas.ModificableHabilitado = true;
			this.objZalvovexGroupBoxFechas.ModificableVisible = true;
			this.objZalvovexGroupBoxFechas.Name = "objZalvovexGroupBoxFechas";
			this.objZalvovexGroupBoxFechas.ZalvovexVisible = true;
			this.objZalvovexGroupBoxFechas.Size = new System.Drawing.Size(286, 55);
			this.objZalvovexGroupBoxFechas.SoloLectura = false;
			this.objZalvovexGroupBoxFechas.TabIndex = 7;
			this.objZalvovexGroupBoxFechas.TabStop = false;
			this.objZalvovexGroupBoxFechas.Text = "Fechas";
			// 
			// objZalvovexDateTimeEditorFHasta
			// 
			this.objZalvovexDateTimeEditorFHasta.Clave = false;
			this.objZalvovexDateTimeEditorFHasta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorFHasta.Location = new System.Drawing.Point(190, 20);
			this.objZalvovexDateTimeEditorFHasta.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorFHasta.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorFHasta.ModificableVisible = true;
			this.objZalvovexDateTimeEditorFHasta.Name = "objZalvovexDateTimeEditorFHasta";
			this.objZalvovexDateTimeEditorFHasta.ZalvovexVisible = true;
			this.objZalvovexDateTimeEditorFHasta.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexDateTimeEditorFHasta.SoloLectura = false;
			this.objZalvovexDateTimeEditorFHasta.TabIndex = 1;
			// 
			// objZalvovexLabelFHasta
			// 
			this.objZalvovexLabelFHasta.Clave = false;
			this.objZalvovexLabelFHasta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelFHasta.Location = new System.Drawing.Point(144, 24);
			this.objZalvovexLabelFHasta.ModificableDiseño = true;
			this.objZalvovexLabelFHasta.ModificableHabilitado = true;
			this.objZalvovexLabelFHasta.ModificableVisible = true;
			this.objZalvovexLabelFHasta.Name = "objZalvovexLabelFHasta";
			this.objZalvovexLabelFHasta.ZalvovexVisible = true;
			this.objZalvovexLabelFHasta.Size = new System.Drawing.Size(54, 17);
			this.objZalvovexLabelFHasta.SoloLectura = false;
			this.objZalvovexLabelFHasta.TabIndex = 8;
			this.objZalvovexLabelFHasta.Text = "F. Hasta";
			// 
			// objZalvovexDateTimeEditorFDesde
			// 
			this.objZalvovexDateTimeEditorFDesde.Clave = false;
			this.objZalvovexDateTimeEditorFDesde.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorFDesde.Location = new System.Drawing.Point(56, 20);
			this.objZalvovexDateTimeEditorFDesde.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorFDesde.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorFDesde.ModificableVisible = true;
			this.objZalvovexDateTimeEditorFDesde.Name = "objZalvovexDateTimeEditorFDesde";
			this.objZalvovexDateTimeEditorFDesde.ZalvovexVisible = true;
			this.objZalvovexDateTimeEditorFDesde.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexDateTimeEditorFDesde.SoloLectura = false;
			this.objZalvovexDateTimeEditorFDesde.TabIndex = 0;
			// 
			// zalvovexLabel3
			// 
			this.zalvovexLabel3.Clave = false;
			this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel3.Location = new System.Drawing.Point(6, 24);
			this.zalvovexLabel3.ModificableDiseño = true;
			this.zalvovexLabel3.ModificableHabilitado = true;
			this.zalvovexLabel3.ModificableVisible = true;
			this.zalvovexLabel3.Name = "zalvovexLabel3";
			this.zalvovexLabel3.ZalvovexVisible = true;
			this.zalvovexLabel3.Size = new System.Drawing.Size(50, 17);
			this.zalvovexLabel3.SoloLectura = false;
			this.zalvovexLabel3.TabIndex = 6;
			this.zalvovexLabel3.Text = "F. Desde";
			// 
			// objZalvovexButtonImprimir
			// 
			this.objZalvovexButtonImprimir.Clave = false;
			this.objZalvovexButtonImprimir.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonImprimir.Location = new System.Drawing.Point(583, 81);
			this.objZalvovexButtonImprimir.ModificableDiseño = true;
			this.objZalvovexButtonImprimir.ModificableHabilitado = true;
			this.objZalvovexButtonImprimir.ModificableVisible = true;
			this.objZalvovexButtonImprimir.Name = "objZalvovexButtonImprimir";
			this.objZalvovexButtonImprimir.ZalvovexVisible = true;
			this.objZalvovexButtonImprimir.Size = new System.Drawing.Size(105, 23);
			this.objZalvovexButtonImprimir.SoloLectura = false;
			this.objZalvovexButtonImprimir.TabIndex = 2;
			this.objZalvovexButtonImprimir.Text = "Imprimir";
			this.objZalvovexButtonImprimir.Visible = false;
			this.objZalvovexButtonImprimir.Click += new System.EventHandler(this.objZalvovexButtonImprimir_Click);
			// 
			// objZalvovexButtonVerDetalle
			// 
			this.objZalvovexButtonVerDetalle.Clave = false;
			this.objZalvovexButtonVerDetalle.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonVerDetalle.Location = new System.Drawing.Point(583, 50);
			this.objZalvovexButtonVerDetalle.ModificableDiseño = true;
			this.objZalvovexButtonVerDetalle.ModificableHabilitado = true;
			this.objZalvovexButtonVerDetalle.ModificableVisible = true;
			this.objZalvovexButtonVerDetalle.Name = "objZalvovexButtonVerDetalle";
			this.objZalvovexButtonVerDetalle.ZalvovexVisible = true;
			this.objZalvovexButtonVerDetalle.Size = new System.Drawing.Size(105, 23);
			this.objZalvovexButtonVerDetalle.SoloLectura = false;
			this.objZalvovexButtonVerDetalle.TabIndex = 1;
			this.objZalvovexButtonVerDetalle.Text = "Ver Detalle";
			this.objZalvovexButtonVerDetalle.Click += new System.EventHandler(this.objZalvovexButtonVerDetalle_Click);
			// 
			// objZalvovexButtonActualizar
			// 
			this.objZalvovexButtonActualizar.Clave = false;
			this.objZalvovexButtonActualizar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonActualizar.Location = new System.Drawing.Point(583, 19);
			this.objZalvovexButtonActualizar.ModificableDiseño = true;
			this.objZalvovexButtonActualizar.ModificableHabilitado = true;
			this.objZalvovexButtonActualizar.ModificableVisible = true;
			this.objZalvovexButtonActualizar.Name = "objZalvovexButtonActualizar";
			this.objZalvovexButtonActualizar.ZalvovexVisible = true;
			this.objZalvovexButtonActualizar.Size = new System.Drawing.Size(105, 23);
			this.objZalvovexButtonActualizar.SoloLectura = false;
			this.objZalvovexButtonActualizar.TabIndex = 0;
			this.objZalvovexButtonActualizar.Text = "Actualizar (F5)";
			this.objZalvovexButtonActualizar.Click += new System.EventHandler(this.objZalvovexButtonActualizar_Click);
			// 
			// objZalvovexGroupBoxEmpresa
			// 
			this.objZalvovexGroupBoxEmpresa.Clave = false;
			this.objZalvovexGroupBoxEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexButtonBuscarEmpresa);
			this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexTextEditorDenominacion);
			this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexTextEditorCodigo);
			this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexLabelEmpresa);
			this.objZalvovexGroupBoxEmpresa.Location = new System.Drawing.Point(8, 14);
			this.objZalvovexGroupBoxEmpresa.ModificableDiseño = true;
			this.objZalvovexGroupBoxEmpresa.ModificableHabilitado = true;
			this.objZalvovexGroupBoxEmpresa.ModificableVisible = true;
			this.objZalvovexGroupBoxEmpresa.Name = "objZalvovexGroupBoxEmpresa";
			this.objZalvovexGroupBoxEmpresa.ZalvovexVisible = true;
			this.objZalvovexGroupBoxEmpresa.Size = new System.Drawing.Size(277, 56);
			this.objZalvovexGroupBoxEmpresa.SoloLectura = false;
			this.objZalvovexGroupBoxEmpresa.TabIndex = 0;
			this.objZalvovexGroupBoxEmpresa.TabStop = false;
			this.objZalvovexGroupBoxEmpresa.Text = "Empresa";
			// 
			// objZalvovexButtonBuscarEmpresa
			// 
			this.objZalvovexButtonBuscarEmpresa.Clave = false;
			this.objZalvovexButtonBuscarEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBuscarEmpresa.Location = new System.Drawing.Point(104, 18);
			this.objZalvovexButtonBuscarEmpresa.ModificableDiseño = true;
			this.objZalvovexButtonBuscarEmpresa.ModificableHabilitado = true;
			this.objZalvovexButtonBuscarEmpresa.ModificableVisible = true;
			this.objZalvovexButtonBuscarEmpresa.Name = "objZalvovexButtonBuscarEmpresa";
			this.objZalvovexButtonBuscarEmpresa.ZalvovexVisible = true;
			this.objZalvovexButtonBuscarEmpresa.Size = new System.Drawing.Size(24, 23);
			this.objZalvovexButtonBuscarEmpresa.SoloLectura = false;
			this.objZalvovexButtonBuscarEmpresa.TabIndex = 1;
			this.objZalvovexButtonBuscarEmpresa.Text = "B";
			this.objZalvovexButtonBuscarEmpresa.Click += new System.EventHandler(this.objZalvovexButtonBuscarEmpresa_Click);
			// 
			// objZalvovexTextEditorDenominacion
			// 
			this.objZalvovexTextEditorDenominacion.Clave = false;
			this.objZalvovexTextEditorDenominacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDenominacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDenominacion.Location = new System.Drawing.Point(128, 20);
			this.objZalvovexTextEditorDenominacion.MaxLength = 30;
			this.objZalvovexTextEditorDenominacion.ModificableDiseño = true;
			this.objZalvovexTextEditorDenominacion.ModificableHabilitado = true;
			this.objZalvovexTextEditorDenominacion.ModificableVisible = false;
			this.objZalvovexTextEditorDenominacion.Name = "objZalvovexTextEditorDenominacion";
			this.objZalvovexTextEditorDenominacion.ZalvovexVisible = true;
			this.objZalvovexTextEditorDenominacion.Size = new System.Drawing.Size(133, 21);
			this.objZalvovexTextEditorDenominacion.SoloLectura = false;
			this.objZalvovexTextEditorDenominacion.TabIndex = 2;
			this.objZalvovexTextEditorDenominacion.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorDenominacion_ValueChanged);
			// 
			// objZalvovexTextEditorCodigo
			// 
			this.objZalvovexTextEditorCodigo.Clave = false;
			this.objZalvovexTextEditorCodigo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorCodigo.Location = new System.Drawing.Point(54, 20);
			this.objZalvovexTextEditorCodigo.MaxLength = 10;
			this.objZalvovexTextEditorCodigo.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigo.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigo.ModificableVisible = false;
			this.objZalvovexTextEditorCodigo.Name = "objZalvovexTextEditorCodigo";
			this.objZalvovexTextEditorCodigo.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodigo.Size = new System.Drawing.Size(50, 21);
			this.objZalvovexTextEditorCodigo.SoloLectura = false;
			this.objZalvovexTextEditorCodigo.TabIndex = 0;
			this.objZalvovexTextEditorCodigo.AfterEnterEditMode += new System.EventHandler(this.objZalvovexTextEditorEmpresa_AfterEnterEditMode);
			this.objZalvovexTextEditorCodigo.Leave += new System.EventHandler(this.objZalvovexTextEditorEmpresa_Leave);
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
			this.objZalvovexLabelEmpresa.Text = "Código";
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
			// objErrorProviderGridCuentaExplotacion
			// 
			this.objErrorProviderGridCuentaExplotacion.ContainerControl = this;
			// 
			// objZalvovexGroupBoxDatosCuentaExplotacion
			// 
			this.objZalvovexGroupBoxDatosCuentaExplotacion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexGroupBoxDatosCuentaExplotacion.Clave = false;
			this.objZalvovexGroupBoxDatosCuentaExplotacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxDatosCuentaExplotacion.Controls.Add(this.objZalvovexWinGridCuentaExplotacion);
			this.objZalvovexGroupBoxDatosCuentaExplotacion.Location = new System.Drawing.Point(8, 145);
			this.objZalvovexGroupBoxDatosCuentaExplotacion.ModificableDiseño = true;
			this.objZalvovexGroupBoxDatosCuentaExplotacion.ModificableHabilitado = true;
			this.objZalvovexGroupBoxDatosCuentaExplotacion.ModificableVisible = true;
			this.objZalvovexGroupBoxDatosCuentaExplotacion.Name = "objZalvovexGroupBoxDatosCuentaExplotacion";
			this.objZalvovexGroupBoxDatosCuentaExplotacion.ZalvovexVisible = true;
			this.objZalvovexGroupBoxDatosCuentaExplotacion.Size = new System.Drawing.Size(737, 411);
			this.objZalvovexGroupBoxDatosCuentaExplotacion.SoloLectura = false;
			this.objZalvovexGroupBoxDatosCuentaExplotacion.TabIndex = 6;
			this.objZalvovexGroupBoxDatosCuentaExplotacion.TabStop = false;
			this.objZalvovexGroupBoxDatosCuentaExplotacion.Text = "Cuenta de Explotación (Totales por Inmovilizado)";
			// 
			// objZalvovexWinGridCuentaExplotacion
			// 
			this.objZalvovexWinGridCuentaExplotacion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridCuentaExplotacion.Clave = false;
			this.objZalvovexWinGridCuentaExplotacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridCuentaExplotacion.Location = new System.Drawing.Point(8, 19);
			this.objZalvovexWinGridCuentaExplotacion.ModificableDiseño = true;
			this.objZalvovexWinGridCuentaExplotacion.ModificableHabilitado = true;
			this.objZalvovexWinGridCuentaExplotacion.ModificableVisible = false;
			this.objZalvovexWinGridCuentaExplotacion.Name = "objZalvovexWinGridCuentaExplotacion";
			this.objZalvovexWinGridCuentaExplotacion.ZalvovexVisible = true;
			this.objZalvovexWinGridCuentaExplotacion.Size = new System.Drawing.Size(723, 386);
			this.objZalvovexWinGridCuentaExplotacion.SoloLectura = false;
			this.objZalvovexWinGridCuentaExplotacion.TabIndex = 0;
			this.objZalvovexWinGridCuentaExplotacion.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.objZalvovexWinGridCuentaExplotacion_DoubleClickRow);
			// 
			// objZalvovexGroupBoxTotales
			// 
			this.objZalvovexGroupBoxTotales.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexGroupBoxTotales.Clave = false;
			this.objZalvovexGroupBoxTotales.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexCurrencyEditorPorcentaje);
			this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexLabeProcentaje);
			this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexCurrencyEditorIngreso);
			this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexCurrencyEditorMargen);
			this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexCurrencyEditorCosto);
			this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexLabelMargen);
			this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexLabelIngreso);
			this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexLabelCosto);
			this.objZalvovexGroupBoxTotales.Location = new System.Drawing.Point(8, 556);
			this.objZalvovexGroupBoxTotales.ModificableDiseño = true;
			this.objZalvovexGroupBoxTotales.ModificableHabilitado = true;
			this.objZalvovexGroupBoxTotales.ModificableVisible = true;
			this.objZalvovexGroupBoxTotales.Name = "objZalvovexGroupBoxTotales";
			this.objZalvovexGroupBoxTotales.ZalvovexVisible = true;
			this.objZalvovexGroupBoxTotales.Size = new System.Drawing.Size(737, 56);
			this.objZalvovexGroupBoxTotales.SoloLectura = false;
			this.objZalvovexGroupBoxTotales.TabIndex = 9;
			this.objZalvovexGroupBoxTotales.TabStop = false;
			this.objZalvovexGroupBoxTotales.Text = "Totales";
			// 
			// objZalvovexCurrencyEditorPorcentaje
			// 
			this.objZalvovexCurrencyEditorPorcentaje.AutoSize = false;
			this.objZalvovexCurrencyEditorPorcentaje.Clave = false;
			this.objZalvovexCurrencyEditorPorcentaje.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorPorcentaje.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexCurrencyEditorPorcentaje.Location = new System.Drawing.Point(557, 19);
			this.objZalvovexCurrencyEditorPorcentaje.MaskInput = "-nnnnnnnn.nnn";
			this.objZalvovexCurrencyEditorPorcentaje.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorPorcentaje.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorPorcentaje.ModificableVisible = true;
			this.objZalvovexCurrencyEditorPorcentaje.Name = "objZalvovexCurrencyEditorPorcentaje";
			this.objZalvovexCurrencyEditorPorcentaje.PromptChar = ' ';
			this.objZalvovexCurrencyEditorPorcentaje.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorPorcentaje.Size = new System.Drawing.Size(112, 21);
			this.objZalvovexCurrencyEditorPorcentaje.SoloLectura = false;
			this.objZalvovexCurrencyEditorPorcentaje.TabIndex = 26;
			this.objZalvovexCurrencyEditorPorcentaje.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// objZalvovexLabeProcentaje
			// 
			this.objZalvovexLabeProcentaje.Clave = false;
			this.objZalvovexLabeProcentaje.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabeProcentaje.Location = new System.Drawing.Point(529, 22);
			this.objZalvovexLabeProcentaje.ModificableDiseño = true;
			this.objZalvovexLabeProcentaje.ModificableHabilitado = true;
			this.objZalvovexLabeProcentaje.ModificableVisible = true;
			this.objZalvovexLabeProcentaje.Name = "objZalvovexLabeProcentaje";
			this.objZalvovexLabeProcentaje.ZalvovexVisible = true;
			this.objZalvovexLabeProcentaje.Size = new System.Drawing.Size(22, 18);
			this.objZalvovexLabeProcentaje.SoloLectura = false;
			this.objZalvovexLabeProcentaje.TabIndex = 25;
			this.objZalvovexLabeProcentaje.Text = "% :";
			// 
			// objZalvovexCurrencyEditorIngreso
			// 
			this.objZalvovexCurrencyEditorIngreso.AutoSize = false;
			this.objZalvovexCurrencyEditorIngreso.Clave = false;
			this.objZalvovexCurrencyEditorIngreso.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorIngreso.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexCurrencyEditorIngreso.Location = new System.Drawing.Point(241, 19);
			this.objZalvovexCurrencyEditorIngreso.MaskInput = "{currency:-16.2}";
			this.objZalvovexCurrencyEditorIngreso.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorIngreso.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorIngreso.ModificableVisible = true;
			this.objZalvovexCurrencyEditorIngreso.Name = "objZalvovexCurrencyEditorIngreso";
			this.objZalvovexCurrencyEditorIngreso.PromptChar = ' ';
			this.objZalvovexCurrencyEditorIngreso.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorIngreso.Size = new System.Drawing.Size(112, 21);
			this.objZalvovexCurrencyEditorIngreso.SoloLectura = false;
			this.objZalvovexCurrencyEditorIngreso.TabIndex = 16;
			this.objZalvovexCurrencyEditorIngreso.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// objZalvovexCurrencyEditorMargen
			// 
			this.objZalvovexCurrencyEditorMargen.AutoSize = false;
			this.objZalvovexCurrencyEditorMargen.Clave = false;
			this.objZalvovexCurrencyEditorMargen.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorMargen.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexCurrencyEditorMargen.Location = new System.Drawing.Point(415, 19);
			this.objZalvovexCurrencyEditorMargen.MaskInput = "{currency:-16.2}";
			this.objZalvovexCurrencyEditorMargen.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorMargen.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorMargen.ModificableVisible = true;
			this.objZalvovexCurrencyEditorMargen.Name = "objZalvovexCurrencyEditorMargen";
			this.objZalvovexCurrencyEditorMargen.PromptChar = ' ';
			this.objZalvovexCurrencyEditorMargen.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorMargen.Size = new System.Drawing.Size(112, 21);
			this.objZalvovexCurrencyEditorMargen.SoloLectura = false;
			this.objZalvovexCurrencyEditorMargen.TabIndex = 15;
			this.objZalvovexCurrencyEditorMargen.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// objZalvovexCurrencyEditorCosto
			// 
			this.objZalvovexCurrencyEditorCosto.AutoSize = false;
			this.objZalvovexCurrencyEditorCosto.Clave = false;
			this.objZalvovexCurrencyEditorCosto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorCosto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexCurrencyEditorCosto.Location = new System.Drawing.Point(67, 19);
			this.objZalvovexCurrencyEditorCosto.MaskInput = "{currency:-16.2}";
			this.objZalvovexCurrencyEditorCosto.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorCosto.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorCosto.ModificableVisible = true;
			this.objZalvovexCurrencyEditorCosto.Name = "objZalvovexCurrencyEditorCosto";
			this.objZalvovexCurrencyEditorCosto.PromptChar = ' ';
			this.objZalvovexCurrencyEditorCosto.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorCosto.Size = new System.Drawing.Size(112, 21);
			this.objZalvovexCurrencyEditorCosto.SoloLectura = false;
			this.objZalvovexCurrencyEditorCosto.TabIndex = 14;
			this.objZalvovexCurrencyEditorCosto.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// objZalvovexLabelMargen
			// 
			this.objZalvovexLabelMargen.Clave = false;
			this.objZalvovexLabelMargen.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelMargen.Location = new System.Drawing.Point(359, 22);
			this.objZalvovexLabelMargen.ModificableDiseño = true;
			this.objZalvovexLabelMargen.ModificableHabilitado = true;
			this.objZalvovexLabelMargen.ModificableVisible = true;
			this.objZalvovexLabelMargen.Name = "objZalvovexLabelMargen";
			this.objZalvovexLabelMargen.ZalvovexVisible = true;
			this.objZalvovexLabelMargen.Size = new System.Drawing.Size(50, 18);
			this.objZalvovexLabelMargen.SoloLectura = false;
			this.objZalvovexLabelMargen.TabIndex = 10;
			this.objZalvovexLabelMargen.Text = "Margen";
			// 
			// objZalvovexLabelIngreso
			// 
			this.objZalvovexLabelIngreso.Clave = false;
			this.objZalvovexLabelIngreso.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelIngreso.Location = new System.Drawing.Point(185, 22);
			this.objZalvovexLabelIngreso.ModificableDiseño = true;
			this.objZalvovexLabelIngreso.ModificableHabilitado = true;
			this.objZalvovexLabelIngreso.ModificableVisible = true;
			this.objZalvovexLabelIngreso.Name = "objZalvovexLabelIngreso";
			this.objZalvovexLabelIngreso.ZalvovexVisible = true;
			this.objZalvovexLabelIngreso.Size = new System.Drawing.Size(50, 18);
			this.objZalvovexLabelIngreso.SoloLectura = false;
			this.objZalvovexLabelIngreso.TabIndex = 8;
			this.objZalvovexLabelIngreso.Text = "Ingresos";
			// 
			// objZalvovexLabelCosto
			// 
			this.objZalvovexLabelCosto.Clave = false;
			this.objZalvovexLabelCosto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCosto.Location = new System.Drawing.Point(11, 22);
			this.objZalvovexLabelCosto.ModificableDiseño = true;
			this.objZalvovexLabelCosto.ModificableHabilitado = true;
			this.objZalvovexLabelCosto.ModificableVisible = true;
			this.objZalvovexLabelCosto.Name = "objZalvovexLabelCosto";
			this.objZalvovexLabelCosto.ZalvovexVisible = true;
			this.objZalvovexLabelCosto.Size = new System.Drawing.Size(50, 18);
			this.objZalvovexLabelCosto.SoloLectura = false;
			this.objZalvovexLabelCosto.TabIndex = 0;
			this.objZalvovexLabelCosto.Text = "Costos";
			// 
			// FormCuentadeExplotacionInmovilizados
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(757, 619);
			this.Controls.Add(this.objZalvovexGroupBoxTotales);
			this.Controls.Add(this.objZalvovexGroupBoxDatosCuentaExplotacion);
			this.Controls.Add(this.objZalvovexGroupBoxFiltros);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormCuentadeExplotacionInmovilizados";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Cuenta de Explotación Inmovilizados ";
			this.Closed += new System.EventHandler(this.FormCuentadeExplotacionInmovilizados_Closed);
			this.objZalvovexGroupBoxFiltros.ResumeLayout(false);
			this.objZalvovexGroupBoxFamilia.ResumeLayout(false);
			this.objZalvovexGroupBoxFamilia.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDenominacionFamiliaHasta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoFamiliaHasta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDenominacionFamiliaDesde)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoFamiliaDesde)).EndInit();
			this.objZalvovexGroupBoxFechas.ResumeLayout(false);
			this.objZalvovexGroupBoxFechas.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFHasta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFDesde)).EndInit();
			this.objZalvovexGroupBoxEmpresa.ResumeLayout(false);
			this.objZalvovexGroupBoxEmpresa.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDenominacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEjercicio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFHasta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridCuentaExplotacion)).EndInit();
			this.objZalvovexGroupBoxDatosCuentaExplotacion.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCuentaExplotacion)).EndInit();
			this.objZalvovexGroupBoxTotales.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPorcentaje)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorIngreso)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMargen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorCosto)).EndInit();
			this.ResumeLayout(false);

		}
		
		/// <summary>
		/// Inicailización de las formas .
		/// </summary>
		private void InitializeForm() 
		{
			
			
			// Runs again on every refresh, so each load gets a new wrapper and column setup over
			// the current objDataSet.
			ConfigurarErrorProviders();
			BBDD bd = BBDDOrathor.GetConexionPrincipal();
			objZalvovexGridClassCuentaExplotacion = new Zalvovex.Interfaces.ZalvovexGridBaseClass(ref objZalvovexWinGridCuentaExplotacion,ref objDataSet,false, bd, new string[]{""});
			objZalvovexGridClassCuentaExplotacion.setHeaderLines(2); // Necesario para las bandas
			// Column keys must keep matching the DataTable column names. INMCOD is read from the
			// query rows, and Costos, Ingresos, Margen and % are added in GetDatasetCuentas.
			objZalvovexGridClassCuentaExplotacion.InsertarColumnaGrid("INMCOD","Código",100,50,100, 10, false, true, true, "Izquierda", 0);			
			objZalvovexGridClassCuentaExplotacion.InsertarColumnaGrid("INMDES","Descripción",350,50,300, 100, false, true, true, "Izquierda", 0);
			objZalvovexGridClassCuentaExplotacion.InsertarColumnaGrid("Costos","Costos",100,50,100, 10, false, true, true, "Derecha", 0);	
			objZalvovexGridClassCuentaExplotacion.InsertarColumnaGrid("Ingresos","Ingresos",100,50,100, 10, false, true, true, "Derecha", 0);	
			objZalvovexGridClassCuentaExplotacion.InsertarColumnaGrid("Margen","Margen",100,50,100, 10, false, true, true, "Derecha", 0);
			objZalvovexGridClassCuentaExplotacion.InsertarColumnaGrid("%","%",100,50,100, 10, false, true, true, "Derecha", 0);
			// The grid is a read-only listing: rows cannot be added or deleted, and code and
			// description get no summary.
			objZalvovexGridClassCuentaExplotacion.setPermitirBorradoFilas(false);
			objZalvovexGridClassCuentaExplotacion.setPermitirInsercionFilas(false);
			objZalvovexGridClassCuentaExplotacion.VaciarGrid();
			objZalvovexGridClassCuentaExplotacion.setPermitirSumarios("INMCOD", false);
			objZalvovexGridClassCuentaExplotacion.setPermitirSumarios("INMDES", false);
			// The money columns take currency format, while % is shown with two decimals.
			objZalvovexGridClassCuentaExplotacion.setMoneda("Costos");
			objZalvovexGridClassCuentaExplotacion.setMoneda("Ingresos");
			objZalvovexGridClassCuentaExplotacion.setMoneda("Margen");
			objZalvovexGridClassCuentaExplotacion.setDecimal("%", 2);


			// The form id and grid id; the grid id is taken from the Tag, which here is 0700209-1.
			objZalvovexGridClassCuentaExplotacion.IdFormulario = "0700209";
			objZalvovexWinGridCuentaExplotacion.Tag = "0700209" + "-" + "1";
			objZalvovexGridClassCuentaExplotacion.IdGrid = objZalvovexWinGridCuentaExplotacion.Tag.ToString();			

			// Control de permisos almacenados en BBDD

			bool encontrado = false;
			RolOrathor objRol = null;

			// Scans the user's roles in order and stops at the first one with permissions for
			// 0700209, whose code is given to the wrapper. When no role matches, IdRol is not
			// assigned on the new wrapper.
			roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			for (int i=0; i<roles.getSize() && !encontrado; i++)
			{ 
				objRol = roles.getAt(i);
				encontrado = objRol.tienePermisos("0700209"); 
			}

			if (encontrado)
			{
				objZalvovexGridClassCuentaExplotacion.IdRol = objRol.Codigo; 
			}
		}
		#endregion

		/// <summary>
		/// Creates the core lazily on the first call and returns the same instance afterwards.
		/// </summary>
		private VelvoRia.Core.ICore GetCore()
		{
			if (objCore==null)
			{
				objCore = VelvoRia.Core.CoreFactory.createCore();
			}
			return objCore;
		}

		#region Metodos de Clase
		/// <summary>
		/// Places the error icons to the right of the company code and F. Hasta boxes and at the
		/// grid's top right, each 2 pixels away.
		/// </summary>
		private void ConfigurarErrorProviders() 
		{
			objErrorProviderEmpresa.SetIconAlignment(objZalvovexTextEditorCodigo, ErrorIconAlignment.MiddleRight);
			objErrorProviderEmpresa.SetIconPadding(objZalvovexTextEditorCodigo, 2);
			objErrorProviderFHasta.SetIconAlignment(objZalvovexDateTimeEditorFHasta, ErrorIconAlignment.MiddleRight);
			objErrorProviderFHasta.SetIconPadding(objZalvovexDateTimeEditorFHasta, 2);
			objErrorProviderGridCuentaExplotacion.SetIconAlignment(objZalvovexWinGridCuentaExplotacion, ErrorIconAlignment.TopRight);
			objErrorProviderGridCuentaExplotacion.SetIconPadding(objZalvovexWinGridCuentaExplotacion, 2);
		}

		/// <summary>
		/// También incluye la comprobación de que un campo está vacío.
		/// </summary>
		/// <returns></returns>
		private bool ComprobacionesErrorProvider()
		{
			// Checks run in the order company, families, dates. A failing check sets valido to
			// false but later checks still run, except the date check, which runs only if
			// everything before it passed.
			BBDD bd = BBDDOrathor.GetConexionPrincipal();

			DateTime dtmFDesde = objZalvovexDateTimeEditorFDesde.DateTime;
			DateTime dtmFHasta = objZalvovexDateTimeEditorFHasta.DateTime;
			bool valido = true;

			// An empty company code is an error. A code not found in the database is also an
			// error, and it clears both the code and the description so the user must pick again.
			if (objZalvovexTextEditorCodigo.Text.Equals(""))
			{
				objErrorProviderEmpresa.SetError(objZalvovexTextEditorCodigo, "Debe seleccionar un código de empresa");
				valido = false;
			}else
			{
				if(!Empresa.Existe(objZalvovexTextEditorCodigo.Text,bd))
				{
					objErrorProviderEmpresa.SetError(objZalvovexTextEditorCodigo, "El código de empresa seleccionado no existe");
					objZalvovexTextEditorCodigo.Text = string.Empty;
					objZalvovexTextEditorDenominacion.Text = string.Empty;
					valido = false;
				}else
				{
					objErrorProviderEmpresa.SetError(objZalvovexTextEditorCodigo, "");
				}
			}
							
			// Families are optional, and an empty value means no bound. They are read from
			// FamiliaDesde and FamiliaHasta rather than the text boxes, so CargarInformacion must
			// copy the text first. An unknown code shows a message box instead of an error icon
			// and clears its code box.
			if(!FamiliaDesde.Trim().Equals(""))
			{
				if(!Famimo.ExisteFamilia(FamiliaDesde.Trim(),bd))
				{
					ZalvovexMessageBox.Show("El código de familia seleccionado no existe","Búsqueda de Familia");
					objZalvovexTextEditorCodigoFamiliaDesde.Text = string.Empty;
					valido = false;
				}	
			}

			if(!FamiliaHasta.Trim().Equals(""))
			{
				if(!Famimo.ExisteFamilia(FamiliaHasta.Trim(),bd))
				{
					ZalvovexMessageBox.Show("El código de familia seleccionado no existe","Búsqueda de Familia");
					objZalvovexTextEditorCodigoFamiliaHasta.Text = string.Empty;
					valido = false;
				}
			}

			if (valido)
			{				
				// Both dates must differ from their editor's MinDate, and F. Desde must not be
				// later than F. Hasta; equal dates pass. Both failure messages go on the F. Hasta
				// icon.
				if (!objZalvovexDateTimeEditorFDesde.DateTime.Equals(objZalvovexDateTimeEditorFDesde.MinDate)
					&& !objZalvovexDateTimeEditorFHasta.DateTime.Equals(objZalvovexDateTimeEditorFHasta.MinDate))
				{
					if (objZalvovexDateTimeEditorFDesde.DateTime.CompareTo(objZalvovexDateTimeEditorFHasta.DateTime)<=0)
					{
						objErrorProviderFHasta.SetError(objZalvovexDateTimeEditorFHasta, "");		
					}
					else
					{
						objErrorProviderFHasta.SetError(objZalvovexDateTimeEditorFHasta, "La F. Hasta debe ser mayor o igual que la F. Desde");
						valido=false;
					}
				}
				else
				{
					objErrorProviderFHasta.SetError(objZalvovexDateTimeEditorFHasta, "Debe indicar Fecha Desde y Fecha Hasta");
					valido=false;
				}
			}
			return valido;
		}
		#endregion

		#region Botones de Busqueda

		/// <summary>
		/// Abril la gente de Busquedas de la Empresa.
		/// </summary>
		/// <returns></returns>
		private void objZalvovexButtonBuscarEmpresa_Click(object sender,System.EventArgs e) 
		{
			try
			{
				// The search returns a table. When it has rows, column 0 of the first row becomes
				// the code and column 1 the description, and the error icon is cleared; an empty
				// table leaves both boxes unchanged.
				System.Data.DataTable dt = Busquedas.Empresas();
				if (dt.Rows.Count>0)
				{
					objZalvovexTextEditorCodigo.Text = Convert.ToString(dt.Rows[0][0]);					
					objZalvovexTextEditorDenominacion.Text = Convert.ToString(dt.Rows[0][1]);
					objErrorProviderEmpresa.SetError(objZalvovexTextEditorCodigo, string.Empty);
				}

			}
			catch (BrariTorException ex)
			{
				// Both catch branches show the same exception form.
				FormException exc = new FormException(ex);
				exc.ShowDialog();
			}
			catch (Exception ex)
			{
				FormException exc = new FormException(ex);
				exc.ShowDialog();			
			}
		}

		private void objZalvovexButtonActualizar_Click(object sender, System.EventArgs e)
		{
			CargarInformacion();
		}
		#endregion

		#region Evento de los TextEdit de búsqueda
		
		/// <summary>
		/// Copies the filter text into the fields, validates it and reloads only when valid. When
		/// validation fails, the grid and totals keep their previous contents.
		/// </summary>
		private void CargarInformacion()
		{
			FamiliaDesde = objZalvovexTextEditorCodigoFamiliaDesde.Text.Trim();
			FamiliaHasta = objZalvovexTextEditorCodigoFamiliaHasta.Text.Trim();
			Empresas = objZalvovexTextEditorCodigo.Text.Trim();

			

			
			try
			{
				if (ComprobacionesErrorProvider())
				{
					// The reload is wrapped in busy indicators: the main menu's active animation
					// and a wait cursor.
					Animacion animacion = new Animacion(((IFormMenuPrincipal)Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());
					animacion.IniciarAnimacion();
					System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
					// The order matters. GetDatasetCuentas replaces objDataSet, InitializeForm
					// builds a new wrapper over it, and RefrescarGrid then displays it.
					GetDatasetCuentas();
					InitializeForm();
					objZalvovexGridClassCuentaExplotacion.RefrescarGrid(objDataSet);
					System.Windows.Forms.Cursor.Current = Cursors.Default;
					animacion.DetenerAnimacion();
				}
			}
			catch (BrariTorException ex)
			{
				FormException exc = new FormException(ex);
				exc.ShowDialog();
			}
			catch (Exception ex)
			{
				FormException exc = new FormException(ex);
				exc.ShowDialog();
			}
		}
		
		//Evento pierde foco
		private void objZalvovexTextEditorEmpresa_Leave(object sender, EventArgs e)
		{
			// When the code box is left with an empty code, the description is cleared. An unknown
			// code sets the error and clears both boxes, and a known code fetches its description.
			// Emptiness is tested on the trimmed text, but the lookup uses the text as typed.
			if (!objZalvovexTextEditorCodigo.Text.Trim().Equals(String.Empty))
			{
				BBDD bd = BBDDOrathor.GetConexionPrincipal();
				if(!Empresa.Existe(objZalvovexTextEditorCodigo.Text,bd))
				{
					objErrorProviderEmpresa.SetError(objZalvovexTextEditorCodigo, "El código de empresa seleccionado no existe");
					objZalvovexTextEditorCodigo.Text = string.Empty;
					objZalvovexTextEditorDenominacion.Text = string.Empty;
					return;
				}
				else
				{
					objZalvovexTextEditorDenominacion.Text = Empresa.Descripcion(objZalvovexTextEditorCodigo.Text, bd);
					
				}																		 						
			}
			else
			{
				objZalvovexTextEditorDenominacion.Text = String.Empty;						
			}
		}
		
		// entrada en edición del control 
		private void objZalvovexTextEditorEmpresa_AfterEnterEditMode(object sender,EventArgs e)
		{
			// Entering edit mode on the company code removes any pending error icon.
			objErrorProviderEmpresa.SetError(objZalvovexTextEditorCodigo, string.Empty);
		}

		private void objZalvovexDateTimeEditorFDesde_AfterEnterEditMode(object sender,EventArgs e)
		{
			objErrorProviderFHasta.SetError(objZalvovexDateTimeEditorFHasta, string.Empty);
		}

		private void objZalvovexDateTimeEditorFHasta_AfterEnterEditMode(object sender,EventArgs e)
		{
			objErrorProviderFHasta.SetError(objZalvovexDateTimeEditorFHasta, string.Empty);
		}
		#endregion

		/// <summary>
		/// Cuando cambia la fecha desde ponga quince días después.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexDateTimeEditorFDesde_Leave(object sender, EventArgs e)
		{
			objZalvovexDateTimeEditorFHasta.DateTime = objZalvovexDateTimeEditorFDesde.DateTime.AddDays(15);
		}
		
		/// <summary>
		/// A la hora de cerrar el formulario libere la referencia del array de forms del control de comunacación.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormCuentadeExplotacionInmovilizados_Closed(object sender, EventArgs e)
		{
			// Releases this form's entry, keyed by Name, in the registry the menu opens it from
			// (ImputacionCostos) when the form closes.
			Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
		}

		#region Botones Busqueda
		/// <summary>
		/// Follows the same pattern as the company search and fills the Desde code and description
		/// pair; no error icon is involved.
		/// </summary>
		private void objZalvovexButtonBuscarFamiliaDesde_Click(object sender, EventArgs e)
		{
			try
			{
				System.Data.DataTable dt = Busquedas.FamiliaInmovilzado();

				if (dt.Rows.Count>0)
				{
					objZalvovexTextEditorCodigoFamiliaDesde.Text = Convert.ToString(dt.Rows[0][0]);					
					objZalvovexTextEditorDenominacionFamiliaDesde.Text = Convert.ToString(dt.Rows[0][1]);
				}
			}
			catch (BrariTorException ex)
			{
				FormException exc = new FormException(ex);
				exc.ShowDialog();
			}
			catch (Exception ex)
			{
				FormException exc = new FormException(ex);
				exc.ShowDialog();			
			}
		}	

		/// <summary>
		/// Fills the Hasta code and description pair the same way as the Desde search.
		/// </summary>
		private void objZalvovexButtonBuscarFamiliaHasta_Click(object sender, EventArgs e)
		{
			try
			{
				System.Data.DataTable dt = Busquedas.FamiliaInmovilzado();

				if (dt.Rows.Count>0)
				{
					objZalvovexTextEditorCodigoFamiliaHasta.Text = Convert.ToString(dt.Rows[0][0]);					
					objZalvovexTextEditorDenominacionFamiliaHasta.Text = Convert.ToString(dt.Rows[0][1]);
				}
			}
			catch (BrariTorException ex)
			{
				FormException exc = new FormException(ex);
				exc.ShowDialog();
			}
			catch (Exception ex)
			{
				FormException exc = new FormException(ex);
				exc.ShowDialog();			
			}	
		}	
		#endregion

		#region Evento Pérdida de foco íconos
		/// <summary>
		/// Works like the company Leave handler, except that an unknown family shows a message box,
		/// clears the code and returns focus to the box.
		/// </summary>
		private void objZalvovexTextEditorCodigoFamiliaDesdeFamiliaDesde_Leave(object sender, EventArgs e)
		{
			if (!objZalvovexTextEditorCodigoFamiliaDesde.Text.Trim().Equals(String.Empty))
			{
				BBDD bd = BBDDOrathor.GetConexionPrincipal();
				if(!Famimo.ExisteFamilia(objZalvovexTextEditorCodigoFamiliaDesde.Text,bd))
				{
					ZalvovexMessageBox.Show("El código de familia seleccionado no existe","Búsqueda de Familia");
					objZalvovexTextEditorCodigoFamiliaDesde.Text = string.Empty;
					objZalvovexTextEditorCodigoFamiliaDesde.Focus();
					return;
				}
				else
				{
					objZalvovexTextEditorDenominacionFamiliaDesde.Text = Famimo.Descripcion(objZalvovexTextEditorCodigoFamiliaDesde.Text, bd);
					
				}																		 						
			}
			else
			{
				objZalvovexTextEditorDenominacionFamiliaDesde.Text = String.Empty;
				
			}
		}
		/// <summary>
		/// The Hasta counterpart of the Desde Leave handler, with the same empty, unknown and known
		/// cases.
		/// </summary>
		private void objZalvovexTextEditorCodigoFamiliaHasta_Leave(object sender, EventArgs e)
		{
			if (!objZalvovexTextEditorCodigoFamiliaHasta.Text.Trim().Equals(String.Empty))
			{
				BBDD bd = BBDDOrathor.GetConexionPrincipal();
				if(!Famimo.ExisteFamilia(objZalvovexTextEditorCodigoFamiliaHasta.Text,bd))
				{
					ZalvovexMessageBox.Show("El código de familia seleccionado no existe","Búsqueda de Familia");
					objZalvovexTextEditorCodigoFamiliaHasta.Text = string.Empty;
					objZalvovexTextEditorCodigoFamiliaHasta.Focus();
					return;
				}
				else
				{
					objZalvovexTextEditorDenominacionFamiliaHasta.Text = Famimo.Descripcion(objZalvovexTextEditorCodigoFamiliaHasta.Text, bd);
					
				}																		 						
			}
			else
			{
				objZalvovexTextEditorDenominacionFamiliaHasta.Text = String.Empty;
				
			}
		}
		#endregion

		private void objZalvovexButtonVerDetalle_Click(object sender, EventArgs e)
		{
			Infragistics.Win.UltraWinGrid.UltraGridRow objRow = null;
			int numFilasSeleccionadas = 0;
			
			//comprobar cuantas filas se han seleccionado. solo tratar el caso que solo sea una.  
			foreach (UltraGridRow row in objZalvovexWinGridCuentaExplotacion.Rows.GetRowEnumerator(GridRowType.DataRow, null, null)) 
			{			
				// The first selected data row ends the loop and becomes objRow. With no row
				// selected, the count stays 0 and objRow stays null.
				if (row.Selected)
				{
					numFilasSeleccionadas++;

					if (numFilasSeleccionadas>1)
					{
						objRow = null;
						break;
					}
					else
					{
						objRow = row;					
						break;
					}
				}
			}
			
			if (numFilasSeleccionadas<=1)
			{
				if (objRow!=null)
				{
					// Only band 0 rows open the detail form. The first two cells go in as code and
					// description, and the dates come from the editors as dd/MM/yyyy strings. They
					// reflect what the editors hold now, which may differ from the dates used in
					// the last load.
					if (objRow.Band.Index == 0)
					{
						FormDetalleCuentaExplotacion objFormDetalleCuentaExplotacion = new FormDetalleCuentaExplotacion();

						objFormDetalleCuentaExplotacion.Codigo = objRow.Cells[0].Text.Trim();
						objFormDetalleCuentaExplotacion.Descripcion = objRow.Cells[1].Text.Trim();
						
						objFormDetalleCuentaExplotacion.FechaDesde = objZalvovexDateTimeEditorFDesde.DateTime.ToString("dd/MM/yyyy");
						objFormDetalleCuentaExplotacion.FechaHasta = objZalvovexDateTimeEditorFHasta.DateTime.ToString("dd/MM/yyyy");

						objFormDetalleCuentaExplotacion.ShowDialog();
					}

				}
				else
				{
					// Reached when no data row is selected.
					ZalvovexMessageBox.Show("Debe seleccionar una fila", "Detalle", ZalvovexMessageBox.ZalvovexButtons.OK);				
				}
			}
		}

		private void objZalvovexButtonImprimir_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Appends the ScreenId built from 07 and 0700209 to the window title. Because it uses +=,
		/// each call adds the id again.
		/// </summary>
		public void setScreenId()
		{
			ScreenId screenId = new ScreenId("07","0700209");
			this.Text += screenId;
		}

		
		private void GetDatasetCuentas()
		{
			// nPorcentTotal sums the row margins, not percentages, and feeds both the Margen total
			// and the overall %.
			decimal nIngresoTotal = 0;
			decimal nCostoTotal = 0;
			decimal nPorcentTotal = 0;

			BBDD bd = BBDDOrathor.GetConexionPrincipal();
			
			objDataSet = new DataSet();
			// Rows come from the query for the company and the family bounds. Four decimal columns
			// are then added and filled row by row.
			DataTable dt = Inmovili.CuentaExplotacionInmovilado(Empresas,FamiliaDesde,FamiliaHasta,bd);
		
			
			dt.Columns.Add("Costos",typeof(decimal));
			dt.Columns.Add("Ingresos",typeof(decimal));
			dt.Columns.Add("Margen",typeof(decimal));
			dt.Columns.Add("%", typeof(decimal));
			foreach (DataRow dr in dt.Rows)
			{
					// Each row triggers its own lookups: GetCostos runs seven queries plus an
					// amortization table read, and GetIngresos runs two more, all for this INMCOD
					// and the current editor dates.
					dr["Costos"]=GetCostos(dr["INMCOD"].ToString().Trim(),bd);
					dr["Ingresos"]=GetIngresos(dr["INMCOD"].ToString().Trim(),bd);
					// Margen is Ingresos minus Costos, and % is Margen × 100 / Ingresos, or 0 when
					// Ingresos is 0. For example, Costos 1500 and Ingresos 2000 give a Margen of
					// 500 and a % of 25.
					dr["Margen"]=Convert.ToDecimal(dr["Ingresos"].ToString()) - Convert.ToDecimal(dr["Costos"].ToString());					
					dr["%"] = GetPorcentaje(Convert.ToDecimal(dr["Ingresos"]), Convert.ToDecimal(dr["Margen"]));



					nIngresoTotal+=Convert.ToDecimal(dr["Ingresos"].ToString());
					nCostoTotal+=Convert.ToDecimal(dr["Costos"].ToString());
					nPorcentTotal+=Convert.ToDecimal(dr["Margen"].ToString());
				
			}
			// The totals are written as N2 text. The overall % comes from the summed figures, not
			// the mean of the row percentages. Rows with (Ingresos 2000, Margen 500) and (Ingresos
			// 0, Margen -100) give 400 × 100 / 2000 = 20, while the row values are 25 and 0.
			objZalvovexCurrencyEditorCosto.Text=nCostoTotal.ToString("N2");
			objZalvovexCurrencyEditorIngreso.Text=nIngresoTotal.ToString("N2");
			objZalvovexCurrencyEditorMargen.Text=nPorcentTotal.ToString("N2");
			objZalvovexCurrencyEditorPorcentaje.Text = GetProcentajeTotal(nIngresoTotal, nPorcentTotal);

			// The table is attached to the new DataSet only after all computed columns have been
			// filled.
			objDataSet.Tables.Add(dt);
		}
		/// <summary>
		/// Uses the same formula as GetPorcentaje but returns N2 text for the totals box; zero
		/// income gives 0.00.
		/// </summary>
		private string GetProcentajeTotal(decimal dIngresos, decimal dMargen)
		{
			decimal nPorcentaje = 0;
			if(dIngresos != 0)
			{
				nPorcentaje = (dMargen * Convert.ToDecimal(100))  / dIngresos;				
			}
			return nPorcentaje.ToString("N2");
		}
		/// <summary>
		/// Returns the decimal boxed as an object so it can be stored straight into the % cell. It
		/// gives 0 when income is 0, which avoids a division by zero.
		/// </summary>
		private object GetPorcentaje(decimal dIngreso, decimal dMargen)
		{
			decimal nPorcentaje = 0;
			if (dIngreso != 0)
			{
				nPorcentaje = (dMargen * Convert.ToDecimal(100))  / dIngreso;
			}
			return nPorcentaje;
		}
		/// <summary>
		/// Devuelte el importe a nivel de ingresor del inmovilizado.
		/// </summary>
		/// <param name="sCodigo"></param>
		/// <param name="objBBDD"></param>
		/// <returns></returns>
		private decimal GetIngresos(string sCodigo, BBDD objBBDD)
		{
			// Income is the sum of two PartesI1 amounts for the code, taken over the dates
			// currently in the editors.
			decimal nImporteTotal = 0;
			decimal nImporteSinVenta = 0;
			decimal nImporteConVenta = 0;

			DateTime dtFechaDesde = objZalvovexDateTimeEditorFDesde.DateTime;
			DateTime dtFechaHasta = objZalvovexDateTimeEditorFHasta.DateTime;

			nImporteSinVenta = PartesI1.CuentaExplotacionInvolizadoCostoSinVentasIngreso(sCodigo,dtFechaDesde,dtFechaHasta,objBBDD);
			nImporteConVenta = PartesI1.CuentaExplotacionInvolizadoCostoConVentasIngreso(sCodigo,dtFechaDesde,dtFechaHasta,objBBDD);
			nImporteTotal = nImporteSinVenta + nImporteConVenta;									
		
			return nImporteTotal;
			
		}

		/// <summary>
		/// Pide el importe de los diferentes apartados que son el coste del inmovilizado.
		/// </summary>
		/// <param name="sCodigo"></param>
		/// <param name="objBBDD"></param>
		/// <returns></returns>
		private decimal GetCostos(string sCodigo, BBDD objBBDD)
		{
			// Cost is the plain sum of eight amounts for the code over the editors' current dates:
			// seven query results plus the prorated amortization.
			decimal nImporteTotal = 0;
			decimal nImporteFacturasL = 0;
			decimal nImporteDietasL = 0;
			decimal nImporteEntrada = 0;
			decimal nImporteSalida = 0;
			decimal nImporteHoras = 0;
			decimal nImporteSinVenta = 0;
			decimal nImporteConVenta = 0;
			decimal nImporteAmortiza = 0;

			DateTime dtFechaDesde = objZalvovexDateTimeEditorFDesde.DateTime;
			DateTime dtFechaHasta = objZalvovexDateTimeEditorFHasta.DateTime;
			
			nImporteFacturasL = Cosfaol.CuentaExplotacionInvolizadoCosto(sCodigo,dtFechaDesde,dtFechaHasta,objBBDD);
			nImporteDietasL = CosGioL.CuentaExplotacionInvolizadoCosto(sCodigo,dtFechaDesde,dtFechaHasta,objBBDD);
			nImporteEntrada = IntArt1.CuentaExplotacionInvolizadoCostoEntrada(sCodigo,dtFechaDesde,dtFechaHasta,objBBDD);
			nImporteSalida = IntArt1.CuentaExplotacionInvolizadoCostoSalida(sCodigo,dtFechaDesde,dtFechaHasta, objBBDD);
			nImporteHoras = Partra.CuentaExplotacionInvolizadoCosto(sCodigo,dtFechaDesde,dtFechaHasta,objBBDD);
			nImporteSinVenta = PartesI1.CuentaExplotacionInvolizadoCostoSinVentas(sCodigo,dtFechaDesde,dtFechaHasta,objBBDD);
			nImporteConVenta = PartesI1.CuentaExplotacionInvolizadoCostoConVentas(sCodigo,dtFechaDesde,dtFechaHasta,objBBDD);
			// Amortization rows for the code are fetched without a date filter;
			// GetCalculoAmortizacion applies the range.
			DataTable dtAmortiza = Amortiza.dtAmortiza(sCodigo,objBBDD);
			nImporteAmortiza = GetCalculoAmortizacion(dtAmortiza, dtFechaDesde,dtFechaHasta); 
			nImporteTotal = nImporteFacturasL + nImporteDietasL + nImporteEntrada + nImporteSalida + nImporteHoras + nImporteSinVenta + nImporteConVenta + nImporteAmortiza;
			return nImporteTotal;
			
		}

		/// <summary>
		/// Each row is a period from InmCADFec to InmCAHFec with amount InmCAImp. A period lying
		/// inside the range counts in full. One that overlaps only part of the range counts in
		/// proportion: whole overlapping days divided by the period's whole days. The branch
		/// conditions exclude each other, so each row adds to at most one total.
		/// </summary>
		private decimal GetCalculoAmortizacion(DataTable objDataTableAmortizacion, DateTime dtFechaDesde, DateTime dtFechaHasta)
		{
			TimeSpan diferencia = new TimeSpan();
			decimal nPrimero = 0;
			decimal nImporteSegundo = 0;
			decimal nImporteTercero = 0;
			decimal nImporteCuarto = 0;
			decimal nImporteQuinto = 0;
			decimal nImporteTotal = 0;
			foreach (DataRow dr in objDataTableAmortizacion.Rows)
			{
				// A period fully inside [desde, hasta] adds its whole amount, with no length
				// check.
				if (Convert.ToDateTime(dr["InmCADFec"].ToString()) >= dtFechaDesde && Convert.ToDateTime(dr["InmCAHFec"].ToString()) <= dtFechaHasta)
				{
					nPrimero += Convert.ToDecimal(dr["InmCAImp"].ToString());
				}


				diferencia = Convert.ToDateTime(dr["InmCAHFec"].ToString())- Convert.ToDateTime(dr["InmCADFec"].ToString());
				// A period that starts in the range (desde <= start < hasta) and ends after hasta
				// adds (hasta - start).Days / (end - start).Days of its amount. The Days != 0 test
				// keeps the divisor nonzero.
				if (Convert.ToDateTime(dr["InmCADFec"].ToString()) >= dtFechaDesde && Convert.ToDateTime(dr["InmCADFec"].ToString()) < dtFechaHasta && Convert.ToDateTime(dr["InmCAHFec"].ToString()) > dtFechaHasta && diferencia.Days!=0)
				{
					// TimeSpan.Days counts whole days, so time-of-day parts are dropped from both
					// the overlap and the length.
					TimeSpan diferencia1 = dtFechaHasta - Convert.ToDateTime(dr["InmCADFec"].ToString());
					TimeSpan diferencia2 = Convert.ToDateTime(dr["InmCAHFec"].ToString())- Convert.ToDateTime(dr["InmCADFec"].ToString());

					nImporteTercero += (decimal)diferencia1.Days * Convert.ToDecimal(dr["InmCAImp"].ToString()) / (decimal)diferencia2.Days;
				}

				diferencia = Convert.ToDateTime(dr["InmCAHFec"].ToString())- Convert.ToDateTime(dr["InmCADFec"].ToString());
				// A period that starts before desde and ends inside the range (desde < end <=
				// hasta) adds (end - desde).Days / length of its amount. For example, a period
				// from day 0 to day 30 worth 300, with a range from day 15 to day 45, adds 15 ×
				// 300 / 30 = 150.
				if (Convert.ToDateTime(dr["InmCADFec"].ToString()) < dtFechaDesde && Convert.ToDateTime(dr["InmCAHFec"].ToString()) <= dtFechaHasta && Convert.ToDateTime(dr["InmCAHFec"].ToString()) > dtFechaDesde && diferencia.Days!=0)
				{
					TimeSpan diferencia3 = Convert.ToDateTime(dr["InmCAHFec"].ToString()) - dtFechaDesde;
					TimeSpan diferencia4 = Convert.ToDateTime(dr["InmCAHFec"].ToString())- Convert.ToDateTime(dr["InmCADFec"].ToString());
					nImporteCuarto += (decimal)diferencia3.Days * Convert.ToDecimal(dr["InmCAImp"].ToString()) / (decimal)diferencia4.Days;
				}

				diferencia = Convert.ToDateTime(dr["InmCAHFec"].ToString())- Convert.ToDateTime(dr["InmCADFec"].ToString());
				// A period that spans the whole range adds (hasta - desde).Days / length of its
				// amount. A period starting exactly at hasta, or ending exactly at desde, matches
				// no branch and adds nothing.
				if(Convert.ToDateTime(dr["InmCADFec"].ToString()) < dtFechaDesde && Convert.ToDateTime(dr["InmCAHFec"].ToString()) > dtFechaHasta && diferencia.Days !=0)
				{
					TimeSpan diferencia5 = dtFechaHasta - dtFechaDesde;
					TimeSpan diferencia6 = Convert.ToDateTime(dr["InmCAHFec"].ToString())- Convert.ToDateTime(dr["InmCADFec"].ToString());
					nImporteQuinto += (decimal)diferencia5.Days * Convert.ToDecimal(dr["InmCAImp"].ToString()) / (decimal)diferencia6.Days;
				}
			}
			nImporteTotal = nPrimero + nImporteSegundo + nImporteTercero + nImporteCuarto +nImporteQuinto;
			return nImporteTotal;			
		}

		/// <summary>
		/// Opens the same detail form as Ver Detalle, for the double-clicked row. It applies the
		/// same band 0 restriction and passes the editors' current dates.
		/// </summary>
		private void objZalvovexWinGridCuentaExplotacion_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
		{
			if (e.Row.Band.Index == 0)
			{
				FormDetalleCuentaExplotacion objFormDetalleCuentaExplotacion = new FormDetalleCuentaExplotacion();

				objFormDetalleCuentaExplotacion.Codigo = e.Row.Cells[0].Text.Trim();
				objFormDetalleCuentaExplotacion.Descripcion = e.Row.Cells[1].Text.Trim();
						
				objFormDetalleCuentaExplotacion.FechaDesde = objZalvovexDateTimeEditorFDesde.DateTime.ToString("dd/MM/yyyy");
				objFormDetalleCuentaExplotacion.FechaHasta = objZalvovexDateTimeEditorFHasta.DateTime.ToString("dd/MM/yyyy");

				objFormDetalleCuentaExplotacion.ShowDialog();
			}
		}

		private void objZalvovexTextEditorDenominacion_ValueChanged(object sender, EventArgs e)
		{
		
		}

	}
}
