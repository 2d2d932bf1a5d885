/*
 * Edits accounting report configurations as a header record plus a tree of report nodes. Each node
 * has formatting fields and two grids, one of accounts and one of totals. The constructor prepares
 * images, combos, the context menu, the binding sources and the grid managers. loadHeader fetches
 * the report list into `headers`, reads the last record into `objConfigInforme`, and binds the
 * header controls and the node controls through two BindingSources. The first/last/next/prev
 * methods move `headers.Actual` and write the matching report id into the code editor.
 * `updateIndexControl` mirrors that same position onto the counter, the total label and the
 * navigation buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using Zalvovex.WinForms.Util;
using VelvoRia.Core;
using IxraRex;
using AlnoTra.DataBinding;
using VelvoRia.Core.Contabilidad;
using VelvoRia.Core.Contabilidad.InformesContables.CuentasAnuales;
using WelriTor;
using Infragistics.Win.UltraWinTree;

namespace VelvoRia.WinForms.Contabilidad.InformesContables.CuentasAnuales
{
	public partial class FormConfiguracionInformesContables : FormKey, Zalvovex.WinForms.Util.IScreenId
	{
        #region Declarations

		private const string NODO_NIVEL = "NIV";
		private const string NODO_DETALLE = "DET";
		private const string NODO_TOTAL = "TOT";

		private VelvoRia.Core.ICore objCore;
		/// <summary>
		/// Report list from the core: `Lista` holds one string row per report with the id in column
		/// 0, `Actual` is the zero-based current position and `Tope` is the row count, so `Tope -
		/// 1` is the last index.
		/// </summary>
		private Headers headers;
		private ConfigInforme objConfigInforme;
		/// <summary>
		/// Node whose fields the node controls show. loadHeader sets it to the tree root, and
		/// `objBindingsourceNodo` is pointed at it.
		/// </summary>
		private NodoInforme objNodoInformeActivo;
		private UltraTreeNode objTreeNodeActivo;
		private TipoNodo tipoNodoActivo;
        private ZalvovexUltraGridManager objUltraGridManagerCuentas;
        private BusinessContainer<CuentaInforme> objCuentaInformeContainer;
        private ZalvovexBindingSource objBindingSourceCuentas;
        private ZalvovexUltraGridManager objUltraGridManagerTotales;
        private BusinessContainer<TotalInforme> objTotalesInformeContainer;
        private ZalvovexBindingSource objBindingSourceTotales;
        private ContextMenuStrip objContextMenu;
        private TipoCopia tipoCopia;
        /// <summary>
        /// Created with the field so the header controls can be bound before any configuration is
        /// assigned as DataSource.
        /// </summary>
        private BindingSource objBindingsourceHeader = new BindingSource();
        /// <summary>
        /// Same as the header source, but it carries the active node. Swapping its DataSource
        /// re-targets every node control at once.
        /// </summary>
        private BindingSource objBindingsourceNodo = new BindingSource();
        private NodoInforme objNodoInformeCopia;

		private bool isLoadWithForm = true;
		private int iLastIndex;

		private System.ComponentModel.IContainer components;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBox_header;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBox_estructura;
		private WelriTor.ZalvovexButton objZalvovexButton_eliminar;
		private WelriTor.ZalvovexButton objZalvovexButton_refrescar;
		private WelriTor.ZalvovexButton objZalvovexButton_confirmar;
		private WelriTor.ZalvovexButton objZalvovexButton_nuevo;
		private WelriTor.ZalvovexButton objZalvovexButton_prev;
		private WelriTor.ZalvovexButton objZalvovexButton_first;
		private WelriTor.ZalvovexNumericEditor objZalvovexNumeric_nroreg;
		private WelriTor.ZalvovexButton objZalvovexButton_last;
		private WelriTor.ZalvovexButton objZalvovexButton_next;
		private WelriTor.ZalvovexNumericEditor objZalvovexNumeric_codigoInforme;
		private WelriTor.ZalvovexLabel zalvovexLabel1;
		private WelriTor.ZalvovexComboEditor objZalvovexComboEditor_tipoInforme;
		private WelriTor.ZalvovexLabel zalvovexLabel2;
		private WelriTor.ZalvovexButton objZalvovexButton_searchInforme;
		private WelriTor.ZalvovexComboEditor objZalvovexComboEditor_columnasInforme;
		private WelriTor.ZalvovexLabel zalvovexLabel3;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_descInforme;
		private WelriTor.ZalvovexLabel zalvovexLabel4;
		private WelriTor.ZalvovexLabel zalvovexLabel5;
		private WelriTor.ZalvovexButton objZalvovexButton_searchMaestro;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_codMaestro;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_descMaestro;
		private ErrorProvider errorProvider;
		private WelriTor.ZalvovexLabel objZalvovexLabel_tope;
		private WelriTor.ZalvovexPanel objZalvovexPanel_estructura;
		private WelriTor.ZalvovexPanel objZalvovexPanel_ruta;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_ruta;
		private WelriTor.ZalvovexLabel zalvovexLabel6;
        private SplitContainer objSplitContainer;
        private UltraTree objZalvovexUltraTreeNodos;
        private WelriTor.ZalvovexTabControl objZalvovexTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private WelriTor.ZalvovexButton objZalvovexButton_confirmarEstruct;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBox_generalFormato;
        private ZalvovexGroupBox objZalvovexGroupBox_generalDatos;
        private ZalvovexLabel zalvovexLabel11;
        private ZalvovexLabel zalvovexLabel10;
        private ZalvovexLabel zalvovexLabel9;
        private ZalvovexLabel zalvovexLabel8;
        private ZalvovexLabel zalvovexLabel7;
        private ZalvovexOptionSet objZalvovexOptionSet_nodoTipo;
        private ZalvovexTextEditor objZalvovexTextEditor_nodoDesc;
        private ZalvovexGroupBox objZalvovexGroupBox_generalPagina;
        private ZalvovexGroupBox objZalvovexGroupBox_generalLetra;
        private ZalvovexCheckEditor objZalvovexCheckEditor_nodoSubrrayado;
        private ZalvovexCheckEditor objZalvovexCheckEditor_nodoCursiva;
        private ZalvovexCheckEditor objZalvovexCheckEditor_nodoNegrita;
        private ZalvovexComboEditor objZalvovexComboEditor_nodoTamaño;
        private ZalvovexLabel zalvovexLabel14;
        private ZalvovexLabel zalvovexLabel13;
        private ZalvovexLabel zalvovexLabel12;
        private ZalvovexNumericEditor objZalvovexNumeric_nodoSaltoLineas;
        private ZalvovexNumericEditor objZalvovexNumeric_nodoId;
        private ZalvovexNumericEditor objZalvovexNumeric_nodoOrden;
        private ZalvovexTextEditor objZalvovexTextEditor_nodoCodigo;
        private ZalvovexCheckEditor objZalvovexCheckEditor_nodoSaltoPagina;
        private ZalvovexButton objZalvovexButton_insertarCuenta;
        private ZalvovexWinGrid objZalvovexWinGrid_cuentas;
        private ZalvovexWinGrid objZalvovexWinGrid_totales;
        private ZalvovexButton objZalvovexButton_insertarTotales;
        private ZalvovexGroupBox objZalvovexGroupBox_generalTotales;
        private ZalvovexCheckEditor objZalvovexCheckEditor_nodoTotales;
        private ZalvovexButton objZalvovexButtonCuentasEspe;
        #endregion

        #region Constructor

		public FormConfiguracionInformesContables()
		{			
			// The designer must run first: the grids, combos and buttons used below are created
			// here.
			InitializeComponent();

			// Typed binding sources for the two grids. They get their containers only later, in
			// iniciarGrids.
			objBindingSourceCuentas = new ZalvovexBindingSource(typeof(CuentaInforme), getCore());
			objBindingSourceTotales = new ZalvovexBindingSource(typeof(TotalInforme), getCore());

			// Also fills the combos and builds the context menu, so default combo selections exist
			// from construction on.
			inicarApariencia();

			// Managers wrap the designer grids, so they can only be built after
			// InitializeComponent.
			objUltraGridManagerCuentas = new ZalvovexUltraGridManager(objZalvovexWinGrid_cuentas);
			objUltraGridManagerTotales = new ZalvovexUltraGridManager(objZalvovexWinGrid_totales);

            // No fixed add-row is shown in either grid.
            objUltraGridManagerCuentas.UseFixedAddRowFeature = false;
            objUltraGridManagerTotales.UseFixedAddRowFeature = false;

            // Applies the user's language to every control of the form under the given screen
            // code.
            Regionalizar.recorrerControles(this, "0400251", LogicaNegocio.DatosUser.Idioma);
            setScreenId();

		}

		#endregion

		#region Internal Methods

		/// <summary>
		/// Assigns the button images from the shared image library, then fills the combos and
		/// creates the context menu. Runs once from the constructor.
		/// </summary>
		private void inicarApariencia()
		{
			objZalvovexButton_nuevo.Appearance.Image =  IxraRex.Imagenes.GetBotonInsertarRegistro();
			objZalvovexButton_confirmar.Appearance.Image =  IxraRex.Imagenes.GetBotonConfirmar();
			objZalvovexButton_refrescar.Appearance.Image =  IxraRex.Imagenes.GetBotonRefrescar();
			objZalvovexButton_eliminar.Appearance.Image =  IxraRex.Imagenes.GetBotonEliminar();

			objZalvovexButton_first.Appearance.Image = IxraRex.Imagenes.GetImagenIzquierdaTop();
			objZalvovexButton_last.Appearance.Image = IxraRex.Imagenes.GetImagenDerechaTop();
			objZalvovexButton_next.Appearance.Image = IxraRex.Imagenes.GetImagenDerecha();
			objZalvovexButton_prev.Appearance.Image = IxraRex.Imagenes.GetImagenIzquierda();

			objZalvovexButton_confirmarEstruct.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
			objZalvovexButton_searchInforme.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();
			objZalvovexButton_searchMaestro.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();

			cargarCombos();
			crearContextMenu();
		}

		/// <summary>
		/// Gives each grid an empty business container as its data source, then declares its
		/// columns and starts its manager. Later column tweaks, such as hiding `CtaResultado` in
		/// loadHeader, rely on these columns.
		/// </summary>
		private void iniciarGrids()
		{
			#region Grid Cuentas

			objCuentaInformeContainer = getCore().createContainer<CuentaInforme>();
			objBindingSourceCuentas.DataSource = objCuentaInformeContainer;
			objUltraGridManagerCuentas.Datasource = objBindingSourceCuentas;
			// Row and cell data errors from the bound objects are shown in the grid.
			objZalvovexWinGrid_cuentas.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;

			// A single StructColumnInfo is reused for every column. Any property not reassigned
			// keeps the previous column's value, so `DescripcionCuenta` inherits filtering on and
			// summaries on from `CuentaContable`.
			ZalvovexUltraGridManager.StructColumnInfo structColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();
			structColumnInfo.BandName = "CuentaInforme";
			structColumnInfo.AllowFiltering = true;
			structColumnInfo.AllowGrouping = false;
            structColumnInfo.AllowSummary = AllowRowSummaries.True;
            structColumnInfo.ColumnName = "CuentaContable";
			structColumnInfo.ColumnCaption = "Cuenta";            
			structColumnInfo.ColHAlignment = ColHAlignment.Left;
			// The edit button on the account cell is the only editable entry point in this grid.
			// The description next to it is read-only.
			structColumnInfo.EditButton = true;
            structColumnInfo.MinWidth = 100;
            structColumnInfo.Width = 120;
            structColumnInfo.MaxWidth = 150;
			objUltraGridManagerCuentas.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "DescripcionCuenta";
            structColumnInfo.ColumnCaption = "Descripción";
            structColumnInfo.ColHAlignment = ColHAlignment.Left;
			structColumnInfo.EditButton = false;
			structColumnInfo.ReadOnly = true;
            structColumnInfo.MinWidth = 200;
            structColumnInfo.Width = 250;
            structColumnInfo.MaxWidth = 300;
			objUltraGridManagerCuentas.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "CtaResultado";
            structColumnInfo.ColumnCaption = "Resultado";
            // ReadOnly was set to true for the description, so it must be reset here or this
            // column would inherit it.
            structColumnInfo.ReadOnly = false;
            // Created hidden. loadHeader shows it only when the report type is "BS".
            structColumnInfo.Visible = false;
            structColumnInfo.AllowFiltering = false;
            structColumnInfo.AllowGrouping = false;
            structColumnInfo.AllowSummary = AllowRowSummaries.False;
            structColumnInfo.MinWidth = 70;
            structColumnInfo.Width = 75;
            structColumnInfo.MaxWidth = 80;
            objUltraGridManagerCuentas.AddVisibleColumn(structColumnInfo);

			// Core access and locking are set before Start, so the manager starts with them in
			// place.
			objUltraGridManagerCuentas.CoreAccess = this.getCore();
			objUltraGridManagerCuentas.UseLocking = false;
			objUltraGridManagerCuentas.Start();

			#endregion

			#region Grid Totales

			objTotalesInformeContainer = getCore().createContainer<TotalInforme>();
			objBindingSourceTotales.DataSource = objTotalesInformeContainer;
			objUltraGridManagerTotales.Datasource = objBindingSourceTotales;
			objZalvovexWinGrid_totales.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;

			// A fresh struct, so nothing from the account columns carries over to the totals grid.
			structColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();
			structColumnInfo.BandName = "TotalInforme";
			structColumnInfo.AllowFiltering = true;
			structColumnInfo.AllowGrouping = false;
            structColumnInfo.AllowSummary = AllowRowSummaries.True;
            structColumnInfo.ColumnName = "IdNodoTotal";
            structColumnInfo.ColumnCaption = "Nodo";
            structColumnInfo.ColHAlignment = ColHAlignment.Right;
            structColumnInfo.EditButton = true;
            structColumnInfo.MinWidth = 75;
            structColumnInfo.Width = 90;
            structColumnInfo.MaxWidth = 120;
			objUltraGridManagerTotales.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "DescripcionNodo";
            structColumnInfo.ColumnCaption = "Descripción";
            structColumnInfo.ColHAlignment = ColHAlignment.Left;
			structColumnInfo.EditButton = false;
			structColumnInfo.ReadOnly = true;
            structColumnInfo.MinWidth = 200;
            structColumnInfo.Width = 250;
            structColumnInfo.MaxWidth = 300;
			objUltraGridManagerTotales.AddVisibleColumn(structColumnInfo);
			
			objUltraGridManagerTotales.CoreAccess = this.getCore();
			objUltraGridManagerTotales.UseLocking = false;
			objUltraGridManagerTotales.Start();

			#endregion

			// Grids are translated after their columns exist, so the column captions are covered
			// too.
			Regionalizar.recorrerControles(objZalvovexWinGrid_cuentas, getScreenId(), LogicaNegocio.DatosUser.Idioma);
			Regionalizar.recorrerControles(objZalvovexWinGrid_totales, getScreenId(), LogicaNegocio.DatosUser.Idioma);
		}
		
		/// <summary>
		/// Fills the three fixed-value combos. Each item is a value/text pair, and the value is
		/// what the bindings read and write.
		/// </summary>
		private void cargarCombos()
		{
			//combo columnas

			objZalvovexComboEditor_columnasInforme.Items.Add(1, "Período Actual y Período Anterior");
			objZalvovexComboEditor_columnasInforme.Items.Add(2, "Solo Período Actual");

			// Index 0 selects value 1, both periods.
			objZalvovexComboEditor_columnasInforme.SelectedIndex = 0;

            //combo tipo informe
			objZalvovexComboEditor_tipoInforme.Items.Add("BS", "Balance de Situación");
			objZalvovexComboEditor_tipoInforme.Items.Add("PG", "Cuenta de Pérdidas y Ganancias");
            objZalvovexComboEditor_tipoInforme.Items.Add("CP", "Estado de Cambios en el Patrimonio Neto");
			// Defaults to "BS".
			objZalvovexComboEditor_tipoInforme.SelectedIndex = 0;

            //combo tamaño Letra
            objZalvovexComboEditor_nodoTamaño.Items.Add(8, "8");
            objZalvovexComboEditor_nodoTamaño.Items.Add(9, "9");
            objZalvovexComboEditor_nodoTamaño.Items.Add(10, "10");
            objZalvovexComboEditor_nodoTamaño.Items.Add(11, "11");
            objZalvovexComboEditor_nodoTamaño.Items.Add(12, "12");
            objZalvovexComboEditor_nodoTamaño.Items.Add(13, "13");

            // Index 1 selects value 9, not the first size, 8.
            objZalvovexComboEditor_nodoTamaño.SelectedIndex = 1;

		}

		/// <summary>
		/// Reports unsaved edits of the loaded configuration. With nothing loaded yet, the answer
		/// is false.
		/// </summary>
		private bool hayCambios()
		{
			bool cambios = false;
			if (objConfigInforme != null)
                cambios = objConfigInforme.HasPropertyChanged();
			return cambios;
		}

		/// <summary>
		/// Runs every check instead of stopping at the first failure, so all offending controls get
		/// an error mark in one pass. Returns false if any check failed.
		/// </summary>
		private bool dataOK()
		{
			bool ok = true;
			
			if (objZalvovexComboEditor_tipoInforme.Value == null)
			{
				errorProvider.SetError(objZalvovexComboEditor_tipoInforme, "Debe seleccionar un tipo.");
				ok = false;
			}
			
			if (objZalvovexComboEditor_columnasInforme.Value == null)
			{
				errorProvider.SetError(objZalvovexComboEditor_columnasInforme, "Debe seleccionar una columna.");
				ok = false;
			}
			
			if (objZalvovexTextEditor_descInforme.Text == string.Empty)
			{
				errorProvider.SetError(objZalvovexTextEditor_descInforme, "Debe ingresar una descripcion de informe.");
				ok = false;
			}
			
			// The check reads the code box, but the error is placed on the description box beside
			// it. clearErrors clears that same box.
			if (objZalvovexTextEditor_codMaestro.Text == string.Empty)
			{
				errorProvider.SetError(objZalvovexTextEditor_descMaestro, "Debe seleccionar un maestro de cuentas.");
				ok = false;
			}

			// Type and column option are only compared when both have a value, since the casts
			// below would fail on null.
			if (objZalvovexComboEditor_tipoInforme.Value != null && objZalvovexComboEditor_columnasInforme.Value != null)
			{
				// Cross-rule in both directions: type "CPT" requires column option 3, and column
				// option 3 requires type "CPT". Any other type with option 1 or 2 passes.
				if ((string)objZalvovexComboEditor_tipoInforme.Value == "CPT" && (int)objZalvovexComboEditor_columnasInforme.Value != 3)
				{
					errorProvider.SetError(objZalvovexComboEditor_columnasInforme, "Para el tipo de informe seleccionado, solo puede elegir \"Solo período actual múltiples columnas\".");
					ok = false;
				}

				if ((string)objZalvovexComboEditor_tipoInforme.Value != "CPT" && (int)objZalvovexComboEditor_columnasInforme.Value == 3)
				{
					errorProvider.SetError(objZalvovexComboEditor_tipoInforme, "Para el tipo de columnas seleccionado, solo puede elegir \"Estado total de cambio de patrimonio neto\".");
					ok = false;
				}
			}

			return ok;
		}

		/// <summary>
		/// Removes the marks dataOK can set. An empty message hides the error icon of each of the
		/// four controls.
		/// </summary>
		private void clearErrors()
		{
			errorProvider.SetError(this.objZalvovexComboEditor_tipoInforme, String.Empty);
			errorProvider.SetError(this.objZalvovexComboEditor_columnasInforme, String.Empty);
			errorProvider.SetError(this.objZalvovexTextEditor_descInforme, String.Empty);
			errorProvider.SetError(this.objZalvovexTextEditor_descMaestro, String.Empty);
		}

		/// <summary>
		/// Looks up the master accounts code typed in the header and copies its description into
		/// the read-only box.
		/// </summary>
		private void cargarDescMaestroCuentas()
		{
			try
			{
				string codMaestro = objZalvovexTextEditor_codMaestro.Text;
				// All four header error marks are cleared first, so calling this also wipes
				// earlier validation results.
				clearErrors();
				MaestroCuentasSect objMaestroCuentasSect = getCore().readMaestroCuentasSect(codMaestro);
				if (objMaestroCuentasSect != null)
					objZalvovexTextEditor_descMaestro.Text = objMaestroCuentasSect.Descripcion;
				else
				{
					// When the code is unknown, the description box keeps its old text and only
					// gets an error mark.
					errorProvider.SetError(objZalvovexTextEditor_descMaestro, "Código de Maestro de Cuentas inexistente.");
				}
			}
			catch (Exception ex)
			{
				FormException formException = new FormException(ex);
				formException.Show();
			}
		}

		/// <summary>
		/// Binds the header controls to the header source. Each call adds new bindings, and
		/// WinForms rejects a second binding on the same control property, so this must run once.
		/// Later records are shown by changing the source's DataSource.
		/// </summary>
		private void bindingHeader()
		{
			this.objZalvovexNumeric_codigoInforme.DataBindings.Add("Value", this.objBindingsourceHeader, "IdInforme");
			this.objZalvovexComboEditor_tipoInforme.DataBindings.Add("Value", this.objBindingsourceHeader, "TipoInforme");
            this.objZalvovexComboEditor_columnasInforme.DataBindings.Add("Value", this.objBindingsourceHeader, "Columnas");
			this.objZalvovexTextEditor_descInforme.DataBindings.Add("Text", this.objBindingsourceHeader, "Descripcion");
			this.objZalvovexTextEditor_codMaestro.DataBindings.Add("Text", this.objBindingsourceHeader, "MaestroCuentas");
		}

		/// <summary>
		/// Binds the general page and the three format groups to the active-node source. The same
		/// rule applies: run it once and switch nodes through the DataSource.
		/// </summary>
		private void bindingNodoTree()
		{
			//tabPage general
            objZalvovexOptionSet_nodoTipo.DataBindings.Add("Value", this.objBindingsourceNodo, "TipoNodo");
            objZalvovexNumeric_nodoId.DataBindings.Add("Value", this.objBindingsourceNodo, "IdNodo");
            objZalvovexTextEditor_nodoCodigo.DataBindings.Add("Text", this.objBindingsourceNodo, "Codigo");
            objZalvovexTextEditor_nodoDesc.DataBindings.Add("Text", this.objBindingsourceNodo, "Descripcion");
            objZalvovexNumeric_nodoOrden.DataBindings.Add("Value", this.objBindingsourceNodo, "Orden");
            //groupBox formato letra
            objZalvovexComboEditor_nodoTamaño.DataBindings.Add("Value", this.objBindingsourceNodo, "TamañoLetra");
            objZalvovexCheckEditor_nodoNegrita.DataBindings.Add("Checked", this.objBindingsourceNodo, "Negrita");
            objZalvovexCheckEditor_nodoCursiva.DataBindings.Add("Checked", this.objBindingsourceNodo, "Cursiva");
            objZalvovexCheckEditor_nodoSubrrayado.DataBindings.Add("Checked", this.objBindingsourceNodo, "Subrayado");
            //groupBox formato paginación
            objZalvovexNumeric_nodoSaltoLineas.DataBindings.Add("Value", this.objBindingsourceNodo, "SaltoLineas");
            objZalvovexCheckEditor_nodoSaltoPagina.DataBindings.Add("Checked", this.objBindingsourceNodo, "SaltoPagina");
            //groupBox formato totales
            objZalvovexCheckEditor_nodoTotales.DataBindings.Add("Checked", this.objBindingsourceNodo, "Totales");
		}

		/// <summary>
		/// Shows the 1-based position and the total, and enables the buttons by position. With Tope
		/// 5 and Actual 4 the counter reads 5, first/prev are on and next/last are off. With Tope 1
		/// and Actual 0 all four are off.
		/// </summary>
		private void updateIndexControl()
		{
			if (headers != null)
			{
				objZalvovexNumeric_nroreg.Value = headers.Actual + 1;
				objZalvovexLabel_tope.Text = headers.Tope.ToString();
				objZalvovexButton_first.Enabled=!(headers.Actual==0);
				objZalvovexButton_prev.Enabled=!(headers.Actual==0);
				objZalvovexButton_last.Enabled=!(headers.Actual==headers.Tope-1);
				objZalvovexButton_next.Enabled=!(headers.Actual==headers.Tope-1);
				if (headers.Actual==0)
				{
					objZalvovexButton_first.Enabled=false;
					objZalvovexButton_prev.Enabled=false;
				}
			}
		}

		/// <summary>
		/// Loads the report list and opens the last report, or prepares a blank configuration when
		/// the list is empty. It also binds the controls, so per the binding rules above it is
		/// meant to run once.
		/// </summary>
		private void loadHeader()
		{
			try
			{
                // Fetches the full report list as rows of strings.
                string[][] informes = getCore().getConfigInformeByDesc(string.Empty, -1);
				headers = new Headers(informes);

                if (headers.Tope > 0)
				{
					// Opens on the newest position. With 3 reports, Actual becomes 2 and the
					// counter shows 3.
					headers.Actual = headers.Tope-1;
					objZalvovexNumeric_nroreg.Value = headers.Actual + 1;
					// Column 0 of the row is parsed as the report id. A non-numeric value throws
					// and ends up in the catch below.
					long IdInforme = long.Parse(headers.Lista[headers.Actual][0]);
					objZalvovexLabel_tope.Text = "de " + headers.Tope;

                    objConfigInforme = getCore().readConfigInforme(IdInforme);                    
                    // The tree root becomes the active node, so the node tabs first show the
                    // root's data.
                    objNodoInformeActivo = objConfigInforme.RaizArbol;

                    objBindingsourceHeader.DataSource = objConfigInforme;
                    objBindingsourceNodo.DataSource = objNodoInformeActivo;

                    bindingHeader();
                    bindingNodoTree();
					// Called after bindingHeader, so the master code box already holds the bound
					// value to look up.
					cargarDescMaestroCuentas();
					loadTree();

				}
                else //no hay registros aun
				{
					// Empty list: a blank configuration from the core is bound so the header can
					// be filled in for a first report.
					objConfigInforme = objCore.createConfigInforme();
                    objNodoInformeActivo = objConfigInforme.RaizArbol;

					// Counter 0 with label "de 0" signals that no record exists yet.
					objZalvovexNumeric_nroreg.Value = 0;

                    objBindingsourceHeader.DataSource = objConfigInforme;
                    objBindingsourceNodo.DataSource = objNodoInformeActivo;

					objZalvovexLabel_tope.Text = "de " + headers.Tope;

                    bindingHeader();
                    bindingNodoTree();

                    // Tree and path are cleared because there are no nodes to show, and the node
                    // tabs are disabled below.
                    objZalvovexUltraTreeNodos.Nodes.Clear();
                    objZalvovexTextEditor_ruta.Text = string.Empty;

					objZalvovexTabControl.SelectedTab = objZalvovexTabControl.Tabs[0]; //general

                    objZalvovexTabControl.Tabs["GENERAL"].Enabled = false;
                    objZalvovexTabControl.Tabs["CUENTAS"].Enabled = false;
                    objZalvovexTabControl.Tabs["TOTALES"].Enabled = false;
				}

				// Runs in both branches and follows the type shown by the bound combo. Type "BS"
				// enables the special-accounts button and shows `CtaResultado`. Any other type
				// disables the button and hides the column.
				if (objZalvovexComboEditor_tipoInforme.Value!=System.DBNull.Value)
				{
					if (objZalvovexComboEditor_tipoInforme.Value.ToString().Equals("BS"))
					{
						objZalvovexButtonCuentasEspe.Enabled = true;
					}
					else
					{
						objZalvovexButtonCuentasEspe.Enabled = false;
					}
                
                    objZalvovexWinGrid_cuentas.DisplayLayout.Bands[0].Columns["CtaResultado"].Hidden = (string)objZalvovexComboEditor_tipoInforme.Value != "BS";
				}
			}
			catch (Exception ex)
			{
				// A failed load is reported in the exception form, and the form stays open.
				FormException formException = new FormException(ex);
				formException.Show();
			}
		}

		/// <summary>
		/// Rebuilds the report list and the total label only. The record counter, the loaded
		/// configuration and the bindings are left as they are.
		/// </summary>
		private void reloadHeader()
		{
            string[][] informes = getCore().getConfigInformeByDesc(string.Empty, -1);
			headers = new Headers(informes);
			objZalvovexLabel_tope.Text = "de " + headers.Tope.ToString();			
		}

		/// <summary>
		/// Each go* method moves `headers.Actual`, shows it as a 1-based counter and writes that
		/// row's id into the report code editor. They do nothing when the list is empty.
		/// </summary>
		private void goFirst()
		{
			if (headers.Lista.Count > 0)
			{
				headers.Actual=0;
				objZalvovexNumeric_nroreg.Value = headers.Actual +1;
				long codigoInforme = long.Parse(headers.Lista[headers.Actual][0]);
				objZalvovexNumeric_codigoInforme.Value = codigoInforme;
			}
		}

		/// <summary>
		/// Jumps to index `Tope - 1`. With 4 reports that is index 3, shown as 4.
		/// </summary>
		private void goLast()
		{
			if (headers.Lista.Count > 0)
			{
				headers.Actual=headers.Tope-1;
				objZalvovexNumeric_nroreg.Value = headers.Actual+1;
				long codigoInforme = long.Parse(headers.Lista[headers.Actual][0]);
				objZalvovexNumeric_codigoInforme.Value = codigoInforme;
			}
		}
		
		/// <summary>
		/// Advances only while another row exists. At the last index Actual stays put, and the same
		/// id is written again.
		/// </summary>
		private void goNext()
		{
			if (headers.Lista.Count > 0)
			{
				if (headers.Actual + 1 < headers.Tope)
					headers.Actual += 1;
				objZalvovexNumeric_nroreg.Value = headers.Actual+1;
				long codigoInforme = long.Parse(headers.Lista[headers.Actual][0]);
				objZalvovexNumeric_codigoInforme.Value = codigoInforme;
			}
		}
	
		/// <summary>
		/// Steps back only while Actual is above 0. At index 0 it stays at 0 and rewrites the first
		/// id.
		/// </summary>
		private void goPrev()
		{
			if (headers.Lista.Count > 0)
			{
				if (headers.Actual - 1 > -1)
					headers.Actual -= 1;
				objZalvovexNumeric_nroreg.Value = headers.Actual+1;
				long codigoInforme = long.Parse(headers.Lista[headers.Actual][0]);
				objZalvovexNumeric_codigoInforme.Value = codigoInforme;
			}
		}
		#endregion
	}
}
