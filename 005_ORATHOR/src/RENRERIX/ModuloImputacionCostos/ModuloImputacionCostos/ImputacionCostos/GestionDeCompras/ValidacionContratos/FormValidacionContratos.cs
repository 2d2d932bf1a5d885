/*
 * A Windows Forms screen that lists an obra's contracts in a two-level grid, lets the user tick
 * contracts and validates the ticked ones in a single database transaction. One constructor lets
 * the user choose the obra. The other receives empresa, obra, articulo and proveedor, locks the
 * obra controls and loads the grid straight away. Whether proveedor is empty decides which of the
 * two refresh methods the Refrescar and Validar buttons call. Validation marks each ticked
 * contract as signed, inserts certificate records for each of its unitarios and then sets a flag
 * that callers can read through isContratoValidado.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;

using Zalvovex.BasesDatos;
using Zalvovex.WinForms.Util;
using GarlaVan;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using WelriTor;
using VelvoRia.SQLOrathor.EstructuraLogica;
using VelvoRia.SQLOrathor.Tablas;
using ORATHOR;
using ORATHOR.Comunicacion;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using BrariTor;


using VelvoRia.LogicaNegocio;


namespace RENRERIX.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.ValidacionContratos
{
	/// <summary>
	/// Este formulario gestiona la "Validacion de contratos".
	/// </summary>
	public class FormValidacionContratos : System.Windows.Forms.Form, IScreenId
	{

		#region Atributos de la clase
		
		/// <summary>
		/// Grid bound to objDataSetContratos through objZalvovexGridBaseClass; a parent row can
		/// only be ticked and validated while it is visible.
		/// </summary>
		private ZalvovexWinGrid					objZalvovexWinGrid;
		private ZalvovexButton					objZalvovexButtonSeleccionarTodos;
		private ErrorProvider				objErrorProviderObra;
		private ZalvovexButton					objZalvovexButtonRefrescar;
		private ZalvovexButton					objZalvovexButtonValidar;		
		/// <summary>
		/// Wraps the grid and its dataset. It is created in ConstruirGrid, and each refresh passes
		/// the new dataset to its RefrescarGrid.
		/// </summary>
		private ZalvovexGridBaseClass			objZalvovexGridBaseClass;
		/// <summary>
		/// Replaced with a new DataSet on every refresh, so code must not keep references to an
		/// older instance.
		/// </summary>
		private System.Data.DataSet			objDataSetContratos;
		private ZalvovexPanel					objZalvovexPanelFiltro;
		private ZalvovexTextEditor				objZalvovexTextEditorDescripcionObra;
		private ZalvovexLabel					objZalvovexLabelObra;
		private ZalvovexTextEditor				objZalvovexTextEditorCodigoObra;
		private ZalvovexButton					objZalvovexButtonBusquedaObra;

		/// <summary>
		/// Designer container; the ErrorProvider is registered in it, so Dispose releases it
		/// through this field.
		/// </summary>
		private IContainer					components;
		/// <summary>
		/// Roles of the current user, loaded in ConstruirGrid to pick the role code given to the
		/// grid.
		/// </summary>
		private BusinessContainer<RolOrathor> roles;
		/// <summary>
		/// Created in ConstruirGrid. The parameterised constructor uses it to read the obra, so
		/// InicializarForm has to run first.
		/// </summary>
		private ICore						coreFactory;
		/// <summary>
		/// Filter values from the parameterised constructor; they stay empty when the form opens
		/// without parameters.
		/// </summary>
		private string						empresa;
		private string						articulo;
		/// <summary>
		/// An empty value sends refreshes to RefrescarGrid; any other value sends them to
		/// RefrescarGridPorContrato with the stored filters.
		/// </summary>
		private string						proveedor;
		/// <summary>
		/// Set to true only after a validation transaction commits, even if no contract was ticked.
		/// </summary>
		private bool						contratoValidado;

		#endregion Atributos de la clase


		#region Constructores y destructores
		/// <summary>
		/// Constructor del formulario. Necesario para iniciar el formulario.
		/// </summary>
		public FormValidacionContratos()
		{
			// Necesario para iniciar el formulario
			InitializeComponent();
			// Builds the grid and creates coreFactory; it must come before any grid refresh.
			this.InicializarForm();
			// The same screen identifier is used for the grid, the screen id and the permission
			// check in ConstruirGrid.
			Regionalizar.recorrerControles(this, "0700144", DatosUser.Idioma);
			this.setScreenId();

			// The filter fields are set to empty strings rather than left null, because the button
			// handlers call proveedor.Equals and would fail on null.
			this.empresa = String.Empty;
			this.articulo = String.Empty;
			this.proveedor = String.Empty;
			this.contratoValidado = false;
		}

		/// <summary>
		/// Constructor al que se invoca el formulario desde imputaciones
		/// </summary>
		/// <param name="empresa"></param>
		/// <param name="obra"></param>
		/// <param name="articulo"></param>
		/// <param name="proveedor"></param>
		public FormValidacionContratos(string empresa, string obra, string articulo, string proveedor)
		{
			// Necesario para iniciar el formulario
			InitializeComponent();
			this.InicializarForm();
			Regionalizar.recorrerControles(this, "0700144", DatosUser.Idioma);
			this.setScreenId();

			// The obra comes from the caller, so its code, description and search button are
			// disabled to stop the user changing it.
			this.objZalvovexTextEditorCodigoObra.Enabled = false;
			this.objZalvovexTextEditorDescripcionObra.Enabled = false;
			this.objZalvovexButtonBusquedaObra.Enabled = false;

			this.empresa = empresa;
			this.objZalvovexTextEditorCodigoObra.Text = obra;			
			// If the obra is not found the call returns null and the description field stays
			// blank, but the grid still loads for that code.
			VelvoRia.Core.PresupuestosObra.Obras.ObraBCtl obraRenrerix = this.coreFactory.readObraBCtl(obra);
            if (obraRenrerix != null)
            {
				this.objZalvovexTextEditorDescripcionObra.Text = obraRenrerix.Descripcion;
            }
			this.articulo = articulo;
			this.proveedor = proveedor;
			this.contratoValidado = false;
			// Loads the grid at once with the caller's filters, so the form opens already showing
			// data.
			this.RefrescarGridPorContrato();
		}

		
		/// <summary>
		/// Metodo que inicializa las variables de la clase cuando arranca por primera vez el formulario. 
		/// Sirve para poder aumentar las tareas del constructor de la clase principal y que este siempre
		/// se invoque desde el constructor.
		/// Se utiliza un constructor cuando se carga el formulario sin parámetros y otro si lo hace con parámetros.
		/// </summary>
		private void InicializarForm()
		{
			// Poner el iconAlignment y el iconPadding de los ErrorProvider
			objErrorProviderObra.SetIconAlignment(objZalvovexTextEditorCodigoObra, ErrorIconAlignment.TopLeft);
			// Places the obra error icon at the top left of the code editor, 2 pixels away.
			objErrorProviderObra.SetIconPadding(objZalvovexTextEditorCodigoObra, 2);

			// Builds the grid layout before any refresh can fill it.
			this.ConstruirGrid();
		}

		/// <summary>
		/// Metodo que libera los recursos utilizados por el formulario
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Constructores y destructores


		#region Metodos
		/// <summary>
		/// Metodo que construye el Grid del formulario
		/// Se ejecuta al arrancar la aplicación
		/// </summary>
		private void ConstruirGrid()
		{
			// The grid and dataset are passed by ref and read from the two named tables. In the
			// column calls below, the last argument is 0 for contract columns and 1 for article
			// columns, matching the order of those table names.
			objZalvovexGridBaseClass = new global::Zalvovex.Interfaces.ZalvovexGridBaseClass(ref this.objZalvovexWinGrid, ref this.objDataSetContratos, false, 
																					BBDDOrathor.GetConexionPrincipal(), 
																					new string[] {"Contratos", "Articulos"});

			//Representar las columnas del grid
			objZalvovexGridBaseClass.InsertarColumnaGrid("ContrCod", "Cód.contrato", 80, 10, 600, 50, false, true, true, "Izquierda", 0);
			objZalvovexGridBaseClass.setPermitirSumarios("ContrCod", false);
			objZalvovexGridBaseClass.setPermitirFiltros("ContrCod", false);
			objZalvovexGridBaseClass.InsertarColumnaGrid("PrREmpr", "Nombre proveedor", 350, 10, 800, 50, false, true, true, "Izquierda", 0);
			objZalvovexGridBaseClass.setPermitirSumarios("PrREmpr", false);
			objZalvovexGridBaseClass.InsertarColumnaGrid("FeContra", "Fecha", 90, 10, 200, 50, false, true, true, "Izquierda", 0);
			objZalvovexGridBaseClass.setFecha("FeContra", "d");
			objZalvovexGridBaseClass.InsertarColumnaGrid("CheckValidado", "Validar", 100, 40, 600, 50, false, false, true, "Centro", 0);
			objZalvovexGridBaseClass.SetCheck("CheckValidado");
			objZalvovexGridBaseClass.setPermitirSumarios("CheckValidado", false);

			objZalvovexGridBaseClass.InsertarColumnaGrid("ArtCod", "Cód.artículo", 80, 10, 600, 50, false, true, true, "Izquierda", 1);
			objZalvovexGridBaseClass.setPermitirSumarios("ArtCod", false);
			objZalvovexGridBaseClass.setPermitirFiltros("ArtCod", false);
			objZalvovexGridBaseClass.InsertarColumnaGrid("ArtDes", "Nombre artículo", 300, 10, 800, 50, false, true, true, "Izquierda", 1);
			objZalvovexGridBaseClass.setPermitirSumarios("ArtDes", false);
			objZalvovexGridBaseClass.setPermitirFiltros("ArtDes", false);
			objZalvovexGridBaseClass.InsertarColumnaGrid("FePetici", "Fecha petición", 90, 10, 200, 15, false, true, true, "Izquierda", 1);
			objZalvovexGridBaseClass.setFecha("FePetici", "d");
			objZalvovexGridBaseClass.setPermitirSumarios("FePetici", false);
			objZalvovexGridBaseClass.setPermitirFiltros("FePetici", false);
			objZalvovexGridBaseClass.InsertarColumnaGrid("Precio", "Precio", 100, 1, 600, 40, false, true, true, "Derecha", 1);
			objZalvovexGridBaseClass.setMoneda("Precio");
			objZalvovexGridBaseClass.InsertarColumnaGrid("Unidades", "Unidades", 80, 1, 600, 20, false, true, true, "Derecha", 1);
			objZalvovexGridBaseClass.setDecimal("Unidades");
			objZalvovexGridBaseClass.InsertarColumnaGrid("DiasEntr", "Plazo entrega (días)", 50, 1, 600, 8, false, true, true, "Derecha", 1);
			objZalvovexGridBaseClass.setPermitirSumarios("DiasEntr", false);
			objZalvovexGridBaseClass.setPermitirFiltros("DiasEntr", false);
			objZalvovexGridBaseClass.InsertarColumnaGrid("FPCod", "F.Pago", 70, 1, 600, 10, false, true, true, "Izquierda", 1);
			objZalvovexGridBaseClass.setPermitirSumarios("FPCod", false);
			objZalvovexGridBaseClass.InsertarColumnaGrid("Descuent", "Descuento", 50, 1, 600, 20, false, true, true, "Derecha", 1);
			objZalvovexGridBaseClass.setDecimal("Descuent");
			objZalvovexGridBaseClass.setPermitirSumarios("Descuent", false);
			objZalvovexGridBaseClass.setPermitirFiltros("Descuent", false);
			objZalvovexGridBaseClass.InsertarColumnaGrid("Retencio", "Retención", 50, 1, 600, 20, false, true, true, "Derecha", 1);
			objZalvovexGridBaseClass.setDecimal("Retencio");
			objZalvovexGridBaseClass.setPermitirSumarios("Retencio", false);
			objZalvovexGridBaseClass.setPermitirFiltros("Retencio", false);
	
			// The form id and grid tag use the same screen identifier; IdGrid is copied from the
			// tag.
			objZalvovexGridBaseClass.IdFormulario = "0700144";
			this.objZalvovexWinGrid.Tag = "0700144-1";
			objZalvovexGridBaseClass.IdGrid = this.objZalvovexWinGrid.Tag.ToString();

			// Walks the user's roles and stops at the first one that has permission for this
			// screen. If none qualifies, IdRol is not set.
			bool encontrado = false;
			RolOrathor renrerixRol = null;
			// coreFactory is created here, which is why the second constructor can use it only
			// after InicializarForm.
			this.coreFactory = CoreFactory.createCore();
			this.roles = this.coreFactory.readRolesOrathorByUser(DatosUserGeneral.Nombre);
			for (int i = 0; i < roles.getSize() && !encontrado; i++)
			{
				renrerixRol = roles.getAt(i);
				encontrado = renrerixRol.tienePermisos("0700144");
			}
			if (encontrado)
				objZalvovexGridBaseClass.IdRol = renrerixRol.Codigo;

		}
		#endregion Metodos


		/// <summary>
		/// Metodo necesario para el diseñador del formulario, controles. No lo modifique.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormValidacionContratos));
			this.objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexButtonSeleccionarTodos = new WelriTor.ZalvovexButton();
			this.objErrorProviderObra = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexButtonValidar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexPanelFiltro = new WelriTor.ZalvovexPanel();
			this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelObra = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonBusquedaObra = new WelriTor.ZalvovexButton();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderObra)).BeginInit();
			this.objZalvovexPanelFiltro.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexWinGrid
			// 
			this.objZalvovexWinGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.objZalvovexWinGrid.Clave = false;
			this.objZalvovexWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGrid.Cursor = System.Windows.Forms.Cursors.Default;
			this.objZalvovexWinGrid.Location = new System.Drawing.Point(8, 51);
			this.objZalvovexWinGrid.ModificableDiseño = true;
			this.objZalvovexWinGrid.ModificableHabilitado = true;
			this.objZalvovexWinGrid.ModificableVisible = false;
			this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
			this.objZalvovexWinGrid.ZalvovexVisible = true;
			this.objZalvovexWinGrid.Size = new System.Drawing.Size(774, 507);
			this.objZalvovexWinGrid.SoloLectura = false;
			this.objZalvovexWinGrid.TabIndex = 4;
			this.objZalvovexWinGrid.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// objZalvovexButtonSeleccionarTodos
			// 
			this.objZalvovexButtonSeleccionarTodos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonSeleccionarTodos.Clave = false;
			this.objZalvovexButtonSeleccionarTodos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonSeleccionarTodos.Location = new System.Drawing.Point(530, 4);
			this.objZalvovexButtonSeleccionarTodos.ModificableDiseño = true;
			this.objZalvovexButtonSeleccionarTodos.ModificableHabilitado = true;
			this.objZalvovexButtonSeleccionarTodos.ModificableVisible = true;
			this.objZalvovexButtonSeleccionarTodos.Name = "objZalvovexButtonSeleccionarTodos";
			this.objZalvovexButtonSeleccionarTodos.ZalvovexVisible = true;
			this.objZalvovexButtonSeleccionarTodos.Size = new System.Drawing.Size(101, 24);
			this.objZalvovexButtonSeleccionarTodos.SoloLectura = false;
			this.objZalvovexButtonSeleccionarTodos.TabIndex = 2;
			this.objZalvovexButtonSeleccionarTodos.Text = "Seleccionar todos";
			this.objZalvovexButtonSeleccionarTodos.Click += new System.EventHandler(this.objZalvovexButtonSeleccionarTodos_Click);
			// 
			// objErrorProviderObra
			// 
			this.objErrorProviderObra.ContainerControl = this;
			this.objErrorProviderObra.DataMember = "";
			// 
			// objZalvovexButtonValidar
			// 
			this.objZalvovexButtonValidar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonValidar.Clave = false;
			this.objZalvovexButtonValidar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonValidar.Enabled = false;
			this.objZalvovexButtonValidar.Location = new System.Drawing.Point(634, 4);
			this.objZalvovexButtonValidar.ModificableDiseño = true;
			this.objZalvovexButtonValidar.ModificableHabilitado = true;
			this.objZalvovexButtonValidar.ModificableVisible = true;
			this.objZalvovexButtonValidar.Name = "objZalvovexButtonValidar";
			this.objZalvovexButtonValidar.ZalvovexVisible = true;
			this.objZalvovexButtonValidar.Size = new System.Drawing.Size(99, 24);
			this.objZalvovexButtonValidar.SoloLectura = false;
			this.objZalvovexButtonValidar.TabIndex = 3;
			this.objZalvovexButtonValidar.Text = "Validar contratos";
			this.objZalvovexButtonValidar.Click += new System.EventHandler(this.objZalvovexButtonValidar_Click);
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(440, 4);
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(87, 24);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 1;
			this.objZalvovexButtonRefrescar.Text = "Refrescar";
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			// 
			// objZalvovexPanelFiltro
			// 
			this.objZalvovexPanelFiltro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexPanelFiltro.Clave = false;
			this.objZalvovexPanelFiltro.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
			this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexButtonSeleccionarTodos);
			this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexButtonValidar);
			this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexLabelObra);
			this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexButtonRefrescar);
			this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexTextEditorCodigoObra);
			this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexButtonBusquedaObra);
			this.objZalvovexPanelFiltro.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexPanelFiltro.ModificableDiseño = true;
			this.objZalvovexPanelFiltro.ModificableHabilitado = true;
			this.objZalvovexPanelFiltro.ModificableVisible = false;
			this.objZalvovexPanelFiltro.Name = "objZalvovexPanelFiltro";
			this.objZalvovexPanelFiltro.ZalvovexVisible = true;
			this.objZalvovexPanelFiltro.Size = new System.Drawing.Size(758, 33);
			this.objZalvovexPanelFiltro.SoloLectura = false;
			this.objZalvovexPanelFiltro.TabIndex = 0;
			// 
			// objZalvovexTextEditorDescripcionObra
			// 
			this.objZalvovexTextEditorDescripcionObra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexTextEditorDescripcionObra.Clave = false;
			this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(129, 6);
			this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
			this.objZalvovexTextEditorDescripcionObra.ReadOnly = true;
			this.objZalvovexTextEditorDescripcionObra.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(296, 21);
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
			this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(42, 6);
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
			// objZalvovexButtonBusquedaObra
			// 
			this.objZalvovexButtonBusquedaObra.Clave = false;
			this.objZalvovexButtonBusquedaObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaObra.Location = new System.Drawing.Point(96, 4);
			this.objZalvovexButtonBusquedaObra.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaObra.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaObra.ModificableVisible = true;
			this.objZalvovexButtonBusquedaObra.Name = "objZalvovexButtonBusquedaObra";
			this.objZalvovexButtonBusquedaObra.ZalvovexVisible = true;
			this.objZalvovexButtonBusquedaObra.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaObra.SoloLectura = false;
			this.objZalvovexButtonBusquedaObra.TabIndex = 2;
			this.objZalvovexButtonBusquedaObra.Text = "B";
			this.objZalvovexButtonBusquedaObra.Click += new System.EventHandler(this.objZalvovexButtonBusquedaObra_Click);
			// 
			// FormValidacionContratos
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.objZalvovexPanelFiltro);
			this.Controls.Add(this.objZalvovexWinGrid);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormValidacionContratos";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Validación de Contratos";
			this.Closed += new System.EventHandler(this.FormValidacionContratos_Closed);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderObra)).EndInit();
			this.objZalvovexPanelFiltro.ResumeLayout(false);
			this.objZalvovexPanelFiltro.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Fills the obra code and description from the first row of the search result; an empty
		/// result leaves both fields unchanged.
		/// </summary>
		private void objZalvovexButtonBusquedaObra_Click(object sender, System.EventArgs e)
		{
			DataTable dtObra = Busquedas.ObrasEnEjecucion();
			if (dtObra.Rows.Count > 0)
			{
				// Column 0 holds the code and column 1 the description; both are trimmed.
				this.objZalvovexTextEditorCodigoObra.Text = Convert.ToString(dtObra.Rows[0][0]).Trim();
				this.objZalvovexTextEditorDescripcionObra.Text = Convert.ToString(dtObra.Rows[0][1]).Trim();				
			}
		}

		/// <summary>
		/// When the user leaves the code field, looks up the description for the trimmed code. A
		/// blank code leaves the old description in place, and any error is shown in an exception
		/// dialog.
		/// </summary>
		private void objZalvovexTextEditorCodigoObra_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (!this.objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
				{
					this.objZalvovexTextEditorDescripcionObra.Text =	Obra.Descripcion(this.objZalvovexTextEditorCodigoObra.Text.Trim(),BBDDOrathor.GetConexionPrincipal());
				}
			}
			catch (BrariTorException sge)
			{
				FormException objFormException = new FormException((System.Exception)sge);
				objFormException.ShowDialog();
			}
			catch (Exception ex)
			{
				FormException objFormException = new FormException(ex);
				objFormException.ShowDialog();
			}
		}

		/// <summary>
		/// Ticks only visible rows. Hidden rows, which have no child article rows, stay unticked
		/// and so are not validated.
		/// </summary>
		private void objZalvovexButtonSeleccionarTodos_Click(object sender, System.EventArgs e)
		{
			foreach (UltraGridRow row in this.objZalvovexWinGrid.Rows)
			{
				if (!row.Hidden)
				{
					row.Cells["CheckValidado"].Value = 1;					
				}
			}
		}

		/// <summary>
		/// Validates the ticked contracts, then reloads through the same path as Refrescar so the
		/// grid reflects the database after the commit or rollback.
		/// </summary>
		private void objZalvovexButtonValidar_Click(object sender, System.EventArgs e)
		{
			this.ValidarContratosSeleccionados();
			if (this.proveedor.Equals(String.Empty))
				this.RefrescarGrid();
			else
				this.RefrescarGridPorContrato();
		}

		/// <summary>
		/// An empty proveedor means the parameterless constructor was used, so the general refresh
		/// is called.
		/// </summary>
		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			if (this.proveedor.Equals(string.Empty))
				this.RefrescarGrid();
			else
				this.RefrescarGridPorContrato();
		}

		/// <summary>
		/// Validates every ticked contract inside one transaction, so a failure on any contract
		/// rolls back the work done for all of them.
		/// </summary>
		private void ValidarContratosSeleccionados()
		{
			// Clears any earlier error on the obra code before a new attempt.
			this.objErrorProviderObra.SetError(this.objZalvovexTextEditorCodigoObra, String.Empty);
			long codigoContrato;
			string codigoObra = this.objZalvovexTextEditorCodigoObra.Text;
			// The price database is read from the obra code outside the transaction, before any
			// row is processed.
			string bdPrecios = Obra.BaseDatosPrecios(codigoObra, BBDDOrathor.GetConexionPrincipal());
			int contratosValidados=0;

			BBDD objBBDD=BBDDOrathor.GetConexionPrincipal();			

			try
			{
				// Everything from here until the commit shares one transaction on the main
				// connection.
				objBBDD.beginTransaction(true);

				foreach (UltraGridRow row in this.objZalvovexWinGrid.Rows)
				{
					// A row counts as ticked only when its check value converts to 1. A null check
					// converts to 0, so that row is skipped.
					if (Convert.ToInt32(row.Cells["CheckValidado"].Value)==1)
					{
						// The contract code is read from the parent row's ContrCod cell as a long.
						codigoContrato = Convert.ToInt64(row.Cells["ContrCod"].Value);

						//Reparto del nuevo importe validado del contrato por los unitarios relacionados con el contrato


						G7Contra.Proveedor(codigoContrato, objBBDD);
						
						// The results of this call and the Proveedor call above are not used; only
						// SetContratoFirmado changes data here.
						G7Contra.GetEmpresa(codigoContrato, objBBDD);
						G7Contra.SetContratoFirmado(codigoContrato, objBBDD);

						//Cargar datos de la tabla G7UnitC relacionados con el contrato	
						DataTable dtUnitarios = GestionCompras.dtGetUnitariosContrato(codigoContrato,objBBDD);
						//Reparto del importe del contrato por todas las unidades de obra pertinentes
						foreach (DataRow unitario in dtUnitarios.Rows)
						{							
                            // One certificate insert per unitario linked to the contract; for
                            // example, a contract with 3 unitarios makes 3 calls, all with the
                            // same bdPrecios.
                            G7CerUC.InsertarRegistrosCertificado(bdPrecios, codigoContrato,Convert.ToString(unitario["CodUnitario"]),objBBDD);
                        }
						// Counts contracts, not unitarios, for the final message.
						contratosValidados ++;
					}
				}			
				objBBDD.commitTransaction();
				// The flag is set after the commit, so a rollback leaves it unchanged.
				this.contratoValidado = true;

				// With 2 ticked contracts the message reports 2; with none, it says no contract
				// was selected, although the transaction has still been committed.
				if (contratosValidados>0)
					ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Se han validado correctamente ")+ Convert.ToString(contratosValidados) +" contratos.","Información:",ZalvovexMessageBox.ZalvovexButtons.OK,ZalvovexMessageBox.ZalvovexIcon.Information);
				else
					ZalvovexMessageBox.Show(Regionalizar.traducirTexto("No se ha seleccionado ningun contrato para validar"),Regionalizar.traducirTexto("Información:"),ZalvovexMessageBox.ZalvovexButtons.OK,ZalvovexMessageBox.ZalvovexIcon.Information);
			}
			catch (Exception ex)
			{
				Log.LogException(ex);				
				objBBDD.rollbackTransaction();
				ZalvovexMessageBox.Show(Regionalizar.traducirTexto("error al validar los contratos"),Regionalizar.traducirTexto("error"),ZalvovexMessageBox.ZalvovexButtons.OK,ZalvovexMessageBox.ZalvovexIcon.Error);
			}
		}

		/// <summary>
		/// Metodo que refresca los datos del objeto dataset que contiene el grid
		/// </summary>
		private void RefrescarGrid()
		{
			// General refresh: filters by the obra in the editor and the user's company, with
			// empty articulo and proveedor.
			BBDD objBBDD=BBDDOrathor.GetConexionPrincipal();
			try
			{
				objBBDD.beginTransaction(true);
				// The query runs in its own transaction, committed before the grid is rebound.
				this.objDataSetContratos = GestionCompras.dsContratosNoValidados(this.objZalvovexTextEditorCodigoObra.Text,DatosUserGeneral.Empresa,String.Empty,String.Empty,objBBDD);
				objBBDD.commitTransaction();
				// Rebinds the grid to the new dataset before rows are hidden, because hiding works
				// on the rebuilt grid rows.
				objZalvovexGridBaseClass.RefrescarGrid(this.objDataSetContratos);
				//OcultarFilas que no coinciden con los criterios de filtración.		
				if (this.objDataSetContratos.Tables[0].Rows.Count > 0)
				{
					foreach (UltraGridRow gridRow in objZalvovexWinGrid.Rows)
					{
						// Hides a parent row whose first child band has no rows, i.e. a contract
						// with no article rows.
						if (gridRow.ChildBands[0].Rows.Count == 0)
							gridRow.Hidden = true;
					}
					// Validar is enabled only when at least one row stays visible; otherwise it is
					// disabled, as it is for an empty result.
					if (objZalvovexWinGrid.Rows.VisibleRowCount > 0)
						this.objZalvovexButtonValidar.Enabled = true;
					else
						this.objZalvovexButtonValidar.Enabled = false;
				}
				else
				{
					this.objZalvovexButtonValidar.Enabled = false;
				}
			}
			catch (ZalvovexException ex)
			{
				Log.LogException(ex);								
				ZalvovexMessageBox.Show(ex.GetMensaje(), Regionalizar.traducirTexto("error al refrescar los datos del grid"), ZalvovexMessageBox.ZalvovexButtons.OK);
				// Rolls back only while the connection is still open, so the rollback itself does
				// not fail after the connection has closed.
				if (objBBDD.GetEstadoConexion()==System.Data.ConnectionState.Open)
					objBBDD.rollbackTransaction();
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
				ZalvovexMessageBox.Show(ex.Message, Regionalizar.traducirTexto("error al refrescar los datos del grid"), ZalvovexMessageBox.ZalvovexButtons.OK,ZalvovexMessageBox.ZalvovexIcon.Error);
				if (objBBDD.GetEstadoConexion()==System.Data.ConnectionState.Open)
					objBBDD.rollbackTransaction();
			}
		}

		/// <summary>
		/// Metodo que refresca los datos del objeto dataset que contiene el grid
		/// </summary>
		private void RefrescarGridPorContrato()
		{
			BBDD objBBDD=BBDDOrathor.GetConexionPrincipal();
			try
			{
				objBBDD.beginTransaction(true);
				// Same as RefrescarGrid, but uses the company, articulo and proveedor stored by
				// the parameterised constructor instead of the user's company and empty filters.
				this.objDataSetContratos = GestionCompras.dsContratosNoValidados(this.objZalvovexTextEditorCodigoObra.Text,this.empresa,this.articulo,this.proveedor ,objBBDD);
				objBBDD.commitTransaction();
				objZalvovexGridBaseClass.RefrescarGrid(this.objDataSetContratos);
				//OcultarFilas que no coinciden con los criterios de filtración.		
				if (this.objDataSetContratos.Tables[0].Rows.Count > 0)
				{
					foreach (UltraGridRow gridRow in objZalvovexWinGrid.Rows)
					{
						// Same hiding rule as in RefrescarGrid: contracts with no article rows are
						// not shown.
						if (gridRow.ChildBands[0].Rows.Count == 0)
							gridRow.Hidden = true;
					}
					if (objZalvovexWinGrid.Rows.VisibleRowCount > 0)
						this.objZalvovexButtonValidar.Enabled = true;
					else
						this.objZalvovexButtonValidar.Enabled = false;
				}
				else
				{
					this.objZalvovexButtonValidar.Enabled = false;
				}
			}
			catch (ZalvovexException ex)
			{
				Log.LogException(ex);								
				ZalvovexMessageBox.Show(ex.GetMensaje(), Regionalizar.traducirTexto("error al refrescar los datos del grid"), ZalvovexMessageBox.ZalvovexButtons.OK);
				// Rollback is attempted only on an open connection, as in RefrescarGrid.
				if (objBBDD.GetEstadoConexion()==System.Data.ConnectionState.Open)
					objBBDD.rollbackTransaction();
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
				ZalvovexMessageBox.Show(ex.Message, Regionalizar.traducirTexto("error al refrescar los datos del grid"), ZalvovexMessageBox.ZalvovexButtons.OK,ZalvovexMessageBox.ZalvovexIcon.Error);
				if (objBBDD.GetEstadoConexion()==System.Data.ConnectionState.Open)
					objBBDD.rollbackTransaction();
			}
		}

		/// <summary>
		/// Metodo que libera la referencia al formulario cuando se cierra
		/// </summary>
		private void FormValidacionContratos_Closed(object sender, System.EventArgs e)
		{
			// On close, releases the module's reference to this form by its Name.
			ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
		}

        #region IScreenId Members

        public void setScreenId()
        {
            // Appends the screen id to the title. Each constructor calls this once, so the title
            // carries it once.
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("07", "0700144");
            this.Text = this.Text + screenId;
        }

        #endregion

        /// <summary>
        /// Indica si se ha todo el proceso de validación de un contrato (se llega a pulsar sobre el botón de validar contratos)
        /// </summary>
        public bool isContratoValidado()
        {
            // True after a committed validation pass.
            return this.contratoValidado;
        }

    }//FIN CLASE
}//FIN NAMESPACE
