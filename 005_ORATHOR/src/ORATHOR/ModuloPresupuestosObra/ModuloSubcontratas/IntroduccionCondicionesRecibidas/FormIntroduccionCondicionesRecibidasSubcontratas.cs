/*
 * Windows Forms screen where the conditions quoted by a subcontracting supplier are entered, for
 * one work (obra), supplier (proveedor) and chapter (capítulo) chosen in the header. Header
 * editors are filled by lookup buttons or typed, and are checked on Leave through per-field error
 * providers. Refrescar validates the header, rebuilds the grid through InitializeForm (a G12ProSu
 * query on the current header values), then colours and enables each row by its subcontracting
 * state. In editable rows, edits to payment method, VAT, advance, guarantee and similar columns
 * are copied to other rows. The shared flag bBloqueoAfterCellUpdate stops programmatic writes from
 * re-entering AfterCellUpdate. Confirmar validates the rows, hands the grid to the helper's
 * Confirmar and reloads.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;
using Zalvovex.BasesDatos;
using WelriTor;
using GarlaVan;
using IxraRex;
using Zalvovex.Interfaces;
using BrariTor;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using EstadoArticulo = VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo;
using EstadoDescompSubcontrata = VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata;
using Tablas = VelvoRia.SQLOrathor.Tablas;
using EstructuraLogica = VelvoRia.SQLOrathor.EstructuraLogica;

namespace ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.IntroduccionCondicionesRecibidas
{
	/// <summary>
	/// Descripción breve de FormIntroduccionCondicionesRecibidasSubcontratas.
	/// </summary>
	public class FormIntroduccionCondicionesRecibidasSubcontratas : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
		/// <summary>
		/// Grid helper that owns the query, columns and editing rules of the conditions grid;
		/// InitializeForm replaces it each time it runs, so it always reflects the header values at
		/// that moment.
		/// </summary>
		private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClass;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_CondicionesRecibidas;
		private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
		private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
		private WelriTor.ZalvovexPanel zalvovexPanel1;
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCodigoProveedor;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombreProveedor;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaProveedores;
		private WelriTor.ZalvovexLabel zalvovexLabel1;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaObras;
		private WelriTor.ZalvovexLabel zalvovexLabel2;
		private WelriTor.ZalvovexLabel zalvovexLabel3;
		private System.Windows.Forms.ErrorProvider objErrorProviderCodigoObra;
		private System.Windows.Forms.ErrorProvider objErrorProviderCodigoProveedor;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoCapitulo;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaCapitulos;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionCapitulo;
		private System.Windows.Forms.ErrorProvider objErrorProviderCodigoCapitulo;
		private WelriTor.ZalvovexLabel objZalvovexLabelContratado;
		private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxContratado;
		private WelriTor.ZalvovexLabel objZalvovexLabelAutorizado;
		private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxAutorizado;
		private WelriTor.ZalvovexLabel objZalvovexLabelPropuesto;
		private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxPropuesto;
		private WelriTor.ZalvovexLabel objZalvovexLabelRecibidoPrecio;
		private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxRecibidoPrecio;
		private WelriTor.ZalvovexLabel objZalvovexLabelPedidoPrecio;
		private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxPedidoPrecio;
		private WelriTor.ZalvovexStatusBar objZalvovexStatusBar;
		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ErrorProvider objErrorProviderGridIntroduccionCondiciones;
		private WelriTor.ZalvovexButton objZalvovexButtonSalir;
		/// <summary>
		/// Set while this form writes cells itself, so AfterCellUpdate ignores those writes instead
		/// of propagating them again.
		/// </summary>
		private bool bBloqueoAfterCellUpdate;
		/// <summary>
		/// Roles of the current user, read once per InitializeForm; the first one with permission
		/// on this screen sets the grid helper's IdRol.
		/// </summary>
		private BusinessContainer<RolOrathor> roles;
		/// <summary>
		/// Core object created on first use by GetCore and reused afterwards.
		/// </summary>
		private ICore objCore;

		#region Constructores

		//**************************************************************************
		#region Constructor Por defecto
		//**************************************************************************
		/// <summary>
		/// Constructor Por defecto
		/// </summary>
		public FormIntroduccionCondicionesRecibidasSubcontratas()
		{
			// Controls must exist before InitializeForm, which reads the header editors to build
			// the query and configures the grid.
			InitializeComponent();
			InitializeForm();
			
			// busqueda de controles 
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "1200175", DatosUser.Idioma);
			// Runs after translation and appends the screen code to the window title.
			this.setScreenId();
		}
		#endregion
		//**************************************************************************

		#endregion

		#region EVENTOS

		//**************************************************************************
		#region Evento que inicializa todo lo referente a la forma
		//**************************************************************************
		/// <summary>
		/// Evento que inicializa todo lo referente a la forma
		/// </summary>
		private void InitializeForm()
		{
			#region Aspecto Pantalla y asignación eventos

			// Error icons sit to the right of each header editor with 2 pixels of padding; the
			// grid's icon goes at its top right.
			objErrorProviderCodigoObra.SetIconAlignment(objZalvovexTextEditorCodigoObra,System.Windows.Forms.ErrorIconAlignment.MiddleRight);
			objErrorProviderCodigoObra.SetIconPadding(objZalvovexTextEditorCodigoObra,2);

			objErrorProviderCodigoProveedor.SetIconAlignment(objZalvovexNumericEditorCodigoProveedor,System.Windows.Forms.ErrorIconAlignment.MiddleRight);
			objErrorProviderCodigoProveedor.SetIconPadding(objZalvovexNumericEditorCodigoProveedor,2);

			objErrorProviderCodigoCapitulo.SetIconAlignment(objZalvovexTextEditorCodigoCapitulo,System.Windows.Forms.ErrorIconAlignment.MiddleRight);
			objErrorProviderCodigoCapitulo.SetIconPadding(objZalvovexTextEditorCodigoCapitulo,2);

			objErrorProviderGridIntroduccionCondiciones.SetIconAlignment(objZalvovexWinGrid_CondicionesRecibidas, System.Windows.Forms.ErrorIconAlignment.TopRight);
			objErrorProviderGridIntroduccionCondiciones.SetIconPadding(objZalvovexWinGrid_CondicionesRecibidas, 2);

			#region Aspecto Colores de Fondo de las Imagenes

			// Legend boxes at the bottom get the same appearance that FormateoDatosGrilla later
			// gives to rows in each state, so colours in the grid and legend match.
			this.objZalvovexUltraPictureBoxPedidoPrecio.Appearance = Apariencias.GetApariencia(EstadoArticulo.PedidoPrecio);
			this.objZalvovexUltraPictureBoxRecibidoPrecio.Appearance = Apariencias.GetApariencia(EstadoArticulo.RecibidoPrecio);
			this.objZalvovexUltraPictureBoxPropuesto.Appearance = Apariencias.GetApariencia(EstadoArticulo.Propuesto);
			this.objZalvovexUltraPictureBoxAutorizado.Appearance = Apariencias.GetApariencia(EstadoArticulo.Autorizado);
			this.objZalvovexUltraPictureBoxContratado.Appearance = Apariencias.GetApariencia(EstadoArticulo.Contratado);

			#endregion

			#endregion

			#region Aspecto Grillas y asignación eventos

			// Filled by the grid helper from the query below; a new DataSet on every call, so a
			// refresh discards any earlier data.
			DataSet dataSetPrincipal = new DataSet();

			// Obtener el objeto BBDDOrathor
			BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();

			// Selects the conditions of the chosen work, supplier and chapter that have a request
			// date (FePetici not null), ordered by type then decomposed code. TPreCod is not a
			// column of G12ProSu: the production budget code of the work is looked up now and
			// written into the SQL as a constant, so every row carries it for the description
			// lookup. In the constructor the editors are still empty, so the first query runs with
			// empty filter values.
			string strSql=
			"SELECT "
			+"ObrCod,"
			+"PrRCod,"
			+"CapCod,"
			+"FeRecepc,"
			+"ParDesCod,"
			+"TipoSubc,"
			+"Unidades,"
			+"Importe,"
			+"Descuento,"
			+"FPCod,"
			+"Iva,"
			+"PorcRet,"
			+"Anticipo,"
			+"AvalAcep,"
			+"Aval,"
			+"PosObser,"
			+"'" + Tablas.ObraPres.PresuProduccion(objZalvovexTextEditorCodigoObra.Text.Trim() ,BBDDOrathor.GetConexionPrincipal())  + "' as TPreCod"
			+" FROM G12ProSu"
			+" WHERE"
			+ objBBDD.SQL.TratarCadena("ObrCod", objZalvovexTextEditorCodigoObra.Text.Trim())
			+ "AND"
			+ objBBDD.SQL.TratarNumero("PrRCod", this.objZalvovexNumericEditorCodigoProveedor.Value)
			+ "AND"
			+ objBBDD.SQL.TratarCadena("CapCod", this.objZalvovexTextEditorCodigoCapitulo.Text.Trim())
			+ "AND"
			+ objBBDD.SQL.NoNuloFecha("FePetici")
				+" ORDER BY TipoSubc, ParDesCod";

			//---- Grid prinicial
			objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref objZalvovexWinGrid_CondicionesRecibidas, strSql, ref dataSetPrincipal, false, objBBDD, new string[]{"G12ProSu"});
			

			//desactivar insercion, borrado
			objZalvovexGridSoloClass.setPermitirBorradoFilas(false);
			// Rows can only be edited, never added or removed, since each row is a condition
			// already requested.
			objZalvovexGridSoloClass.setPermitirInsercionFilas(false);
			// Events are wired before the GridUpdateValue handler is added, which replicates VAT
			// changes across rows.
			objZalvovexGridSoloClass.inicializarEventos();
			objZalvovexGridSoloClass.GridUpdateValue += new ZalvovexGridBaseClass.GridUpdateValueEventHandler(objZalvovexGridSoloClass_GridUpdateValue);
			// Con estos campos añadimos las columnas
			objZalvovexGridSoloClass.InsertarColumnaGrid("ObrCod", "Obra", 70, 50, 140, 5, false, true, false, "Derecha", 0);
			// Key columns (work, supplier, chapter, reception date, budget) are shown but not
			// edited by the user; the editable condition columns follow after the decomposed
			// description.
			objZalvovexGridSoloClass.InsertarColumnaGrid("PrRCod", "Proveedor", 70, 50, 190, 5, false, true, false, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("CapCod", "Capítulo", 70, 50, 190, 5, false, true, false, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("FeRecepc", "F.Recepcion", 70, 50, 160, 10, false, true, false, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("TPreCod", "Presupuesto", 70, 50, 160, 10, false, true, false, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("ParDesCod", "Descompuesto", 100, 50, 160, 15, false, true, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("DescripcionDescompuesto", "D. Descompuesto", 300, 150, 400, 40, false, true, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("TipoSubc", "", 50, 30, 160, 15, false, true, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Unidades", "Unidades", 100, 50, 240, 18, false, true, true, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Importe", "Precio", 100, 50, 240, 18, false, false, true, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Descuento", "Descuento", 100, 50, 260, 6, false, false, true, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("FPCod", "F.Pago", 80, 50, 260, 5, false, false, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Iva", "I.V.A.", 80, 50, 260, 5, false, false, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("PorcRet", "Retención", 100, 50, 260, 6, false, false, true, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Anticipo", "Anticipo", 85, 50, 260, 6, false, false, true, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Importes", "Importe", 150, 50, 260, 18, false, true, true, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("AvalAcep", "Acepta Aval", 85, 50, 260, 5, false, false, true, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Aval", "Aval", 85, 50, 260, 6, false, true, true, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("PosObser", "Observaciones", 255, 50, 400, 255, false, false, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("EstadoDescompuesto", "", 250, 50, 400, 255, false, true, false, "Izquierda", 0);

			// EstadoDescompuesto is not in the query; FormateoDatosGrilla writes the state name
			// into it and the propagation handlers read it back to pick the target rows.
			objZalvovexGridSoloClass.setColumnaExterna("EstadoDescompuesto", true, 6);
			objZalvovexGridSoloClass.IdFormulario = "1200175"; //ID del formulario
			// The grid tag is the screen id plus "-1"; the helper uses it as the grid id together
			// with IdFormulario.
			objZalvovexWinGrid_CondicionesRecibidas.Tag = "1200175" + "-" + "1";
			objZalvovexGridSoloClass.IdGrid = objZalvovexWinGrid_CondicionesRecibidas.Tag.ToString();
			
			//INICIALIZAR ROL
			bool bRolEncontrado = false;
			// Stays null if the user has no roles; it is only used when a role with permission was
			// found, so with no match IdRol is simply not set.
			VelvoRia.Core.Seguridad.RolOrathor rol = null;

			// Loop stops at the first role granting this screen, so with several such roles the
			// earliest in the container wins.
			roles = this.GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			for(int x=0;x<roles.getSize() && !bRolEncontrado; x++)
			{
				rol = roles.getAt(x);
				bRolEncontrado = rol.tienePermisos("1200175");
			}

			if(bRolEncontrado)
			{
				objZalvovexGridSoloClass.IdRol = rol.Codigo;
			}

			// Cell buttons in FPCod and Iva raise ClickCellButton, which fills the cell with the
			// first entry of the matching search.
			objZalvovexGridSoloClass.setBotonEditar("FPCod", IxraRex.Imagenes.GetBotonBuscarConcreto());
			objZalvovexGridSoloClass.setBotonEditar("Iva", IxraRex.Imagenes.GetBotonBuscarConcreto());

			
			// Masks allow 15 integer digits and 2 decimals for quantities and amounts, and 3
			// integer digits and 2 decimals for the percentage columns.
			objZalvovexGridSoloClass.setDecimal("Unidades","nnnnnnnnnnnnnnn.nn");
			objZalvovexGridSoloClass.setMoneda("Importe","nnnnnnnnnnnnnnn.nn");
			objZalvovexGridSoloClass.setMoneda("Aval","nnnnnnnnnnnnnnn.nn");
			objZalvovexGridSoloClass.setDecimal("PorcRet","nnn.nn");
			objZalvovexGridSoloClass.setDecimal("Anticipo","nnn.nn");
			objZalvovexGridSoloClass.setDecimal("Descuento","nnn.nn");
			objZalvovexGridSoloClass.setMoneda("Importes","nnnnnnnnnnnnnnn.nn");
			objZalvovexGridSoloClass.SetCheck("AvalAcep");
			// Importes is computed on the client by CalcularImportes and never read from the
			// query.
			objZalvovexGridSoloClass.setColumnaExterna("Importes", true, 14);
			
			objZalvovexGridSoloClass.setColumnaExterna("DescripcionDescompuesto", true, 5);

			// DescripcionDescompuesto is read from the decomposed-items table (ParDesDes using
			// ParDesCo) by matching ObrCod, TPreCod and ParDesCod of each row; that is why TPreCod
			// is injected into the query above.
			ArrayList alNomCamposPKyFK = new ArrayList();
			alNomCamposPKyFK.Add("ObrCod");
			alNomCamposPKyFK.Add("TPreCod");
			alNomCamposPKyFK.Add("ParDesCod");

			ArrayList alNomCamposDependeTabla = new ArrayList();
			alNomCamposDependeTabla.Add("ObrCod");
			alNomCamposDependeTabla.Add("TPreCod");
			alNomCamposDependeTabla.Add("ParDesCod");

			// Atributos adicionales al meter columna externa
			objZalvovexGridSoloClass.setParametrosColExterna("DescripcionDescompuesto", "ParDesDes", "ParDesCo", alNomCamposDependeTabla, alNomCamposPKyFK);


			#endregion

			// CalcularImportes must run after the data is loaded, because Importes is an external
			// column that starts empty.
			objZalvovexGridSoloClass.RefrescarGrid();
			CalcularImportes();
		}

		#endregion

		#region GetCore
		/// <summary>
		/// Obtiene el objeto core, creándolo si todavía no existe
		/// </summary>
		private ICore GetCore()
		{
			// Lazy creation: the first call builds the core through the factory; every later call
			// returns the same object.
			if(objCore == null)
			{
				objCore = CoreFactory.createCore();
			}
			return objCore;
		}
		#endregion

		#region Dispose

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components held by the designer container are released, and only on an
			// explicit dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			this.objZalvovexWinGrid_CondicionesRecibidas = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
			this.zalvovexPanel1 = new WelriTor.ZalvovexPanel();
			this.objZalvovexButtonSalir = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorDescripcionCapitulo = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonBusquedaCapitulos = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorCodigoCapitulo = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
			this.objZalvovexNumericEditorCodigoProveedor = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexTextEditorNombreProveedor = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonBusquedaProveedores = new WelriTor.ZalvovexButton();
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaObras = new WelriTor.ZalvovexButton();
			this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
			this.objErrorProviderCodigoObra = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderCodigoProveedor = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderCodigoCapitulo = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexLabelContratado = new WelriTor.ZalvovexLabel();
			this.objZalvovexUltraPictureBoxContratado = new WelriTor.ZalvovexUltraPictureBox();
			this.objZalvovexLabelAutorizado = new WelriTor.ZalvovexLabel();
			this.objZalvovexUltraPictureBoxAutorizado = new WelriTor.ZalvovexUltraPictureBox();
			this.objZalvovexLabelPropuesto = new WelriTor.ZalvovexLabel();
			this.objZalvovexUltraPictureBoxPropuesto = new WelriTor.ZalvovexUltraPictureBox();
			this.objZalvovexLabelRecibidoPrecio = new WelriTor.ZalvovexLabel();
			this.objZalvovexUltraPictureBoxRecibidoPrecio = new WelriTor.ZalvovexUltraPictureBox();
			this.objZalvovexLabelPedidoPrecio = new WelriTor.ZalvovexLabel();
			this.objZalvovexUltraPictureBoxPedidoPrecio = new WelriTor.ZalvovexUltraPictureBox();
			this.objZalvovexStatusBar = new WelriTor.ZalvovexStatusBar();
			this.objErrorProviderGridIntroduccionCondiciones = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_CondicionesRecibidas)).BeginInit();
			this.zalvovexPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCapitulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCapitulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoCapitulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridIntroduccionCondiciones)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexWinGrid_CondicionesRecibidas
			// 
			this.objZalvovexWinGrid_CondicionesRecibidas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGrid_CondicionesRecibidas.Clave = false;
			this.objZalvovexWinGrid_CondicionesRecibidas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGrid_CondicionesRecibidas.EventCounter = 0;
			this.objZalvovexWinGrid_CondicionesRecibidas.Location = new System.Drawing.Point(8, 110);
			this.objZalvovexWinGrid_CondicionesRecibidas.ModificableDiseño = true;
			this.objZalvovexWinGrid_CondicionesRecibidas.ModificableHabilitado = true;
			this.objZalvovexWinGrid_CondicionesRecibidas.ModificableVisible = false;
			this.objZalvovexWinGrid_CondicionesRecibidas.Name = "objZalvovexWinGrid_CondicionesRecibidas";
			this.objZalvovexWinGrid_CondicionesRecibidas.ZalvovexVisible = true;
			this.objZalvovexWinGrid_CondicionesRecibidas.Size = new System.Drawing.Size(765, 403);
			this.objZalvovexWinGrid_CondicionesRecibidas.SoloLectura = false;
			this.objZalvovexWinGrid_CondicionesRecibidas.TabIndex = 3;
			this.objZalvovexWinGrid_CondicionesRecibidas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGrid_CondicionesRecibidas.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_CondicionesRecibidas_ClickCellButton);
			this.objZalvovexWinGrid_CondicionesRecibidas.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_CondicionesRecibidas_AfterCellUpdate);
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(696, 7);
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
			// objZalvovexButtonConfirmar
			// 
			this.objZalvovexButtonConfirmar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonConfirmar.Clave = false;
			this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(696, 35);
			this.objZalvovexButtonConfirmar.ModificableDiseño = true;
			this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmar.ModificableVisible = true;
			this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
			this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
			this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButtonConfirmar.SoloLectura = false;
			this.objZalvovexButtonConfirmar.TabIndex = 2;
			this.objZalvovexButtonConfirmar.Text = "Confirmar";
			this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
			// 
			// zalvovexPanel1
			// 
			this.zalvovexPanel1.Clave = false;
			this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonSalir);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorDescripcionCapitulo);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonBusquedaCapitulos);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorCodigoCapitulo);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel3);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexNumericEditorCodigoProveedor);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorNombreProveedor);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorCodigoObra);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonBusquedaProveedores);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel1);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonBusquedaObras);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel2);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonRefrescar);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonConfirmar);
			this.zalvovexPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.zalvovexPanel1.Location = new System.Drawing.Point(0, 0);
			this.zalvovexPanel1.ModificableDiseño = true;
			this.zalvovexPanel1.ModificableHabilitado = true;
			this.zalvovexPanel1.ModificableVisible = false;
			this.zalvovexPanel1.Name = "zalvovexPanel1";
			this.zalvovexPanel1.ZalvovexVisible = true;
			this.zalvovexPanel1.Size = new System.Drawing.Size(792, 93);
			this.zalvovexPanel1.SoloLectura = false;
			this.zalvovexPanel1.TabIndex = 0;
			// 
			// objZalvovexButtonSalir
			// 
			this.objZalvovexButtonSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonSalir.Clave = false;
			this.objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonSalir.Location = new System.Drawing.Point(696, 62);
			this.objZalvovexButtonSalir.ModificableDiseño = true;
			this.objZalvovexButtonSalir.ModificableHabilitado = true;
			this.objZalvovexButtonSalir.ModificableVisible = true;
			this.objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
			this.objZalvovexButtonSalir.ZalvovexVisible = true;
			this.objZalvovexButtonSalir.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButtonSalir.SoloLectura = false;
			this.objZalvovexButtonSalir.TabIndex = 15;
			this.objZalvovexButtonSalir.Text = "Salir";
			this.objZalvovexButtonSalir.Click += new System.EventHandler(this.objZalvovexButtonSalir_Click);
			// 
			// objZalvovexTextEditorDescripcionCapitulo
			// 
			this.objZalvovexTextEditorDescripcionCapitulo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexTextEditorDescripcionCapitulo.Clave = false;
			this.objZalvovexTextEditorDescripcionCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionCapitulo.Enabled = false;
			this.objZalvovexTextEditorDescripcionCapitulo.Location = new System.Drawing.Point(175, 64);
			this.objZalvovexTextEditorDescripcionCapitulo.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionCapitulo.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionCapitulo.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionCapitulo.Name = "objZalvovexTextEditorDescripcionCapitulo";
			this.objZalvovexTextEditorDescripcionCapitulo.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcionCapitulo.Size = new System.Drawing.Size(358, 21);
			this.objZalvovexTextEditorDescripcionCapitulo.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionCapitulo.TabIndex = 11;
			// 
			// objZalvovexButtonBusquedaCapitulos
			// 
			this.objZalvovexButtonBusquedaCapitulos.Clave = false;
			this.objZalvovexButtonBusquedaCapitulos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaCapitulos.Location = new System.Drawing.Point(145, 64);
			this.objZalvovexButtonBusquedaCapitulos.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaCapitulos.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaCapitulos.ModificableVisible = true;
			this.objZalvovexButtonBusquedaCapitulos.Name = "objZalvovexButtonBusquedaCapitulos";
			this.objZalvovexButtonBusquedaCapitulos.ZalvovexVisible = true;
			this.objZalvovexButtonBusquedaCapitulos.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButtonBusquedaCapitulos.SoloLectura = false;
			this.objZalvovexButtonBusquedaCapitulos.TabIndex = 10;
			this.objZalvovexButtonBusquedaCapitulos.Text = "B";
			this.objZalvovexButtonBusquedaCapitulos.Click += new System.EventHandler(this.objZalvovexButtonBusquedaCapitulos_Click);
			// 
			// objZalvovexTextEditorCodigoCapitulo
			// 
			appearance1.TextHAlignAsString = "Left";
			this.objZalvovexTextEditorCodigoCapitulo.Appearance = appearance1;
			this.objZalvovexTextEditorCodigoCapitulo.Clave = false;
			this.objZalvovexTextEditorCodigoCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoCapitulo.Location = new System.Drawing.Point(69, 64);
			this.objZalvovexTextEditorCodigoCapitulo.MaxLength = 10;
			this.objZalvovexTextEditorCodigoCapitulo.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoCapitulo.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoCapitulo.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoCapitulo.Name = "objZalvovexTextEditorCodigoCapitulo";
			this.objZalvovexTextEditorCodigoCapitulo.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodigoCapitulo.Size = new System.Drawing.Size(74, 21);
			this.objZalvovexTextEditorCodigoCapitulo.SoloLectura = false;
			this.objZalvovexTextEditorCodigoCapitulo.TabIndex = 9;
			this.objZalvovexTextEditorCodigoCapitulo.AfterEnterEditMode += new System.EventHandler(this.objZalvovexTextEditorCodigoCapitulo_AfterEnterEditMode);
			this.objZalvovexTextEditorCodigoCapitulo.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoCapitulo_Leave);
			// 
			// zalvovexLabel3
			// 
			this.zalvovexLabel3.Clave = false;
			this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel3.Location = new System.Drawing.Point(8, 68);
			this.zalvovexLabel3.ModificableDiseño = true;
			this.zalvovexLabel3.ModificableHabilitado = true;
			this.zalvovexLabel3.ModificableVisible = true;
			this.zalvovexLabel3.Name = "zalvovexLabel3";
			this.zalvovexLabel3.ZalvovexVisible = true;
			this.zalvovexLabel3.Size = new System.Drawing.Size(55, 13);
			this.zalvovexLabel3.SoloLectura = false;
			this.zalvovexLabel3.TabIndex = 8;
			this.zalvovexLabel3.Text = "Capítulo";
			// 
			// objZalvovexNumericEditorCodigoProveedor
			// 
			this.objZalvovexNumericEditorCodigoProveedor.Clave = false;
			this.objZalvovexNumericEditorCodigoProveedor.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorCodigoProveedor.Location = new System.Drawing.Point(69, 37);
			this.objZalvovexNumericEditorCodigoProveedor.MaxValue = 99999;
			this.objZalvovexNumericEditorCodigoProveedor.MinValue = 0;
			this.objZalvovexNumericEditorCodigoProveedor.ModificableDiseño = true;
			this.objZalvovexNumericEditorCodigoProveedor.ModificableHabilitado = true;
			this.objZalvovexNumericEditorCodigoProveedor.ModificableVisible = true;
			this.objZalvovexNumericEditorCodigoProveedor.Name = "objZalvovexNumericEditorCodigoProveedor";
			this.objZalvovexNumericEditorCodigoProveedor.Nullable = true;
			this.objZalvovexNumericEditorCodigoProveedor.PromptChar = ' ';
			this.objZalvovexNumericEditorCodigoProveedor.ZalvovexVisible = true;
			this.objZalvovexNumericEditorCodigoProveedor.Size = new System.Drawing.Size(74, 21);
			this.objZalvovexNumericEditorCodigoProveedor.SoloLectura = false;
			this.objZalvovexNumericEditorCodigoProveedor.TabIndex = 5;
			this.objZalvovexNumericEditorCodigoProveedor.Value = null;
			this.objZalvovexNumericEditorCodigoProveedor.AfterEnterEditMode += new System.EventHandler(this.objZalvovexNumericEditorCodigoProveedor_AfterEnterEditMode);
			this.objZalvovexNumericEditorCodigoProveedor.Leave += new System.EventHandler(this.objZalvovexNumericEditorCodigoProveedor_Leave);
			// 
			// objZalvovexTextEditorNombreProveedor
			// 
			this.objZalvovexTextEditorNombreProveedor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexTextEditorNombreProveedor.Clave = false;
			this.objZalvovexTextEditorNombreProveedor.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNombreProveedor.Enabled = false;
			this.objZalvovexTextEditorNombreProveedor.Location = new System.Drawing.Point(175, 37);
			this.objZalvovexTextEditorNombreProveedor.ModificableDiseño = true;
			this.objZalvovexTextEditorNombreProveedor.ModificableHabilitado = true;
			this.objZalvovexTextEditorNombreProveedor.ModificableVisible = false;
			this.objZalvovexTextEditorNombreProveedor.Name = "objZalvovexTextEditorNombreProveedor";
			this.objZalvovexTextEditorNombreProveedor.ZalvovexVisible = true;
			this.objZalvovexTextEditorNombreProveedor.Size = new System.Drawing.Size(358, 21);
			this.objZalvovexTextEditorNombreProveedor.SoloLectura = false;
			this.objZalvovexTextEditorNombreProveedor.TabIndex = 7;
			// 
			// objZalvovexTextEditorDescripcionObra
			// 
			this.objZalvovexTextEditorDescripcionObra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexTextEditorDescripcionObra.Clave = false;
			this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionObra.Enabled = false;
			this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(175, 8);
			this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
			this.objZalvovexTextEditorDescripcionObra.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(358, 21);
			this.objZalvovexTextEditorDescripcionObra.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionObra.TabIndex = 3;
			// 
			// objZalvovexTextEditorCodigoObra
			// 
			appearance2.TextHAlignAsString = "Left";
			this.objZalvovexTextEditorCodigoObra.Appearance = appearance2;
			this.objZalvovexTextEditorCodigoObra.Clave = false;
			this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(69, 8);
			this.objZalvovexTextEditorCodigoObra.MaxLength = 5;
			this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
			this.objZalvovexTextEditorCodigoObra.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(74, 21);
			this.objZalvovexTextEditorCodigoObra.SoloLectura = false;
			this.objZalvovexTextEditorCodigoObra.TabIndex = 1;
			this.objZalvovexTextEditorCodigoObra.AfterEnterEditMode += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_AfterEnterEditMode);
			this.objZalvovexTextEditorCodigoObra.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_Leave);
			// 
			// objZalvovexButtonBusquedaProveedores
			// 
			this.objZalvovexButtonBusquedaProveedores.Clave = false;
			this.objZalvovexButtonBusquedaProveedores.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaProveedores.Location = new System.Drawing.Point(145, 37);
			this.objZalvovexButtonBusquedaProveedores.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaProveedores.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaProveedores.ModificableVisible = true;
			this.objZalvovexButtonBusquedaProveedores.Name = "objZalvovexButtonBusquedaProveedores";
			this.objZalvovexButtonBusquedaProveedores.ZalvovexVisible = true;
			this.objZalvovexButtonBusquedaProveedores.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButtonBusquedaProveedores.SoloLectura = false;
			this.objZalvovexButtonBusquedaProveedores.TabIndex = 6;
			this.objZalvovexButtonBusquedaProveedores.Text = "B";
			this.objZalvovexButtonBusquedaProveedores.Click += new System.EventHandler(this.objZalvovexButtonBusquedaProveedores_Click);
			// 
			// zalvovexLabel1
			// 
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(8, 11);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.ZalvovexVisible = true;
			this.zalvovexLabel1.Size = new System.Drawing.Size(55, 14);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 0;
			this.zalvovexLabel1.Text = "Obra";
			// 
			// objZalvovexButtonBusquedaObras
			// 
			this.objZalvovexButtonBusquedaObras.Clave = false;
			this.objZalvovexButtonBusquedaObras.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaObras.Location = new System.Drawing.Point(145, 8);
			this.objZalvovexButtonBusquedaObras.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaObras.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaObras.ModificableVisible = true;
			this.objZalvovexButtonBusquedaObras.Name = "objZalvovexButtonBusquedaObras";
			this.objZalvovexButtonBusquedaObras.ZalvovexVisible = true;
			this.objZalvovexButtonBusquedaObras.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButtonBusquedaObras.SoloLectura = false;
			this.objZalvovexButtonBusquedaObras.TabIndex = 2;
			this.objZalvovexButtonBusquedaObras.Text = "B";
			this.objZalvovexButtonBusquedaObras.Click += new System.EventHandler(this.objZalvovexButtonBusquedaObras_Click);
			// 
			// zalvovexLabel2
			// 
			this.zalvovexLabel2.Clave = false;
			this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel2.Location = new System.Drawing.Point(8, 40);
			this.zalvovexLabel2.ModificableDiseño = true;
			this.zalvovexLabel2.ModificableHabilitado = true;
			this.zalvovexLabel2.ModificableVisible = true;
			this.zalvovexLabel2.Name = "zalvovexLabel2";
			this.zalvovexLabel2.ZalvovexVisible = true;
			this.zalvovexLabel2.Size = new System.Drawing.Size(58, 14);
			this.zalvovexLabel2.SoloLectura = false;
			this.zalvovexLabel2.TabIndex = 4;
			this.zalvovexLabel2.Text = "Proveedor";
			// 
			// objErrorProviderCodigoObra
			// 
			this.objErrorProviderCodigoObra.ContainerControl = this;
			// 
			// objErrorProviderCodigoProveedor
			// 
			this.objErrorProviderCodigoProveedor.ContainerControl = this;
			// 
			// objErrorProviderCodigoCapitulo
			// 
			this.objErrorProviderCodigoCapitulo.ContainerControl = this;
			// 
			// objZalvovexLabelContratado
			// 
			this.objZalvovexLabelContratado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexLabelContratado.Clave = false;
			this.objZalvovexLabelContratado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelContratado.Location = new System.Drawing.Point(624, 520);
			this.objZalvovexLabelContratado.ModificableDiseño = true;
			this.objZalvovexLabelContratado.ModificableHabilitado = true;
			this.objZalvovexLabelContratado.ModificableVisible = true;
			this.objZalvovexLabelContratado.Name = "objZalvovexLabelContratado";
			this.objZalvovexLabelContratado.ZalvovexVisible = true;
			this.objZalvovexLabelContratado.Size = new System.Drawing.Size(91, 14);
			this.objZalvovexLabelContratado.SoloLectura = false;
			this.objZalvovexLabelContratado.TabIndex = 13;
			this.objZalvovexLabelContratado.Text = "Subcontratado";
			// 
			// objZalvovexUltraPictureBoxContratado
			// 
			this.objZalvovexUltraPictureBoxContratado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexUltraPictureBoxContratado.BorderShadowColor = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxContratado.Clave = false;
			this.objZalvovexUltraPictureBoxContratado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxContratado.Location = new System.Drawing.Point(584, 520);
			this.objZalvovexUltraPictureBoxContratado.ModificableDiseño = true;
			this.objZalvovexUltraPictureBoxContratado.ModificableHabilitado = true;
			this.objZalvovexUltraPictureBoxContratado.ModificableVisible = true;
			this.objZalvovexUltraPictureBoxContratado.Name = "objZalvovexUltraPictureBoxContratado";
			this.objZalvovexUltraPictureBoxContratado.ZalvovexVisible = true;
			this.objZalvovexUltraPictureBoxContratado.Size = new System.Drawing.Size(36, 14);
			this.objZalvovexUltraPictureBoxContratado.SoloLectura = false;
			this.objZalvovexUltraPictureBoxContratado.TabIndex = 12;
			// 
			// objZalvovexLabelAutorizado
			// 
			this.objZalvovexLabelAutorizado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexLabelAutorizado.Clave = false;
			this.objZalvovexLabelAutorizado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelAutorizado.Location = new System.Drawing.Point(480, 520);
			this.objZalvovexLabelAutorizado.ModificableDiseño = true;
			this.objZalvovexLabelAutorizado.ModificableHabilitado = true;
			this.objZalvovexLabelAutorizado.ModificableVisible = true;
			this.objZalvovexLabelAutorizado.Name = "objZalvovexLabelAutorizado";
			this.objZalvovexLabelAutorizado.ZalvovexVisible = true;
			this.objZalvovexLabelAutorizado.Size = new System.Drawing.Size(91, 14);
			this.objZalvovexLabelAutorizado.SoloLectura = false;
			this.objZalvovexLabelAutorizado.TabIndex = 11;
			this.objZalvovexLabelAutorizado.Text = "Autorizado";
			// 
			// objZalvovexUltraPictureBoxAutorizado
			// 
			this.objZalvovexUltraPictureBoxAutorizado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexUltraPictureBoxAutorizado.BorderShadowColor = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxAutorizado.Clave = false;
			this.objZalvovexUltraPictureBoxAutorizado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxAutorizado.Location = new System.Drawing.Point(440, 520);
			this.objZalvovexUltraPictureBoxAutorizado.ModificableDiseño = true;
			this.objZalvovexUltraPictureBoxAutorizado.ModificableHabilitado = true;
			this.objZalvovexUltraPictureBoxAutorizado.ModificableVisible = true;
			this.objZalvovexUltraPictureBoxAutorizado.Name = "objZalvovexUltraPictureBoxAutorizado";
			this.objZalvovexUltraPictureBoxAutorizado.ZalvovexVisible = true;
			this.objZalvovexUltraPictureBoxAutorizado.Size = new System.Drawing.Size(36, 14);
			this.objZalvovexUltraPictureBoxAutorizado.SoloLectura = false;
			this.objZalvovexUltraPictureBoxAutorizado.TabIndex = 10;
			// 
			// objZalvovexLabelPropuesto
			// 
			this.objZalvovexLabelPropuesto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexLabelPropuesto.Clave = false;
			this.objZalvovexLabelPropuesto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPropuesto.Location = new System.Drawing.Point(336, 520);
			this.objZalvovexLabelPropuesto.ModificableDiseño = true;
			this.objZalvovexLabelPropuesto.ModificableHabilitado = true;
			this.objZalvovexLabelPropuesto.ModificableVisible = true;
			this.objZalvovexLabelPropuesto.Name = "objZalvovexLabelPropuesto";
			this.objZalvovexLabelPropuesto.ZalvovexVisible = true;
			this.objZalvovexLabelPropuesto.Size = new System.Drawing.Size(91, 14);
			this.objZalvovexLabelPropuesto.SoloLectura = false;
			this.objZalvovexLabelPropuesto.TabIndex = 9;
			this.objZalvovexLabelPropuesto.Text = "Propuesto";
			// 
			// objZalvovexUltraPictureBoxPropuesto
			// 
			this.objZalvovexUltraPictureBoxPropuesto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexUltraPictureBoxPropuesto.BorderShadowColor = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxPropuesto.Clave = false;
			this.objZalvovexUltraPictureBoxPropuesto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxPropuesto.Location = new System.Drawing.Point(296, 520);
			this.objZalvovexUltraPictureBoxPropuesto.ModificableDiseño = true;
			this.objZalvovexUltraPictureBoxPropuesto.ModificableHabilitado = true;
			this.objZalvovexUltraPictureBoxPropuesto.ModificableVisible = true;
			this.objZalvovexUltraPictureBoxPropuesto.Name = "objZalvovexUltraPictureBoxPropuesto";
			this.objZalvovexUltraPictureBoxPropuesto.ZalvovexVisible = true;
			this.objZalvovexUltraPictureBoxPropuesto.Size = new System.Drawing.Size(36, 14);
			this.objZalvovexUltraPictureBoxPropuesto.SoloLectura = false;
			this.objZalvovexUltraPictureBoxPropuesto.TabIndex = 8;
			// 
			// objZalvovexLabelRecibidoPrecio
			// 
			this.objZalvovexLabelRecibidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexLabelRecibidoPrecio.Clave = false;
			this.objZalvovexLabelRecibidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelRecibidoPrecio.Location = new System.Drawing.Point(192, 520);
			this.objZalvovexLabelRecibidoPrecio.ModificableDiseño = true;
			this.objZalvovexLabelRecibidoPrecio.ModificableHabilitado = true;
			this.objZalvovexLabelRecibidoPrecio.ModificableVisible = true;
			this.objZalvovexLabelRecibidoPrecio.Name = "objZalvovexLabelRecibidoPrecio";
			this.objZalvovexLabelRecibidoPrecio.ZalvovexVisible = true;
			this.objZalvovexLabelRecibidoPrecio.Size = new System.Drawing.Size(91, 14);
			this.objZalvovexLabelRecibidoPrecio.SoloLectura = false;
			this.objZalvovexLabelRecibidoPrecio.TabIndex = 7;
			this.objZalvovexLabelRecibidoPrecio.Text = "Recibido precio";
			// 
			// objZalvovexUltraPictureBoxRecibidoPrecio
			// 
			this.objZalvovexUltraPictureBoxRecibidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexUltraPictureBoxRecibidoPrecio.BorderShadowColor = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.Clave = false;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.Location = new System.Drawing.Point(152, 520);
			this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableDiseño = true;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableHabilitado = true;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableVisible = true;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.Name = "objZalvovexUltraPictureBoxRecibidoPrecio";
			this.objZalvovexUltraPictureBoxRecibidoPrecio.ZalvovexVisible = true;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.Size = new System.Drawing.Size(36, 14);
			this.objZalvovexUltraPictureBoxRecibidoPrecio.SoloLectura = false;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.TabIndex = 6;
			// 
			// objZalvovexLabelPedidoPrecio
			// 
			this.objZalvovexLabelPedidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexLabelPedidoPrecio.Clave = false;
			this.objZalvovexLabelPedidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPedidoPrecio.Location = new System.Drawing.Point(48, 520);
			this.objZalvovexLabelPedidoPrecio.ModificableDiseño = true;
			this.objZalvovexLabelPedidoPrecio.ModificableHabilitado = true;
			this.objZalvovexLabelPedidoPrecio.ModificableVisible = true;
			this.objZalvovexLabelPedidoPrecio.Name = "objZalvovexLabelPedidoPrecio";
			this.objZalvovexLabelPedidoPrecio.ZalvovexVisible = true;
			this.objZalvovexLabelPedidoPrecio.Size = new System.Drawing.Size(91, 14);
			this.objZalvovexLabelPedidoPrecio.SoloLectura = false;
			this.objZalvovexLabelPedidoPrecio.TabIndex = 5;
			this.objZalvovexLabelPedidoPrecio.Text = "Pedido precio";
			// 
			// objZalvovexUltraPictureBoxPedidoPrecio
			// 
			this.objZalvovexUltraPictureBoxPedidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexUltraPictureBoxPedidoPrecio.BorderShadowColor = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxPedidoPrecio.Clave = false;
			this.objZalvovexUltraPictureBoxPedidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxPedidoPrecio.Location = new System.Drawing.Point(8, 520);
			this.objZalvovexUltraPictureBoxPedidoPrecio.ModificableDiseño = true;
			this.objZalvovexUltraPictureBoxPedidoPrecio.ModificableHabilitado = true;
			this.objZalvovexUltraPictureBoxPedidoPrecio.ModificableVisible = true;
			this.objZalvovexUltraPictureBoxPedidoPrecio.Name = "objZalvovexUltraPictureBoxPedidoPrecio";
			this.objZalvovexUltraPictureBoxPedidoPrecio.ZalvovexVisible = true;
			this.objZalvovexUltraPictureBoxPedidoPrecio.Size = new System.Drawing.Size(36, 14);
			this.objZalvovexUltraPictureBoxPedidoPrecio.SoloLectura = false;
			this.objZalvovexUltraPictureBoxPedidoPrecio.TabIndex = 4;
			// 
			// objZalvovexStatusBar
			// 
			this.objZalvovexStatusBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexStatusBar.Clave = false;
			this.objZalvovexStatusBar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexStatusBar.Dock = System.Windows.Forms.DockStyle.None;
			this.objZalvovexStatusBar.Location = new System.Drawing.Point(0, 543);
			this.objZalvovexStatusBar.ModificableDiseño = true;
			this.objZalvovexStatusBar.ModificableHabilitado = true;
			this.objZalvovexStatusBar.ModificableVisible = true;
			this.objZalvovexStatusBar.Name = "objZalvovexStatusBar";
			ultraStatusPanel1.Width = 400;
			this.objZalvovexStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
				ultraStatusPanel1});
			this.objZalvovexStatusBar.ZalvovexVisible = true;
			this.objZalvovexStatusBar.Size = new System.Drawing.Size(792, 23);
			this.objZalvovexStatusBar.SoloLectura = false;
			this.objZalvovexStatusBar.TabIndex = 14;
			// 
			// objErrorProviderGridIntroduccionCondiciones
			// 
			this.objErrorProviderGridIntroduccionCondiciones.ContainerControl = this;
			// 
			// FormIntroduccionCondicionesRecibidasSubcontratas
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.objZalvovexStatusBar);
			this.Controls.Add(this.objZalvovexLabelContratado);
			this.Controls.Add(this.objZalvovexUltraPictureBoxContratado);
			this.Controls.Add(this.objZalvovexLabelAutorizado);
			this.Controls.Add(this.objZalvovexUltraPictureBoxAutorizado);
			this.Controls.Add(this.objZalvovexLabelPropuesto);
			this.Controls.Add(this.objZalvovexUltraPictureBoxPropuesto);
			this.Controls.Add(this.objZalvovexLabelRecibidoPrecio);
			this.Controls.Add(this.objZalvovexUltraPictureBoxRecibidoPrecio);
			this.Controls.Add(this.objZalvovexLabelPedidoPrecio);
			this.Controls.Add(this.objZalvovexUltraPictureBoxPedidoPrecio);
			this.Controls.Add(this.objZalvovexWinGrid_CondicionesRecibidas);
			this.Controls.Add(this.zalvovexPanel1);
			this.Name = "FormIntroduccionCondicionesRecibidasSubcontratas";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Introducción de Condiciones Recibidas";
			this.Closed += new System.EventHandler(this.FormIntroduccionCondicionesRecibidasSubcontratas_Closed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormIntroduccionCondicionesRecibidasSubcontratas_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_CondicionesRecibidas)).EndInit();
			this.zalvovexPanel1.ResumeLayout(false);
			this.zalvovexPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCapitulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCapitulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoCapitulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridIntroduccionCondiciones)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		//*************************************************************************
		#region CalcularImportes
		//*************************************************************************
		private void CalcularImportes()
		{			
			// Fills the computed Importes column of each row as price times units, less the
			// discount percentage applied to that product.
			try 
			{
				// With no rows there is nothing to compute and the loop is skipped.
				if(this.objZalvovexWinGrid_CondicionesRecibidas.Rows.Count>0)
				{
					foreach(UltraGridRow row in this.objZalvovexWinGrid_CondicionesRecibidas.Rows)
					{
						// An empty discount is stored as 0 in the row, so it both computes as no
						// discount and is shown as 0.
						if(row.Cells["Descuento"].Value==DBNull.Value){
							row.Cells["Descuento"].Value = 0;
						}
						// Example: Importe 12.50, Unidades 8, Descuento 10 gives 100 - 100 * 0.10
						// = 90. An empty Importe or Unidades makes Convert.ToDecimal throw, which
						// ends the loop and shows the error dialog; rows after that one keep their
						// old Importes.
						row.Cells["Importes"].Value = Convert.ToDecimal(row.Cells["Importe"].Value) * Convert.ToDecimal(row.Cells["Unidades"].Value) - Convert.ToDecimal(row.Cells["Importe"].Value) * Convert.ToDecimal(row.Cells["Unidades"].Value) * (Convert.ToDecimal(row.Cells["Descuento"].Value) / 100);	
					}
				}
			} 
			catch (BrariTorException exception) 
			{
				// Library and general exceptions are shown the same way, in a modal exception
				// dialog; the rest of the form stays usable.
				FormException objFormException = new FormException(exception);
				objFormException.ShowDialog();
			}
			catch (Exception exception) 
			{
				FormException objFormException = new FormException(exception);
				objFormException.ShowDialog();
			}			
		}
		#endregion
		//*************************************************************************
			
		#region FormIntroduccionCondicionesRecibidasSubcontratas_Closed
		private void FormIntroduccionCondicionesRecibidasSubcontratas_Closed(object sender, System.EventArgs e)
		{
			// Tells the subcontracting module this screen is gone, keyed by form name; FormClosing
			// makes the same call earlier in the close sequence.
			Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.LiberarReferencia(this.Name);
		}
		#endregion

		#region objZalvovexButtonBusquedaObras_Click 
		//************************************************************************
		private void objZalvovexButtonBusquedaObras_Click(object sender, System.EventArgs e)
		{
			// Clears any earlier error, then offers the works with a price request for the current
			// company; only the first row of the search result is used, as code in column 0 and
			// description in column 1.
			objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra,"");
			DataTable objDataTable = Busquedas.ObrasPrecioPedido(DatosUserGeneral.Empresa);
			if(objDataTable.Rows.Count > 0)
			{
				objZalvovexTextEditorCodigoObra.Text = Convert.ToString(objDataTable.Rows[0][0]);
				objZalvovexTextEditorDescripcionObra.Text = Convert.ToString(objDataTable.Rows[0][1]);
			}
		}
		#endregion
		//************************************************************************

		#region objZalvovexTextEditorCodigoObra_Leave
		//************************************************************************
		private void objZalvovexTextEditorCodigoObra_Leave(object sender, System.EventArgs e)
		{
			// Checks the typed work code against the works of the company that have a price
			// request, loading the whole list and filtering it in memory.
			BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
			DataTable dtbObras = new DataTable();
			try
			{
				dtbObras = Tablas.Obra.ObrasPrecioPedido(DatosUserGeneral.Empresa, objBBDD);
				if (dtbObras.Rows.Count > 0)
				{
					// Single quotes are doubled so a code like O'1 does not break the DataTable
					// filter expression.
					DataRow[] selectedRows = dtbObras.Select("ObrCod = '" + objZalvovexTextEditorCodigoObra.Text.Trim().Replace("'", "''") + "'");
					if (selectedRows.Length > 0)
					{
						objZalvovexTextEditorDescripcionObra.Text = selectedRows[0]["ObrDes"].ToString().Trim();	
					}
					else
					{
						// The description is left as it was when the code is not found; only the
						// error icon is set.
						objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra,"La obra no existe o no ha pedido precio");					
					}
				}
				else
				{
					// With no works at all for the company, the message says so instead of blaming
					// the typed code.
					objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra,"No existen obras para la empresa seleccionada");					
				}
			}
			catch(BrariTorException exception)
			{
				// Failures are logged and shown through the standard error message; the error icon
				// is not touched.
				Log.LogException(exception);
				LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exception);
			}
			catch(Exception exception)
			{
				Log.LogException(exception);
				LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exception);
			}
		}
		#endregion 
		//************************************************************************

		#region objZalvovexTextEditorCodigoObra_AfterEnterEditMode
		//************************************************************************
		private void objZalvovexTextEditorCodigoObra_AfterEnterEditMode(object sender, System.EventArgs e)
		{
			// Entering the editor clears its error so a stale message does not stay while the user
			// retypes.
			objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra,"");
		}
		#endregion
		//===========================================================================

		#region objZalvovexButtonBusquedaProveedores_Click
		//************************************************************************
		private void objZalvovexButtonBusquedaProveedores_Click(object sender, System.EventArgs e)
		{
			// Supplier lookup needs a work code; the first supplier with a price request for that
			// work is taken and its full name read from the supplier table.
			objErrorProviderCodigoProveedor.SetError(objZalvovexNumericEditorCodigoProveedor,"");
			if(!objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
			{
				// obtener coigo y nombre del proveedor  para la obra seleccionada obra
				DataTable objDataTable = Busquedas.ProveedoresPrecioPedido(objZalvovexTextEditorCodigoObra.Text.Trim());
				if(objDataTable.Rows.Count > 0)
				{
					objZalvovexNumericEditorCodigoProveedor.Value = objDataTable.Rows[0][0];
					objZalvovexTextEditorNombreProveedor.Text = RePro.NombreCompleto(Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value), BBDDOrathor.GetConexionPrincipal());
				}
				else
				{
					// No supplier was asked for a price on this work, so the editor is left
					// unchanged and the error is shown on it.
					objErrorProviderCodigoProveedor.SetError(objZalvovexNumericEditorCodigoProveedor,"No se ha pedido precio para esa obra");
				}
			}
			else
			{
				// Without a work code the error goes on the work editor, not on the supplier
				// editor.
				objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra,"Debe ingresar el código de obra");
			}
		}
		#endregion
		//************************************************************************
		
		#region objZalvovexNumericEditorCodigoProveedor_Leave
		//************************************************************************
		private void objZalvovexNumericEditorCodigoProveedor_Leave(object sender, System.EventArgs e)
		{
			// Validates the typed supplier against the price requests of the current work; the
			// name is filled only when the pair exists.
			if (!objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
			{
				if (!(objZalvovexNumericEditorCodigoProveedor.Value).Equals(DBNull.Value) && Tablas.G12ProSu.ExisteProveedorPedidoPrecio(objZalvovexTextEditorCodigoObra.Text.Trim(), Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value), BBDDOrathor.GetConexionPrincipal()))
				{
					objZalvovexTextEditorNombreProveedor.Text = RePro.NombreCompleto(Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value), BBDDOrathor.GetConexionPrincipal());
				}
				else
				{
					// Covers both an empty supplier and a supplier with no price request for the
					// work.
					objErrorProviderCodigoProveedor.SetError(objZalvovexNumericEditorCodigoProveedor,"El proveedor no esta asignado a esa obra");
				}
			}
			else
			{
				objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra,"Debe ingresar el código de obra");
			}
		}
		#endregion
		//************************************************************************

		#region objZalvovexNumericEditorCodigoProveedor_AfterEnterEditMode
		//************************************************************************
		private void objZalvovexNumericEditorCodigoProveedor_AfterEnterEditMode(object sender, System.EventArgs e)
		{
			// Clears the supplier error when editing starts, matching the work and chapter
			// editors.
			objErrorProviderCodigoProveedor.SetError(objZalvovexNumericEditorCodigoProveedor,"");
		}
		#endregion
		//************************************************************************
		
		#region objZalvovexButtonBusquedaCapitulos_Click
		//************************************************************************
		private void objZalvovexButtonBusquedaCapitulos_Click(object sender, System.EventArgs e)
		{
			// Chapter lookup needs both a work code and a supplier code greater than 0; the first
			// chapter returned for that pair is taken.
			objErrorProviderCodigoCapitulo.SetError(objZalvovexTextEditorCodigoCapitulo,"");
			if(!objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
			{
				if(!(objZalvovexNumericEditorCodigoProveedor.Value).Equals(DBNull.Value) && Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value) > 0)
				{
					// obtener coigo y nombre del capitulo  para la obra pasada y el proveedor pasado
					DataTable objDataTable = Busquedas.CapitulosProveedor(objZalvovexTextEditorCodigoObra.Text.Trim(), Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value));
					if(objDataTable.Rows.Count > 0)
					{
						objZalvovexTextEditorCodigoCapitulo.Text = Convert.ToString(objDataTable.Rows[0][0]);
						objZalvovexTextEditorDescripcionCapitulo.Text = Convert.ToString(objDataTable.Rows[0][1]);
					}
					else
					{
						objErrorProviderCodigoCapitulo.SetError(objZalvovexTextEditorCodigoCapitulo, "No existen capitulos para esa obra y proveedor");
					}
				}
				else
				{
					// A supplier of 0 or none is rejected here before any search is run.
					objErrorProviderCodigoProveedor.SetError(objZalvovexNumericEditorCodigoProveedor,"Debe ingresar un codigo de proveedor válido");
				}
			}
			else
			{
				objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra,"Debe ingresar el código de obra");
			}
		}
		#endregion
		//************************************************************************
		
		#region objZalvovexTextEditorCodigoCapitulo_Leave
		//************************************************************************
		private void objZalvovexTextEditorCodigoCapitulo_Leave(object sender, System.EventArgs e)
		{
			// Fills the chapter description from the work, supplier and chapter codes; an empty
			// chapter code does nothing and sets no error.
			string strDescripcion = string.Empty;
			
			if(!objZalvovexTextEditorCodigoCapitulo.Text.Trim().Equals(""))
			{
				strDescripcion = VelvoRia.SQLOrathor.Tablas.Capitulo.Descripcion(objZalvovexTextEditorCodigoObra.Text.Trim(), Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value), objZalvovexTextEditorCodigoCapitulo.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
				// An empty description is taken to mean the chapter does not exist for that work
				// and supplier.
				if(!strDescripcion.Trim().Equals(""))
				{
					objZalvovexTextEditorDescripcionCapitulo.Text = strDescripcion;
				}
				else
				{
					objErrorProviderCodigoCapitulo.SetError(objZalvovexTextEditorCodigoCapitulo,"No existe el capitulo para esa obra y proveedor");
				}
			}
		}
		#endregion
		//************************************************************************

		#region objZalvovexTextEditorCodigoCapitulo_AfterEnterEditMode
		//************************************************************************
		private void objZalvovexTextEditorCodigoCapitulo_AfterEnterEditMode(object sender, System.EventArgs e)
		{
			// Clears the chapter error when editing starts.
			objErrorProviderCodigoCapitulo.SetError(objZalvovexTextEditorCodigoCapitulo,"");
		}
		#endregion
		//************************************************************************

		#region objZalvovexButtonRefrescar_Click
		//************************************************************************
		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			// Reloads and recolours the grid only if the header passes validation, then clears any
			// earlier grid validation message.
			FormateoDatosGrilla();
			objErrorProviderGridIntroduccionCondiciones.SetError(objZalvovexWinGrid_CondicionesRecibidas, "");
		}
		#endregion
		//************************************************************************


		#region ComprobacionesErrorProvider
		//**************************************************************************
		#region Evento que realiza las comprobaciones del error provider
		
		/// <summary>
		/// Evento que realiza las comprobaciones del error provider
		/// </summary>
		/// <returns>
		/// Retorna un error con un codigo general de error o true en otro caso
		/// </returns>
		private bool ComprobacionesErrorProvider()
		{
			// Validates the three header fields and sets one error per field; returns false if any
			// check fails. The three errors are cleared first so only current problems show.
			bool bRetorno = true;

			objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra, "");
			objErrorProviderCodigoProveedor.SetError(objZalvovexNumericEditorCodigoProveedor,"");
			objErrorProviderCodigoCapitulo.SetError(objZalvovexTextEditorCodigoCapitulo, "");
			if(objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
			{
				objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra, "Debe introducir el código de la Obra");
				bRetorno = false;
			}
			if(objZalvovexNumericEditorCodigoProveedor.Value == null)
			{
				objErrorProviderCodigoProveedor.SetError(objZalvovexNumericEditorCodigoProveedor, "Debe introducir el código del Proveedor");
				bRetorno = false;
			}
			if(objZalvovexTextEditorCodigoCapitulo.Text.Trim().Equals(""))
			{
				objErrorProviderCodigoCapitulo.SetError(objZalvovexTextEditorCodigoCapitulo, "Debe introducir el código del Capítulo");
				bRetorno = false;
			}

			// Existence checks run even when a field is empty, so an empty field can end up with
			// the "does not exist" message instead of the "must enter" one.
			if(!Tablas.Obra.Existe(objZalvovexTextEditorCodigoObra.Text, BBDDOrathor.GetConexionPrincipal()))
			{
				objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra, "No existe ninguna Obra con este código");
				bRetorno = false;
			}

			if(!Tablas.RePro.Existe(Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value), BBDDOrathor.GetConexionPrincipal()))
			{
				objErrorProviderCodigoProveedor.SetError(objZalvovexNumericEditorCodigoProveedor, "No existe ningún Proveedor con este código");
				bRetorno = false;
			}

			// The chapter is checked against the work only; the supplier is not part of this
			// check.
			if(!Tablas.Capitulo.Existe(objZalvovexTextEditorCodigoObra.Text.Trim(), objZalvovexTextEditorCodigoCapitulo.Text.Trim(), BBDDOrathor.GetConexionPrincipal()))
			{
				objErrorProviderCodigoCapitulo.SetError(objZalvovexTextEditorCodigoCapitulo, "No existe ningún Capítulo con este código");
				bRetorno = false;
			}
			
			return bRetorno;
		}
		
		#endregion
		//**************************************************************************
		#endregion

		#region FormateoDatosGrilla
		//************************************************************************
		/// <summary>
		/// Rellena el status bar con una cadena en función de unos cuantos parámetros y da el formato a las filas en funcion
		/// de una serie de parametros
		/// </summary>
		private void FormateoDatosGrilla()
		{
			// Nothing happens when the header is invalid: the grid keeps its current rows and the
			// error icons explain why.
			if(ComprobacionesErrorProvider())
			{
				// llenar la descripción de la captura
				objZalvovexStatusBar.Panels[0].Text = "Subcontratación por Descompuesto";
				// The status text defaults to subcontracting by decomposed item; it switches to by
				// chapter when any of the five chapter marks (labour, machinery, material, item,
				// total) equals 1. Each mark is a separate database query.
				if(Capitulo.MarcadoManoObra(objZalvovexTextEditorCodigoObra.Text.Trim(), objZalvovexTextEditorCodigoCapitulo.Text.Trim(), BBDDOrathor.GetConexionPrincipal()) == 1
					|| Capitulo.MarcadoMaquinaria(objZalvovexTextEditorCodigoObra.Text.Trim(), objZalvovexTextEditorCodigoCapitulo.Text.Trim(), BBDDOrathor.GetConexionPrincipal()) == 1
					||	Capitulo.MarcadoMaterial(objZalvovexTextEditorCodigoObra.Text.Trim(), objZalvovexTextEditorCodigoCapitulo.Text.Trim(), BBDDOrathor.GetConexionPrincipal()) == 1
					|| Capitulo.MarcadoPartida(objZalvovexTextEditorCodigoObra.Text.Trim(), objZalvovexTextEditorCodigoCapitulo.Text.Trim(), BBDDOrathor.GetConexionPrincipal()) == 1
					||	Capitulo.MarcadoTotal(objZalvovexTextEditorCodigoObra.Text.Trim(), objZalvovexTextEditorCodigoCapitulo.Text.Trim(), BBDDOrathor.GetConexionPrincipal()) == 1)
				{
					objZalvovexStatusBar.Panels[0].Text = "Subcontratación por Capítulo";
				}

				// iniciar colores
				InitializeForm();
				// InitializeForm, called just above, has rebuilt the grid from the current header;
				// each row is now given a state, an appearance and an edit mode.
				BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
				EstadoDescompSubcontrata estadoDescompuesto;
				foreach(UltraGridRow objROW in objZalvovexWinGrid_CondicionesRecibidas.Rows)
				{
					// A row with no reception date is still waiting for a price: it is editable
					// and marked as price requested.
					if(objBBDD.IsNulo(objROW.Cells["FeRecepc"].Value, System.Type.GetType("System.DateTime")))
					{
						objROW.Activation = Activation.AllowEdit;
						objZalvovexGridSoloClass.setAparienciaCeldasFila(objROW, Apariencias.GetApariencia(EstadoArticulo.PedidoPrecio));
						objROW.Cells["EstadoDescompuesto"].Value = EstadoArticulo.PedidoPrecio.ToString();
					}
					else
					{
						// Rows with a reception date get their state from the subcontracting data
						// for the work, chapter, decomposed code and unit type of the row.
						estadoDescompuesto = EstructuraLogica.Subcontratas.GetEstadoDescompuesto(objZalvovexTextEditorCodigoObra.Text.Trim(), objZalvovexTextEditorCodigoCapitulo.Text.Trim(), Convert.ToString(objROW.Cells["ParDesCod"].Value),
							Enumerados.ToTipoUnitario(Convert.ToString(objROW.Cells["TipoSubc"].Value).ToString().Trim()), objBBDD);
						
						// The state and the appearance key are different enum types, so they are
						// compared by name; a received price stays editable.
						if(estadoDescompuesto.ToString()==EstadoArticulo.RecibidoPrecio.ToString())
						{
							objROW.Activation = Activation.AllowEdit;
							objZalvovexGridSoloClass.setAparienciaCeldasFila(objROW, Apariencias.GetApariencia(EstadoArticulo.RecibidoPrecio));
							objROW.Cells["EstadoDescompuesto"].Value = estadoDescompuesto.ToString();
						}
						else
						{
							// Every other state locks the row (Disabled) and uses that state's
							// appearance, so later stages cannot be edited here.
							objROW.Cells["EstadoDescompuesto"].Value = estadoDescompuesto.ToString();
							objZalvovexGridSoloClass.setAparienciaCeldasFila(objROW, Apariencias.GetApariencia(estadoDescompuesto));
							objROW.Activation = Activation.Disabled;
						}
					}
				}
			}
		}
		#endregion
		//************************************************************************
		
		#region sonTodasCeldasVacias
		/// <summary>
		/// Comprueba si todas las celdas están vacías de una fila (a excepción de las que estan escondidas)
		/// </summary>
		private bool sonTodasCeldasVacias(UltraGridRow objROW)
		{
			// Returns true when every visible cell is null, DBNull or only spaces; hidden columns
			// are ignored, and a row with no visible cells counts as empty.
			bool vacia = true;

			foreach(UltraGridCell celda in objROW.Cells)
			{
				if(!celda.Column.Hidden)
				{
					vacia = vacia && (celda.Value == null || celda.Value == DBNull.Value || ((celda.Value != DBNull.Value) && (celda.Value.ToString().Trim() == "")));
				}
			}

			return vacia;
		}
		#endregion
		//************************************************************************

		#region ValidarDatosGrid
		//************************************************************************
		private bool ValidarDatosGrid()
		{
			// Checks every row and collects all errors into one message on the grid's error icon
			// instead of stopping at the first; returns false if any row failed.
			string strTotalErrores = "";
			string strErrorEnFila = "";
			int intNumFila = 0;
			string strCodigo = string.Empty;
			bool resultado = true;
			for(int j=0;j<=this.objZalvovexWinGrid_CondicionesRecibidas.Rows.Count-1;j++)
			{
				UltraGridRow objRow = this.objZalvovexWinGrid_CondicionesRecibidas.Rows[j];
				// Only the last row is skipped, and only when all its visible cells are empty;
				// blank rows elsewhere are still validated.
				if (!(j == this.objZalvovexWinGrid_CondicionesRecibidas.Rows.Count-1 && sonTodasCeldasVacias(objRow)))
				{
					// Rows are numbered from 1 in the message, counting only validated rows.
					intNumFila ++;
					strErrorEnFila = "";

					#region comprobacion de f. pago
					// Payment method and VAT codes are checked only when filled; an empty code is
					// accepted.
					if(objRow.Cells["FPCod"].Text.Trim()!="")
					{
						strCodigo = objRow.Cells["FPCod"].Text.Trim();
						if(!Tablas.FPago.Existe(strCodigo, BBDDOrathor.GetConexionPrincipal()))
						{
							strErrorEnFila += "   F. Pago: "+ objRow.Cells["FPCod"].Text +" ingresado en la  Columna \"F. Pago\" no es valido \n";
						}
					}
					#endregion

					#region comprobacion de Iva
					if(objRow.Cells["Iva"].Text.Trim()!="")
					{
						strCodigo = objRow.Cells["Iva"].Text.Trim();
						if(!Tablas.Ivas.Existe(strCodigo, BBDDOrathor.GetConexionPrincipal()))
						{
							strErrorEnFila += "   I.V.A.: "+ objRow.Cells["Iva"].Text +" ingresado en la  Columna \"I.V.A.\" no es valido \n";
						}
					}
					#endregion
					
					#region comprobacion de retencion
					if(!objRow.Cells["PorcRet"].Text.Trim().Equals(string.Empty))
					{
						// Convert.ToInt32 rounds decimals to the nearest integer with ties to even
						// before comparing, so 100.4 and 100.5 pass while 100.6 becomes 101 and is
						// reported as above 100%.
						if(Convert.ToInt32(objRow.Cells["PorcRet"].Value)>100)
						{
							strErrorEnFila += "   Retención: "+ objRow.Cells["PorcRet"].Text +" ingresado en la  Columna \"Retención\" es un valor mayor al 100% \n";
						}
					}
					#endregion

					#region descuento
					// Discount and advance follow the same rule as retention: only a filled value
					// above 100 after rounding is an error.
					if(!objRow.Cells["Descuento"].Text.Trim().Equals(string.Empty))
					{
						if(Convert.ToInt32(objRow.Cells["Descuento"].Value)>100)
						{
							strErrorEnFila += "   Descuento: "+ objRow.Cells["Descuento"].Text +" ingresado en la  Columna \"Descuento\" es un valor mayor al 100% \n";
						}
					}
					if(!objRow.Cells["Anticipo"].Text.Trim().Equals(string.Empty))
					{
						if(Convert.ToInt32(objRow.Cells["Anticipo"].Value)>100)
						{
							strErrorEnFila += "   Anticipo: "+ objRow.Cells["Anticipo"].Text +" ingresado en la  Columna \"Anticipo\" es un valor mayor al 100% \n";
						}
					}
					#endregion

					// A row's messages are added under a "Fila n:" heading only when that row has
					// at least one error.
					if(strErrorEnFila!="")
					{
						strTotalErrores = strTotalErrores +"Fila "+ Convert.ToString(intNumFila) +":\n"+ strErrorEnFila;
					}
				}
			}

			// An empty message clears the grid error icon; any text shows it and makes the method
			// return false.
			if(!strTotalErrores.Equals(""))
			{
				objErrorProviderGridIntroduccionCondiciones.SetError(objZalvovexWinGrid_CondicionesRecibidas, strTotalErrores);
				resultado = false;
			}
			else
			{
				objErrorProviderGridIntroduccionCondiciones.SetError(objZalvovexWinGrid_CondicionesRecibidas, "");
			}
			if(!strTotalErrores.Equals(""))
			{
				objErrorProviderGridIntroduccionCondiciones.SetError(objZalvovexWinGrid_CondicionesRecibidas, strTotalErrores);
				resultado = false;
			}
			else
			{
				objErrorProviderGridIntroduccionCondiciones.SetError(objZalvovexWinGrid_CondicionesRecibidas, "");
			}

			return resultado;
		}
		#endregion
		//************************************************************************
	
		#region objZalvovexGridSoloClass_GridUpdateValue
		//************************************************************************
		/// <summary>
		/// Controla la actualización de los valores en grilla. Si se ha modificado el valor en el campo del IVA en una celda,
		/// este mismo valor se replica en las celdas de la misma columna de las filas con los estados indicados, con el fin de mantener una homogeneidad en el valor
		/// </summary>
		private void objZalvovexGridSoloClass_GridUpdateValue(object sender, Zalvovex.Interfaces.ZalvovexGridBaseClass.GridUpdateValueEventArgs e)
		{
			// Runs only when the updated row's VAT cell is the active cell, so the copying below,
			// which writes other rows, does not trigger itself again through this check.
			if (objZalvovexWinGrid_CondicionesRecibidas.Rows.Count > 0 && e.Cell != null && e.Cell.Row.Cells["Iva"].IsActiveCell)
			{
				string vIva = e.Cell.Row.Cells["Iva"].Text.ToString().Trim();
				// A cleared VAT value is not spread to other rows.
				if (!vIva.Equals(string.Empty))
				{
					foreach (UltraGridRow objROW in this.objZalvovexWinGrid_CondicionesRecibidas.Rows)
					{
						// The VAT value is copied into every row whose state name equals one of
						// the two states picked by the enumeration converter, including the edited
						// row.
						if (objROW.Cells["EstadoDescompuesto"].Value.ToString() == Enumerados.ToEstadoDescompSubcontrata(3).ToString() || objROW.Cells["EstadoDescompuesto"].Value.ToString() == Enumerados.ToEstadoDescompSubcontrata(2).ToString())
						{
							objROW.Cells["Iva"].Value = Convert.ToString(vIva);
						}
					}
				}
			}
		}
		#endregion
		//************************************************************************		
		
		#region objZalvovexWinGrid_CondicionesRecibidas_ClickCellButton
		//************************************************************************
		private void objZalvovexWinGrid_CondicionesRecibidas_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// Cell buttons work only in rows whose state name matches one of two values of the
			// article-state converter; other rows ignore the click.
			if ((e.Cell.Row.Cells["EstadoDescompuesto"].Value.ToString() == Enumerados.ToEstadoArticulo(3).ToString()) || (e.Cell.Row.Cells["EstadoDescompuesto"].Value.ToString() == Enumerados.ToEstadoArticulo(2).ToString()))
			{
				// forma de pago
				if(e.Cell.Column.Key.ToUpper().Equals("FPCOD"))
				{
					//obtener formas de pago configuradas y escoger la primera
					DataTable objDataTable = Busquedas.FormasDePago();
					if (objDataTable.Rows.Count > 0)
					{
						// The search result's first row is used, its column 0 trimmed and written
						// into the clicked row.
						this.objZalvovexWinGrid_CondicionesRecibidas.Rows[e.Cell.Row.Index].Cells["FPCod"].Value = Convert.ToString(objDataTable.Rows[0][0]).Trim();
					}
				}

				// ivas
				if(e.Cell.Column.Key.ToUpper().Equals("IVA"))
				{
					//obtener los ivas configurados y escoger el primero
					DataTable objDataTable = Busquedas.Ivas();
					if (objDataTable.Rows.Count > 0)
					{
						// Same rule for VAT: the first code of the search is written into the
						// clicked row.
						this.objZalvovexWinGrid_CondicionesRecibidas.Rows[e.Cell.Row.Index].Cells["Iva"].Value = Convert.ToString(objDataTable.Rows[0][0]).Trim();
					}
				}
			}
		}
		#endregion
		//************************************************************************
			
		#region objZalvovexButtonConfirmar_Click
		//************************************************************************
		private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
		{
			// Nothing is saved when any row fails validation; the errors stay on the grid icon.
			if (this.ValidarDatosGrid())
			{
				// After the helper's Confirmar, FormateoDatosGrilla rereads the header and
				// rebuilds the grid, so rows whose state changed get their new colour and lock.
				objZalvovexGridSoloClass.Confirmar();
				FormateoDatosGrilla();
			}
		}
		#endregion
		//************************************************************************
			
		#region objZalvovexWinGrid_CondicionesRecibidas_AfterCellUpdate
		//************************************************************************
		private void objZalvovexWinGrid_CondicionesRecibidas_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// Writes made by this handler set the block flag first, so the AfterCellUpdate events
			// they raise are ignored instead of copying values again.
			if (!bBloqueoAfterCellUpdate)
			{
				if (e.Cell.Column.Key.ToUpper().Equals("IMPORTE"))
				{
					BloquearAfterCellUpdate();
					// Typing a price stamps the reception date with today's date and no time part.
					this.objZalvovexWinGrid_CondicionesRecibidas.Rows[e.Cell.Row.Index].Cells["FERECEPC"].Value = System.DateTime.Now.Date;
					DesbloquearAfterCellUpdate();
				}
				if (e.Cell.Column.Key.ToUpper().Equals("FPCOD"))
				{
					// The new payment method is copied to every row whose state name matches one
					// of the two subcontracting states; the flag is set and cleared around each
					// row.
					string valFPCOD = this.objZalvovexWinGrid_CondicionesRecibidas.Rows[e.Cell.Row.Index].Cells["FPCOD"].Value.ToString();
					foreach (UltraGridRow objROW in this.objZalvovexWinGrid_CondicionesRecibidas.Rows)
					{
						BloquearAfterCellUpdate();
						if (objROW.Cells["EstadoDescompuesto"].Value.ToString() == Enumerados.ToEstadoDescompSubcontrata(3).ToString() || objROW.Cells["EstadoDescompuesto"].Value.ToString() == Enumerados.ToEstadoDescompSubcontrata(2).ToString())
						{
							objROW.Cells["FPCOD"].Value = valFPCOD;
						}
						DesbloquearAfterCellUpdate();
					}
				}

				if (e.Cell.Column.Key.ToUpper().Equals("RETENCIO"))
				{
					// The value from a column keyed RETENCIO is copied to every row, with no state
					// filter.
					decimal valRETENCIO = Convert.ToDecimal(this.objZalvovexWinGrid_CondicionesRecibidas.Rows[e.Cell.Row.Index].Cells["RETENCIO"].Value);
					foreach (UltraGridRow objROW in this.objZalvovexWinGrid_CondicionesRecibidas.Rows)
					{
						BloquearAfterCellUpdate();
						objROW.Cells["RETENCIO"].Value = valRETENCIO;
						DesbloquearAfterCellUpdate();
					}
				}
				if (e.Cell.Column.Key.ToUpper().Equals("ANTICIPO"))
				{
					// The advance is copied only to rows in the same two states used for the
					// payment method.
					decimal valANTICIPO = Convert.ToDecimal(this.objZalvovexWinGrid_CondicionesRecibidas.Rows[e.Cell.Row.Index].Cells["ANTICIPO"].Value);
					foreach (UltraGridRow objROW in this.objZalvovexWinGrid_CondicionesRecibidas.Rows)
					{
						BloquearAfterCellUpdate();
						if (objROW.Cells["EstadoDescompuesto"].Value.ToString() == Enumerados.ToEstadoDescompSubcontrata(3).ToString() || objROW.Cells["EstadoDescompuesto"].Value.ToString() == Enumerados.ToEstadoDescompSubcontrata(2).ToString())
						{
							objROW.Cells["ANTICIPO"].Value = valANTICIPO;
						}
						DesbloquearAfterCellUpdate();
					}
				}
				if (e.Cell.Column.Key.ToUpper().Equals("AVALACEP"))
				{
					// The guarantee-accepted check value is turned into a short and copied to
					// every row, with no state filter.
					short valAVALACEP = Convert.ToInt16(this.objZalvovexWinGrid_CondicionesRecibidas.Rows[e.Cell.Row.Index].Cells["AVALACEP"].Value);
					foreach (UltraGridRow objROW in this.objZalvovexWinGrid_CondicionesRecibidas.Rows)
					{
						BloquearAfterCellUpdate();
						objROW.Cells["AVALACEP"].Value = valAVALACEP;
						DesbloquearAfterCellUpdate();
					}
				}
			}
		}
		#endregion
		//************************************************************************

		#region Bloquear y desbloquear AfterCellUpdate
		private void BloquearAfterCellUpdate()
		{
			// Set before a programmatic cell write; each write in the handler pairs it with
			// DesbloquearAfterCellUpdate.
			this.bBloqueoAfterCellUpdate = true;
		}

		/// <summary>
		/// Cleared right after the write so the user's next edit is handled normally.
		/// </summary>
		private void DesbloquearAfterCellUpdate()
		{
			this.bBloqueoAfterCellUpdate = false;
		}
		#endregion

		#region objZalvovexButtonSalir_Click
		//************************************************************************
		private void objZalvovexButtonSalir_Click(object sender, System.EventArgs e)
		{
			// Closing raises FormClosing and Closed, and both release the form's reference in the
			// module.
			this.Close();
		}
		#endregion
		//************************************************************************

		#region FormIntroduccionCondicionesRecibidasSubcontratas_FormClosing
		//************************************************************************
		private void FormIntroduccionCondicionesRecibidasSubcontratas_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Releases the module's reference by form name already while closing; Closed repeats
			// the call.
			Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.LiberarReferencia(this.Name);
		}
		#endregion
		//************************************************************************

		#endregion //eventos

		#region Métodos públicos
		
		#region SetScreenId
		/// <summary>
		/// Metodo para añadir el codigo de pantalla al titulo de la ventana.
		/// </summary>
		public void setScreenId()
		{
			// The screen id is built from module code "12" and this screen's id, and its text is
			// appended to the current window title.
			VelvoRia.WinForms.Util.ScreenId Id = new ScreenId( "12", "1200175" );
			Text += Id;
		}
		#endregion

		#endregion
	}
}
