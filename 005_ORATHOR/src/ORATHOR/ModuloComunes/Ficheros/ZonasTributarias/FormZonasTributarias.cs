/*
 * Windows Forms screen for maintaining the ZONTRI table (ZTCOD code, ZTDES description) in one
 * editable grid. The constructor builds the controls, then InitializeForm binds the grid through
 * ZalvovexGridSoloClass to a query on the main connection, adds the two columns, sets the form and
 * grid ids, picks a role of the current user allowed on screen "0200102" and loads the rows.
 * Insert adds an empty row, and Confirm saves only after ComprobacionesErrorProvider accepts every
 * row. Refresh and closing first ask through VerificarSiHayCambios whether pending edits should be
 * saved. All validation messages go to a single ErrorProvider on the grid, which is cleared after
 * inserting, refreshing or deleting rows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using System.Data.SqlClient;
using System.Data.OleDb;


using Infragistics.Win.UltraWinGrid;

using Zalvovex.Interfaces;
using Zalvovex.TiposDatos;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using WelriTor;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core.Util;
using BBDDOrathor = ORATHOR.Comunicacion.BBDDOrathor;
using VelvoRia.Core;

namespace ORATHOR.ModuloComunes.Ficheros.ZonasTributarias
{
	/// <summary>
	/// Descripción breve de FormZonasTributarias.
	/// </summary>
	public class FormZonasTributarias : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
        private WelriTor.ZalvovexButton objZalvovexButton_Refrescar;
		private WelriTor.ZalvovexButton objZalvovexButton_Confirmar;
		private WelriTor.ZalvovexButton objZalvovexButton_InsertarLinea;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_ZonasTributarias;
		private System.Windows.Forms.ErrorProvider objErrorProviderGrid;
		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Roles of the current user, read once in InitializeForm to choose the IdRol given to the
		/// grid helper.
		/// </summary>
		private VelvoRia.Core.BusinessContainer<RolOrathor> roles;
		/// <summary>
		/// Created lazily by GetCore; stays null until the first call.
		/// </summary>
		private VelvoRia.Core.ICore objCore = null;
		/// <summary>
		/// Handles loading, empty rows, change tracking and saving for the grid; created in
		/// InitializeForm, so every handler relies on the constructor having finished.
		/// </summary>
		private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClass;
		
		public FormZonasTributarias()
		{
			
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
			// Must run after InitializeComponent because it uses the grid, buttons and
			// ErrorProvider created there.
			InitializeForm();
			
			// Seteamos el screenId del screen
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0200102", VelvoRia.LogicaNegocio.DatosUser.Idioma);
			// Runs last and appends the screen id to whatever title the previous call left in
			// this.Text.
			setScreenId();
			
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
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexButton_InsertarLinea = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGrid_ZonasTributarias = new WelriTor.ZalvovexWinGrid();
			this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_ZonasTributarias)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexButton_Refrescar
			// 
			this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(183, 8);
			this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
			this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(85, 23);
			this.objZalvovexButton_Refrescar.TabIndex = 17;
			this.objZalvovexButton_Refrescar.Text = "Refrescar";
			this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
			// 
			// objZalvovexButton_Confirmar
			// 
			this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(94, 8);
			this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
			this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButton_Confirmar.TabIndex = 18;
			this.objZalvovexButton_Confirmar.Text = "Confirmar";
			this.objZalvovexButton_Confirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
			// 
			// objZalvovexButton_InsertarLinea
			// 
			this.objZalvovexButton_InsertarLinea.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexButton_InsertarLinea.Name = "objZalvovexButton_InsertarLinea";
			this.objZalvovexButton_InsertarLinea.Size = new System.Drawing.Size(81, 23);
			this.objZalvovexButton_InsertarLinea.TabIndex = 16;
			this.objZalvovexButton_InsertarLinea.Text = "Insertar";
			this.objZalvovexButton_InsertarLinea.Click += new System.EventHandler(this.objZalvovexButton_InsertarLinea_Click);
			// 
			// objZalvovexWinGrid_ZonasTributarias
			// 
			this.objZalvovexWinGrid_ZonasTributarias.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGrid_ZonasTributarias.Location = new System.Drawing.Point(8, 40);
			this.objZalvovexWinGrid_ZonasTributarias.Name = "objZalvovexWinGrid_ZonasTributarias";
			this.objZalvovexWinGrid_ZonasTributarias.Size = new System.Drawing.Size(456, 288);
			this.objZalvovexWinGrid_ZonasTributarias.TabIndex = 19;
			this.objZalvovexWinGrid_ZonasTributarias.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGrid_ZonasTributarias_AfterRowsDeleted);
			// 
			// objErrorProviderGrid
			// 
			this.objErrorProviderGrid.ContainerControl = this;
			// 
			// FormZonasTributarias
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(480, 349);
			this.Controls.Add(this.objZalvovexWinGrid_ZonasTributarias);
			this.Controls.Add(this.objZalvovexButton_Refrescar);
			this.Controls.Add(this.objZalvovexButton_Confirmar);
			this.Controls.Add(this.objZalvovexButton_InsertarLinea);
			this.Name = "FormZonasTributarias";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "A/B/C/M ZonasTributarias";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormZonasTributarias_Closing);
			this.Load += new System.EventHandler(this.FormZonasTributarias_Load);
			this.Closed += new System.EventHandler(this.FormZonasTributariasClosed);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_ZonasTributarias)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Funciones de inicialización
		/// <summary>
		/// Función que inicializa el formulario
		/// </summary>
		private void InitializeForm()
		{
			this.objZalvovexButton_Confirmar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar(); 
			this.objZalvovexButton_Refrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
			this.objZalvovexButton_InsertarLinea.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
			// Propiedades del error provider
			this.objErrorProviderGrid.SetIconAlignment(this.objZalvovexWinGrid_ZonasTributarias, ErrorIconAlignment.TopRight);
			this.objErrorProviderGrid.SetIconPadding(this.objZalvovexWinGrid_ZonasTributarias, 2);
			
			System.Data.DataSet ds = new System.Data.DataSet();
			string strSQL = "SELECT ZTCOD,ZTDES FROM ZONTRI order by ZTDES";
			// The final argument names the ZONTRI table, matching the FROM clause of the query;
			// the DataSet is passed by reference to the helper.
			objZalvovexGridSoloClass = new ZalvovexGridSoloClass(
				ref this.objZalvovexWinGrid_ZonasTributarias, 
				strSQL,
				ref ds,
				false, 
				BBDDOrathor.GetConexionPrincipal() , 
				new string[]{"ZONTRI"});

			this.objZalvovexGridSoloClass.inicializarEventos();

			//area,pos,descripcion,ancho,consultable
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("ZTCOD", "Código", 90, 50, 140, 5, false, false, true, "Izquierda", 0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("ZTDES", "Descripción", 300, 50, 300, 40, false, false, true, "Izquierda", 0);
			this.objZalvovexGridSoloClass.IdFormulario = "0200102";
			// The Tag is set first because the next line reads IdGrid from it; a null Tag would
			// make ToString throw.
			this.objZalvovexWinGrid_ZonasTributarias.Tag = "0200102-1";
			this.objZalvovexGridSoloClass.IdGrid = this.objZalvovexWinGrid_ZonasTributarias.Tag.ToString(); 

			bool permisos = false;
			RolOrathor r = null;
			
			roles = this.GetCore().readRolesOrathorByUser( BrariTor.DatosUserGeneral.Nombre);
			// Stops at the first role granting "0200102", leaving r on that role; e.g. roles A
			// (no), B (yes), C stops at i = 1 and IdRol becomes B's code. If no role grants it,
			// IdRol is left unset.
			for (int i = 0; i < roles.getSize() && permisos == false ; i++)
			{
				r = (RolOrathor) roles.getAt(i);
				permisos = r.tienePermisos("0200102");
			}
			if (permisos) 
				this.objZalvovexGridSoloClass.IdRol = r.Codigo;

			// Loads rows only after IdFormulario, IdGrid and IdRol are set.
			this.objZalvovexGridSoloClass.RefrescarGrid();
			
		}
		#endregion

		private ICore GetCore() 
		{
			if (this.objCore == null) 
			{
				this.objCore = CoreFactory.createCore();
			}//if (this.objCore == null) 
			return this.objCore;
		}//GetCore()

		#region Funciones del formulario

		/// <summary>
		/// Returns None when everything is already saved, otherwise the user's Yes, No or Cancel,
		/// which is also stored in the form's DialogResult. The argument is not read.
		/// </summary>
		private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
		{
			if(!this.objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
			{
				// Mostrar diálogo para Grabar los cambios en la base de datos SI/NO
				this.DialogResult = ZalvovexMessageBox.Show(
					this, 
					Regionalizar.traducirTexto("¿desea guardar los cambios?"), 
					Regionalizar.traducirTexto(this.Text.ToLower()), 
					ZalvovexMessageBox.ZalvovexButtons.YesNoCancel,
					ZalvovexMessageBox.ZalvovexIcon.Question);
			
				return this.DialogResult;
			}
			return System.Windows.Forms.DialogResult.None;
		}//end VerificarSiHayCambios()

		
		
		/// <summary>
		/// Función de evento asociada al botón para insertar una nueva línea.
		/// </summary>
		/// <param name="sender">Objeto Object.</param>
		/// <param name="e">Argumentos de evento EventArgs.</param>
		private void objZalvovexButton_InsertarLinea_Click(object sender, System.EventArgs e)
		{
			this.objZalvovexGridSoloClass.CrearFilaVacia();
			// Clears messages left by an earlier failed validation.
			this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_ZonasTributarias, "");
		}
		
		/// <summary>
		/// Funcion que realiza las comprobaciones de los filtros.
		/// Escribe los errores de cada comprobación en el
		/// control errorProvider.
		/// </summary>
		/// <returns>True si realiza todas las comprobaciones, false en caso contrario.</returns>
		private bool ComprobacionesErrorProvider()
		{
			// Builds one message text for the ErrorProvider; an empty result means every check
			// passed.
			string strError = "";
			int numRegistro = 0;
			int numCoincidencias = 0;
			bool bComprobacionesOK = true;
			string strClave = string.Empty;

			// Comprueba la columna de códigos y descripciones.
			foreach (UltraGridRow fila in this.objZalvovexWinGrid_ZonasTributarias.Rows)

			{
				// Rows are numbered by 1-based position in the grid, as shown in the messages.
				numRegistro++;
				if(fila.Cells["ZTCOD"].Value == System.DBNull.Value || fila.Cells["ZTDES"].Value == System.DBNull.Value)
				{
					strError += "Fila " + Convert.ToString(numRegistro) + "\n";

					if(fila.Cells["ZTCOD"].Value == System.DBNull.Value)
					{
						strError += "   Error : Debe introducir código\n";
					}

					if(fila.Cells["ZTDES"].Value == System.DBNull.Value)
					{
						strError += "   Error : Debe introducir descripción\n";
					}

					bComprobacionesOK = false;
				}
			}

			numRegistro = 0;

			foreach (UltraGridRow fila in this.objZalvovexWinGrid_ZonasTributarias.Rows)
			{
				if(fila.Cells["ZTCOD"].Value != System.DBNull.Value)
				{
					strClave = fila.Cells["ZTCOD"].Text;					
					
					// The duplicate scan runs only while no error has been found, so missing
					// values block it entirely and only the first duplicated key is reported. With
					// codes X, Y, x the scan of row 1 reports position 3, and rows 2 and 3 are
					// then skipped.
					if (bComprobacionesOK == true) 
					{
						foreach (UltraGridRow fila2 in this.objZalvovexWinGrid_ZonasTributarias.Rows)
						{
							numRegistro++;
							// Keys are compared after trimming and upper-casing the cell text, so
							// " a1" and "A1" count as the same code.
							if(fila2.Cells["ZTCOD"].Text.Trim().ToUpper()  == strClave.Trim().ToUpper())
							{
								numCoincidencias++;
								
								// The first match is the row itself; each later match is reported
								// as a duplicate.
								if(numCoincidencias > 1)
								{
									strError += "   Fila Número " + numRegistro + "\n";
									strError += "   Error : Registro Duplicado \n";
									bComprobacionesOK = false;
								}
							}
						}
					}
					
					numCoincidencias = 0;
					numRegistro = 0;

				}
			}

			// No message means validation passed, so any earlier error is removed from the grid.
			if(strError.Equals(""))
			{
				DataSet ds = (DataSet) this.objZalvovexWinGrid_ZonasTributarias.DataSource;
				numRegistro = 0;
				this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_ZonasTributarias, "");
			}
			else
			{
				this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_ZonasTributarias, strError);
			}
			
			return bComprobacionesOK;
		}//ComprobacionesErrorProvider()
		
		/// <summary>
		/// Función de evento asociada al botón para guardar las modificaciones realizadas.
		/// </summary>
		/// <param name="sender">Objeto Object.</param>
		/// <param name="e">Argumentos de evento EventArgs.</param>
		private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
		{
			// On failure nothing is saved and the messages stay on the grid.
			if(this.ComprobacionesErrorProvider())
			{
				this.objZalvovexGridSoloClass.Confirmar();
			}
		}
		
		/// <summary>
		/// Función de evento asociada al botón para refrescar el grid.
		/// Comprueba los cambios realizados (si los hay) y los guarda.
		/// </summary>
		/// <param name="sender">Objeto Object</param>
		/// <param name="e">Argumentos de evento EventArgs</param>
		private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
		{
			DialogResult Dresult;
			// A fresh CancelEventArgs is passed because refreshing cancels nothing.
			Dresult = this.VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
			
			switch(Dresult)
			{
				case DialogResult.Yes:
					// If validation fails, the grid is neither saved nor reloaded, so the user's
					// edits and the error messages remain.
					if(this.ComprobacionesErrorProvider())
					{
						this.objZalvovexGridSoloClass.Confirmar();
						this.objZalvovexGridSoloClass.RefrescarGrid();
						this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_ZonasTributarias, "");
					}
					break;
				// No discards pending edits by reloading; None means nothing was pending. Cancel
				// falls to default and leaves the grid untouched.
				case DialogResult.No:
				case DialogResult.None:

					this.objZalvovexGridSoloClass.RefrescarGrid();
					this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_ZonasTributarias, "");
					break;
				default:
					break;
			}
		}
		
		private void FormZonasTributariasClosed(object sender, System.EventArgs e)
		{
			// Releases the reference registered under this form's Name.
			ORATHOR.Comunicacion.ModuloComunes.liberarReferencia(this.Name);
		}
		#endregion

		private void FormZonasTributarias_Load(object sender, System.EventArgs e)
		{
			
		}

		private void FormZonasTributarias_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			DialogResult Dresult;
			Dresult = this.VerificarSiHayCambios(e);
			
			switch(Dresult)
			{
				// An invalid grid cancels the close and keeps the form active so the messages can
				// be read. No falls to default and the form closes without saving.
				case DialogResult.Yes:
					if(this.ComprobacionesErrorProvider())
					{
						this.objZalvovexGridSoloClass.Confirmar();
					}
					else
					{
						this.Activate();
						e.Cancel = true;
					}
					break;
				case DialogResult.Cancel:
					this.Activate();
					e.Cancel = true;
					break;
				default:
					break;
			}
		}

		#region Evento de los Grids
		
		/// <summary>
		/// Also removes messages whose row numbers no longer match the grid after rows are removed.
		/// </summary>
		private void objZalvovexWinGrid_ZonasTributarias_AfterRowsDeleted(object sender, System.EventArgs e)
		{
			// No se puede mostrar un mensaje en un evento que se dispara durante un delete, por lo que
			// saco el ErrorProvider
			this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_ZonasTributarias, "");
		}
		
		#endregion

		#region Metodos interfaz IScreenID
		
		/// <summary>
		/// Set del screenId del screen para poder insertarlo el el titulo.
		/// </summary>
		public void setScreenId()
		{
			// Each call appends again, so calling it twice would repeat the suffix in the title.
			VelvoRia.WinForms.Util.ScreenId objScreenId = new VelvoRia.WinForms.Util.ScreenId("02","0200102");
			this.Text += objScreenId;
		}
		
		#endregion

	}
}
