using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zalvovex.BasesDatos;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Contabilidad;
using VelvoRia.WinForms.MenuPrincipal.Loaders;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using Zalvovex.WinForms.Searchs.Implementations.Contabilidad;
using Infragistics.Win.UltraWinGrid;
using VelvoRia.LogicaNegocio;
using ORATHOR.Comunicacion;
using Zalvovex.WinForms.Searchs.Generic;

namespace ORATHOR.ModuloComunes.Ficheros.Provincias
{
	/// <summary>
	/// Formulario para el mantenimiento de un fichero que contiene Provincias.
	/// Esta clase tiene una referencia a la clase que contiene los datos que contiene la aplicación cargados
	/// desde la capa de acceso a datos y por otra parte también recibe las notificaciones de cambio desde la capa inferior.
	/// Asimismo tiene un mecanismo para un posible refresco de los datos.
	/// </summary>
	public partial class ProvinciasBoundForm : System.Windows.Forms.Form, IScreenId
	{
		/// <summary>
		/// Referencia a la interfaz Core.
		/// </summary>
		/// <remarks>
		/// Gracias a utilizar la Interfaz Core, la clase interna Core, que la implementa, es dependiente de cliente, nosotros podemos
		/// proporcionar una clase híbrida entre Web y Windows sin que afecte a los formularios.
		/// </remarks>
		private ICore objCore;

		/// <summary>
		/// Objeto que gestiona el control ultraGrid.
		/// </summary>
		private ZalvovexUltraGridManager objUltraGridManager;
		private BusinessContainer<Provincia> objProvinciaContainer;
        
		/// <summary>
		/// Constructor de la clase. Inicialmente carga los idiomas en el formulario con el código de pantalla proporcionado,
		/// después inicializa un gestor para trabajar con el grid Ultragrid, nuevo desde .NET y lo configura.
		/// Asimismo recoge el evento de que un objeto ya está bloqueado lanzado desde dentro de la capa del Core, recibido
		/// como un callback en el core y relanzaado desde él al cliente.
		/// </summary>
		public ProvinciasBoundForm()
		{
			InitializeComponent();

			//regionalizar controles (carga los idiomas en el programa)
			Regionalizar.recorrerControles(this, "0200096", DatosUser.Idioma);

			// Runs after regionalizing, so the id is added to the title as it stands at that
			// point.
			setScreenId(); // codigo de diseño de la pantalla encontrado en la ayuda.

			objUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGrid_provincias);
			objUltraGridManager.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
		}

		/// <summary>
		/// Método para inicializar la rejilla ultraGrid con las columnas que se deseen visibles, establecer para cada
		/// columna el tipo de la propiedad que representa, su Valuelist -si lo admite-, su máximo número de caracteres
		/// así como sus tamaños mínimo, máximo y por defecto.
		/// </summary>
		private void InitializeGrid()
		{
			//Creamos esta conexión para el manager
			BBDD myCnn = BBDDOrathor.GetConexionPrincipal();

			// Places the error icon at the grid's top right corner, 2 pixels out.
			errorProviderProvincia.SetIconAlignment(this.objZalvovexWinGrid_provincias, ErrorIconAlignment.TopRight);
            errorProviderProvincia.SetIconPadding(this.objZalvovexWinGrid_provincias, 2);

			// The same objColumnInfo is filled and added once per column, so each setting carries
			// into the next column unless it is overwritten.
			ZalvovexUltraGridManager.StructColumnInfo objColumnInfo;
			//*** Columnas primarias de la banda 0 ***
			objColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();
			objColumnInfo.BandName = "Provincia";
			objColumnInfo.ColHAlignment = ColHAlignment.Center;
			objColumnInfo.AllowFiltering = true;
			objColumnInfo.AllowGrouping = false;
			objColumnInfo.AllowSummary = AllowRowSummaries.True;

			objColumnInfo.ColumnName = "REGIACOD";
			objColumnInfo.ColumnCaption = "Código";
			objColumnInfo.Autonumeric = false;
			objColumnInfo.MaxLength = 10;
			objColumnInfo.MinWidth = 30;
			objColumnInfo.Width = 60;
			objColumnInfo.MaxWidth = 150;

			objUltraGridManager.AddVisibleColumn(objColumnInfo);

			objColumnInfo.ColumnName = "REGIDEN";
			objColumnInfo.ColumnCaption = "Denominación";
			objColumnInfo.MaxLength = 30;
			objColumnInfo.MinWidth = 100;
			objColumnInfo.Width = 170;
			objColumnInfo.MaxWidth = 200;

			objUltraGridManager.AddVisibleColumn(objColumnInfo);

			objColumnInfo.ColumnName = "PAISCOD";
			objColumnInfo.ColumnCaption = "País";
			objColumnInfo.MaxLength = 10;
			objColumnInfo.MinWidth = 100;
			objColumnInfo.Width = 170;
			objColumnInfo.MaxWidth = 200;

			objColumnInfo.ValueList = Combos.CargarComboPaises(myCnn);

			objUltraGridManager.AddVisibleColumn(objColumnInfo);

			objColumnInfo.ColumnName = "ZTCOD";
			objColumnInfo.ColumnCaption = "Zona Tributaria";
            // Cleared so the zone column does not inherit the country list set just before.
            objColumnInfo.ValueList = null;
            objColumnInfo.MaxLength = 5;
			objColumnInfo.MinWidth = 30;
			objColumnInfo.Width = 60;
			objColumnInfo.MaxWidth = 150;
            

			objColumnInfo.EditButton = true;
			objUltraGridManager.AddVisibleColumn(objColumnInfo);

			objColumnInfo.ColumnName = "Descripcion";
			objColumnInfo.ColumnCaption = "Descripción";
			// Turned off so only the zone column gets the search button.
			objColumnInfo.EditButton = false;
			objColumnInfo.MinWidth = 100;
			objColumnInfo.Width = 170;
			objColumnInfo.MaxWidth = 200;
			// This column is filled by InitializeRow and by the search dialog, and it is read-only
			// so the user cannot type into it.
			objColumnInfo.ExternalColumn = true;
			objColumnInfo.ReadOnly = true;

			objUltraGridManager.AddVisibleColumn(objColumnInfo);

			// CoreAccess and SetSource must both be set before Start, as the refresh handler also
			// does.
			objUltraGridManager.CoreAccess = GetCore();
			objUltraGridManager.SetSource(objProvinciaContainer);
			objUltraGridManager.Start();
		}

		/// <summary>
		/// Método que comprueba si objCore ha sido inicializado y lo inicializa en caso contrario, tras ello
		/// devuelve la referencia a dicho objeto.
		/// </summary>
		/// <returns>Referencia a la Interfaz Core, con la capa lógica.</returns>
		private ICore GetCore()
		{
			// Created on first use, so every handler on this form shares one Core until
			// DisposeCore.
			if (objCore == null)
				objCore = CoreFactory.createCore();

			return objCore;
		}

		/// <summary>
		/// Método que libera la memoria del objeto objCore en caso de que ya ha sido instanciado.
		/// </summary>
		private void DisposeCore()
		{
			if ( objCore != null )
				objCore.Dispose();
		}

		/// <summary>
		/// Método que añade al título de este formulario un ScreenId con el código de pantalla fijado
		/// en este método.
		/// </summary>
		public void setScreenId()
		{
			// Uses the same screen code as the Regionalizar call in the constructor; keep both
			// codes equal.
			ScreenId objScreenId = new ScreenId("02", "0200096");
			this.Text = this.Text + objScreenId;
		}

		/// <summary>
		/// Método que obtiene con el Core todos los datos de provincias a mostrar en el formulario y prepara la rejilla ultraGrid.
		/// </summary>
		/// <param name="sender">Control que envía el evento</param>
		/// <param name="e">Datos con eventos sobre el evento.</param>
		private void ProvinciasBoundForm_Load(object sender, EventArgs e)
		{
			// The container must be loaded before InitializeGrid, which hands it to the grid
			// manager.
			objProvinciaContainer = GetCore().readProvincia("", -1);
			InitializeGrid();
		}

		/// <summary>
		/// Método que obtiene el evento de cierre del Formulario. Si hay datos modificados, finaliza
		/// la edición de la celda abierta y guarda los cambios en la base de datos; si tras guardar
		/// quedan datos erróneos no deja cerrar el formulario.
		/// Si se cierra, llama a DisposeCore y libera el formulario.
		/// </summary>
		/// <param name="sender">Control que envía el evento</param>
		/// <param name="e">Datos con eventos sobre el evento.</param>
		private void ProvinciasBoundForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			Boolean cancelar = false;
			//Esto finaliza la edicion de la celda si hubiera una abierta
			if (objUltraGridManager.HasModifiedData)
			{
				// Ends any open cell edit first, so the value being typed reaches the row before
				// SaveToDataBase runs.
				objUltraGridManager.Grid.PerformAction(UltraGridAction.ExitEditMode);

				DialogResult dr;
				dr = DialogResult.Yes;
				// The result is fixed to Yes, so modified data is always saved when the form
				// closes, without asking the user.
				switch (dr)
				{
					case DialogResult.Yes:
						objUltraGridManager.SaveToDataBase();

						// If errors remain after saving, closing is cancelled and the Core is kept
						// so the user can correct the rows.
						if (objUltraGridManager.HasDataError)
						{
							e.Cancel = true;
							cancelar = true;
						}
						break;
					default:
						break;
				}

			}
			// The Core is disposed and the form released only when closing goes ahead.
			if (!cancelar)
			{
				DisposeCore();
				Loader.liberarForm(this);
			}
		}

		/// <summary>
		/// Callback llamado desde Core, reenviado al cliente, indicando que se ha 
		/// intentado editar un registro ya bloqueado. El cliente (este formulario) 
		/// es responsable de mostrar o no la información al usuario o extraer más 
		/// datos sobre el elemento bloqueado.
		/// </summary>
		/// <param name="e">Datos asociados al objeto bloqueado</param>
		private void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
		{
			// The cast assumes the blocked object comes from the Provincia container.
			Provincia objProvincia = (Provincia)e.AlreadyBlockedObject;

			ZalvovexMessageBox.Show("Otro usuario está editando el registro correspondiente a esta provincia: " + objProvincia.REGIDEN, "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
		}

		/// <summary>
		/// Método que ante un clic en insertar, inserta una provincia a la rejilla que enlazará con
		/// la base de datos.
		/// </summary>
		/// <param name="sender">Control que envía el evento</param>
		/// <param name="e">Datos con eventos sobre el evento.</param>
		private void objZalvovexButton_insertar_Click(object sender, EventArgs e)
		{
			Provincia objProvincia = GetCore().createProvincia();
			// The code is assigned before the row is added, so the new row already shows it.
			objProvincia.REGICOD =  GetCore().getProvinciaSec();

			objProvinciaContainer.Add(objProvincia);

			objZalvovexWinGrid_provincias.Refresh();
		}

		/// <summary>
		/// Método que ante el clic en refrescar deja sin modificar la rejilla con los datos obtenidos
		/// desde el Core.
		/// </summary>
		/// <param name="sender">Control que envía el evento</param>
		/// <param name="e">Datos con eventos sobre el evento.</param>
		private void objZalvovexButton_refrescar_Click(object sender, EventArgs e)
		{
			// Loads a new container and binds it, replacing the rows shown, including any edits
			// not yet saved.
			objProvinciaContainer = GetCore().readProvincia("", -1);

			objUltraGridManager.SetSource(objProvinciaContainer);
			objUltraGridManager.CoreAccess = GetCore();
			objUltraGridManager.Start();

            // An empty message clears the error icon left from the previous data.
            errorProviderProvincia.SetError(this.objZalvovexWinGrid_provincias, "");

		}

		/// <summary>
		/// Método que se dispara al inicializar cada fila de la rejilla, consulta con el
		/// Core la Zona Tributaria cuyo código figura en la fila y, si existe, llena la columna
		/// de descripción de la rejilla con la descripción de dicha zona tributaria.
		/// </summary>
		/// <param name="sender">Control que envía el evento</param>
		/// <param name="e">Datos con eventos sobre el evento.</param>
		private void objZalvovexWinGrid_provincias_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			try
			{
				// A value that is not a string, such as DBNull, makes this cast throw, and the
				// catch below handles it.
				String objCodZona = (String)e.Row.Cells["ZTCOD"].Value;
				ZonaTributaria objZona;
				// This runs for each initialized row, so every row reads its zone through the
				// Core.
				objZona = GetCore().readZonaTributaria(objCodZona);
				// With an unknown code, the description cell keeps whatever it had.
				if (objZona != null)
				{


					e.Row.Cells["Descripcion"].Value = objZona.ZTDES;
				}
			}
			catch (Exception ex)
			{
				// The error is shown and not rethrown, so the remaining rows still initialize.
				FormException objFormException = new FormException(ex);
				objFormException.Show();
			}

		}

		/// <summary>
		/// Método que ante un clic sobre el botón de la casilla, que en este caso sólo nos interesa en la zona
		/// de zona tributaria, lanza un SearchForm de Zonas Tributarias y mete el valor del código seleccionado en
		/// la celda y su descripción en la columna externa, y guarda los datos en el origen de datos.
		/// </summary>
		/// <param name="sender">Control que envía el evento</param>
		/// <param name="e">Datos con eventos sobre el evento.</param>
		private void objZalvovexWinGrid_provincias_ClickCellButton(object sender, CellEventArgs e)
		{
			// Only the zone column has an edit button; any other column is ignored.
			if (e.Cell != null && e.Cell.Column.Key.Equals("ZTCOD"))
			{
				using (ZonaTributariaSearchForm loForm = new ZonaTributariaSearchForm())
				{
					if (loForm.ShowDialog() == DialogResult.OK)
					{
						// Column 0 of the selected row goes into the code cell and column 1 into
						// the description.
						e.Cell.Value = loForm.getSelectedRow()[0];
						e.Cell.Row.Cells["Descripcion"].Value = loForm.getSelectedRow()[1];
						// Pushes the new cell values into the container; the database is written
						// only when the form closes.
						objUltraGridManager.SaveToDataSource();
						objZalvovexWinGrid_provincias.Refresh();
					}
				}
			}
		}
	}
}
