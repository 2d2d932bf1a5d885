/*
 * Runs a cost-analysis screen. It compares planned cost, real cost, sale value and deviation for
 * the jobs of one company, over a date range or a fiscal year. The user picks a company in the
 * toolbar combo and a job type, then moves jobs from the origin list box to the destination list
 * box. Confirmar validates these inputs and builds a job-code table from the destination list. It
 * asks AnalisisCostosGen.dsDesviacionObras for a two-band DataSet and binds it through a
 * ZalvovexGridBaseClass, which then colours the headers and rows. From the bound grid, other
 * toolbar tools export to Excel or chart one job or one cost nature, and double-clicking a row
 * opens a chapter form or a report-selection dialog.
 */
#region >> sZalvovexUsings

using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabbedMdi;

using System.Data;
using System.Data.SqlClient;

using VelvoRia.Core;
using VelvoRia.Core.Seguridad;

using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.SQLOrathor.ServiciosDeConsulta;
using VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos;

using VelvoRia.WinForms.Util;


using Zalvovex.WinForms.Util;

using BrariTor;

using IxraRex;

using VelvoRia.LogicaNegocio;

using Zalvovex.Interfaces;

using Zalvovex.BasesDatos;

using ORATHOR.Comunicacion;
using ORATHOR.Comunicacion.ModuloPresupuestosObra;

#endregion

namespace ORATHOR.ModuloPresupuestosObra
{
	/// <summary>
	/// Descripción breve de FormObras.
	/// </summary>
	#region >> sClassDeclaration
	public class FormObras : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
        #region >> constantes

        /// <summary>
        /// These texts are matched against the CentroCosto cell of band-1 rows and against the
        /// nature passed to the chart builder, so they must equal the text the query puts in that
        /// column. Only the first four open the report dialog on double-click.
        /// </summary>
        private const string NAT_MANO_OBRA      = "Mano de Obra";
        private const string NAT_MAQUINARIA     = "Maquinaria";
        private const string NAT_MATERIALES     = "Materiales";
        private const string NAT_SUBCONTRA      = "Subcontratas";
        private const string NAT_GASTOSGRALES   = "Gastos Generales";
        #endregion

        /// <summary>
        /// Typed handle to the toolbar's "ComboBoxEmpresa" tool, taken in the constructor. Its Text
        /// is the selected company, checked by comprobarCorrectoComboBox and
        /// zalvovexComboEditor1_ValueChanged.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.ComboBoxTool objComboBoxToolEmpresa;
		
		private WelriTor.ZalvovexDateTimeEditor		objZalvovexDateTimeEditorDesde;
		private WelriTor.ZalvovexDateTimeEditor		objZalvovexDateTimeEditorHasta;
		private System.Data.DataTable objDataTableEmpresa;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGridObras;
		private WelriTor.ZalvovexLabel objZalvovexLabelDesde;
		private WelriTor.ZalvovexLabel objZalvovexLabelHasta;
		private WelriTor.ZalvovexLabel objZalvovexLabelEjercicio;
		private WelriTor.ZalvovexButton objZalvovexButtonBuscarEjercicio;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEjercicio;
		private System.Windows.Forms.ErrorProvider objErrorProviderEjercicio;
		private System.Windows.Forms.ErrorProvider objErrorProviderDesdeObra;
		private System.Windows.Forms.ErrorProvider objErrorProviderHastaObra;

		/// <summary>
		/// Holds the result of the last confirmation. It is replaced on each Confirmar, and a table
		/// count of zero makes the export and chart tools do nothing.
		/// </summary>
		private DataSet objDataSetObras = new System.Data.DataSet();
		private DataSet objDataSetNivel = new System.Data.DataSet();

		/// <summary>
		/// One-column table (ObrCod, added in FormObras_Load) that CargarCodigosObras refills from
		/// the destination list before each query. It is passed to dsDesviacionObras as the set of
		/// jobs to analyse.
		/// </summary>
		private DataTable objDataTableCodigosObras = new DataTable("CodigosObras");
		/// <summary>
		/// Grid helper. The constructor creates a plain one, and InicializarGridObra replaces it on
		/// each confirmation with one bound to objDataSetObras.
		/// </summary>
		Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridBaseClassObra = null;

		private System.Windows.Forms.Panel FormObras_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager objultraToolbarsManager;

		private ToolTip toolTip;

		private WelriTor.ZalvovexOptionSet objZalvovexOptionSet;
		private WelriTor.ZalvovexLabel objZalvovexLabelEstadoProceso;

		/// <summary>
		/// Lookup table read by getColor(string) and getCodigoEmpresa, which expect Descripcion,
		/// Empresa, Red, Green and Blue columns.
		/// </summary>
		DataTable objDataTableInfoEmpresas = new DataTable();

		private WelriTor.ZalvovexLabel objZalvovexLabelColorPeriodo;
		private WelriTor.ZalvovexLabel objZalvovexLabelPeriodo;

		private WelriTor.ZalvovexLabel objZalvovexLabelColorOrigen;
		private WelriTor.ZalvovexLabel objZalvovexLabelOrigen;
		private WelriTor.ZalvovexLabel objZalvovexLabelColorObrasCerradas;
		private WelriTor.ZalvovexLabel objZalvovexLabelObrasCerradas;
		private System.Windows.Forms.ErrorProvider objErrorProviderComboBox;
		private WelriTor.ZalvovexLabel objZalvovexLabelColorPendiente;
		private WelriTor.ZalvovexLabel objZalvovexLabelPendienteMedicion;
		private System.Windows.Forms.ErrorProvider objErrorProviderOptionSet;
		/// <summary>
		/// Shared appearances filled by CrearApariencias: 1 for period headers, 2 for origin
		/// headers, 3 for closed jobs and 4 for jobs without measurements. Their second colours
		/// equal the legend swatches set in InitializeComponent.
		/// </summary>
		private Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
		private Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
		private Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
		private Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
		private Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
		private WelriTor.ZalvovexButton objZalvovexButtonAñadir;
		private WelriTor.ZalvovexButton objZalvovexButtonQuitarTodas;
		private WelriTor.ZalvovexButton objZalvovexButtonAñadirTodas;
		private WelriTor.ZalvovexButton objZalvovexButtonQuitar;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ErrorProvider objErrorProviderComboObras;
		private WelriTor.ZalvovexListBox objListViewObrasOrigen;
		private WelriTor.ZalvovexListBox objListViewObrasDestino;
		private WelriTor.ZalvovexLabel objZalvovexLabelTipoObras;
		private WelriTor.ZalvovexComboEditor objZalvovexComboEditorObras;
		
		
		/// <summary>
		/// Roles of the current user, loaded in InicializarGridObra to find the first role with
		/// permission on this screen.
		/// </summary>
		private BusinessContainer<RolOrathor> roles;
		/// <summary>
		/// Created on first use by GetCore and reused after that.
		/// </summary>
		private ICore objCore;
		private WelriTor.ZalvovexLabel zalvovexLabel1;
		private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorCap;

		/// <summary>
		/// The order matters here. InitializeComponent must run before the controls are translated,
		/// before setScreenId appends to the caption it set, and before the toolbar tool can be
		/// looked up by key.
		/// </summary>
		public FormObras()
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			InitializeComponent();

			// 
			// Agregar cualquier código de constructor después de la llamada a InitializeComponent
			//
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "1200161", VelvoRia.LogicaNegocio.DatosUser.Idioma);

			// Appends the screen identifier to the designer caption, so it has to run after
			// InitializeComponent has set Text.
			setScreenId();
			// The tool must be fetched from the toolbar named "objUltraToolbar" under the key
			// "ComboBoxEmpresa". Renaming either in the designer makes this cast fail with a
			// lookup error.
			objComboBoxToolEmpresa = ((Infragistics.Win.UltraWinToolbars.ComboBoxTool)(this.objultraToolbarsManager.Toolbars["objUltraToolbar"].Tools["ComboBoxEmpresa"]));
			// Sets where the error icons sit for the fiscal-year box, the job-type label and the
			// job-type combo before any validation can set a message.
			AsignarErrorProvider();
            // Placeholder helper with no data. It lets the double-click and toolbar handlers,
            // which test for null, work before the first confirmation.
            objZalvovexGridBaseClassObra = new ZalvovexGridBaseClass(ref objZalvovexWinGridObras, BBDDOrathor.GetConexionPrincipal());    

		}

		/// <summary>Limpiar los recursos que se estén utilizando.</summary>
		#region >> qDispose
		protected override void Dispose( bool disposing )
		{
			// Managed components (error providers, toolbar manager, tooltip) were created with
			// this container, so disposing it releases them together.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Always forwarded so the Form base class releases its own handle whether or not
			// disposing is true.
			base.Dispose( disposing );
		}
		#endregion
		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		#region >> qInitializeComponent
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem29 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem30 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem31 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("no");
			Infragistics.Win.UltraWinToolbars.OptionSet optionSet2 = new Infragistics.Win.UltraWinToolbars.OptionSet("si");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Confirmar");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ExportarExcel");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GenerarGrafico");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxEmpresa");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Confirmar");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ExportarExcel");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Nivel1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Nivel2");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Nivel1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Nivel2");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxEmpresa");
			Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GenerarGrafico");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("LabelTool1");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("LabelTool2");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool3 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxTool1");
			Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(0);
			this.objZalvovexWinGridObras = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexDateTimeEditorDesde = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexDateTimeEditorHasta = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexLabelDesde = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelHasta = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelEjercicio = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBuscarEjercicio = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorEjercicio = new WelriTor.ZalvovexTextEditor();
			this.objErrorProviderEjercicio = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderDesdeObra = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderHastaObra = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexOptionSet = new WelriTor.ZalvovexOptionSet();
			this.FormObras_Fill_Panel = new System.Windows.Forms.Panel();
			this.objZalvovexLabelTipoObras = new WelriTor.ZalvovexLabel();
			this.objListViewObrasDestino = new WelriTor.ZalvovexListBox();
			this.objListViewObrasOrigen = new WelriTor.ZalvovexListBox();
			this.objZalvovexButtonQuitar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonAñadirTodas = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonQuitarTodas = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonAñadir = new WelriTor.ZalvovexButton();
			this.objZalvovexComboEditorObras = new WelriTor.ZalvovexComboEditor();
			this.objZalvovexLabelPendienteMedicion = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelColorPendiente = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelObrasCerradas = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelOrigen = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelPeriodo = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelColorObrasCerradas = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelColorOrigen = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelColorPeriodo = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelEstadoProceso = new WelriTor.ZalvovexLabel();
			this.objultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._FormObras_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormObras_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormObras_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormObras_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.objErrorProviderComboBox = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderOptionSet = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderComboObras = new System.Windows.Forms.ErrorProvider(this.components);
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.objZalvovexCheckEditorCap = new WelriTor.ZalvovexCheckEditor();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridObras)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorDesde)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorHasta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEjercicio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEjercicio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDesdeObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderHastaObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSet)).BeginInit();
			this.FormObras_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorObras)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderOptionSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboObras)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexWinGridObras
			// 
			this.objZalvovexWinGridObras.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.objZalvovexWinGridObras.Clave = false;
			this.objZalvovexWinGridObras.ColorDeFondo = System.Drawing.Color.Empty;
			appearance20.FontData.BoldAsString = "False";
			this.objZalvovexWinGridObras.DisplayLayout.Appearance = appearance20;
			this.objZalvovexWinGridObras.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.None;
			appearance21.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			this.objZalvovexWinGridObras.DisplayLayout.Override.RowAppearance = appearance21;
			appearance22.BackColor = System.Drawing.Color.LightSteelBlue;
			appearance22.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			this.objZalvovexWinGridObras.DisplayLayout.Override.RowSelectorAppearance = appearance22;
			this.objZalvovexWinGridObras.Location = new System.Drawing.Point(16, 128);
			this.objZalvovexWinGridObras.ModificableDiseño = true;
			this.objZalvovexWinGridObras.ModificableHabilitado = true;
			this.objZalvovexWinGridObras.ModificableVisible = false;
			this.objZalvovexWinGridObras.Name = "objZalvovexWinGridObras";
			this.objZalvovexWinGridObras.ZalvovexVisible = true;
			this.objZalvovexWinGridObras.Size = new System.Drawing.Size(948, 460);
			this.objZalvovexWinGridObras.SoloLectura = false;
			this.objZalvovexWinGridObras.TabIndex = 0;
			this.objZalvovexWinGridObras.Text = "OBRAS";
			this.objZalvovexWinGridObras.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridObras.DoubleClick += new System.EventHandler(this.objZalvovexWinGridObras_DoubleClick);
			// 
			// objZalvovexDateTimeEditorDesde
			// 
			this.objZalvovexDateTimeEditorDesde.Clave = false;
			this.objZalvovexDateTimeEditorDesde.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorDesde.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.objZalvovexDateTimeEditorDesde.Location = new System.Drawing.Point(80, 40);
			this.objZalvovexDateTimeEditorDesde.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorDesde.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorDesde.ModificableVisible = true;
			this.objZalvovexDateTimeEditorDesde.Name = "objZalvovexDateTimeEditorDesde";
			this.objZalvovexDateTimeEditorDesde.ZalvovexVisible = true;
			this.objZalvovexDateTimeEditorDesde.Size = new System.Drawing.Size(90, 21);
			this.objZalvovexDateTimeEditorDesde.SoloLectura = false;
			this.objZalvovexDateTimeEditorDesde.TabIndex = 1;
			this.objZalvovexDateTimeEditorDesde.Value = null;
			// 
			// objZalvovexDateTimeEditorHasta
			// 
			this.objZalvovexDateTimeEditorHasta.Clave = false;
			this.objZalvovexDateTimeEditorHasta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorHasta.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.objZalvovexDateTimeEditorHasta.Location = new System.Drawing.Point(80, 64);
			this.objZalvovexDateTimeEditorHasta.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorHasta.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorHasta.ModificableVisible = true;
			this.objZalvovexDateTimeEditorHasta.Name = "objZalvovexDateTimeEditorHasta";
			this.objZalvovexDateTimeEditorHasta.ZalvovexVisible = true;
			this.objZalvovexDateTimeEditorHasta.Size = new System.Drawing.Size(90, 21);
			this.objZalvovexDateTimeEditorHasta.SoloLectura = false;
			this.objZalvovexDateTimeEditorHasta.TabIndex = 2;
			this.objZalvovexDateTimeEditorHasta.Value = null;
			// 
			// objZalvovexLabelDesde
			// 
			appearance24.TextHAlignAsString = "Left";
			this.objZalvovexLabelDesde.Appearance = appearance24;
			this.objZalvovexLabelDesde.Clave = false;
			this.objZalvovexLabelDesde.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelDesde.Location = new System.Drawing.Point(16, 46);
			this.objZalvovexLabelDesde.ModificableDiseño = true;
			this.objZalvovexLabelDesde.ModificableHabilitado = true;
			this.objZalvovexLabelDesde.ModificableVisible = true;
			this.objZalvovexLabelDesde.Name = "objZalvovexLabelDesde";
			this.objZalvovexLabelDesde.ZalvovexVisible = true;
			this.objZalvovexLabelDesde.Size = new System.Drawing.Size(40, 16);
			this.objZalvovexLabelDesde.SoloLectura = false;
			this.objZalvovexLabelDesde.TabIndex = 5;
			this.objZalvovexLabelDesde.Text = "Desde:";
			// 
			// objZalvovexLabelHasta
			// 
			appearance32.TextHAlignAsString = "Left";
			this.objZalvovexLabelHasta.Appearance = appearance32;
			this.objZalvovexLabelHasta.Clave = false;
			this.objZalvovexLabelHasta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelHasta.Location = new System.Drawing.Point(16, 68);
			this.objZalvovexLabelHasta.ModificableDiseño = true;
			this.objZalvovexLabelHasta.ModificableHabilitado = true;
			this.objZalvovexLabelHasta.ModificableVisible = true;
			this.objZalvovexLabelHasta.Name = "objZalvovexLabelHasta";
			this.objZalvovexLabelHasta.ZalvovexVisible = true;
			this.objZalvovexLabelHasta.Size = new System.Drawing.Size(40, 16);
			this.objZalvovexLabelHasta.SoloLectura = false;
			this.objZalvovexLabelHasta.TabIndex = 6;
			this.objZalvovexLabelHasta.Text = "Hasta:";
			// 
			// objZalvovexLabelEjercicio
			// 
			appearance33.TextHAlignAsString = "Left";
			this.objZalvovexLabelEjercicio.Appearance = appearance33;
			this.objZalvovexLabelEjercicio.Clave = false;
			this.objZalvovexLabelEjercicio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelEjercicio.Location = new System.Drawing.Point(16, 96);
			this.objZalvovexLabelEjercicio.ModificableDiseño = true;
			this.objZalvovexLabelEjercicio.ModificableHabilitado = true;
			this.objZalvovexLabelEjercicio.ModificableVisible = true;
			this.objZalvovexLabelEjercicio.Name = "objZalvovexLabelEjercicio";
			this.objZalvovexLabelEjercicio.ZalvovexVisible = true;
			this.objZalvovexLabelEjercicio.Size = new System.Drawing.Size(56, 16);
			this.objZalvovexLabelEjercicio.SoloLectura = false;
			this.objZalvovexLabelEjercicio.TabIndex = 12;
			this.objZalvovexLabelEjercicio.Text = "Ejercicio:";
			// 
			// objZalvovexButtonBuscarEjercicio
			// 
			this.objZalvovexButtonBuscarEjercicio.Clave = false;
			this.objZalvovexButtonBuscarEjercicio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBuscarEjercicio.Location = new System.Drawing.Point(112, 88);
			this.objZalvovexButtonBuscarEjercicio.ModificableDiseño = true;
			this.objZalvovexButtonBuscarEjercicio.ModificableHabilitado = true;
			this.objZalvovexButtonBuscarEjercicio.ModificableVisible = true;
			this.objZalvovexButtonBuscarEjercicio.Name = "objZalvovexButtonBuscarEjercicio";
			this.objZalvovexButtonBuscarEjercicio.ZalvovexVisible = true;
			this.objZalvovexButtonBuscarEjercicio.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBuscarEjercicio.SoloLectura = false;
			this.objZalvovexButtonBuscarEjercicio.TabIndex = 4;
			this.objZalvovexButtonBuscarEjercicio.Text = "zalvovexButton3";
			this.toolTip.SetToolTip(this.objZalvovexButtonBuscarEjercicio, "Seleccionar Ejercicio");
			this.objZalvovexButtonBuscarEjercicio.Click += new System.EventHandler(this.objZalvovexButtonBuscarEjercicio_Click);
			// 
			// objZalvovexTextEditorEjercicio
			// 
			appearance34.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.objZalvovexTextEditorEjercicio.Appearance = appearance34;
			this.objZalvovexTextEditorEjercicio.AutoSize = false;
			this.objZalvovexTextEditorEjercicio.Clave = false;
			this.objZalvovexTextEditorEjercicio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorEjercicio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorEjercicio.Location = new System.Drawing.Point(80, 90);
			this.objZalvovexTextEditorEjercicio.MaxLength = 2;
			this.objZalvovexTextEditorEjercicio.ModificableDiseño = true;
			this.objZalvovexTextEditorEjercicio.ModificableHabilitado = true;
			this.objZalvovexTextEditorEjercicio.ModificableVisible = false;
			this.objZalvovexTextEditorEjercicio.Name = "objZalvovexTextEditorEjercicio";
			this.objZalvovexTextEditorEjercicio.ZalvovexVisible = true;
			this.objZalvovexTextEditorEjercicio.Size = new System.Drawing.Size(25, 20);
			this.objZalvovexTextEditorEjercicio.SoloLectura = false;
			this.objZalvovexTextEditorEjercicio.TabIndex = 3;
			this.objZalvovexTextEditorEjercicio.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorEjercicio_ValueChanged);
			// 
			// objErrorProviderEjercicio
			// 
			this.objErrorProviderEjercicio.ContainerControl = this;
			// 
			// objErrorProviderDesdeObra
			// 
			this.objErrorProviderDesdeObra.ContainerControl = this;
			// 
			// objErrorProviderHastaObra
			// 
			this.objErrorProviderHastaObra.ContainerControl = this;
			// 
			// objZalvovexOptionSet
			// 
			this.objZalvovexOptionSet.AllowDrop = true;
			this.objZalvovexOptionSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
			this.objZalvovexOptionSet.CheckedIndex = 0;
			this.objZalvovexOptionSet.Clave = false;
			this.objZalvovexOptionSet.ColorDeFondo = System.Drawing.Color.Empty;
			appearance27.TextHAlignAsString = "Center";
			this.objZalvovexOptionSet.ItemAppearance = appearance27;
			this.objZalvovexOptionSet.ItemOrigin = new System.Drawing.Point(4, 0);
			valueListItem27.DataValue = "Periodo";
			valueListItem27.DisplayText = "Período";
			valueListItem28.DataValue = "Ejercicio";
			valueListItem28.DisplayText = "Ejercicio";
			this.objZalvovexOptionSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem27,
            valueListItem28});
			this.objZalvovexOptionSet.ItemSpacingHorizontal = 2;
			this.objZalvovexOptionSet.ItemSpacingVertical = 10;
			this.objZalvovexOptionSet.Location = new System.Drawing.Point(18, 8);
			this.objZalvovexOptionSet.ModificableDiseño = true;
			this.objZalvovexOptionSet.ModificableHabilitado = true;
			this.objZalvovexOptionSet.ModificableVisible = true;
			this.objZalvovexOptionSet.Name = "objZalvovexOptionSet";
			this.objZalvovexOptionSet.ZalvovexVisible = true;
			this.objZalvovexOptionSet.Size = new System.Drawing.Size(152, 29);
			this.objZalvovexOptionSet.SoloLectura = false;
			this.objZalvovexOptionSet.TabIndex = 0;
			this.objZalvovexOptionSet.Text = "Período";
			this.objZalvovexOptionSet.ValueChanged += new System.EventHandler(this.objZalvovexOptionSet_ValueChanged_1);
			// 
			// FormObras_Fill_Panel
			// 
			this.FormObras_Fill_Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexCheckEditorCap);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexLabelTipoObras);
			this.FormObras_Fill_Panel.Controls.Add(this.objListViewObrasDestino);
			this.FormObras_Fill_Panel.Controls.Add(this.objListViewObrasOrigen);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexButtonQuitar);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexButtonAñadirTodas);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexButtonQuitarTodas);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexButtonAñadir);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexComboEditorObras);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexLabelPendienteMedicion);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexLabelColorPendiente);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexLabelObrasCerradas);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexLabelOrigen);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexLabelPeriodo);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexLabelColorObrasCerradas);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexLabelColorOrigen);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexLabelColorPeriodo);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexLabelEstadoProceso);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexTextEditorEjercicio);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexButtonBuscarEjercicio);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexLabelEjercicio);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexLabelHasta);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexLabelDesde);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexDateTimeEditorHasta);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexDateTimeEditorDesde);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexWinGridObras);
			this.FormObras_Fill_Panel.Controls.Add(this.objZalvovexOptionSet);
			this.FormObras_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormObras_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FormObras_Fill_Panel.Location = new System.Drawing.Point(0, 26);
			this.FormObras_Fill_Panel.Name = "FormObras_Fill_Panel";
			this.FormObras_Fill_Panel.Size = new System.Drawing.Size(982, 621);
			this.FormObras_Fill_Panel.TabIndex = 0;
			// 
			// objZalvovexLabelTipoObras
			// 
			appearance35.TextHAlignAsString = "Left";
			this.objZalvovexLabelTipoObras.Appearance = appearance35;
			this.objZalvovexLabelTipoObras.Clave = false;
			this.objZalvovexLabelTipoObras.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelTipoObras.Location = new System.Drawing.Point(232, 8);
			this.objZalvovexLabelTipoObras.ModificableDiseño = true;
			this.objZalvovexLabelTipoObras.ModificableHabilitado = true;
			this.objZalvovexLabelTipoObras.ModificableVisible = true;
			this.objZalvovexLabelTipoObras.Name = "objZalvovexLabelTipoObras";
			this.objZalvovexLabelTipoObras.ZalvovexVisible = true;
			this.objZalvovexLabelTipoObras.Size = new System.Drawing.Size(64, 16);
			this.objZalvovexLabelTipoObras.SoloLectura = false;
			this.objZalvovexLabelTipoObras.TabIndex = 54;
			this.objZalvovexLabelTipoObras.Text = "Tipo Obras";
			// 
			// objListViewObrasDestino
			// 
			this.objListViewObrasDestino.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objListViewObrasDestino.Clave = false;
			this.objListViewObrasDestino.ColorDeFondo = System.Drawing.Color.Empty;
			this.objListViewObrasDestino.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.objListViewObrasDestino.Location = new System.Drawing.Point(528, 8);
			this.objListViewObrasDestino.ModificableDiseño = true;
			this.objListViewObrasDestino.ModificableHabilitado = true;
			this.objListViewObrasDestino.ModificableVisible = true;
			this.objListViewObrasDestino.Name = "objListViewObrasDestino";
			this.objListViewObrasDestino.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.objListViewObrasDestino.ZalvovexVisible = true;
			this.objListViewObrasDestino.Size = new System.Drawing.Size(240, 106);
			this.objListViewObrasDestino.SoloLectura = false;
			this.objListViewObrasDestino.TabIndex = 53;
			this.objListViewObrasDestino.DoubleClick += new System.EventHandler(this.objListViewObrasDestino_DoubleClick);
			// 
			// objListViewObrasOrigen
			// 
			this.objListViewObrasOrigen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objListViewObrasOrigen.Clave = false;
			this.objListViewObrasOrigen.ColorDeFondo = System.Drawing.Color.Empty;
			this.objListViewObrasOrigen.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.objListViewObrasOrigen.Location = new System.Drawing.Point(232, 32);
			this.objListViewObrasOrigen.ModificableDiseño = true;
			this.objListViewObrasOrigen.ModificableHabilitado = true;
			this.objListViewObrasOrigen.ModificableVisible = true;
			this.objListViewObrasOrigen.Name = "objListViewObrasOrigen";
			this.objListViewObrasOrigen.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.objListViewObrasOrigen.ZalvovexVisible = true;
			this.objListViewObrasOrigen.Size = new System.Drawing.Size(248, 80);
			this.objListViewObrasOrigen.SoloLectura = false;
			this.objListViewObrasOrigen.TabIndex = 52;
			this.objListViewObrasOrigen.DoubleClick += new System.EventHandler(this.objListViewObrasOrigen_DoubleClick);
			// 
			// objZalvovexButtonQuitar
			// 
			this.objZalvovexButtonQuitar.Clave = false;
			this.objZalvovexButtonQuitar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonQuitar.Location = new System.Drawing.Point(488, 60);
			this.objZalvovexButtonQuitar.ModificableDiseño = true;
			this.objZalvovexButtonQuitar.ModificableHabilitado = true;
			this.objZalvovexButtonQuitar.ModificableVisible = true;
			this.objZalvovexButtonQuitar.Name = "objZalvovexButtonQuitar";
			this.objZalvovexButtonQuitar.ZalvovexVisible = true;
			this.objZalvovexButtonQuitar.Size = new System.Drawing.Size(32, 24);
			this.objZalvovexButtonQuitar.SoloLectura = false;
			this.objZalvovexButtonQuitar.TabIndex = 7;
			this.objZalvovexButtonQuitar.Text = "<";
			this.toolTip.SetToolTip(this.objZalvovexButtonQuitar, "Eliminar una obra");
			this.objZalvovexButtonQuitar.Click += new System.EventHandler(this.objZalvovexButtonQuitar_Click);
			// 
			// objZalvovexButtonAñadirTodas
			// 
			this.objZalvovexButtonAñadirTodas.Clave = false;
			this.objZalvovexButtonAñadirTodas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAñadirTodas.Location = new System.Drawing.Point(488, 8);
			this.objZalvovexButtonAñadirTodas.ModificableDiseño = true;
			this.objZalvovexButtonAñadirTodas.ModificableHabilitado = true;
			this.objZalvovexButtonAñadirTodas.ModificableVisible = true;
			this.objZalvovexButtonAñadirTodas.Name = "objZalvovexButtonAñadirTodas";
			this.objZalvovexButtonAñadirTodas.ZalvovexVisible = true;
			this.objZalvovexButtonAñadirTodas.Size = new System.Drawing.Size(32, 24);
			this.objZalvovexButtonAñadirTodas.SoloLectura = false;
			this.objZalvovexButtonAñadirTodas.TabIndex = 8;
			this.objZalvovexButtonAñadirTodas.Text = ">>";
			this.toolTip.SetToolTip(this.objZalvovexButtonAñadirTodas, "Seleccionar todas las obras");
			this.objZalvovexButtonAñadirTodas.Click += new System.EventHandler(this.objZalvovexButtonAñadirTodas_Click);
			// 
			// objZalvovexButtonQuitarTodas
			// 
			this.objZalvovexButtonQuitarTodas.Clave = false;
			this.objZalvovexButtonQuitarTodas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonQuitarTodas.Location = new System.Drawing.Point(488, 88);
			this.objZalvovexButtonQuitarTodas.ModificableDiseño = true;
			this.objZalvovexButtonQuitarTodas.ModificableHabilitado = true;
			this.objZalvovexButtonQuitarTodas.ModificableVisible = true;
			this.objZalvovexButtonQuitarTodas.Name = "objZalvovexButtonQuitarTodas";
			this.objZalvovexButtonQuitarTodas.ZalvovexVisible = true;
			this.objZalvovexButtonQuitarTodas.Size = new System.Drawing.Size(32, 24);
			this.objZalvovexButtonQuitarTodas.SoloLectura = false;
			this.objZalvovexButtonQuitarTodas.TabIndex = 9;
			this.objZalvovexButtonQuitarTodas.Text = "<<";
			this.toolTip.SetToolTip(this.objZalvovexButtonQuitarTodas, "Eliminar todas las obras");
			this.objZalvovexButtonQuitarTodas.Click += new System.EventHandler(this.objZalvovexButtonQuitarTodas_Click);
			// 
			// objZalvovexButtonAñadir
			// 
			this.objZalvovexButtonAñadir.Clave = false;
			this.objZalvovexButtonAñadir.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAñadir.Location = new System.Drawing.Point(488, 34);
			this.objZalvovexButtonAñadir.ModificableDiseño = true;
			this.objZalvovexButtonAñadir.ModificableHabilitado = true;
			this.objZalvovexButtonAñadir.ModificableVisible = true;
			this.objZalvovexButtonAñadir.Name = "objZalvovexButtonAñadir";
			this.objZalvovexButtonAñadir.ZalvovexVisible = true;
			this.objZalvovexButtonAñadir.Size = new System.Drawing.Size(32, 24);
			this.objZalvovexButtonAñadir.SoloLectura = false;
			this.objZalvovexButtonAñadir.TabIndex = 6;
			this.objZalvovexButtonAñadir.Text = ">";
			this.toolTip.SetToolTip(this.objZalvovexButtonAñadir, "Seleccionar una obra");
			this.objZalvovexButtonAñadir.Click += new System.EventHandler(this.objZalvovexButtonAñadir_Click);
			// 
			// objZalvovexComboEditorObras
			// 
			this.objZalvovexComboEditorObras.Clave = false;
			this.objZalvovexComboEditorObras.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboEditorObras.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			valueListItem29.DataValue = "Obras Abiertas";
			valueListItem29.DisplayText = "Obras Abiertas";
			valueListItem30.DataValue = "Obras Activas";
			valueListItem30.DisplayText = "Obras Activas";
			valueListItem31.DataValue = "Obras Cerradas";
			valueListItem31.DisplayText = "Obras Cerradas";
			this.objZalvovexComboEditorObras.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem29,
            valueListItem30,
            valueListItem31});
			this.objZalvovexComboEditorObras.Location = new System.Drawing.Point(304, 8);
			this.objZalvovexComboEditorObras.ModificableDiseño = true;
			this.objZalvovexComboEditorObras.ModificableHabilitado = true;
			this.objZalvovexComboEditorObras.ModificableVisible = false;
			this.objZalvovexComboEditorObras.Name = "objZalvovexComboEditorObras";
			this.objZalvovexComboEditorObras.ZalvovexVisible = true;
			this.objZalvovexComboEditorObras.Size = new System.Drawing.Size(176, 21);
			this.objZalvovexComboEditorObras.SoloLectura = false;
			this.objZalvovexComboEditorObras.TabIndex = 5;
			this.objZalvovexComboEditorObras.ValueChanged += new System.EventHandler(this.zalvovexComboEditor1_ValueChanged);
			// 
			// objZalvovexLabelPendienteMedicion
			// 
			this.objZalvovexLabelPendienteMedicion.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance28.TextHAlignAsString = "Left";
			appearance28.TextTrimming = Infragistics.Win.TextTrimming.EllipsisPath;
			this.objZalvovexLabelPendienteMedicion.Appearance = appearance28;
			this.objZalvovexLabelPendienteMedicion.Clave = false;
			this.objZalvovexLabelPendienteMedicion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPendienteMedicion.Location = new System.Drawing.Point(526, 596);
			this.objZalvovexLabelPendienteMedicion.ModificableDiseño = true;
			this.objZalvovexLabelPendienteMedicion.ModificableHabilitado = true;
			this.objZalvovexLabelPendienteMedicion.ModificableVisible = true;
			this.objZalvovexLabelPendienteMedicion.Name = "objZalvovexLabelPendienteMedicion";
			this.objZalvovexLabelPendienteMedicion.ZalvovexVisible = true;
			this.objZalvovexLabelPendienteMedicion.Size = new System.Drawing.Size(232, 16);
			this.objZalvovexLabelPendienteMedicion.SoloLectura = false;
			this.objZalvovexLabelPendienteMedicion.TabIndex = 40;
			this.objZalvovexLabelPendienteMedicion.Text = "Obras pendientes de medicion de produccion";
			this.objZalvovexLabelPendienteMedicion.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// objZalvovexLabelColorPendiente
			// 
			this.objZalvovexLabelColorPendiente.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance29.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(253)), ((System.Byte)(242)), ((System.Byte)(111)));
			appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			this.objZalvovexLabelColorPendiente.Appearance = appearance29;
			this.objZalvovexLabelColorPendiente.Clave = false;
			this.objZalvovexLabelColorPendiente.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelColorPendiente.Location = new System.Drawing.Point(502, 596);
			this.objZalvovexLabelColorPendiente.ModificableDiseño = true;
			this.objZalvovexLabelColorPendiente.ModificableHabilitado = true;
			this.objZalvovexLabelColorPendiente.ModificableVisible = true;
			this.objZalvovexLabelColorPendiente.Name = "objZalvovexLabelColorPendiente";
			this.objZalvovexLabelColorPendiente.ZalvovexVisible = true;
			this.objZalvovexLabelColorPendiente.Size = new System.Drawing.Size(24, 12);
			this.objZalvovexLabelColorPendiente.SoloLectura = false;
			this.objZalvovexLabelColorPendiente.TabIndex = 39;
			this.objZalvovexLabelColorPendiente.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// objZalvovexLabelObrasCerradas
			// 
			this.objZalvovexLabelObrasCerradas.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance30.TextHAlignAsString = "Left";
			appearance30.TextTrimming = Infragistics.Win.TextTrimming.EllipsisPath;
			this.objZalvovexLabelObrasCerradas.Appearance = appearance30;
			this.objZalvovexLabelObrasCerradas.Clave = false;
			this.objZalvovexLabelObrasCerradas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelObrasCerradas.Location = new System.Drawing.Point(414, 596);
			this.objZalvovexLabelObrasCerradas.ModificableDiseño = true;
			this.objZalvovexLabelObrasCerradas.ModificableHabilitado = true;
			this.objZalvovexLabelObrasCerradas.ModificableVisible = true;
			this.objZalvovexLabelObrasCerradas.Name = "objZalvovexLabelObrasCerradas";
			this.objZalvovexLabelObrasCerradas.ZalvovexVisible = true;
			this.objZalvovexLabelObrasCerradas.Size = new System.Drawing.Size(88, 16);
			this.objZalvovexLabelObrasCerradas.SoloLectura = false;
			this.objZalvovexLabelObrasCerradas.TabIndex = 38;
			this.objZalvovexLabelObrasCerradas.Text = "Obras Cerradas";
			this.objZalvovexLabelObrasCerradas.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// objZalvovexLabelOrigen
			// 
			this.objZalvovexLabelOrigen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance31.TextHAlignAsString = "Left";
			this.objZalvovexLabelOrigen.Appearance = appearance31;
			this.objZalvovexLabelOrigen.Clave = false;
			this.objZalvovexLabelOrigen.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelOrigen.Location = new System.Drawing.Point(350, 596);
			this.objZalvovexLabelOrigen.ModificableDiseño = true;
			this.objZalvovexLabelOrigen.ModificableHabilitado = true;
			this.objZalvovexLabelOrigen.ModificableVisible = true;
			this.objZalvovexLabelOrigen.Name = "objZalvovexLabelOrigen";
			this.objZalvovexLabelOrigen.ZalvovexVisible = true;
			this.objZalvovexLabelOrigen.Size = new System.Drawing.Size(40, 16);
			this.objZalvovexLabelOrigen.SoloLectura = false;
			this.objZalvovexLabelOrigen.TabIndex = 37;
			this.objZalvovexLabelOrigen.Text = "Origen";
			this.objZalvovexLabelOrigen.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// objZalvovexLabelPeriodo
			// 
			this.objZalvovexLabelPeriodo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance36.TextHAlignAsString = "Left";
			this.objZalvovexLabelPeriodo.Appearance = appearance36;
			this.objZalvovexLabelPeriodo.Clave = false;
			this.objZalvovexLabelPeriodo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPeriodo.Location = new System.Drawing.Point(278, 596);
			this.objZalvovexLabelPeriodo.ModificableDiseño = true;
			this.objZalvovexLabelPeriodo.ModificableHabilitado = true;
			this.objZalvovexLabelPeriodo.ModificableVisible = true;
			this.objZalvovexLabelPeriodo.Name = "objZalvovexLabelPeriodo";
			this.objZalvovexLabelPeriodo.ZalvovexVisible = true;
			this.objZalvovexLabelPeriodo.Size = new System.Drawing.Size(48, 16);
			this.objZalvovexLabelPeriodo.SoloLectura = false;
			this.objZalvovexLabelPeriodo.TabIndex = 36;
			this.objZalvovexLabelPeriodo.Text = "Periodo";
			this.objZalvovexLabelPeriodo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// objZalvovexLabelColorObrasCerradas
			// 
			this.objZalvovexLabelColorObrasCerradas.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance37.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(146)), ((System.Byte)(73)));
			appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			this.objZalvovexLabelColorObrasCerradas.Appearance = appearance37;
			this.objZalvovexLabelColorObrasCerradas.Clave = false;
			this.objZalvovexLabelColorObrasCerradas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelColorObrasCerradas.Location = new System.Drawing.Point(390, 596);
			this.objZalvovexLabelColorObrasCerradas.ModificableDiseño = true;
			this.objZalvovexLabelColorObrasCerradas.ModificableHabilitado = true;
			this.objZalvovexLabelColorObrasCerradas.ModificableVisible = true;
			this.objZalvovexLabelColorObrasCerradas.Name = "objZalvovexLabelColorObrasCerradas";
			this.objZalvovexLabelColorObrasCerradas.ZalvovexVisible = true;
			this.objZalvovexLabelColorObrasCerradas.Size = new System.Drawing.Size(24, 12);
			this.objZalvovexLabelColorObrasCerradas.SoloLectura = false;
			this.objZalvovexLabelColorObrasCerradas.TabIndex = 35;
			this.objZalvovexLabelColorObrasCerradas.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// objZalvovexLabelColorOrigen
			// 
			this.objZalvovexLabelColorOrigen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance38.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(67)), ((System.Byte)(245)), ((System.Byte)(192)));
			appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			this.objZalvovexLabelColorOrigen.Appearance = appearance38;
			this.objZalvovexLabelColorOrigen.Clave = false;
			this.objZalvovexLabelColorOrigen.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelColorOrigen.Location = new System.Drawing.Point(326, 596);
			this.objZalvovexLabelColorOrigen.ModificableDiseño = true;
			this.objZalvovexLabelColorOrigen.ModificableHabilitado = true;
			this.objZalvovexLabelColorOrigen.ModificableVisible = true;
			this.objZalvovexLabelColorOrigen.Name = "objZalvovexLabelColorOrigen";
			this.objZalvovexLabelColorOrigen.ZalvovexVisible = true;
			this.objZalvovexLabelColorOrigen.Size = new System.Drawing.Size(24, 12);
			this.objZalvovexLabelColorOrigen.SoloLectura = false;
			this.objZalvovexLabelColorOrigen.TabIndex = 34;
			this.objZalvovexLabelColorOrigen.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// objZalvovexLabelColorPeriodo
			// 
			this.objZalvovexLabelColorPeriodo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance39.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(201)), ((System.Byte)(251)), ((System.Byte)(83)));
			appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			this.objZalvovexLabelColorPeriodo.Appearance = appearance39;
			this.objZalvovexLabelColorPeriodo.Clave = false;
			this.objZalvovexLabelColorPeriodo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelColorPeriodo.Location = new System.Drawing.Point(254, 596);
			this.objZalvovexLabelColorPeriodo.ModificableDiseño = true;
			this.objZalvovexLabelColorPeriodo.ModificableHabilitado = true;
			this.objZalvovexLabelColorPeriodo.ModificableVisible = true;
			this.objZalvovexLabelColorPeriodo.Name = "objZalvovexLabelColorPeriodo";
			this.objZalvovexLabelColorPeriodo.ZalvovexVisible = true;
			this.objZalvovexLabelColorPeriodo.Size = new System.Drawing.Size(24, 12);
			this.objZalvovexLabelColorPeriodo.SoloLectura = false;
			this.objZalvovexLabelColorPeriodo.TabIndex = 33;
			this.objZalvovexLabelColorPeriodo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// objZalvovexLabelEstadoProceso
			// 
			this.objZalvovexLabelEstadoProceso.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			appearance26.TextHAlignAsString = "Left";
			this.objZalvovexLabelEstadoProceso.Appearance = appearance26;
			this.objZalvovexLabelEstadoProceso.Clave = false;
			this.objZalvovexLabelEstadoProceso.ColorDeFondo = System.Drawing.Color.Empty;
			appearance23.TextHAlignAsString = "Left";
			this.objZalvovexLabelEstadoProceso.HotTrackAppearance = appearance23;
			this.objZalvovexLabelEstadoProceso.Location = new System.Drawing.Point(48, 596);
			this.objZalvovexLabelEstadoProceso.ModificableDiseño = true;
			this.objZalvovexLabelEstadoProceso.ModificableHabilitado = true;
			this.objZalvovexLabelEstadoProceso.ModificableVisible = true;
			this.objZalvovexLabelEstadoProceso.Name = "objZalvovexLabelEstadoProceso";
			this.objZalvovexLabelEstadoProceso.ZalvovexVisible = true;
			this.objZalvovexLabelEstadoProceso.Size = new System.Drawing.Size(136, 16);
			this.objZalvovexLabelEstadoProceso.SoloLectura = false;
			this.objZalvovexLabelEstadoProceso.TabIndex = 32;
			this.objZalvovexLabelEstadoProceso.Text = "Cargando Información .....";
			this.objZalvovexLabelEstadoProceso.Visible = false;
			// 
			// objultraToolbarsManager
			// 
			appearance25.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(222)), ((System.Byte)(248)));
			this.objultraToolbarsManager.Appearance = appearance25;
			this.objultraToolbarsManager.DesignerFlags = 1;
			this.objultraToolbarsManager.DockWithinContainer = this;
			this.objultraToolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.objultraToolbarsManager.MiniToolbar.ToolRowCount = 14;
			this.objultraToolbarsManager.OptionSets.Add(optionSet1);
			this.objultraToolbarsManager.OptionSets.Add(optionSet2);
			this.objultraToolbarsManager.ShowFullMenusDelay = 500;
			this.objultraToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.IsMainMenuBar = true;
			comboBoxTool1.InstanceProps.Width = 450;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            popupMenuTool1,
            buttonTool14,
            comboBoxTool1});
			ultraToolbar1.Text = "objUltraToolbar";
			this.objultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
			buttonTool15.SharedProps.Caption = "Confirmar";
			buttonTool15.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonTool15.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F1;
			buttonTool15.SharedProps.ToolTipText = "Obtener Informacion Obra";
			popupMenuTool2.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
			popupMenuTool2.Settings.PopupStyle = Infragistics.Win.UltraWinToolbars.PopupStyle.Menu;
			popupMenuTool2.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			popupMenuTool2.SharedProps.Caption = "Exportar Excel";
			popupMenuTool2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			popupMenuTool2.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F2;
			popupMenuTool2.SharedProps.ToolTipText = "Exportar Informacion a Fichero Excel";
			popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool16,
            buttonTool17});
			buttonTool18.SharedProps.Caption = "Exportar Nivel 1";
			buttonTool18.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F3;
			buttonTool18.SharedProps.ToolTipText = "Exportar Primer Nivel De Informacion";
			buttonTool19.SharedProps.Caption = "Exportar Nivel 2";
			buttonTool19.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F4;
			buttonTool19.SharedProps.ToolTipText = "Exportar Segundo Nivel De Informacion";
			comboBoxTool2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			comboBoxTool2.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F5;
			comboBoxTool2.ValueList = valueList1;
			buttonTool20.SharedProps.Caption = "Generar Gráfico";
			buttonTool20.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			labelTool1.SharedProps.Caption = "LabelTool1";
			labelTool1.SharedProps.CustomizerCaption = "hola";
			labelTool2.SharedProps.Caption = "Version 2.2";
			labelTool2.SharedProps.CustomizerCaption = "hola";
			comboBoxTool3.SharedProps.Caption = "ComboBoxTool1";
			comboBoxTool3.ValueList = valueList2;
			this.objultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool15,
            popupMenuTool2,
            buttonTool18,
            buttonTool19,
            comboBoxTool2,
            buttonTool20,
            labelTool1,
            labelTool2,
            comboBoxTool3});
			this.objultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			this.objultraToolbarsManager.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.objultraToolbarsManager_ToolValueChanged);
			// 
			// _FormObras_Toolbars_Dock_Area_Left
			// 
			this._FormObras_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormObras_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._FormObras_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._FormObras_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormObras_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 26);
			this._FormObras_Toolbars_Dock_Area_Left.Name = "_FormObras_Toolbars_Dock_Area_Left";
			this._FormObras_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 621);
			this._FormObras_Toolbars_Dock_Area_Left.ToolbarsManager = this.objultraToolbarsManager;
			// 
			// _FormObras_Toolbars_Dock_Area_Right
			// 
			this._FormObras_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormObras_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._FormObras_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._FormObras_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormObras_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(982, 26);
			this._FormObras_Toolbars_Dock_Area_Right.Name = "_FormObras_Toolbars_Dock_Area_Right";
			this._FormObras_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 621);
			this._FormObras_Toolbars_Dock_Area_Right.ToolbarsManager = this.objultraToolbarsManager;
			// 
			// _FormObras_Toolbars_Dock_Area_Top
			// 
			this._FormObras_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormObras_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._FormObras_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._FormObras_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormObras_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._FormObras_Toolbars_Dock_Area_Top.Name = "_FormObras_Toolbars_Dock_Area_Top";
			this._FormObras_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(982, 26);
			this._FormObras_Toolbars_Dock_Area_Top.ToolbarsManager = this.objultraToolbarsManager;
			// 
			// _FormObras_Toolbars_Dock_Area_Bottom
			// 
			this._FormObras_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormObras_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._FormObras_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._FormObras_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormObras_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 647);
			this._FormObras_Toolbars_Dock_Area_Bottom.Name = "_FormObras_Toolbars_Dock_Area_Bottom";
			this._FormObras_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(982, 0);
			this._FormObras_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objultraToolbarsManager;
			// 
			// objErrorProviderComboBox
			// 
			this.objErrorProviderComboBox.ContainerControl = this;
			// 
			// objErrorProviderOptionSet
			// 
			this.objErrorProviderOptionSet.ContainerControl = this;
			// 
			// objErrorProviderComboObras
			// 
			this.objErrorProviderComboObras.ContainerControl = this;
			// 
			// zalvovexLabel1
			// 
			this.zalvovexLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(892, 7);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.ZalvovexVisible = true;
			this.zalvovexLabel1.Size = new System.Drawing.Size(72, 16);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 55;
			this.zalvovexLabel1.Text = "versión 2.2";
			// 
			// objZalvovexCheckEditorCap
			// 
			this.objZalvovexCheckEditorCap.Checked = true;
			this.objZalvovexCheckEditorCap.CheckState = System.Windows.Forms.CheckState.Checked;
			this.objZalvovexCheckEditorCap.Clave = false;
			this.objZalvovexCheckEditorCap.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCheckEditorCap.Location = new System.Drawing.Point(797, 59);
			this.objZalvovexCheckEditorCap.ModificableDiseño = true;
			this.objZalvovexCheckEditorCap.ModificableHabilitado = true;
			this.objZalvovexCheckEditorCap.ModificableVisible = true;
			this.objZalvovexCheckEditorCap.Name = "objZalvovexCheckEditorCap";
			this.objZalvovexCheckEditorCap.ZalvovexVisible = true;
			this.objZalvovexCheckEditorCap.Size = new System.Drawing.Size(119, 55);
			this.objZalvovexCheckEditorCap.SoloLectura = false;
			this.objZalvovexCheckEditorCap.TabIndex = 55;
			this.objZalvovexCheckEditorCap.Text = "Mostrar sólo los capítulos con costos asignados";
			// 
			// FormObras
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.AutoScrollMargin = new System.Drawing.Size(780, 200);
			this.AutoScrollMinSize = new System.Drawing.Size(20, 50);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(216)), ((System.Byte)(228)), ((System.Byte)(248)));
			this.ClientSize = new System.Drawing.Size(982, 647);
			this.Controls.Add(this.zalvovexLabel1);
			this.Controls.Add(this.FormObras_Fill_Panel);
			this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Bottom);
			this.MaximizeBox = false;
			this.Name = "FormObras";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Análisis de Costos";
			this.Load += new System.EventHandler(this.FormObras_Load);
			this.Closed += new System.EventHandler(this.FormObras_Closed);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridObras)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorDesde)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorHasta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEjercicio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEjercicio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDesdeObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderHastaObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSet)).EndInit();
			this.FormObras_Fill_Panel.ResumeLayout(false);
			this.FormObras_Fill_Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorObras)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderOptionSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboObras)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region >> InicializarGridObra
		/// <summary>
		/// Carga un DataSet con los datos del grid con información de las obras 
		/// </summary>
		private void InicializarGridObra()
		{
			//INICIALIZACION DE OBJETOS
			objZalvovexGridBaseClassObra = new Zalvovex.Interfaces.ZalvovexGridBaseClass(ref objZalvovexWinGridObras, ref objDataSetObras, false, BBDDOrathor.GetConexionPrincipal(), new string[] {"Obras"});
			//COLUMNAS DE LA PRIMERA BANDA
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("Obra", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("obra"), 55, 20, 250, 5, false, true, true, "Izquierda", 0);
			// Each call adds one column by key to a band. The last argument picks band 0 (one row
			// per job) or band 1 (child rows per cost nature). The keys must match the columns
			// returned by dsDesviacionObras, and the caption is run through the translator.
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("Descripcion", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Descripcion"), 200, 70, 500, 5, false, true, true, "Izquierda", 0);
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("PeriodoDesde", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Desde"), 80, 40, 240, 10, false, true, true, "Izquierda", 0);
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("PeriodoHasta", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Hasta"), 80, 40, 240, 10, false, true, true, "Izquierda", 0);
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("PeriodoCostePrevisto", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Coste Previsto"), 140, 70, 400, 22, false, true, true, "Derecha", 0);
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("PeriodoCosteReal", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Coste Real"), 140, 70, 400, 22, false, true, true, "Derecha", 0);
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("PeriodoValorVenta", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Valor Venta"), 140, 70, 400, 22, false, true, true, "Derecha", 0);
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("PeriodoDesviacion", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Desviación"), 140, 70, 400, 22, false, true, true, "Derecha", 0);
			// The origin start date columns pass false in the ninth argument where the other
			// columns pass true, in both bands.
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("OrigenDesde", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Desde"), 80, 40, 240, 10, false, true, false, "Izquierda", 0);
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("OrigenHasta", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Hasta"), 80, 40, 240, 10, false, true, true, "Izquierda", 0);
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("OrigenCostePrevisto", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Coste Previsto"), 140, 70, 400, 22, false, true, true, "Derecha", 0);
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("OrigenCosteReal", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Coste Real"), 140, 70, 400, 22, false, true, true, "Derecha", 0);
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("OrigenValorVenta", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Valor Venta"), 140, 70, 400, 22, false, true, true, "Derecha", 0);
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("OrigenDesviacion", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Desviación"), 140, 70, 400, 22, false, true, true, "Derecha", 0);

			//COLUMNAS DE LA SEGUNDA BANDA
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("Obra", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("obra"), 55, 40, 250, 5, false, true, true, "Izquierda", 1);
			// Band 1 has no sale-value columns, and its CentroCosto column carries the nature text
			// that the double-click and chart code compare with the NAT_ constants.
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("CentroCosto", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Costo"), 200, 50, 500, 5, false, true, true, "Izquierda", 1);
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("PeriodoDesde", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Desde"), 80, 40, 240, 10, false, true, true, "Izquierda", 1);
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("PeriodoHasta", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Hasta"), 80, 40, 240, 10, false, true, true, "Izquierda", 1);
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("PeriodoCostePrevisto", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Coste Previsto"), 140, 70, 400, 22, false, true, true, "Derecha", 1); 
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("PeriodoCosteReal", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Coste Real"), 140, 70, 400, 22, false, true, true, "Derecha", 1);
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("PeriodoDesviacion", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Desviacion"), 140, 70, 400, 22, false, true, true, "Derecha", 1);
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("OrigenDesde", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Desde"), 80, 40, 240, 10, false, true, false, "Izquierda", 1);
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("OrigenHasta", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Hasta"), 80, 40, 240, 10, false, true, true, "Izquierda", 1);
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("OrigenCostePrevisto", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Coste Previsto"), 140, 70, 400, 22, false, true, true, "Derecha", 1);
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("OrigenCosteReal", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Coste Real"), 140, 70, 400, 22, false, true, true, "Derecha", 1);
			objZalvovexGridBaseClassObra.InsertarColumnaGrid("OrigenDesviacion", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Desviacion"), 140, 70, 400, 22, false, true, true, "Derecha", 1);


            // The form and grid identifiers given to the helper, with the grid Tag reused as
            // IdGrid, so both must stay in step with the screen id used elsewhere in this form.
            objZalvovexGridBaseClassObra.IdFormulario = "1200161";
            objZalvovexWinGridObras.Tag = "1200161-1";
            objZalvovexGridBaseClassObra.IdGrid = objZalvovexWinGridObras.Tag.ToString();


            
            // Linear search over the user's roles that stops at the first role granting permission
            // on this screen. Example: with roles A (no permission) and B (permission), the loop
            // tests A, then B, and leaves oRol as B.
            bool bTrobat = false;
            RolOrathor oRol = null;

            roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
            for (int t = 0; t < roles.getSize() && !bTrobat; ++t)
            {
                oRol = roles.getAt(t);
                bTrobat = oRol.tienePermisos("1200161");
            }

            // IdRol is assigned only when a role was found. If none was, the helper keeps whatever
            // default it has, and oRol (the last role tested) is ignored.
            if (bTrobat)
            {
                objZalvovexGridBaseClassObra.IdRol = oRol.Codigo;
            }
			
			//PROPIEDADES DEL GRID
			objZalvovexGridBaseClassObra.setGridSoloLectura(true); 
			//TRATAMIENTOS DEL GRID
			objZalvovexGridBaseClassObra.setMoneda("PeriodoCostePrevisto");
			// Marks the money columns of the period and origin groups so the helper formats them
			// as currency.
			objZalvovexGridBaseClassObra.setMoneda("PeriodoCosteReal");
			objZalvovexGridBaseClassObra.setMoneda("PeriodoValorVenta");
			objZalvovexGridBaseClassObra.setMoneda("PeriodoDesviacion");			
			objZalvovexGridBaseClassObra.setMoneda("OrigenCostePrevisto");
			objZalvovexGridBaseClassObra.setMoneda("OrigenCosteReal");
			objZalvovexGridBaseClassObra.setMoneda("OrigenValorVenta");
			objZalvovexGridBaseClassObra.setMoneda("OrigenDesviacion");
			
			objZalvovexGridBaseClassObra.setMoneda("PeriodoCostePrevisto"); 
			objZalvovexGridBaseClassObra.setMoneda("PeriodoCosteReal"); 
			objZalvovexGridBaseClassObra.setMoneda("PeriodoDesviacion"); 
			objZalvovexGridBaseClassObra.setMoneda("OrigenCostePrevisto"); 
			objZalvovexGridBaseClassObra.setMoneda("OrigenCosteReal"); 
			objZalvovexGridBaseClassObra.setMoneda("OrigenDesviacion"); 
			//REFRESCAR EL GRID
			objZalvovexGridBaseClassObra.RefrescarGrid();
		}
		#endregion

		#region >> CambiarColorCabecerasGrid
		/// <summary>
		/// Builds the four gradient appearances used by the header and row colouring.
		/// FormObras_Load calls it, so it has run before ConfirmarInformacion colours the grid.
		/// </summary>
		private void CrearApariencias()
		{
			appearance1.BackColor = Color.White; 
			appearance1.BackColor2 = Color.FromArgb(201,251,83); 
			appearance1.BackGradientStyle = GradientStyle.ForwardDiagonal;
			appearance2.BackColor = Color.White;
			appearance2.BackColor2 = Color.FromArgb(67,245,192);
			appearance2.BackGradientStyle = GradientStyle.ForwardDiagonal;
			appearance3.BackColor = Color.White;
			appearance3.BackColor2 = Color.FromArgb(243,146,73);
			appearance3.BackGradientStyle = GradientStyle.ForwardDiagonal;
			appearance4.BackColor = Color.White;
			appearance4.BackColor2 = Color.FromArgb(253,242,111);
			appearance4.BackGradientStyle = GradientStyle.ForwardDiagonal;
		}

		/// <summary>
		/// Cambia el color de las cabeceras de las columnas
		/// </summary>
		private void CambiarColorCabecerasGrid()
		{
			// Band 0 headers: the period group gets appearance1 and the origin group appearance2,
			// matching the Periodo and Origen legend labels at the bottom of the form.
			objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("PeriodoDesde", 0,appearance1); 
			objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("PeriodoHasta",0,appearance1); 
			objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("PeriodoCostePrevisto",0,appearance1); 
			objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("PeriodoCosteReal",0,appearance1); 
			objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("PeriodoValorVenta",0,appearance1);
			objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("PeriodoDesviacion",0,appearance1);
			objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("OrigenDesde",0,appearance2); 
			objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("OrigenHasta",0,appearance2); 
			objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("OrigenCostePrevisto",0,appearance2); 
			objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("OrigenCosteReal",0,appearance2); 
			objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("OrigenValorVenta",0,appearance2);
			objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("OrigenDesviacion",0,appearance2);

			// Band 1 has no ValorVenta columns, so only five headers per group are coloured here.
			objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("PeriodoDesde",1,appearance1);
			objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("PeriodoHasta",1,appearance1); 
			objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("PeriodoCostePrevisto",1,appearance1);  
			objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("PeriodoCosteReal",1,appearance1);
			objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("PeriodoDesviacion",1,appearance1);
			objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("OrigenDesde",1,appearance2); 
			objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("OrigenHasta",1,appearance2);
			objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("OrigenCostePrevisto",1,appearance2); 
			objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("OrigenCosteReal",1,appearance2); 
			objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("OrigenDesviacion",1,appearance2);
		}

		#endregion

		#region >> getColor
		/// <summary>
		/// Looks up a company by description in objDataTableInfoEmpresas and builds its colour from
		/// the Red, Green and Blue columns. It returns the first match, or white when no row
		/// matches or the table is empty.
		/// </summary>
		private Color getColor(string sDescripcion)
		{
			foreach (DataRow objDataRow in objDataTableInfoEmpresas.Rows) 
			{
				if (sDescripcion.Equals (Convert.ToString(objDataRow["Descripcion"])))
				{
					return Color.FromArgb(Convert.ToInt32(objDataRow["Red"]),Convert.ToInt32(objDataRow["Green"]),Convert.ToInt32(objDataRow["Blue"]));
				}
			}
			return Color.White;
		}

		#endregion

		#region >>CambiarColorObrasCerradasPendientes
		/// <summary>
		/// Colours each top-level grid row. A job gets appearance4 when it has no measurements in
		/// the selected months and appearance3 when it is closed. The closed colour is applied
		/// second, so it wins when both hold.
		/// </summary>
		private void CambiarColorObrasCerradasPendientes()
		{
			DateTime dFDesde,dFDesdeAux,dFHasta,dFHastaAux;
			foreach (UltraGridRow objRow in objZalvovexWinGridObras.Rows)
			{
				dFDesde = GetFDesde();
				// Widens the range to whole months. Example: Desde 15/03/2024 and Hasta 10/05/2024
				// give 01/03/2024. Hasta plus one month is 10/06/2024, whose first day is
				// 01/06/2024, and one day less gives 31/05/2024, so the range runs from 01/03/2024
				// to 31/05/2024.
				dFDesdeAux = new DateTime(dFDesde.Year,dFDesde.Month,1);
				dFHasta = GetFHasta();
				dFHasta = dFHasta.AddMonths(1);
				dFHastaAux = new DateTime(dFHasta.Year,dFHasta.Month,1);
				dFHastaAux = dFHastaAux.AddDays(-1);				
				// The job code is read from the first cell of the row. Each call goes to the
				// database, so the cost grows with the number of rows.
				if (Obra.NumMediciones(objRow.Cells[0].Text,dFDesdeAux,dFHastaAux,BBDDOrathor.GetConexionPrincipal()) == 0) 
				{
					objZalvovexGridBaseClassObra.setAparienciaCeldasFila(objRow,appearance4);
				}
				if (Obra.IsCerrada(objRow.Cells[0].Text,BBDDOrathor.GetConexionPrincipal()))
				{
					objZalvovexGridBaseClassObra.setAparienciaCeldasFila(objRow,appearance3);
				}
			}	
		}
		#endregion

		/// <summary>
		/// Returns the edit appearance of the company combo. The double-click handler passes this
		/// to the chapter form and to the report dialog.
		/// </summary>
		private Infragistics.Win.AppearanceBase getColor()
		{
			return this.objComboBoxToolEmpresa.EditAppearance;
		}

		#region >> objZalvovexButtonBuscarEjercicio_Click
		private void objZalvovexButtonBuscarEjercicio_Click(object sender, System.EventArgs e)
		{
            // Opens a lookup. The first column of the first returned row is taken as the
            // fiscal-year code, and nothing changes when the lookup returns no rows.
            DataTable objDataTableEjercicio = Busquedas.Ejercicios();
            if (objDataTableEjercicio.Rows.Count > 0)
            {
                objZalvovexTextEditorEjercicio.Text = Convert.ToString(objDataTableEjercicio.Rows[0][0]).Trim();
                // Fills both date editors with the start and end dates of the chosen year, so
                // later code that reads the dates works the same in either mode.
                objZalvovexDateTimeEditorDesde.DateTime = Ejercicio.FechaInicio(objZalvovexTextEditorEjercicio.Text, BBDDOrathor.GetConexionPrincipal());
                objZalvovexDateTimeEditorHasta.DateTime = Ejercicio.FechaFinal(objZalvovexTextEditorEjercicio.Text, BBDDOrathor.GetConexionPrincipal());
            }

		}
		#endregion

		#region >> AsignarErrorProvider
		/// <summary>
		/// Only layout is set here. The messages are set and cleared by the validation and change
		/// handlers.
		/// </summary>
		private void AsignarErrorProvider()
		{
			objErrorProviderEjercicio.SetIconAlignment(objZalvovexTextEditorEjercicio,ErrorIconAlignment.MiddleLeft);
			objErrorProviderEjercicio.SetIconPadding(objZalvovexTextEditorEjercicio,2);
			objErrorProviderComboBox.SetIconAlignment(objZalvovexLabelTipoObras,ErrorIconAlignment.MiddleLeft);
			objErrorProviderComboBox.SetIconPadding(objZalvovexLabelTipoObras,6);

			objErrorProviderComboObras.SetIconAlignment(objZalvovexComboEditorObras,ErrorIconAlignment.MiddleLeft);
			objErrorProviderComboObras.SetIconPadding(objZalvovexComboEditorObras,2);
		}

		#endregion

		#region >> objZalvovexTextEditorEjercicio_ValueChanged
		/// <summary>
		/// Any edit clears the year error, and comprobarCorrectoTextEditorEjercicio sets it again
		/// on the next validation.
		/// </summary>
		private void objZalvovexTextEditorEjercicio_ValueChanged(object sender, System.EventArgs e)
		{
			objErrorProviderEjercicio.SetError(objZalvovexTextEditorEjercicio,"");
		}
		#endregion

		#region >> objZalvovexOptionSet_ValueChanged
		/// <summary>
		/// Switches which inputs are enabled according to the text of the checked item. Período
		/// enables the date range and disables the year inputs, clearing any year error. Ejercicio
		/// does the reverse.
		/// </summary>
		private void objZalvovexOptionSet_ValueChanged_1(object sender, System.EventArgs e)
		{
			if (Convert.ToString(objZalvovexOptionSet.CheckedItem) == "Periodo") 
			{
				objZalvovexLabelDesde.Enabled = true;
				objZalvovexLabelHasta.Enabled = true;
				objZalvovexDateTimeEditorDesde.Enabled = true;
				objZalvovexDateTimeEditorHasta.Enabled = true;
				objZalvovexLabelEjercicio.Enabled = false;
				objZalvovexTextEditorEjercicio.Enabled = false;
				objZalvovexButtonBuscarEjercicio.Enabled = false;
				objErrorProviderEjercicio.SetError(objZalvovexTextEditorEjercicio,"");
			} 
			else if (Convert.ToString(objZalvovexOptionSet.CheckedItem) == "Ejercicio") 
			{
				objZalvovexLabelDesde.Enabled = false;
				objZalvovexLabelHasta.Enabled = false;
				objZalvovexDateTimeEditorDesde.Enabled = false;
				objZalvovexDateTimeEditorHasta.Enabled = false;
				objZalvovexLabelEjercicio.Enabled = true;
				objZalvovexTextEditorEjercicio.Enabled = true;
				objZalvovexButtonBuscarEjercicio.Enabled = true;
			}
		}
		#endregion

		#region >> comprobarCorrectoTextEditorEjercicio
		/// <summary>
		/// The year must be at least two characters after trimming, and the editor allows at most
		/// two. It must also exist in EJERCICI. The error is cleared first so that a passing value
		/// leaves no stale message.
		/// </summary>
		private bool comprobarCorrectoTextEditorEjercicio()
		{
			bool comprobado = true;

			// Comprobamos que sea correcto dentro del error provider
			objErrorProviderEjercicio.SetError(objZalvovexTextEditorEjercicio,"");

			// Comprobar que el campo sea de 2 caracteres de longitud
			if (objZalvovexTextEditorEjercicio.Text.Trim().Length < 2)
			{
				objErrorProviderEjercicio.SetError(objZalvovexTextEditorEjercicio,"La longitud del campo debe ser de 2 caracteres");
				comprobado = false;
			}
			else
			{
				// Comprobar que exista ese ejercicio en la base de datos
				string sSql = "SELECT Count(EjCod) FROM EJERCICI WHERE EjCod='" +  objZalvovexTextEditorEjercicio.Text.Replace("'", "''") + "'";
				int iRegistros = BBDDOrathor.GetConexionPrincipal().ExecuteInt(sSql);
				if (iRegistros == 0)
				{
					objErrorProviderEjercicio.SetError(objZalvovexTextEditorEjercicio,"No existe el ejercicio seleccionado en la Base de Datos");
					comprobado = false;
				}		
			}
			return comprobado;
		}
		#endregion

		#region >> comprobarCorrectoComboBox
		/// <summary>
		/// A company text of a single space counts as no selection. Any other text, including an
		/// empty one, passes and clears the error on the job-type label.
		/// </summary>
		private bool comprobarCorrectoComboBox()
		{
			bool comprobado = true;

			if (this.objComboBoxToolEmpresa.Text.Equals(" "))
			{
				objErrorProviderComboBox.SetError(objZalvovexLabelTipoObras,"Debe seleccionar una empresa");
				comprobado = false;
			}
			else
			{
				objErrorProviderComboBox.SetError(objZalvovexLabelTipoObras,"");
			}
			return comprobado;
		}
		#endregion

		#region >> ComprobarCorrectoComboObras
		/// <summary>
		/// Passes only when the destination list has at least one job. This method sets the error
		/// but never clears it. The add handlers and the job-type combo handler clear it.
		/// </summary>
		private bool ComprobarCorrectoComboObras()
		{
			bool comprobado = true;

			if (objListViewObrasDestino.Items.Count == 0) 
			{
				objErrorProviderComboObras.SetError(objZalvovexComboEditorObras, "Debe seleccionar una o varias obras");
				comprobado = false;
			}
			return comprobado;
		}
		#endregion

		#region >> comprobarCorrecto
		/// <summary>
		/// Every check runs even after one fails, so each error provider shows its message in one
		/// pass. The year check runs only in Ejercicio mode.
		/// </summary>
		private bool comprobarCorrecto()
		{
			bool comprobado = true;
			if (Convert.ToString(objZalvovexOptionSet.CheckedItem) == "Ejercicio")
			{
				if (comprobarCorrectoTextEditorEjercicio() == false) 
				{
					comprobado = false;
				}
			}
			if (comprobarCorrectoComboBox() == false) 
			{
				comprobado = false;
			}
			if (ComprobarCorrectoComboObras() == false) 
			{
				comprobado= false;
			}
			return comprobado;
		}
		#endregion
		#region >> GetCore
		/// <summary>
		/// Builds the core object once and returns the same instance on later calls.
		/// </summary>
		private ICore GetCore()
		{
			if (objCore == null) 
			{
				objCore = VelvoRia.Core.CoreFactory.createCore();
			}

			return objCore;
		}
		#endregion
		#region "Eventos del Formulario"
		
		#region >> FormObras_Load
		/// <summary>
		/// Sets captions, images, background and the company combo, then prepares the inputs. Year
		/// mode starts disabled because the option set opens on index 0 (Período).
		/// </summary>
		private void FormObras_Load(object sender, System.EventArgs e)
		{
			//TRADUCCION DEL TEXTO DE LOS CONTROLES
			TraducirTexto();

			//ASIGNACION DE IMAGENES
            objZalvovexButtonBuscarEjercicio.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objultraToolbarsManager.Toolbars[0].Tools["Confirmar"].SharedProps.AppearancesSmall.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            objultraToolbarsManager.Toolbars[0].Tools["ExportarExcel"].SharedProps.AppearancesSmall.Appearance.Image = IxraRex.Imagenes.GetBotonExcel();
            objultraToolbarsManager.Toolbars[0].Tools["GenerarGrafico"].SharedProps.AppearancesSmall.Appearance.Image = IxraRex.Imagenes.GetIconoChart();
            
            //ASIGNACION DEL COLOR DE FONDO
			FormObras_Fill_Panel.BackColor = IxraRex.Imagenes.GetColorFondoPantalla();
			//CARGAR COMBO DE EMPRESAS
			VelvoRia.LogicaNegocio.Combos.cargarComboEmpresas(this.objComboBoxToolEmpresa,BBDDOrathor.GetConexionPrincipal());
			// The company combo is loaded from the main connection and then refreshed.
			VelvoRia.LogicaNegocio.Combos.refrescarComboEmpresas(this.objComboBoxToolEmpresa);
             
			//INICIALIZAR CONTROLES
			objZalvovexLabelEjercicio.Enabled = false;
			objZalvovexTextEditorEjercicio.Enabled = false;
			objZalvovexButtonBuscarEjercicio.Enabled = false;
			// Two-digit year from the clock, e.g. 2024 gives "24", so it fits the two-character
			// editor and the length check.
			objZalvovexTextEditorEjercicio.Text = Convert.ToString(System.DateTime.Now.Year).Substring(2,2);
			// The appearances are built here, before any confirmation colours the grid.
			CrearApariencias();

			// The ObrCod column is added once per form, and CargarCodigosObras depends on it
			// existing.
			DataColumn c1 = new DataColumn("ObrCod", System.Type.GetType("System.String"));
			objDataTableCodigosObras.Columns.Add(c1);
		}

		#endregion

		#region >> objZalvovexWinGridObras_DoubleClick
		/// <summary>
		/// Esta indicado para cuando se haga DobleClick en una fila del grid se muestre el formulario de los capitulos
		/// </summary>
		private void objZalvovexWinGridObras_DoubleClick(object sender, System.EventArgs e)
		{
			// Acts only when the helper reports the double click landed on a cell. The wait cursor
			// and status label are shown while the next form is prepared.
			if (objZalvovexGridBaseClassObra != null)
			{
				if (objZalvovexGridBaseClassObra.getDobleClickEnCelda())
				{
					try
					{
						this.Cursor = Cursors.WaitCursor;
						objZalvovexLabelEstadoProceso.Visible = true;
						objZalvovexLabelEstadoProceso.Refresh();
						// A row without a parent band is a job row, which opens the chapter form.
						// A band-1 row opens the report dialog only when its nature is one of the
						// four NAT_ constants tested below.
						if (objZalvovexWinGridObras.ActiveRow.Band.ParentBand == null)
						{ 
							// Any earlier chapter form reference held by the module is released
							// before a new one is created.
							ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloPresupuestosObra.LiberarReferencia("FormCapitulos");
							// Creamos las variables necesarias para enviar al formulario de capitulos:
							ArrayList alInformacion = new ArrayList();
							// The list is read by position in FormCapitulos.Mensaje, so the order
							// must not change: job, option index, year text, date from, date to,
							// period from, period to, origin from, origin to, combo appearance.
							// Values are read from the form returned by
							// ModuloInformesObra.getFormObra().
							alInformacion.Add(Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormObra().GetObra());
							alInformacion.Add(Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormObra().GetOptionSet());
							alInformacion.Add(Convert.ToString(this.objZalvovexTextEditorEjercicio.Text));
							alInformacion.Add(Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormObra().GetFDesde());
							alInformacion.Add(Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormObra().GetFHasta());
							alInformacion.Add(Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormObra().GetPeriodoDesde());
							alInformacion.Add(Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormObra().GetPeriodoHasta());
							alInformacion.Add(Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormObra().GetOrigenDesde());
							alInformacion.Add(Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormObra().GetOrigenHasta());
							alInformacion.Add(Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormObra().getColor());
							// Creamos instancia del form del grid de capítulos y realizamos una segunda llamada a este enviándole
							FormCapitulos frmCap = new FormCapitulos(objZalvovexCheckEditorCap.Checked);
							frmCap.Mensaje (this.Name,alInformacion);
							frmCap.Show();
							frmCap.MdiParent = this.MdiParent;
						}
						else if (objZalvovexWinGridObras.ActiveRow.Cells["CentroCosto"].Text.Equals(NAT_MANO_OBRA) ||
							objZalvovexWinGridObras.ActiveRow.Cells["CentroCosto"].Text.Equals(NAT_MAQUINARIA) ||
							objZalvovexWinGridObras.ActiveRow.Cells["CentroCosto"].Text.Equals(NAT_MATERIALES) ||
							objZalvovexWinGridObras.ActiveRow.Cells["CentroCosto"].Text.Equals(NAT_SUBCONTRA))
						{
							ArrayList alInformacion = new ArrayList();
							// Rebuilds this form's caption with the job and period.
							// GetInformacionCabecera returns a form's Text, and it is the first
							// item added to the list.
							this.Text = "Obra: " + Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormObra().GetObra() + "     Periodo Desde: " + Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormObra().GetPeriodoDesde() + "     Periodo Hasta: " + Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormObra().GetPeriodoHasta();
							alInformacion.Add(Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormObra().GetInformacionCabecera());
							alInformacion.Add(Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormObra().GetNombreForm());
							alInformacion.Add(Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormObra().GetObra());
							// The two empty strings keep the positions expected by the report
							// form's Mensaje, where the chapter data would otherwise go.
							alInformacion.Add("");
							alInformacion.Add("");
							alInformacion.Add(Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormObra().GetPeriodoDesde());
							alInformacion.Add(Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormObra().GetPeriodoHasta());
							alInformacion.Add(Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormObra().GetOrigenDesde());
							alInformacion.Add(Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormObra().GetOrigenHasta());
							alInformacion.Add(Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormObra().GetCentroCosto());
							alInformacion.Add(Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormObra().getColor());
							alInformacion.Add(Convert.ToString(this.objZalvovexTextEditorEjercicio.Text));
							// The dialog is detached from the MDI parent because a modal
							// ShowDialog cannot run as an MDI child. Its module reference is
							// released only when it returns OK.
							Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormSeleccionInforme().MdiParent = null;
							Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormSeleccionInforme().Mensaje(this.Name,alInformacion);
							if (Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormSeleccionInforme().ShowDialog(this) == DialogResult.OK)
							{
								Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.LiberarReferencia("FormSeleccionInforme");
							}
						}
						// Reached only on success. On an exception the catch shows the error type
						// and message, and the cursor and status label are not reset in this
						// method.
						this.Cursor = Cursors.Default;
						objZalvovexLabelEstadoProceso.Visible = false;
						objZalvovexLabelEstadoProceso.Refresh();
					}
					catch(Exception oEx)
					{
						Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Tipo: " + oEx.GetType() + "\n" + oEx.Message,"Error al cargar la informacion solicitada");
					}
				}
			}
		}

		#endregion

		#region >> OnActivated
		private void OnActivated(object o, EventArgs e)
		{

		}
		#endregion

		#region ":: Get"

		#region >> GetObra
		/// <summary>
		/// Extrae el valor de la obra seleccionada en el grid
		/// </summary>
		/// <returns></returns>
		private string GetObra()
		{
			// Reads the job code of the active row of either band. It returns an empty string when
			// no row is active.
			if (objZalvovexWinGridObras.ActiveRow != null) 
			{
				return Convert.ToString(objZalvovexWinGridObras.ActiveRow.Cells["Obra"].Text);
			}
			return "";
		}
		#endregion

		#region >> GetPeriodoDesde
		/// <summary>
		/// Extrae el perido desde de la cabecera de la obra seleccionada
		/// </summary>
		/// <returns></returns>
		private string GetPeriodoDesde()
		{
			// On a band-1 row the period and origin values come from the parent job row, so a
			// nature row yields its job's range.
			if (objZalvovexWinGridObras.ActiveRow != null) 
			{
				
				if (objZalvovexWinGridObras.ActiveRow.Band.ParentBand == null)
				{
					return Convert.ToString(objZalvovexWinGridObras.ActiveRow.Cells["PeriodoDesde"].Text);
				}
				return Convert.ToString(objZalvovexWinGridObras.ActiveRow.ParentRow.Cells["PeriodoDesde"].Text);
			}
			return "";
		}
		#endregion

		#region >> GetPeriodoHasta
		/// <summary>
		/// Extrae el período hasta de la cabecera de la obra seleccionada
		/// </summary>
		/// <returns></returns>
		private string GetPeriodoHasta()
		{
			if (objZalvovexWinGridObras.ActiveRow != null) 
			{
				if (objZalvovexWinGridObras.ActiveRow.Band.ParentBand == null)
				{
					return Convert.ToString(objZalvovexWinGridObras.ActiveRow.Cells["PeriodoHasta"].Text);
				}
				return Convert.ToString(objZalvovexWinGridObras.ActiveRow.ParentRow.Cells["PeriodoHasta"].Text);
			}
			return "";
		}

		#endregion

		#region >> GetOrigenDesde
		/// <summary>
		/// Extrae el origen de la cabecera de la obra seleccionada
		/// </summary>
		/// <returns></returns>
		private string GetOrigenDesde()
		{
			if (objZalvovexWinGridObras.ActiveRow != null) 
			{
				if (objZalvovexWinGridObras.ActiveRow.Band.ParentBand == null)
				{
					return Convert.ToString(objZalvovexWinGridObras.ActiveRow.Cells["OrigenDesde"].Text);
				}
				return Convert.ToString(objZalvovexWinGridObras.ActiveRow.ParentRow.Cells["OrigenDesde"].Text);
			}
			return "";
		}
		#endregion

		#region >> GetOrigenHasta
		/// <summary>
		/// Extrae el origen hasta de la cabecera de la obra seleccionada
		/// </summary>
		/// <returns></returns>
		private string GetOrigenHasta()
		{
			if (objZalvovexWinGridObras.ActiveRow != null) 
			{
				if (objZalvovexWinGridObras.ActiveRow.Band.ParentBand == null)
				{
					return Convert.ToString(objZalvovexWinGridObras.ActiveRow.Cells["OrigenHasta"].Text);
				}
				return Convert.ToString(objZalvovexWinGridObras.ActiveRow.ParentRow.Cells["OrigenHasta"].Text);
				
			}
			return "";
		}
		#endregion

		#region >> GetEjercicio
		/// <summary>
		/// Extrae el ejercicio seleccionado en el formulario
		/// </summary>
		/// <returns></returns>
		private string GetEjercicio()
		{
			// Returns the year text only when index 1 (Ejercicio) is checked, and an empty string
			// in period mode.
			if (objZalvovexOptionSet.CheckedIndex == 1)
			{
				return Convert.ToString(objZalvovexTextEditorEjercicio.Text);
			}
			return "";
		}
		#endregion

		#region >>GetCentroCosto
		private string GetCentroCosto()
		{
			if (objZalvovexWinGridObras.ActiveRow != null)
			{
				// The CentroCosto key exists only in band 1. The caller invokes this only after
				// checking that a band-1 row is active.
				return Convert.ToString(objZalvovexWinGridObras.ActiveRow.Cells["CentroCosto"].Text);
			}
			return "";
		}
		#endregion


		#region GetInformacionCabecera
		/// <summary>
		/// Este método extrae la significado total de la información contenida en la cabecera del formulario
		/// </summary>
		/// <returns></returns>
		private string GetInformacionCabecera()
		{
			return this.Text;	
		}
		#endregion
	
		#region >> GetOptionSet
		/// <summary>
		/// Index 0 is the Período item and index 1 the Ejercicio item, as added in
		/// InitializeComponent. ConfirmarInformacion passes the same index to the query.
		/// </summary>
		private int GetOptionSet()
		{
			return this.objZalvovexOptionSet.CheckedIndex;
		}
		#endregion

		#region >> GetFDesde
		private DateTime GetFDesde()
		{
			return this.objZalvovexDateTimeEditorDesde.DateTime;
		}

		#endregion

		#region >> GetFHasta
		private DateTime GetFHasta()
		{
			return this.objZalvovexDateTimeEditorHasta.DateTime;
		}
		#endregion

		#region >> GetNombreForm
		private string GetNombreForm()
		{
			return this.Name;
		}
		#endregion
		#endregion

		#region >> getCodigoEmpresa
		/// <summary>
		/// Returns the Empresa column of the first row whose Descripcion matches, or an empty
		/// string when none does.
		/// </summary>
		private string getCodigoEmpresa(string sDescripcion)
		{
			foreach (DataRow objDataRow in objDataTableInfoEmpresas.Rows) 
			{
				if (sDescripcion.Equals (Convert.ToString(objDataRow["Descripcion"])))
				{
					return Convert.ToString(objDataRow["Empresa"]);
				}
			}
			return "";
		}
		#endregion
		#region >> FormObras_Closed
		/// <summary>
		/// Releases the module's reference to this form by its Name, so the module will not hand
		/// out a closed instance.
		/// </summary>
		private void FormObras_Closed(object sender, System.EventArgs e)
		{
			Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.LiberarReferencia(this.Name);
		}
		#endregion

		#region >> objZalvovexButtonBuscarEmpresa_Click
		private void objZalvovexButtonBuscarEmpresa_Click(object sender, System.EventArgs e)
		{
			// Stores the first column of the first row returned by the lookup as the user's
			// company, and does nothing when the lookup returns no rows.
			objDataTableEmpresa = Busquedas.Empresas();
			if (objDataTableEmpresa.Rows.Count > 0) 
			{
				BrariTor.DatosUserGeneral.Empresa = Convert.ToString(objDataTableEmpresa.Rows[0][0]).Trim();
			}
		}


		#endregion

		#endregion

		#region ":: Métodos - Generar Informes"
		
		#region >> ultraToolbarsManager1_ToolClick
		/// <summary>
		/// Confirmar always runs. The other tools need a loaded DataSet, and a failure shows the
		/// exception in a FormException window.
		/// </summary>
		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{   
			if (e.Tool.Key == "Confirmar")
			{
				ConfirmarInformacion();
			}
			else
			{
				if (objDataSetObras.Tables.Count != 0)
				{
				
					try
					{
						// Hidden helper grid added to the form for the Nivel2 export, which writes
						// objDataSetObras at level 2. It is unbound, disposed and removed after
						// every successful branch.
						WelriTor.ZalvovexWinGrid objgridAux = new WelriTor.ZalvovexWinGrid();
						this.Controls.Add(objgridAux);
						objgridAux.Visible = false;
						if (e.Tool.Key == "ExportarExcel")
						{
							objZalvovexWinGridObras.ExportarGridAExcel(this,"Todo");
						}
						else if (e.Tool.Key == "Nivel1")
						{
							objZalvovexWinGridObras.ExportarGridAExcel(this,"Obras");
						}
						else if (e.Tool.Key == "Nivel2")
						{
							objgridAux.ExportarGrid(objDataSetObras,2);
						}
						else if (e.Tool.Key == "GenerarGrafico")
						{
							GenerarGrafico();
						}
						objgridAux.DataSource = null;
						objgridAux.Dispose();
						this.Controls.Remove(objgridAux);	
					}
					catch(Exception oEx)
					{
                        Zalvovex.WinForms.Util.FormException ex = new Zalvovex.WinForms.Util.FormException(oEx);
                        ex.Show();
					}
				}
			}
		}

		#endregion

		#region >>GenerarGrafico
		/// <summary>
		/// Chooses a chart from the selection. With no data row selected it charts all jobs. A
		/// selected band-0 row charts one job per measurement date, and a band-1 row charts one
		/// nature of one job.
		/// </summary>
		private void GenerarGrafico()
		{
			int iNumFilasSeleccionadas = 0;
			UltraGridRow objUltraGridRow = null;
			DataSet objDataSetGrafico = new DataSet();

			string sTituloVertical = string.Empty;
			string sTituloHorizontal = string.Empty;
			string sTitulo = string.Empty;


			//1.- Comprobación de que solo está seleccionada una fila
			foreach (UltraGridRow objUltraGridRowAux in this.objZalvovexWinGridObras.Rows.GetRowEnumerator(GridRowType.DataRow,null,null))
			{
				if (objUltraGridRowAux.Selected)
				{
					iNumFilasSeleccionadas++;
					if (iNumFilasSeleccionadas > 1)
					{
						objUltraGridRow = null;
						break;
					}
					else
					{
						objUltraGridRow = objUltraGridRowAux;
						break;
					}
				}
			}

			// 2.- Comprobamos que solo esté seleccionada una fila
			if (iNumFilasSeleccionadas <= 1)
			{
				// Every dataset below uses the main connection.
				BBDD oBBDD = BBDDOrathor.GetConexionPrincipal();

				if (objUltraGridRow == null)
				{
					objDataSetGrafico = GetDatasetCostosVentasBeneficio(oBBDD);
					sTitulo = "Costos/Ventas/Beneficio";
					sTituloVertical = "Importes";
					sTituloHorizontal = "Obras";
				}
				else
				{
					if (objUltraGridRow.Band.Index == 0)
					{
						objDataSetGrafico = GetDatasetCostosPorObra(objUltraGridRow.Cells["OBRA"].Text, oBBDD);
						// Column 0 ("Codigo Obra") is dropped so the chart sees only the date
						// label and the three amounts.
						objDataSetGrafico.Tables[0].Columns.RemoveAt(0);
						sTitulo = "Costos Por Obra [" + objUltraGridRow.Cells["OBRA"].Text + " - " + objUltraGridRow.Cells["Descripcion"].Text + "]";
						sTituloVertical = "Importes";
						sTituloHorizontal = "Mediciones de Producción";
					}
					else if (objUltraGridRow.Band.Index == 1)
					{
						// The description comes from the job's band-0 row, because band 1 has no
						// Descripcion column.
						string sDescripcion = getDescripcion(objUltraGridRow.Cells["OBRA"].Text);
						objDataSetGrafico = GetDatasetCostosPorObraNaturaleza(objUltraGridRow.Cells["OBRA"].Text, objUltraGridRow.Cells["CentroCosto"].Text, oBBDD);
						objDataSetGrafico.Tables[0].Columns.RemoveAt(0);
						sTitulo = "Costos Por Obra Naturaleza [" + objUltraGridRow.Cells["OBRA"].Text + " - " + sDescripcion + " / " + objUltraGridRow.Cells["CentroCosto"].Text + "]";
						sTituloVertical = "Importes";
						sTituloHorizontal = "Mediciones de Producción";
					}
				}
			
				if (objDataSetGrafico != null)
				{
					if (objDataSetGrafico.Tables.Count > 0)
					{
						if (objDataSetGrafico.Tables[0].Rows.Count > 0)
						{
							FormGrafico objFormGrafico = new FormGrafico();
							objFormGrafico.ObjDataSetGrafico = objDataSetGrafico;
							objFormGrafico.Titulo = sTitulo;
							objFormGrafico.TituloIzquierda = sTituloVertical;
							objFormGrafico.TituloInferior = sTituloHorizontal;
							objFormGrafico.MostrarCero = true;
							objFormGrafico.MostraLeyenda = true;
							// The comparison chart is drawn as columns with series by column. The
							// per-measurement charts are lines with one series per row.
							if (sTitulo.Equals("Costos/Ventas/Beneficio"))
							{
								objFormGrafico.ColumnasPorFila = false;
								objFormGrafico.TipoGrafico = Infragistics.UltraChart.Shared.Styles.ChartType.ColumnChart;
							}
							else
							{
								objFormGrafico.ColumnasPorFila = true;
								objFormGrafico.TipoGrafico = Infragistics.UltraChart.Shared.Styles.ChartType.LineChart;
							}
							objFormGrafico.ShowDialog();
						}
						else 
						{
							// A table with no rows means the job had no measurement dates up to
							// the selected end date.
							Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("No se ha realizado mediciones para el período.","No hay información:",Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK);
						}
					}
					else 
					{
						Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("No se ha realizado mediciones para el período.","No hay información:",Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK);
					}					
				}
				else
				{
					Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("No existe información a mostrar");
				}
			}
		}
		#endregion

		#region >> getDescripcion
		/// <summary>
		/// Searches the top-level rows for a trimmed job code and returns its description, or an
		/// empty string when no row matches.
		/// </summary>
		private string getDescripcion(string sCodigoObra)
		{
			string sDescripcion = string.Empty;
			foreach (UltraGridRow objUltraGridRow in this.objZalvovexWinGridObras.Rows)
			{
				if (sCodigoObra.Trim().Equals(objUltraGridRow.Cells["OBRA"].Text))
				{
					sDescripcion = objUltraGridRow.Cells["Descripcion"].Text;
					break;
				}
			}
			return sDescripcion;
		}
		#endregion

		#region >>GetDatasetCostosVentasBeneficio
		/// <summary>
		/// Builds one row per job from the origin columns plus a Total row. Beneficio is Venta
		/// minus Costo Real. Example: Venta 1000 and real cost 800 give 200, and two such jobs give
		/// a Total of 2000, 1600 and 400.
		/// </summary>
		private DataSet GetDatasetCostosVentasBeneficio(BBDD objBBDD)
		{
			decimal dCosteReal = 0, dCostePrevisto = 0, dVenta = 0, dBeneficio = 0;

			DataSet objDataSet = new DataSet("Obra");
			DataRow objDataRowGrafico = null;

			DataTable objDataTableGrafico = new System.Data.DataTable("CostoVentaBeneficio");
			objDataTableGrafico.Columns.Add("Obra", typeof(string));
			objDataTableGrafico.Columns.Add("Costo Real", typeof(decimal));
			objDataTableGrafico.Columns.Add("Costo Previsto", typeof(decimal));
			objDataTableGrafico.Columns.Add("Venta", typeof(decimal));
			objDataTableGrafico.Columns.Add("Beneficio", typeof(decimal));

			// Rows holds only top-level rows, and the band check keeps band 0 only, so each job
			// appears once.
			foreach (UltraGridRow objUltraGridRow in this.objZalvovexWinGridObras.Rows)
			{
				if (objUltraGridRow.Band.Index == 0)
				{
					objDataRowGrafico = objDataTableGrafico.NewRow();
					objDataTableGrafico.Rows.Add(objDataRowGrafico);
					objDataRowGrafico["Obra"] = objUltraGridRow.Cells["OBRA"].Text;
					objDataRowGrafico["Costo Real"] = Convert.ToDecimal(objUltraGridRow.Cells["OrigenCosteReal"].Value);
					objDataRowGrafico["Costo Previsto"] = Convert.ToDecimal(objUltraGridRow.Cells["OrigenCostePrevisto"].Value);
					objDataRowGrafico["Venta"] = Convert.ToDecimal(objUltraGridRow.Cells["OrigenValorVenta"].Value);
					objDataRowGrafico["Beneficio"] = Convert.ToDecimal(objDataRowGrafico["Venta"]) - Convert.ToDecimal(objDataRowGrafico["Costo Real"]);

					dCosteReal		= dCosteReal + Convert.ToDecimal(objUltraGridRow.Cells["OrigenCosteReal"].Value);
					dCostePrevisto	= dCostePrevisto + Convert.ToDecimal(objUltraGridRow.Cells["OrigenCostePrevisto"].Value);
					dVenta			= dVenta + Convert.ToDecimal(objUltraGridRow.Cells["OrigenValorVenta"].Value);
					// Accumulated from the row just written, so the Total Beneficio equals total
					// Venta minus total Costo Real.
					dBeneficio		= dBeneficio + Convert.ToDecimal(objDataRowGrafico["Venta"]) - Convert.ToDecimal(objDataRowGrafico["Costo Real"]);
				}
			}

			// Insertamos los datos del total
			objDataRowGrafico = objDataTableGrafico.NewRow();
			objDataTableGrafico.Rows.Add(objDataRowGrafico);
			objDataRowGrafico["Obra"] = "Total";
			objDataRowGrafico["Costo Real"] = dCosteReal;
			objDataRowGrafico["Costo Previsto"] = dCostePrevisto;
			objDataRowGrafico["Venta"] = dVenta;
			objDataRowGrafico["Beneficio"] = dBeneficio;

			// Asignamos el objeto tabla al DataSet
			objDataSet.Tables.Add(objDataTableGrafico);
			return objDataSet;
		}
		#endregion

		#region >>GetDatasetCostosPorObra
		/// <summary>
		/// Devuelve un dataset de costos por obra para mostrarlos en gráfico
		/// </summary>
		/// <param name="sCodObra">El código de la obra</param>
		/// <returns></returns>
		private DataSet GetDatasetCostosPorObra(string sCodObra, BBDD objBBDD)
		{
			// Builds one row per measurement date up to the Hasta editor. Planned cost runs from
			// the previous measurement date and real cost from the day after it. Both include MO,
			// MAQ, MAT and GEN, with subcontracts fixed at zero.
			DataSet objDataSet = new DataSet("Obra");
			DataTable objDataTableGrafico = CrearDataTableOrigenGraficos("CostosObra");

			DataTable objDataTableCabMedPr = CabMedPr.FechasMedicionesObra(sCodObra, this.objZalvovexDateTimeEditorHasta.DateTime,objBBDD);

			int i = 0;
			DateTime dFHastaMedicion, dFDesdeMedicion, dFDesdeReal;
			DateTime dFDesdeMedicionAux = DateTime.MinValue, dFHastaMedicionAux = DateTime.MinValue;
			DataRow objDataRowAux;
			foreach (DataRow objDataRow in objDataTableCabMedPr.Rows)
			{
				objDataRowAux = objDataTableGrafico.NewRow();
				// The first row starts at 01/01/0001, so it covers everything up to the first
				// measurement. Example: dates 31/01 and 28/02 give planned ranges 0001–31/01 and
				// 31/01–28/02, and real ranges 0001–31/01 and 01/02–28/02.
				if (i == 0)
				{
					dFDesdeMedicion = new DateTime(1,1,1);
					dFDesdeReal = new DateTime(1,1,1);
				}
				else
				{
					dFDesdeReal = dFDesdeMedicionAux;
					dFDesdeMedicion = dFHastaMedicionAux;
				}

				dFHastaMedicion = Convert.ToDateTime(objDataRow["FechaMedicion"]);
				// Remembers the next real start (the day after) and the next planned start (the
				// same date) for the following row.
				dFDesdeMedicionAux = dFHastaMedicion.AddDays(1);
				dFHastaMedicionAux = dFHastaMedicion;
				i++;
				objDataRowAux["Codigo Obra"] = sCodObra;
				// The date label is the first ten characters of the first column's text. The value
				// must format to at least ten characters or Substring throws.
				objDataRowAux["Fecha Medicion"] = objDataRow[0].ToString().Substring(0,10);
				// Costos Periodo Previsto
				decimal dMo = Obra.PeriodoProduccionMO(sCodObra,dFDesdeMedicion,dFHastaMedicion,objBBDD);
				decimal dMaq = Obra.PeriodoProduccionMAQ(sCodObra,dFDesdeMedicion,dFHastaMedicion,objBBDD);
				decimal dMat = Obra.PeriodoProduccionMAT(sCodObra,dFDesdeMedicion,dFHastaMedicion,objBBDD);
				decimal dSubCont = 0;
				decimal dGasG = Obra.PeriodoProduccionGEN(sCodObra,dFDesdeMedicion,dFHastaMedicion,objBBDD);
				objDataRowAux["Costo Previsto"] = dMo + dMaq + dMat + dSubCont + dGasG;                
				// Costos Periodo Real
				decimal dMoReal = Obra.CostoRealMO(sCodObra,dFDesdeReal,dFHastaMedicion,objBBDD);
				decimal dMaqReal = Obra.CostoRealMAQ(sCodObra,dFDesdeReal,dFHastaMedicion,objBBDD);
				decimal dMatReal = Obra.CostoRealMAT(sCodObra,dFDesdeReal,dFHastaMedicion,objBBDD);
				decimal dSubContReal = 0;
				decimal dGasGReal = Obra.CostoRealGEN(sCodObra,dFDesdeReal,dFHastaMedicion,objBBDD);
				objDataRowAux["Costo Real"] = dMoReal + dMaqReal + dMatReal + dSubContReal + dGasGReal;

				decimal dDevMO = dMoReal - dMo;
				decimal dDevMAQ = dMaqReal - dMaq;
				decimal dDevMAT = dMatReal - dMat;
				decimal dDesSub = dSubContReal - dSubCont;
				decimal dDevGAST = dGasGReal - dGasG;
				// Summing the per-nature differences gives the same value as total real minus
				// total planned for this row.
				objDataRowAux["Desviacion"] = dDevMO + dDevMAQ + dDevMAT + dDesSub + dDevGAST;
				objDataTableGrafico.Rows.Add(objDataRowAux);
			}
			
			// Datatable to dataSet
			objDataSet.Tables.Add(objDataTableGrafico);
			return objDataSet;
		}
		#endregion

		#region >>GetDatasetCostosPorObraNaturaleza
		/// <summary>
		/// Same per-date scheme as GetDatasetCostosPorObra for a single nature. dFHastaCRM holds
		/// the planned-cost start (the previous date) and dFHastaAuxCRM the real-cost start (the
		/// day after it).
		/// </summary>
		private DataSet GetDatasetCostosPorObraNaturaleza(string sCodObra, string sNaturaleza, BBDD objBBDD)
		{
			decimal dCostePrevisto = 0, dCosteReal = 0, dDesviacion = 0;
			DateTime dFHastaAuxCRM = DateTime.MinValue, dFHastaCRM = DateTime.MinValue, dFDesdeMedicionAux = DateTime.MinValue, dFHastaMedicion = DateTime.MinValue;

			DataSet objDataSet = new DataSet("Obra");
			DataTable objDataTableGrafico = CrearDataTableOrigenGraficos("CostosObrasNaturaleza");

			DataTable objDataTableCabMedPr = CabMedPr.FechasMedicionesObra(sCodObra, this.objZalvovexDateTimeEditorHasta.DateTime,objBBDD);
			int i = 0;
			DataRow objDataRowAux;
			foreach (DataRow objDataRow in objDataTableCabMedPr.Rows)
			{
				objDataRowAux = objDataTableGrafico.NewRow();
				if (i == 0)
				{
					dFHastaCRM = new DateTime(1,1,1);
					dFHastaAuxCRM = new DateTime(1,1,1);
				}
				else
				{
					dFHastaAuxCRM = dFDesdeMedicionAux;
					dFHastaCRM = dFHastaMedicion;
				}

				dFHastaMedicion = Convert.ToDateTime(objDataRow["FechaMedicion"]);
				dFDesdeMedicionAux  = dFHastaMedicion.AddDays(1.0);
				i++;
				objDataRowAux["Codigo Obra"] = sCodObra;
				objDataRowAux["Fecha Medicion"] = objDataRow[0].ToString().Substring(0,10);
				
				// The nature is matched against the constants after trimming. Subcontracts give
				// zero. A nature matching no constant keeps the values of the previous row, or
				// zero on the first row, because both amounts are declared outside the loop.
				if (sNaturaleza.Trim().Equals(NAT_MANO_OBRA))
				{
					dCostePrevisto = Obra.PeriodoProduccionMO(sCodObra, dFHastaCRM, dFHastaMedicion,objBBDD);
				}
				if (sNaturaleza.Trim().Equals(NAT_MAQUINARIA))
				{
					dCostePrevisto = Obra.PeriodoProduccionMAQ(sCodObra, dFHastaCRM, dFHastaMedicion,objBBDD);
				}
				if (sNaturaleza.Trim().Equals(NAT_MATERIALES))
				{
					dCostePrevisto = Obra.PeriodoProduccionMAT(sCodObra, dFHastaCRM, dFHastaMedicion,objBBDD);
				}
				if (sNaturaleza.Trim().Equals(NAT_SUBCONTRA))
				{
					dCostePrevisto = 0;
				}
				if (sNaturaleza.Trim().Equals(NAT_GASTOSGRALES))
				{
					dCostePrevisto = Obra.PeriodoProduccionGEN(sCodObra, dFHastaCRM, dFHastaMedicion,objBBDD);
				}
				objDataRowAux["Costo Previsto"] = dCostePrevisto;
				if (sNaturaleza.Trim().Equals(NAT_MANO_OBRA))
				{
					dCosteReal = Obra.CostoRealMO(sCodObra,dFHastaAuxCRM, dFHastaMedicion,objBBDD);
				}
				if (sNaturaleza.Trim().Equals(NAT_MAQUINARIA))
				{
					dCosteReal = Obra.CostoRealMAQ(sCodObra,dFHastaAuxCRM, dFHastaMedicion,objBBDD);
				}
				if (sNaturaleza.Trim().Equals(NAT_MATERIALES))
				{
					dCosteReal = Obra.CostoRealMAT(sCodObra,dFHastaAuxCRM, dFHastaMedicion,objBBDD);
				}
				if (sNaturaleza.Trim().Equals(NAT_SUBCONTRA))
				{
					dCosteReal = 0;
				}
				if (sNaturaleza.Trim().Equals(NAT_GASTOSGRALES))
				{
					dCosteReal = Obra.CostoRealGEN(sCodObra,dFHastaAuxCRM, dFHastaMedicion,objBBDD);
				}
				objDataRowAux["Costo Real"] = dCosteReal;
				// Deviation is real minus planned, so a positive value means overspending for the
				// period.
				dDesviacion = dCosteReal - dCostePrevisto;
				objDataRowAux["Desviacion"] = dDesviacion;

				objDataTableGrafico.Rows.Add(objDataRowAux);
			}				
			// Datatable to dataSet
			objDataSet.Tables.Add(objDataTableGrafico);
			return objDataSet;
		}
		#endregion

		#region >>CrearDataTableOrigenGraficos
		/// <summary>
		/// Common table layout for both per-date charts, with columns in this order. Callers remove
		/// column 0 before charting.
		/// </summary>
		private DataTable CrearDataTableOrigenGraficos(string sNombreTabla)
		{
			DataTable objDataTable = new System.Data.DataTable(sNombreTabla);
			objDataTable.Columns.Add("Codigo Obra", typeof(string));
			objDataTable.Columns.Add("Fecha Medicion", typeof(string));
			objDataTable.Columns.Add("Costo Real", typeof(decimal));
			objDataTable.Columns.Add("Costo Previsto", typeof(decimal));
			objDataTable.Columns.Add("Desviacion", typeof(decimal));
			return objDataTable;
		}

		#endregion

		#endregion

		#region ":: Métodos"

		#region >> CargarObrasActivas
		/// <summary>
		/// When Hasta still holds the designer's initial date, it is set to now first. The
		/// comparison is on the date formatted for the current culture.
		/// </summary>
		private void CargarObrasActivas()
		{
			if (Convert.ToString(this.objZalvovexDateTimeEditorHasta.DateTime) == "01/01/1753 0:00:00")
			{
                objZalvovexDateTimeEditorHasta.DateTime = System.DateTime.Now;
			}
			// Each job is listed as its code padded to five characters, then " - " and the
			// description. Example: "123" becomes "123   - Name". CargarCodigosObras relies on the
			// first five characters being the code, and a code longer than five gives a negative
			// count that the string constructor rejects.
			DataTable objDataTableObrasActivas = Obra.ObrasActivas(this.objZalvovexDateTimeEditorDesde.DateTime, this.objZalvovexDateTimeEditorHasta.DateTime,BBDDOrathor.GetConexionPrincipal());
			int iLongitudObra;
			string sEspacios;
			foreach (DataRow objDataRow in objDataTableObrasActivas.Rows) 
			{
				iLongitudObra = Convert.ToString(objDataRow["ObrCod"]).Length;
				sEspacios = new string (' ',5 - iLongitudObra);
				(this.objListViewObrasOrigen.Items).Add(Convert.ToString(objDataRow["ObrCod"]) + sEspacios + " - " + Convert.ToString(objDataRow["ObrDes"]));
			}
        }
		#endregion

		#region >> CargarObrasAbiertas
		/// <summary>
		/// Same flow as CargarObrasActivas with the open-jobs query. Items are appended, so the
		/// caller clears the list first.
		/// </summary>
		private void CargarObrasAbiertas()
		{
			if (Convert.ToString(this.objZalvovexDateTimeEditorHasta.DateTime) == "01/01/1753 0:00:00")
			{
                objZalvovexDateTimeEditorHasta.DateTime = System.DateTime.Now;
			}
			DataTable objDataTableObrasAbiertas = Obra.ObrasAbiertas(this.objZalvovexDateTimeEditorDesde.DateTime, this.objZalvovexDateTimeEditorHasta.DateTime,BBDDOrathor.GetConexionPrincipal());
			int iLongitudObra;
			string sEspacios;
			foreach (DataRow objDataRow in objDataTableObrasAbiertas.Rows) 
			{
				iLongitudObra = Convert.ToString(objDataRow["ObrCod"]).Length;
				sEspacios = new string (' ',5 - iLongitudObra);
				this.objListViewObrasOrigen.Items.Add(Convert.ToString(objDataRow["ObrCod"]) + sEspacios +  " - " + Convert.ToString(objDataRow["ObrDes"]));
			}
		}
		#endregion


		#region >> OnFrameChanged
		/// <summary>
		/// Forces the form to repaint.
		/// </summary>
		private void OnFrameChanged(object o, EventArgs e)
		{
			this.Invalidate();
		}
		#endregion


		#region >> CargarObrasCerradas
		/// <summary>
		/// Same flow as CargarObrasActivas with the closed-jobs query for the date range.
		/// </summary>
		private void CargarObrasCerradas()
		{
			if (Convert.ToString(this.objZalvovexDateTimeEditorHasta.DateTime) == "01/01/1753 0:00:00")
			{
                objZalvovexDateTimeEditorHasta.DateTime = System.DateTime.Now;
			}
			DataTable objDataTableObrasCerradas = Obra.ObrasCerradas(this.objZalvovexDateTimeEditorDesde.DateTime, this.objZalvovexDateTimeEditorHasta.DateTime,BBDDOrathor.GetConexionPrincipal());
			int iLongitudObra;
			string sEspacios;
			foreach (DataRow objDataRow in objDataTableObrasCerradas.Rows) 
			{
				iLongitudObra = Convert.ToString(objDataRow["ObrCod"]).Length;
				sEspacios = new string (' ',5 - iLongitudObra);
				this.objListViewObrasOrigen.Items.Add(Convert.ToString(objDataRow["ObrCod"]) + sEspacios + " - " + Convert.ToString(objDataRow["ObrDes"]));
			}
        }
		#endregion

		#region >> ConfirmarInformacion
		//
		// Descripción:	Realiza las acciones necesarias para el tipo de análisis seleccionado en el formulario
		//
		private void ConfirmarInformacion()
		{
			// On a failed validation the grid is emptied, so stale results never sit beside error
			// icons.
			if (comprobarCorrecto())
			{
				this.Cursor = Cursors.WaitCursor;
				objZalvovexLabelEstadoProceso.Visible = true;
				objZalvovexLabelEstadoProceso.Refresh();
				// Defaults an untouched Hasta date to now before the codes are collected and the
				// query runs.
				if (Convert.ToString(this.objZalvovexDateTimeEditorHasta.DateTime) == "01/01/1753 0:00:00")
				{
					objZalvovexDateTimeEditorHasta.DateTime = System.DateTime.Now;
				}
				// Must run before the query, which reads the destination jobs from
				// objDataTableCodigosObras.
				CargarCodigosObras();
				this.objDataSetObras.Clear();
				// The option index picks period or fiscal-year mode, and the year text is passed
				// even in period mode.
				this.objDataSetObras = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.AnalisisCostosGen.dsDesviacionObras(Convert.ToInt32(this.objZalvovexOptionSet.CheckedIndex), Convert.ToString(this.objZalvovexTextEditorEjercicio.Text), this.objZalvovexDateTimeEditorDesde.DateTime, this.objZalvovexDateTimeEditorHasta.DateTime,this.objDataTableCodigosObras, BBDDOrathor.GetConexionPrincipal());
				// Binding comes first. The header and row colouring work on the grid's bound
				// columns and rows, and the row colouring needs CrearApariencias to have run in
				// Load.
				this.InicializarGridObra();
				this.CambiarColorCabecerasGrid();
				this.CambiarColorObrasCerradasPendientes();
				this.Cursor = Cursors.Default;
				objZalvovexLabelEstadoProceso.Visible = false;
				objZalvovexLabelEstadoProceso.Refresh();
			}
			else 
			{
				if (objZalvovexGridBaseClassObra != null) 
				{
					objZalvovexGridBaseClassObra.VaciarGrid();
				}
			}
		}

        #endregion
        


		#endregion

		#region >> objultraToolbarsManager_ToolValueChanged
		/// <summary>
		/// A new company invalidates every selection. The job type, both lists and the grid are
		/// cleared, so jobs from another company cannot reach the query.
		/// </summary>
		private void objultraToolbarsManager_ToolValueChanged(object sender, ToolEventArgs e)
		{
			if (e.Tool.Key == "ComboBoxEmpresa")
			{
				objErrorProviderComboBox.SetError(objZalvovexLabelTipoObras, "");
				this.objZalvovexComboEditorObras.Text = "";
				this.objListViewObrasOrigen.Items.Clear();
				this.objListViewObrasDestino.Items.Clear();
				VelvoRia.LogicaNegocio.Combos.refrescarComboEmpresas(this.objComboBoxToolEmpresa);
				if (objZalvovexGridBaseClassObra != null) 
				{
					this.objZalvovexGridBaseClassObra.VaciarGrid();
				}
			}
		}
		#endregion

        
        #region >> zalvovexComboEditor1_ValueChanged
        /// <summary>
        /// Any non-empty job type clears the job error. With a company chosen, the origin list is
        /// cleared and reloaded with the matching query. Without a company, the translated company
        /// error is shown.
        /// </summary>
        private void zalvovexComboEditor1_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.objZalvovexComboEditorObras.Text != "")
			{
                objErrorProviderComboObras.SetError(objZalvovexComboEditorObras, "");
            }
			if ((this.objZalvovexComboEditorObras.Text != "") && 
				(this.objComboBoxToolEmpresa.Text != ""))
			{
				this.objListViewObrasOrigen.Items.Clear();
				// The branches compare with the combo's fixed item texts, so the items and these
				// strings must change together.
				if (this.objZalvovexComboEditorObras.Text == "Obras Activas")
				{
					this.CargarObrasActivas();
				}
				else if (this.objZalvovexComboEditorObras.Text == "Obras Abiertas")
				{
					this.CargarObrasAbiertas();
				}
				else if (this.objZalvovexComboEditorObras.Text == "Obras Cerradas")
				{
					this.CargarObrasCerradas();
				}
			}
			else if ((this.objZalvovexComboEditorObras.Text != "") && 
				(this.objComboBoxToolEmpresa.Text == ""))
			{
				objErrorProviderComboBox.SetError(objZalvovexLabelTipoObras, Regionalizar.traducirTexto("Debe seleccionar una empresa"));
			}
		}

		#endregion

		#region >> CargarCodigosObras
		/// <summary>
		/// Rebuilds the code table from the destination list. Example: item "123   - Name" gives
		/// Substring(0,5) "123  " and Trim gives "123".
		/// </summary>
		private void CargarCodigosObras()
		{
			objDataTableCodigosObras.Rows.Clear();
			foreach (object objObject in this.objListViewObrasDestino.Items)
			{
				DataRow objDataRowCodigosObras = objDataTableCodigosObras.NewRow();
				objDataRowCodigosObras["ObrCod"] = Convert.ToString(objObject).Substring(0,5).Trim();
				objDataTableCodigosObras.Rows.Add(objDataRowCodigosObras);
			}
		}
		#endregion

		#region >>objZalvovexButtonAñadirTodas_Click
		/// <summary>
		/// Moves every origin item to the destination. The items are copied to an array first
		/// because removing from the collection while indexing it would shift the positions. Items
		/// already in the destination are not added twice.
		/// </summary>
		private void objZalvovexButtonAñadirTodas_Click(object sender, System.EventArgs e)
		{
			int iSeleccionadosListView = this.objListViewObrasOrigen.Items.Count;
			if ( iSeleccionadosListView > 0) 
			{
				objErrorProviderComboObras.SetError(this.objZalvovexComboEditorObras,"");
			}
			object[] oItems = new object[iSeleccionadosListView];
			this.objListViewObrasOrigen.Items.CopyTo(oItems,0);
			for (int i = 0; i < iSeleccionadosListView; i++)
			{  
				if (!Esta_En_ListBox(objListViewObrasDestino, oItems[i]))
				{
					this.objListViewObrasDestino.Items.Add(oItems[i]);
				}
				this.objListViewObrasOrigen.Items.Remove(oItems[i]);
			}
		}
		#endregion

		#region >> objZalvovexButtonAñadir_Click
		/// <summary>
		/// Same as moving all, but only for the selected origin items. Selection is copied before
		/// removal because removing an item changes SelectedItems.
		/// </summary>
		private void objZalvovexButtonAñadir_Click(object sender, System.EventArgs e)
		{
			int iSeleccionadosListView = this.objListViewObrasOrigen.SelectedItems.Count;
			if ( iSeleccionadosListView > 0) 
			{
				objErrorProviderComboObras.SetError(this.objZalvovexComboEditorObras,"");
			}
			object[] oItems = new object[iSeleccionadosListView];
			this.objListViewObrasOrigen.SelectedItems.CopyTo(oItems,0);
			for (int i = 0; i < iSeleccionadosListView; i++)
			{
				if (!Esta_En_ListBox(objListViewObrasDestino, oItems[i]))
				{
					this.objListViewObrasDestino.Items.Add(oItems[i]);
				}
				this.objListViewObrasOrigen.Items.Remove(oItems[i]);
			}
		}
		#endregion

		#region >> objZalvovexButtonQuitar_Click
		/// <summary>
		/// Moves the selected destination items back to the origin list without duplicates. It does
		/// not touch the job error.
		/// </summary>
		private void objZalvovexButtonQuitar_Click(object sender, System.EventArgs e)
		{
			int iSeleccionadosListView = this.objListViewObrasDestino.SelectedItems.Count;
			object[] oItems = new object[iSeleccionadosListView];
			this.objListViewObrasDestino.SelectedItems.CopyTo(oItems,0);
			for (int i = 0; i < iSeleccionadosListView; i++)
			{
				if (!Esta_En_ListBox(this.objListViewObrasOrigen, oItems[i]))
				{
					this.objListViewObrasOrigen.Items.Add(oItems[i]);
				}
				this.objListViewObrasDestino.Items.Remove(oItems[i]);
			}
		}

		#endregion

		#region >>objZalvovexButtonQuitarTodas_Click
		/// <summary>
		/// Returns every destination item to the origin list. The destination is empty afterwards,
		/// so the next validation will fail until jobs are added again.
		/// </summary>
		private void objZalvovexButtonQuitarTodas_Click(object sender, System.EventArgs e)
		{
			int iSeleccionadosListView = this.objListViewObrasDestino.Items.Count;
			object[] oItems = new object[iSeleccionadosListView];
			this.objListViewObrasDestino.Items.CopyTo(oItems,0);
			for (int i = 0; i < iSeleccionadosListView; i++)
			{
				if (!Esta_En_ListBox(this.objListViewObrasOrigen, oItems[i]))
				{
					this.objListViewObrasOrigen.Items.Add(oItems[i]);
				}
				this.objListViewObrasDestino.Items.Remove(oItems[i]);
			}
		}
		#endregion

		#region >>objListViewObrasOrigen_DoubleClick
		/// <summary>
		/// Moves only SelectedItem, which in a multi-select list is the first selected item, and
		/// clears the job error.
		/// </summary>
		private void objListViewObrasOrigen_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.objListViewObrasOrigen.SelectedItems.Count != 0) 
			{
				objErrorProviderComboObras.SetError(this.objZalvovexComboEditorObras,"");
				if (!Esta_En_ListBox(this.objListViewObrasDestino, this.objListViewObrasOrigen.SelectedItem))
				{
					this.objListViewObrasDestino.Items.Add(this.objListViewObrasOrigen.SelectedItem);
				}
				this.objListViewObrasOrigen.Items.Remove(this.objListViewObrasOrigen.SelectedItem);
			}
		}
		#endregion

		#region >>objListViewObrasDestino_DoubleClick
		/// <summary>
		/// Mirror of the origin double-click for the destination list.
		/// </summary>
		private void objListViewObrasDestino_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.objListViewObrasDestino.SelectedItems.Count != 0) 
			{
				if (!Esta_En_ListBox(this.objListViewObrasOrigen, this.objListViewObrasDestino.SelectedItem))
				{
					this.objListViewObrasOrigen.Items.Add(this.objListViewObrasDestino.SelectedItem);
				}
				this.objListViewObrasDestino.Items.Remove(this.objListViewObrasDestino.SelectedItem);
			}
		}
		#endregion

		#region >>Esta_En_ListBox
		/// <summary>
		/// Linear scan using Equals. For the string items these lists hold, this compares text, so
		/// the same job text is never listed twice.
		/// </summary>
		private bool Esta_En_ListBox(System.Windows.Forms.ListBox objListBox, object oElem) 
		{
			for (int i = 0; i < objListBox.Items.Count; i++) 
			{
				if (objListBox.Items[i].Equals(oElem)) 
				{
					return true;
				}
			}
			return false;
		}
		#endregion

		#region >>TraducirTexto
		/// <summary>
		/// Captions are translated through the regionalisation helper at load, on top of the
		/// control walk done in the constructor.
		/// </summary>
		private void TraducirTexto()
		{
            objultraToolbarsManager.Tools["Confirmar"].SharedProps.Caption = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("confirmar");
            objultraToolbarsManager.Tools["ExportarExcel"].SharedProps.Caption = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Exportar Excel");
            objultraToolbarsManager.Tools["Nivel1"].SharedProps.Caption = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Exportar Nivel 1");
            objultraToolbarsManager.Tools["Nivel2"].SharedProps.Caption = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Exportar Nivel 2");
			objZalvovexLabelTipoObras.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("tipo obras");
			objZalvovexLabelDesde.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Desde:");
			objZalvovexLabelHasta.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Hasta:");
			objZalvovexLabelEjercicio.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Ejercicio:");
			objZalvovexLabelEstadoProceso.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Cargando Información .....");
			// Only DisplayText is translated, and the DataValue of each item stays the same.
			objZalvovexOptionSet.Items[0].DisplayText = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Periodo");
			objZalvovexOptionSet.Items[1].DisplayText = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Ejercicio");
			objZalvovexWinGridObras.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("OBRAS");
			objZalvovexLabelPeriodo.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Periodo");
			objZalvovexLabelOrigen.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Origen");
			objZalvovexLabelObrasCerradas.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Obras Cerradas");
			objZalvovexLabelPendienteMedicion.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Obras pendientes de medicion de produccion");
		}
		#endregion

		/// <summary>
		/// Builds the screen identifier from the two codes and appends its text to the current
		/// caption, so calling it again appends it again.
		/// </summary>
		public void setScreenId()
		{
			VelvoRia.WinForms.Util.ScreenId objtagScreenId = new VelvoRia.WinForms.Util.ScreenId("12", "1200161");
			this.Text += objtagScreenId.ToString();
		}        
	}
	#endregion
}
