namespace ORATHOR.ModuloSeguridad.Ficheros.Usuarios.CentroCostosPermitidos
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinMaskedEdit;
	using System.ComponentModel;
	using System.Data;

	using Infragistics.Win.Misc;

	using IxraRex;
	using WelriTor;
	using VelvoRia;
	using VelvoRia.LogicaNegocio;
	using VelvoRia.SQLOrathor;
	using VelvoRia.SQLOrathor.Tablas;
	using VelvoRia.WinForms.Util;
	using VelvoRia.Core.Seguridad;
	using VelvoRia.Core;

	using BrariTor;
	using GarlaVan;
	using Zalvovex.Interfaces;
	using Zalvovex.Interfaces.Util;
	using Zalvovex.WinForms.Util;

	using ORATHOR.Comunicacion;
	using ORATHOR.LogicaDeNegocio;

	/// <summary>
	/// Descripción breve de FormCentroCostosPermitidos.
	/// </summary>
	public class FormCentroCostosPermitidos : System.Windows.Forms.Form, IScreenId
	{
		// Define los campos privados	
		private System.ComponentModel.IContainer components;
		private ZalvovexButton objZalvovexButton_Refrescar;
		private ZalvovexButton objZalvovexButton_Confirmar;
		private ZalvovexButton objZalvovexButton_InsertarLinea;
		private System.Windows.Forms.ErrorProvider objErrorProviderGrid;		
		private ZalvovexGridSoloClass objZalvovexGridSoloClass;
		private ZalvovexWinGrid objZalvovexWinGrid_CentroCostosPermitidos;
		private ZalvovexLabel objZalvovexLabelMensaje;
		
		// Variables que almacenaran los roles de Orathor
		private BusinessContainer<RolOrathor> roles;

		// Variable del core
		private ICore objCore = null;
		/// <summary>
		/// This stays empty unless the constructor that takes a user code is used.
		/// </summary>
		private string objstringUsuario = string.Empty;
		
		/// <summary>
		/// Inicializa una nueva instancia de la clase <see cref="FormCentroCostosPermitidos"/>.
		/// </summary>
		public FormCentroCostosPermitidos()
		{		
			// Inicializa los componentes
			InitializeComponent();
			// Translation runs on the designer title before setScreenId appends the screen id to
			// it.
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0100004",  VelvoRia.LogicaNegocio.DatosUser.Idioma);
			//Asignación del Id de pantalla
			this.setScreenId();
		}	

		/// <summary>
		/// Inicializa una nueva instancia de la clase <see cref="FormCentroCostosPermitidos"/>.
		/// </summary>
		public FormCentroCostosPermitidos(string objstringParUsuario)
		{
			// Inicializa los componentes
			InitializeComponent();
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0100004",  VelvoRia.LogicaNegocio.DatosUser.Idioma);
			//Asignación del Id de pantalla
			this.setScreenId();

			// The user code must be set before InitializeForm, because the grid query filters
			// UserSg3 by it and new rows are stamped with it.
			objstringUsuario = objstringParUsuario;
			this.InitializeForm();
			// This must run after InitializeForm, since it reads the row count loaded by
			// RefrescarGrid.
			VerificarCentrosCostos();
		}
		
		/// <summary>
		/// Libera los recursos que utiliza la instancia
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
				
		/// <summary> 
		/// Método necesario para admitir el Diseñador. No se puede modificar 
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.objZalvovexWinGrid_CentroCostosPermitidos = new ZalvovexWinGrid();
			this.objZalvovexButton_Refrescar = new ZalvovexButton();
			this.objZalvovexButton_Confirmar = new ZalvovexButton();
			this.objZalvovexButton_InsertarLinea = new ZalvovexButton();
			this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexLabelMensaje = new ZalvovexLabel();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_CentroCostosPermitidos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexWinGrid_CentroCostosPermitidos
			// 
			this.objZalvovexWinGrid_CentroCostosPermitidos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.objZalvovexWinGrid_CentroCostosPermitidos.Clave = false;
			this.objZalvovexWinGrid_CentroCostosPermitidos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGrid_CentroCostosPermitidos.Location = new System.Drawing.Point(8, 33);
			this.objZalvovexWinGrid_CentroCostosPermitidos.ModificableDiseño = true;
			this.objZalvovexWinGrid_CentroCostosPermitidos.ModificableHabilitado = true;
			this.objZalvovexWinGrid_CentroCostosPermitidos.ModificableVisible = false;
			this.objZalvovexWinGrid_CentroCostosPermitidos.Name = "objZalvovexWinGrid_CentroCostosPermitidos";
			this.objZalvovexWinGrid_CentroCostosPermitidos.Size = new System.Drawing.Size(597, 319);
			this.objZalvovexWinGrid_CentroCostosPermitidos.SoloLectura = false;
			this.objZalvovexWinGrid_CentroCostosPermitidos.TabIndex = 0;
			this.objZalvovexWinGrid_CentroCostosPermitidos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGrid_CentroCostosPermitidos.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGrid_CentroCostosPermitidos_AfterExitEditMode);
			this.objZalvovexWinGrid_CentroCostosPermitidos.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_CentroCostosPermitidos_ClickCellButton);
			this.objZalvovexWinGrid_CentroCostosPermitidos.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGrid_CentroCostosPermitidos_AfterRowInsert);
			this.objZalvovexWinGrid_CentroCostosPermitidos.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGrid_CentroCostosPermitidos_AfterRowsDeleted);
			// 
			// objZalvovexButton_Refrescar
			// 
			this.objZalvovexButton_Refrescar.Clave = false;
			this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(183, 6);
			this.objZalvovexButton_Refrescar.ModificableDiseño = true;
			this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
			this.objZalvovexButton_Refrescar.ModificableVisible = true;
			this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
			this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(85, 23);
			this.objZalvovexButton_Refrescar.SoloLectura = false;
			this.objZalvovexButton_Refrescar.TabIndex = 11;
			this.objZalvovexButton_Refrescar.Text = "Refrescar";
			this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
			// 
			// objZalvovexButton_Confirmar
			// 
			this.objZalvovexButton_Confirmar.Clave = false;
			this.objZalvovexButton_Confirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(94, 6);
			this.objZalvovexButton_Confirmar.ModificableDiseño = true;
			this.objZalvovexButton_Confirmar.ModificableHabilitado = true;
			this.objZalvovexButton_Confirmar.ModificableVisible = true;
			this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
			this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButton_Confirmar.SoloLectura = false;
			this.objZalvovexButton_Confirmar.TabIndex = 12;
			this.objZalvovexButton_Confirmar.Text = "Confirmar";
			this.objZalvovexButton_Confirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
			// 
			// objZalvovexButton_InsertarLinea
			// 
			this.objZalvovexButton_InsertarLinea.Clave = false;
			this.objZalvovexButton_InsertarLinea.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_InsertarLinea.Location = new System.Drawing.Point(8, 6);
			this.objZalvovexButton_InsertarLinea.ModificableDiseño = true;
			this.objZalvovexButton_InsertarLinea.ModificableHabilitado = true;
			this.objZalvovexButton_InsertarLinea.ModificableVisible = true;
			this.objZalvovexButton_InsertarLinea.Name = "objZalvovexButton_InsertarLinea";
			this.objZalvovexButton_InsertarLinea.Size = new System.Drawing.Size(81, 23);
			this.objZalvovexButton_InsertarLinea.SoloLectura = false;
			this.objZalvovexButton_InsertarLinea.TabIndex = 10;
			this.objZalvovexButton_InsertarLinea.Text = "Insertar";
			this.objZalvovexButton_InsertarLinea.Click += new System.EventHandler(this.objZalvovexButton_InsertarLinea_Click);
			// 
			// objErrorProviderGrid
			// 
			this.objErrorProviderGrid.ContainerControl = this;
			// 
			// objZalvovexLabelMensaje
			// 
			this.objZalvovexLabelMensaje.Clave = false;
			this.objZalvovexLabelMensaje.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelMensaje.Location = new System.Drawing.Point(296, 9);
			this.objZalvovexLabelMensaje.ModificableDiseño = true;
			this.objZalvovexLabelMensaje.ModificableHabilitado = true;
			this.objZalvovexLabelMensaje.ModificableVisible = true;
			this.objZalvovexLabelMensaje.Name = "objZalvovexLabelMensaje";
			this.objZalvovexLabelMensaje.Size = new System.Drawing.Size(312, 16);
			this.objZalvovexLabelMensaje.SoloLectura = false;
			this.objZalvovexLabelMensaje.TabIndex = 14;
			// 
			// FormCentroCostosPermitidos
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(624, 365);
			this.Controls.Add(this.objZalvovexLabelMensaje);
			this.Controls.Add(this.objZalvovexButton_Refrescar);
			this.Controls.Add(this.objZalvovexButton_Confirmar);
			this.Controls.Add(this.objZalvovexButton_InsertarLinea);
			this.Controls.Add(this.objZalvovexWinGrid_CentroCostosPermitidos);
			this.Name = "FormCentroCostosPermitidos";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Centro Costos Permitidos";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormCentroCostosPermitidos_Closing);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_CentroCostosPermitidos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
			this.ResumeLayout(false);

		}

		// Métodos		
		private void InitializeForm()
		{
			// FormCentroCostosPermitidos
			this.StartPosition = FormStartPosition.CenterScreen;
			// Botones
			this.objZalvovexButton_Confirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
			this.objZalvovexButton_Refrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
			this.objZalvovexButton_InsertarLinea.Appearance.Image = Imagenes.GetBotonInsertarLinea();
			
			// Grid de Denominaciones
			this.objErrorProviderGrid.SetIconAlignment(this.objZalvovexWinGrid_CentroCostosPermitidos, ErrorIconAlignment.TopRight);
			this.objErrorProviderGrid.SetIconPadding(this.objZalvovexWinGrid_CentroCostosPermitidos, 2);
			//Creamos un dataset temporal con los datos del grid
			DataSet dataSet = new DataSet();
			//Consulta principal
			string objStringQuery = "SELECT USERCOD,USCCCOD FROM UserSg3 WHERE ";
			//Filtro por usuario
			objStringQuery += BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("USERCOD", objstringUsuario);
			//Enlazar datatable
			this.objZalvovexGridSoloClass = new ZalvovexGridSoloClass(
										ref this.objZalvovexWinGrid_CentroCostosPermitidos, 
										objStringQuery, 
										ref dataSet, 
										false, 		// Esta opción activa la posibilidad de eliminar líneas
										BBDDOrathor.GetConexionPrincipal(),
										new string[]{"UserSg3"});
			// The helper's events are wired before the columns are defined.
			this.objZalvovexGridSoloClass.inicializarEventos();
			//Establecer las propiedades de las columnas
			/*
			 * 1.- NombreColumna: Nombre de la columna en el grid
			 * 2.- CaptionColumna: Etiqueta de texto que se sitúa por encima de cada una
			 * 3.- PosicionXInicial: Posición horizontal con la que aparece
			 * 4.- PosicionXFinal: Posición horizontal máxima con la que puede aparecer
			 * 5.- AnchoInicial: ancho de la columna al inicio
			 * 6.- AnchoMinimo: Anchura mínima con la que puede aparecer
			 * 7.- Flag_ClavePrincipal: cuando es true el campo información como clave principal, no 
			 * permite añadir líneas
			 * 8.- Flag_Editable: Cuando pasamos false, no podremos editar la columna
			 * 9 .- Flag_Visible: Cuando pasamos false, no aparecer visible el campo en pantalla
			*/
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("USERCOD", "Usuario", 80, 50, 140, 10, false, false, false, "Izquierda");
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("USCCCOD", "Cod. C.C.", 130, 50, 190, 5, false, false, true, "Izquierda");
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("Denominacion", "Den. CC Permitida", 200, 50, 726, 300, false, true, true, "Izquierda");
			
			//Inicializar los botones a los que afectará deshabilitar o habilitar el grid
			this.objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(this.objZalvovexButton_Refrescar);
			this.objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(this.objZalvovexButton_InsertarLinea);
			// The helper disables these buttons whenever it disables the grid.
			this.objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(this.objZalvovexButton_Confirmar);
			//Establecer las propiedades de la columna externa Chequeo Externo
			//1.- NombreColumna, nombre de la columna con información relacionada
			//2.- columnaExterna --> true/false
			//3.- VisibFilaExterna --> Indica el número de filas que están visibles de la columna externa
			this.objZalvovexGridSoloClass.setColumnaExterna("Denominacion", true, 2);
				
			System.Collections.ArrayList colColumnasLigadas = new System.Collections.ArrayList();
			System.Collections.ArrayList colColumnasLigadasPadre = new System.Collections.ArrayList();
			
			//Definimos la columna a la que está ligada la columna externa Chequeo Externo
			//1.- NombreColumna, nombre de la columna en el grid
			//2.- Consulta, consulta interna de la columna
			//3.- TablaColumnaNueva, tabla asociada a la columna externa
			//4.- ColumnasLigadas, lista columnas ligadas a la principal
			//5.- ColumnasLigadasPadre, lista columnas principales
			colColumnasLigadas.Add("AdCod1");
			colColumnasLigadasPadre.Add("USCCCOD");
			// Denominacion is looked up from ADMON1.AdDes1 where AdCod1 equals the row's USCCCOD.
			this.objZalvovexGridSoloClass.setParametrosColExterna("Denominacion", "AdDes1", "ADMON1", colColumnasLigadas, colColumnasLigadasPadre);
			
			this.objZalvovexGridSoloClass.setBotonEditar("USCCCOD", Imagenes.GetBotonBuscarConcreto());

			// Asignar el elemento ID del grid
			this.objZalvovexGridSoloClass.IdFormulario = "0100004";
			// The grid id is the form id plus "-1", giving "0100004-1".
			this.objZalvovexWinGrid_CentroCostosPermitidos.Tag = "0100004" + "-" + "1";
			this.objZalvovexGridSoloClass.IdGrid = this.objZalvovexWinGrid_CentroCostosPermitidos.Tag.ToString();

			Boolean flagLogin = false;

			RolOrathor rol = null;

			// Obtenemos los roles del usuario
			this.roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);

			// The loop stops at the first role holding permission "0800010". If there are no
			// roles, rol stays null and flagLogin stays false.
			for (int i = 0; (i < this.roles.getSize()) && (flagLogin == false); i++) 
			{
				rol = this.roles.getAt(i);

				// Comprobar si el rol tiene el permiso requerido
				flagLogin = rol.tienePermisos("0800010");
			}

			// Si el rol contiene el permiso correcto se establece dicho rol como defecto para el grid.
			if (flagLogin == true)
			{
				// This is reached only when flagLogin is true, which means rol is the matching
				// role and is not null.
				this.objZalvovexGridSoloClass.IdRol = rol.Codigo;
			}

			// Refrescamos el grid
			this.objZalvovexGridSoloClass.RefrescarGrid();
		}

		/// <summary>
		/// The core is created once on first use and reused for the life of the form.
		/// </summary>
		private VelvoRia.Core.ICore GetCore()
		{
			if (this.objCore == null) 
			{
				this.objCore = VelvoRia.Core.CoreFactory.createCore();
			}
        
			return objCore;
		}

		/// <summary>
		/// Muestra un mensaje de alerta de si desa guardar los cambios realizados en el grid
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		private DialogResult VerificarSiHayCambios(CancelEventArgs e)
		{
			//Verificar si el estado del grid es diferente al estado en la base de datos
			if (this.objZalvovexGridSoloClass != null && !this.objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
			{	
				// The answer is also stored in the form's DialogResult.
				this.DialogResult = ZalvovexMessageBox.Show(this,
					Regionalizar.traducirTexto("¿desea guardar los cambios?"),
					Regionalizar.traducirTexto(this.Text.ToLower()),
					ZalvovexMessageBox.ZalvovexButtons.YesNoCancel,
					ZalvovexMessageBox.ZalvovexIcon.Question);

				return this.DialogResult;
			}
			// None means the grid matches the database. Callers treat None like No.
			return DialogResult.None;
		}

		/// <summary>
		/// Comprueba si el Usuario que estamos dando de alta tiene acceso a todos los cenros de Costos
		/// o por el contrario solo a los que estan en el grid para mostrar un mensaje en el Label del
		/// Formulario.
		/// </summary>		
		private void VerificarCentrosCostos()
		{
			// Sin centros de Costos añadidos
			if(objZalvovexWinGrid_CentroCostosPermitidos.Rows.Count==0)
			{
				// An empty list means the user has unrestricted access. The label is updated only
				// at load and after confirming.
				objZalvovexLabelMensaje.Text=Regionalizar.traducirTexto("El Usuario tiene acceso total a todas los centros de costos");
				objZalvovexLabelMensaje.Appearance.ForeColor=Color.Red;
			}
			else
			{
				objZalvovexLabelMensaje.Text=string.Empty;
			}
		}

		private void objZalvovexButton_InsertarLinea_Click(object sender, System.EventArgs e)
		{
			this.objZalvovexGridSoloClass.CrearFilaVacia();
			// An earlier validation message is cleared once a new row is started.
			this.objErrorProviderGrid.SetError(objZalvovexWinGrid_CentroCostosPermitidos, "");
		}

		/// <summary>
		/// Refresca los datos del grid sin guardarlos en la bbdd
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
		{
			DialogResult result;
			// VerificarSiHayCambios does not read its argument, so a fresh instance is enough
			// here.
			result = VerificarSiHayCambios(new CancelEventArgs());
			
			//refrescamos el grid
			if (result == DialogResult.Yes)
			{
				// When the user answers Yes but validation fails, nothing is saved or reloaded,
				// and the errors stay on the grid. Cancel leaves the grid untouched.
				if (this.ComprobacionesErrorProvider())
				{
					//guardar info en la bbdd
					this.objZalvovexGridSoloClass.Confirmar();
					//refrescamos el grid
					this.objZalvovexGridSoloClass.RefrescarGrid();
					this.objErrorProviderGrid.SetError(objZalvovexWinGrid_CentroCostosPermitidos, "");
				}
			}
			else if (result == DialogResult.No || result == DialogResult.None) 
			{
				// Reloading from the database discards any unsaved edits.
				this.objZalvovexGridSoloClass.RefrescarGrid();
				//Establecemos el ErrorProvider a ""
				this.objErrorProviderGrid.SetError(objZalvovexWinGrid_CentroCostosPermitidos, "");
			}
		}
		
		/// <summary>
		/// Guarda en la base de datos la información del grid y refresca los datos
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
		{
			try
			{
				//LLamamos al método de ComprobacionesErrorProvider()
				if (this.ComprobacionesErrorProvider())	
				{
					//guardar info en la bbdd
					this.objZalvovexGridSoloClass.Confirmar();
					//Verificar si tiene centros de Costo Permitidos
					VerificarCentrosCostos();
				}
			}
			catch (BrariTorException ex)
			{
				Log.LogException(ex);
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
			catch (System.Exception ex)
			{
				Log.LogException(ex);
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
		}

		/// <summary>
		/// Método responsable de hacer las comprobaciones necesarias de las columnas
		/// del grid para informar al usuario de los errores encontrados en cada fila
		/// mediante el error provider.
		/// </summary>
		/// <returns></returns>
		private bool ComprobacionesErrorProvider()
		{
			//devolverá true si no se han producido errores
			bool logTodoOk = true;	
			string stringError = "";
			int intFila = 0;
			//String con el código del centro costos
			string objStringCodigoCCostos = string.Empty;	
			int intControladorError = 0;
			int intControladorEntradasErroneas = 0;

			//Recorremos el grid fila a fila
			foreach(UltraGridRow row in objZalvovexWinGrid_CentroCostosPermitidos.Rows)
			{
				intFila++;
				// This is reset per row, so the "Error en Fila" header is written once per row.
				intControladorEntradasErroneas = 0;
				//Comprobamos si existen valores NUll
				//Comprobamos q la columna USCCCOD no esta vacía 	
				if(row.Cells["USCCCOD"].Value == System.DBNull.Value ) 
				{
					intControladorEntradasErroneas++;
					stringError = stringError + "Error en Fila " + System.Convert.ToString(intFila) + "\n";
					stringError += "   Error : Debe introducir código de  Centro de Costo" + "\n";
				}
				
				//Comprobamos la existencia del USCCCOD
				if (row.Cells["USCCCOD"].Value != DBNull.Value)
				{					
					objStringCodigoCCostos = row.Cells["USCCCOD"].Text;
					//Comprobamos la existencia del centro de costo
					if (!Admon1.Existe(objStringCodigoCCostos.Trim().ToUpper(),BBDDOrathor.GetConexionPrincipal()))
					{						
						if (intControladorEntradasErroneas == 0) 
						{
							stringError = stringError +"Error en Fila " + System.Convert.ToString(intFila) + "\n";
						}
						
						stringError += "   Error : Codigo de Centro de Costo no existe " + "\n";
					}

					objStringCodigoCCostos = string.Empty;
				}
			}
			
			//Comprobamos que no existan duplicados (Para validar que una clave primaria no este repetida)
			//USCCCOD no puede estar duplicado
			intFila = 0;
			objStringCodigoCCostos = string.Empty;

			// This check compares every non-empty code against every row, so its cost grows with
			// the square of the row count.
			foreach(UltraGridRow row1 in objZalvovexWinGrid_CentroCostosPermitidos.Rows)
			{
				//Comprobamos q la columna USCCCOD no esta vacía 
				if (row1.Cells["USCCCOD"].Value != DBNull.Value)
				{					
					objStringCodigoCCostos = row1.Cells["USCCCOD"].Text;

					//Comprobamos que no existan duplicados
					if (logTodoOk)
					{
						foreach(UltraGridRow row2 in objZalvovexWinGrid_CentroCostosPermitidos.Rows)
						{
							// intFila restarts at 0 for each outer row, so it is the 1-based
							// position of row2, and the reported number is the later copy. For
							// codes A, B, A, "Fila Número 3" is reported.
							intFila++;
							if (row2.Cells["USCCCOD"].Text.Trim().ToUpper() == objStringCodigoCCostos.Trim().ToUpper())
							{
								// Every row also matches itself once, so only a count above 1
								// means a duplicate.
								intControladorError++;
								if (intControladorError > 1)
								{
									stringError = stringError + "   Fila Número " + intFila + " \n";
									stringError += "   Error : Registro Duplicado " + "\n";
									logTodoOk = false;
								}
							}
						}
					}

					intControladorError = 0;
					intFila = 0;		
				}
			}

			//Mostramos la ventana con todos los errores encontrados en el grid
			if (!stringError.Equals(""))
			{
				// Any accumulated message, whether for a missing code, a nonexistent code or a
				// duplicate, makes the check fail.
				this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_CentroCostosPermitidos, stringError);
				logTodoOk = false;
			}
			else
			{
				this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_CentroCostosPermitidos, "");
			}

			return logTodoOk;			
		}

		private void objZalvovexWinGrid_CentroCostosPermitidos_ClickCellButton(object sender, CellEventArgs e)
		{
			//Cuando se trate de la columna USCCCOD nos aparecerá la búsqueda de centros de costo
			if (e.Cell.Column.Key.ToUpper().Equals("USCCCOD"))
			{
				DataTable dttSearchData = Busquedas.CentroCosto();
				if (dttSearchData.Rows.Count > 0)
				{
					// Only the first column of the first returned row is used. An empty result
					// leaves the cell unchanged.
					this.objZalvovexWinGrid_CentroCostosPermitidos.Rows[e.Cell.Row.Index].Cells["USCCCOD"].Value = Convert.ToString(dttSearchData.Rows[0][0]).Trim();
					//refrescamos los datos de las columnas externas
					objZalvovexGridSoloClass.RefrescarColumnasExternas();
				}
			}
		}

		private void objZalvovexWinGrid_CentroCostosPermitidos_AfterRowInsert(object sender, RowEventArgs e)
		{
			try
			{
				// This stamps the new row with the edited user so that it is saved under that
				// user's USERCOD.
				this.objZalvovexWinGrid_CentroCostosPermitidos.ActiveRow.Cells["USERCOD"].Value = objstringUsuario;
			}
			catch (BrariTorException ex)
			{
				Log.LogException(ex);
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
			catch (System.Exception ex)
			{
				Log.LogException(ex);
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
		}

		private void objZalvovexWinGrid_CentroCostosPermitidos_AfterExitEditMode(object sender, EventArgs e)
		{			
			//si la columna USCCCOD es diferente de nulo
			if (this.objZalvovexWinGrid_CentroCostosPermitidos.ActiveRow.Cells["USCCCOD"].Value != System.DBNull.Value)
			{
				// Codes are upper-cased on entry, so the stored value matches the upper-cased
				// comparisons in the existence and duplicate checks.
				this.objZalvovexWinGrid_CentroCostosPermitidos.ActiveRow.Cells["USCCCOD"].Value = this.objZalvovexWinGrid_CentroCostosPermitidos.ActiveRow.Cells["USCCCOD"].Value.ToString().ToUpper();
				objZalvovexGridSoloClass.RefrescarColumnasExternas();
			}
		}

		/// <summary>
		/// Muestra un mensaje de alerta confirmando si desea guardar los cambios realizados en el grid
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormCentroCostosPermitidos_Closing(object sender, CancelEventArgs e)
		{
			DialogResult result;
			result = VerificarSiHayCambios(e);

			//guardamos el grid
			if (result == DialogResult.Yes)
			{
				// A failed validation keeps the form open, so invalid rows are never saved on
				// close.
				if (this.ComprobacionesErrorProvider())
				{
					//guardar info en la bbdd
					this.objZalvovexGridSoloClass.Confirmar();						
				}
				else
				{
					//me devuelve el foco al formulario
					this.Activate();
					//si se ha producido error en la validación, no cerramos el formulario
					e.Cancel = true;
				}
			}
			else if (result == DialogResult.Cancel)
			{	//me devuelve el foco al formulario
				this.Activate();
				// Cancel keeps the form open. No and None let it close and discard the changes.
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Metodo responsable de eliminar el error provider al borrar una linea sin haberse
		/// completado la verificación
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexWinGrid_CentroCostosPermitidos_AfterRowsDeleted(object sender, EventArgs e)
		{
			// The error text may refer to row numbers that no longer exist after a deletion, so it
			// is cleared.
			this.objErrorProviderGrid.SetError(objZalvovexWinGrid_CentroCostosPermitidos, "");
		}

		public void setScreenId()
		{
			ScreenId screenId = new ScreenId("01", "0100004");
			// The close prompt uses this title, lower-cased, as its caption, so it includes the
			// screen id.
			this.Text += screenId;
		}
	}
}
