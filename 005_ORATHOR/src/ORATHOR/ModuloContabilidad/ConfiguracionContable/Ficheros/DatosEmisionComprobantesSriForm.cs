/*
 * Edits the rows of table EMPRESASSRI that belong to one company, shown in a grid. A company is
 * picked by typing its code (Enter or leaving the editor) or through the search button.
 * CargarDatos then rebuilds the grid helper with a filtered SELECT, columns, combos and the first
 * permitted role. objZalvovexButton_NuevaLinea.Enabled doubles as the flag that a company is
 * loaded: it starts disabled and gates saving, refreshing and the unsaved-changes prompts on
 * company switch and on close. Saving goes through comprobacionErrores, and callers check
 * IsDatosGuardadosEnBaseDatos afterwards to learn whether anything was stored.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using ORATHOR.Comunicacion;
using Zalvovex.BasesDatos;
using WelriTor;
using BrariTor;
using IxraRex;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;

namespace ORATHOR.ModuloContabilidad.ConfiguracionContable.Ficheros
{
	public class DatosEmisionComprobantesSriForm : FormKey, IScreenId
	{
		/* ----- Constantes ----- */
		private const string TABLA_EMPRESA_SRI = "EMPRESASSRI";
		private const string CAMPO_COD_EMPRESA = "EMIBCOD";
		private const string CAMPO_COD_SRI = "EMIBSRICOD";
		private const string CAMPO_TIP_DOC = "EMIBSRITIPDOC";
		private const string CAMPO_SERIE_1 = "EMIBSRISEREST";
		private const string CAMPO_SERIE_2 = "EMIBSRISERPVT";
		private const string CAMPO_F_REGISTRO = "EMIBSRIFREG";
		private const string CAMPO_NRO_AUTORIZ = "EMIBSRINAUT";
		private const string CAMPO_F_EMISION = "EMIBSRIFEMI";
		private const string CAMPO_F_CADUCIDAD = "EMIBSRIFCAD";
		private const string CAMPO_ACTIVO = "EMIBSRIACT";
		private const string ACTIVO_POR_DEFECTO = "S";

		/// <summary>
		/// Default type written into new rows; the trailing space is part of the value, while
		/// objZalvovexWinGridComprobantesSRI_InitializeRow trims the type of each row it handles.
		/// </summary>
		private const string TIPO_POR_DEFECTO = "1 ";

		/* ----- Variables privadas ----- */
		private ZalvovexGridSoloClass objZalvovexGridSoloClassSRI;
		/// <summary>
		/// Code of the company whose rows are in the grid, set by CargarDatos only after the grid
		/// helper is built; restaurarEmpresaCargada puts it back into the editors.
		/// </summary>
		private string sCodEmpresaCargada;
		private BusinessContainer<RolOrathor> roles;
		/* ----- Caché ----- */
		private ICore objCore;

		/* -----------------------------------------------
		//	NOMBRE:			DatosEmisionComprobantesSriForm
		//	DESCRIPCION:	Constructor de la clase DatosEmisionComprobantesSriForm
		//	PARAMETROS:		-
		// ----------------------------------------------- */
		public DatosEmisionComprobantesSriForm()
		{
			InitializeComponent();
			// The id "0400244" is shared with the screen id, the grid's IdFormulario and the
			// permission check in CargarDatos, so all of them must change together.
			Regionalizar.recorrerControles(this, "0400244", DatosUser.Idioma);
			// Runs after regionalizing, so the screen id is appended to the translated title.
			setScreenId();
		}

		#region CargarImagenes
		/* --- CargarImagenes --- */
		private void CargarImagenes()
		{
			objZalvovexButton_BuscarEmpresa.Appearance.Image = Imagenes.GetBotonBuscarGenerico();
			objZalvovexButton_NuevaLinea.Appearance.Image = Imagenes.GetBotonInsertarLinea();
			objZalvovexButton_Refrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
			objZalvovexButton_Confirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
		}
		#endregion

		#region CargarDatos
		/* --- CargarDatos --- */
		private void CargarDatos(string sCodEmpresa)
		{
			try
			{
				BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
				DataSet dsComprobantesEmpresaSRI = new DataSet();
				// The company code is the only outside value in the query and goes in through
				// objBBDD.SQL.TratarCadena rather than being appended raw.
				string sqlComprobantesEmpresaSRI = "SELECT " +
					CAMPO_COD_EMPRESA + "," +
					CAMPO_COD_SRI + "," +
					CAMPO_TIP_DOC + "," +
					CAMPO_SERIE_1 + "," +
					CAMPO_SERIE_2 + "," +
					CAMPO_F_REGISTRO + "," +
					CAMPO_NRO_AUTORIZ + "," +
					CAMPO_F_EMISION + "," +
					CAMPO_F_CADUCIDAD + "," +
					CAMPO_ACTIVO + " " +
					"FROM " + TABLA_EMPRESA_SRI + " " +
					"WHERE " + CAMPO_COD_EMPRESA + "=" + objBBDD.SQL.TratarCadena(sCodEmpresa);
				// A new helper and DataSet replace the previous ones on every load, so any unsaved
				// edits of the former company are dropped here.
				objZalvovexGridSoloClassSRI = new ZalvovexGridSoloClass(
					ref objZalvovexWinGridComprobantesSRI, sqlComprobantesEmpresaSRI, ref dsComprobantesEmpresaSRI, false,
					objBBDD, new string[] {TABLA_EMPRESA_SRI});
				objZalvovexGridSoloClassSRI.inicializarEventos();
				// Set only once the helper exists; if its construction throws, the previous
				// company code stays recorded.
				sCodEmpresaCargada = sCodEmpresa;
				objZalvovexGridSoloClassSRI.InsertarColumnaGrid(CAMPO_COD_EMPRESA, "Empresa", 100, 100, 200, 5, false, true, false, "Derecha", 0);
				objZalvovexGridSoloClassSRI.InsertarColumnaGrid(CAMPO_COD_SRI, "Código", 100, 100, 200, 4, true, true, false, "Derecha", 0);
				objZalvovexGridSoloClassSRI.InsertarColumnaGrid(CAMPO_TIP_DOC, "Tipo", 250, 100, 450, 2, false, false, true, "Izquierda", 0);
				objZalvovexGridSoloClassSRI.InsertarColumnaGrid(CAMPO_SERIE_1, "Serie 1", 80, 70, 150, 3, false, false, true, "Izquierda", 0);
				objZalvovexGridSoloClassSRI.InsertarColumnaGrid(CAMPO_SERIE_2, "Serie 2", 80, 70, 150, 3, false, false, true, "Izquierda", 0);
				objZalvovexGridSoloClassSRI.InsertarColumnaGrid(CAMPO_F_REGISTRO, "F. Registro", 110, 50, 150, 20, false, false, true, "Izquierda", 0);
				objZalvovexGridSoloClassSRI.InsertarColumnaGrid(CAMPO_NRO_AUTORIZ, "Nº Autorizacion", 130, 100, 150, 10, false, false, true, "Derecha", 0);
				objZalvovexGridSoloClassSRI.InsertarColumnaGrid(CAMPO_F_EMISION, "F. Emision", 110, 50, 150, 20, false, false, true, "Izquierda", 0);
				objZalvovexGridSoloClassSRI.InsertarColumnaGrid(CAMPO_F_CADUCIDAD, "F. Caducidad", 110, 50, 160, 7, false, false, true, "Izquierda", 0);
				objZalvovexGridSoloClassSRI.InsertarColumnaGrid(CAMPO_ACTIVO, "Activo", 80, 80, 100, 1, false, false, true, "Izquierda", 0);

				objZalvovexGridSoloClassSRI.IdFormulario = "0400244";
				objZalvovexWinGridComprobantesSRI.Tag = "0400244-1";
				objZalvovexGridSoloClassSRI.IdGrid = objZalvovexWinGridComprobantesSRI.Tag.ToString();
				// Finds the first role of the user with permission on "0400244"; the loop stops at
				// that role. With no roles, or none permitted, seguir stays false and IdRol is
				// left unset.
				bool seguir = false;
				RolOrathor rolInsertar = null;
				roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
		
		
				for (int i = 0; i < roles.getSize() && !seguir; i++)
				{
					rolInsertar = roles.getAt(i);
					seguir = rolInsertar.tienePermisos("0400244");
					
				}
		
				if(seguir)
				{
					objZalvovexGridSoloClassSRI.IdRol = rolInsertar.Codigo;
				}
		

				// The type and active columns become combos; F. Caducidad gets a "##/####" mask
				// that objZalvovexWinGridComprobantesSRI_AfterExitEditMode later checks and
				// normalizes.
				objZalvovexGridSoloClassSRI.setCombo(CAMPO_TIP_DOC, Combos.CargarCombotTiposComprobanesSRI());
				objZalvovexGridSoloClassSRI.setCombo(CAMPO_ACTIVO, Combos.CargarComboSiNoSeñal());
				objZalvovexGridSoloClassSRI.setTextoMascara(CAMPO_F_CADUCIDAD, "##/####", true);
				// Loading the rows happens only after columns, ids, role and combos are
				// configured.
				objZalvovexGridSoloClassSRI.RefrescarGrid();
			}
			catch (Exception ex)
			{
				// Failures are shown in a FormException window instead of reaching the caller.
				FormException fe = new FormException(ex);
				fe.Show();
			}
		}
		#endregion

		#region GetCore
		/* --- GetCore --- */
		private ICore GetCore()
		{
			// The core is created on first use and reused on later loads.
			if (objCore == null)
			{
				objCore = CoreFactory.createCore();
			}
			return objCore;
		}
		#endregion

		#region loadEmpresa
		/* --- loadEmpresa --- */
		private void loadEmpresa()
		{
			try
			{
				// Clears any earlier "Empresa inexistente." message before checking the new code.
				objErrorProvider.SetError(objZalvovexTextEditor_NombreEmpresa, String.Empty);
				string codEmpresa = objZalvovexTextEditor_CodEmpresa.Text;
				BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
				if (Empresa.Existe(codEmpresa, objBBDD))
				{
					objZalvovexTextEditor_NombreEmpresa.Text = Empresa.Descripcion(codEmpresa, objBBDD);
					// A disabled button means no company is loaded yet, so there is nothing to
					// save and the prompt is skipped.
					if (objZalvovexButton_NuevaLinea.Enabled)
					{
						DialogResult result;
						// Returns None when nothing is pending, which falls through to loading the
						// new company.
						result = verificarSiHayCambios();
						// Only Yes saves. No goes on to load the new company, and the pending
						// edits are dropped when the grid is rebuilt. Cancel, or Yes with rows that
						// fail the checks and so are not saved, keeps the current grid.
						if (result == DialogResult.Yes)
						{
							confirmarCambios();
							// Still unsaved after confirmarCambios means the row checks failed.
							if (!objZalvovexGridSoloClassSRI.IsDatosGuardadosEnBaseDatos())
							{
								restaurarEmpresaCargada();
								return;
							}
						}
						else if (result == DialogResult.Cancel)
						{
							restaurarEmpresaCargada();
							return;
						}
					}
					else
					{
						objZalvovexButton_NuevaLinea.Enabled = true;
					}
					// Reached for a first load, a No answer, no pending changes, or a successful
					// save.
					CargarDatos(objZalvovexTextEditor_CodEmpresa.Text);
				}
				else
				{
					objErrorProvider.SetError(objZalvovexTextEditor_NombreEmpresa, "Empresa inexistente.");
				}
			}
			catch (Exception ex)
			{
				FormException fe = new FormException(ex);
				fe.Show();
			}
		}
		#endregion

		#region buscarEmpresa
		/* --- buscarEmpresa --- */
		private void buscarEmpresa()
		{
			try
			{
				objErrorProvider.Clear();
				// An empty table means nothing was chosen, and the loaded grid and editors are
				// left untouched.
				DataTable datosEmpresa = Busquedas.Empresas();
				if (datosEmpresa.Rows.Count > 0)
				{
					// Column 0 is taken as the code and column 1 as the name; both are written
					// before the prompt, so Cancel has to restore them.
					objZalvovexTextEditor_CodEmpresa.Text = Convert.ToString(datosEmpresa.Rows[0][0]).Trim();
					objZalvovexTextEditor_NombreEmpresa.Text = Convert.ToString(datosEmpresa.Rows[0][1]).Trim();
					if (objZalvovexButton_NuevaLinea.Enabled)
					{
						DialogResult result;
						result = verificarSiHayCambios();
						if (result == DialogResult.Yes)
						{
							confirmarCambios();
							if (!objZalvovexGridSoloClassSRI.IsDatosGuardadosEnBaseDatos())
							{
								restaurarEmpresaCargada();
								return;
							}
						}
						else if (result == DialogResult.Cancel)
						{
							restaurarEmpresaCargada();
							return;
						}
					}
					else
					{
						objZalvovexButton_NuevaLinea.Enabled = true;
					}
					CargarDatos(objZalvovexTextEditor_CodEmpresa.Text);
				}
			}
			catch (Exception ex)
			{
				FormException fe = new FormException(ex);
				fe.Show();
			}
		}
		#endregion

		#region restaurarEmpresaCargada
		/* --- restaurarEmpresaCargada --- */
		private void restaurarEmpresaCargada()
		{
			// Cancel, or a Yes that saves nothing, keeps the grid of the loaded company, so its
			// code and name go back in the editors and new rows keep taking that code.
			objZalvovexTextEditor_CodEmpresa.Text = sCodEmpresaCargada;
			// The name is looked up again from the saved code rather than kept in a field.
			objZalvovexTextEditor_NombreEmpresa.Text = Empresa.Descripcion(sCodEmpresaCargada, BBDDOrathor.GetConexionPrincipal());
		}
		#endregion

		#region refrescar
		/* --- Refrescar --- */
		private void refrescar()
		{
			try
			{
				objZalvovexGridSoloClassSRI.RefrescarGrid();
			}
			catch (Exception ex)
			{
				FormException fe = new FormException(ex);
				fe.Show();
			}
		}
		#endregion

		#region comprobacionErrores
		/* --- comprobacionErrores --- */
		private bool comprobacionErrores()
		{
			// Collects every failing row before reporting; nFila counts all grid rows from 1,
			// including rows that pass.
			bool correcto = true;
			string sMsgError = String.Empty;
			string sRigthCell = String.Empty;
			int nFila = 1;
			DateTime dmmddyyyy;
			DateTime dmmddyyyy2;
			foreach (UltraGridRow ultraGridRow in objZalvovexWinGridComprobantesSRI.Rows)
			{
				sRigthCell = String.Empty;
				// Rows missing either date are not checked. Equal dates pass; only a registration
				// date earlier than the issue date fails.
				if(ultraGridRow.Cells[CAMPO_F_REGISTRO].Value != DBNull.Value && ultraGridRow.Cells[CAMPO_F_EMISION].Value != DBNull.Value)
				{
					// dmmddyyyy holds the issue date and dmmddyyyy2 the registration date; both
					// are parsed from cell text with DateTime.Parse, and a parse failure throws to
					// confirmarCambios.
					dmmddyyyy = DateTime.Parse(ultraGridRow.Cells[CAMPO_F_EMISION].Text);
					dmmddyyyy2 = DateTime.Parse(ultraGridRow.Cells[CAMPO_F_REGISTRO].Text);
					if (dmmddyyyy2 < dmmddyyyy)
					{
						sRigthCell = sRigthCell + "  " + "Columna \"F. Registro\": Error la fecha de registro es menor que la de emisión.\n";
					}
				}

				if (sRigthCell != String.Empty)
				{
					// For example, a second row with issue 10/05 and registration 01/05 adds "Fila
					// 2:" followed by the indented column message.
					sMsgError = sMsgError + "Fila " + nFila + ":\n" + sRigthCell;
				}
				++nFila;
			}
			if (sMsgError != String.Empty)
			{
				correcto = false;
				// The combined message hangs on the group box's error icon, and an empty error
				// clears that icon once every row passes.
				objErrorProvider.SetIconAlignment(objZalvovexGroupBoxComprobantes, ErrorIconAlignment.TopRight);
				objErrorProvider.SetError(objZalvovexGroupBoxComprobantes, sMsgError);
			}
			else
			{
				objErrorProvider.SetError(objZalvovexGroupBoxComprobantes, String.Empty);
			}
			return correcto;
		}
		#endregion

		#region nuevaLinea
		/* --- nuevaLinea --- */
		private void nuevaLinea()
		{
			try
			{
				// Defaults for new rows are filled in
				// objZalvovexWinGridComprobantesSRI_AfterRowInsert.
				objZalvovexGridSoloClassSRI.CrearFilaVacia();				
			}
			catch (Exception ex)
			{
				FormException fe = new FormException(ex);
				fe.Show();
			}
		}
		#endregion

		#region confirmarCambios
		/* --- confirmarCambios --- */
		private void confirmarCambios()
		{
			try
			{
				// When any row fails, nothing is saved and the helper keeps reporting unsaved
				// data, which loadEmpresa, buscarEmpresa and FormClosing rely on.
				if (comprobacionErrores())
				{
					objZalvovexGridSoloClassSRI.Confirmar();
				}
			}
			catch (Exception ex)
			{
				FormException fe = new FormException(ex);
				fe.Show();
			}
		}
		#endregion

		#region verificarSiHayCambios
		/* --- verificarSiHayCambios --- */
		private DialogResult verificarSiHayCambios()
		{
			// None is also returned when the helper throws, so callers then go on as if nothing
			// were pending.
			DialogResult result = DialogResult.None;
			try
			{
				if (!objZalvovexGridSoloClassSRI.IsDatosGuardadosEnBaseDatos())
				{
					// The dialog title is the form title in lower case, screen id suffix included.
					result = ZalvovexMessageBox.Show(this,
						Regionalizar.traducirTexto("¿desea guardar los cambios?"),
						Regionalizar.traducirTexto(Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel,
						ZalvovexMessageBox.ZalvovexIcon.Question);
				}
			}
			catch (Exception ex)
			{
				FormException fe = new FormException(ex);
				fe.Show();
			}
			return result;
		}
		#endregion

		#region setScreenId
		/* --- setScreenId --- */
		public void setScreenId()
		{
			ScreenId screenId = new ScreenId("04", "0400244");
			Text = Text + screenId;
		}
		#endregion
		
		#region Eventos
		/* --- Eventos --- */
		private void objZalvovexTextEditor_CodEmpresa_ValueChanged(object sender, EventArgs e)
		{
			loadEmpresa();
		}

		private void objZalvovexTextEditor_CodEmpresa_KeyDown(object sender, KeyEventArgs e)
		{
			// 13 is the Enter key code.
			if (e.KeyValue == 13)
			{
				loadEmpresa();
			}
		}

		private void objZalvovexTextEditor_CodEmpresa_Leave(object sender, EventArgs e)
		{
			loadEmpresa();
		}

		private void objZalvovexButton_BuscarEmpresa_Click(object sender, EventArgs e)
		{
			buscarEmpresa();
		}

		private void objZalvovexButton_Confirmar_Click(object sender, EventArgs e)
		{
			F2();
		}
		private void objZalvovexButton_NuevaLinea_Click(object sender, EventArgs e)
		{
			F3();
		}

		private void objZalvovexButton_Refrescar_Click(object sender, EventArgs e)
		{
			F5();
		}

		private void DatosEmisionComprobantesSriForm_Load(object sender, EventArgs e)
		{
			CargarImagenes();
		}
		

		private void objZalvovexWinGridComprobantesSRI_AfterRowInsert(object sender, RowEventArgs e)
		{
			// The editor holds the loaded company code, since restaurarEmpresaCargada rewrites it
			// whenever a switch is abandoned.
			e.Row.Cells[CAMPO_COD_EMPRESA].Value = objZalvovexTextEditor_CodEmpresa.Text;
                       e.Row.Cells[CAMPO_TIP_DOC].Value = TIPO_POR_DEFECTO;  
			e.Row.Cells[CAMPO_ACTIVO].Value = ACTIVO_POR_DEFECTO;		

		}        
		
		private void objZalvovexWinGridComprobantesSRI_AfterExitEditMode(object sender, EventArgs e)
		{
			try
			{
				// Acts only when editing has just left the F. Caducidad cell.
				if (objZalvovexWinGridComprobantesSRI.ActiveRow != null && objZalvovexWinGridComprobantesSRI.ActiveRow.Cells[CAMPO_F_CADUCIDAD] != null 
					&& objZalvovexWinGridComprobantesSRI.ActiveRow.Cells[CAMPO_F_CADUCIDAD].IsActiveCell)
				{
					if (objZalvovexWinGridComprobantesSRI.ActiveCell.Text != String.Empty)
					{
						String strMes;
						String strAño;
						int nMes;
						int nAño;

						strMes = objZalvovexWinGridComprobantesSRI.ActiveCell.Text;

						// Six characters are needed for the two month digits plus four year digits
						// that the parsing below reads; shorter text gets a message and is left as
						// typed.
						if (strMes.Length < 6)
						{
							ZalvovexMessageBox.Show("Formato de fecha incorrecto, debe ser \"MM/aaaa\"", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
							return;
						}

						// Month and year are read from the text without a separator. For example,
						// "072030" gives month 7 and year 2030, stored as "07/2030".
						nMes = Int32.Parse(strMes.Substring(0, 2));
						nAño = Int32.Parse(strMes.Substring(2, 4));
						// Month 13, or a year before the current one, shows the message and
						// restores the cell's original value.
						if (nMes >= 1 && nMes <= 12 && nAño >= DateTime.Now.Year)
						{ 
							objZalvovexWinGridComprobantesSRI.ActiveCell.Value = nMes.ToString().PadLeft(2, '0') + "/" + nAño.ToString();
						}
						else
						{
							ZalvovexMessageBox.Show("Formato de fecha incorrecto, debe ser \"MM/aaaa\"\nVerifique que el mes este comprendido entre 01 y 12,\ny que el año sea mayor o igual al actual.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
							objZalvovexWinGridComprobantesSRI.ActiveCell.Value = objZalvovexWinGridComprobantesSRI.ActiveCell.OriginalValue;
						}

					}
				}
			}
			catch (Exception ex)
			{
				FormException fe = new FormException(ex);
				fe.Show();
			}
		}
		
		private void DatosEmisionComprobantesSriForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Stays None when no company is loaded, so the switch does nothing and the form
			// closes; No also closes without saving.
			DialogResult resultado = DialogResult.None;
			if(objZalvovexButton_NuevaLinea.Enabled)
			{
				resultado = verificarSiHayCambios();
			}
			switch (resultado)
			{
				case DialogResult.Yes:
					// Closing stops when the rows fail the checks and nothing is saved, so the
					// edits stay on screen.
					confirmarCambios();
					if (!objZalvovexGridSoloClassSRI.IsDatosGuardadosEnBaseDatos())
					{
						e.Cancel = true;
						Activate();
					}
					break;
				case DialogResult.Cancel:
					e.Cancel = true;
					Activate();
					break;
			}
		}

		private void DatosEmisionComprobantesSriForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// After closing, tells the communication module to release its reference for the
			// EmpresaSRI menu option.
			Comunicacion.ModuloContabilidad.Ficheros.liberarReferencia(OpcionesDelMenu.ModuloContabilidad.ConfiguracionContable.Ficheros.EmpresaSRI);
		}

		private void objZalvovexWinGridComprobantesSRI_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			if (e.Row != null && e.Row.Cells[CAMPO_TIP_DOC] != null)
			{
				// Trims the stored type, so the default "1 " becomes "1" when this runs.
				e.Row.Cells[CAMPO_TIP_DOC].Value = e.Row.Cells[CAMPO_TIP_DOC].Value.ToString().Trim();
			}
		}
		#endregion
		
		/// <summary>
		/// Saves only when a company is loaded; the result is true either way.
		/// </summary>
		protected override bool F2()
		{            
            if (this.objZalvovexButton_NuevaLinea.Enabled)
                confirmarCambios();
            return true;
		}  
		
		/// <summary>
		/// Unlike F2 and F5, no loaded-company check is made here.
		/// </summary>
		protected override bool F3()
		{
			nuevaLinea();
			return true;
		}

		protected override bool F5()
		{
			if (this.objZalvovexButton_NuevaLinea.Enabled)
                refrescar();	
			
			return true;
		}
		

		/// <summary>
		/// components holds the ErrorProvider created in InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and lays out the controls and wires the handlers; objZalvovexButton_NuevaLinea
		/// starts disabled and objZalvovexButton_NuevaEmpresa starts hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.objZalvovexGroupBoxEmpresa = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexTextEditor_CodEmpresa = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditor_NombreEmpresa = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButton_BuscarEmpresa = new WelriTor.ZalvovexButton();
			this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexButton_NuevaEmpresa = new WelriTor.ZalvovexButton();
			this.objZalvovexGroupBoxComprobantes = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexWinGridComprobantesSRI = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexButton_NuevaLinea = new WelriTor.ZalvovexButton();
			this.objErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexGroupBoxEmpresa.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NombreEmpresa)).BeginInit();
			this.objZalvovexGroupBoxComprobantes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridComprobantesSRI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexGroupBoxEmpresa
			// 
			this.objZalvovexGroupBoxEmpresa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexGroupBoxEmpresa.Clave = false;
			this.objZalvovexGroupBoxEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexTextEditor_CodEmpresa);
			this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexTextEditor_NombreEmpresa);
			this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexButton_BuscarEmpresa);
			this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexButton_Refrescar);
			this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexButton_Confirmar);
			this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexButton_NuevaEmpresa);
			this.objZalvovexGroupBoxEmpresa.Location = new System.Drawing.Point(12, 12);
			this.objZalvovexGroupBoxEmpresa.ModificableDiseño = true;
			this.objZalvovexGroupBoxEmpresa.ModificableHabilitado = true;
			this.objZalvovexGroupBoxEmpresa.ModificableVisible = true;
			this.objZalvovexGroupBoxEmpresa.Name = "objZalvovexGroupBoxEmpresa";
			this.objZalvovexGroupBoxEmpresa.ZalvovexVisible = true;
			this.objZalvovexGroupBoxEmpresa.Size = new System.Drawing.Size(774, 100);
			this.objZalvovexGroupBoxEmpresa.SoloLectura = false;
			this.objZalvovexGroupBoxEmpresa.TabIndex = 0;
			this.objZalvovexGroupBoxEmpresa.TabStop = false;
			this.objZalvovexGroupBoxEmpresa.Text = "Empresa";
			// 
			// objZalvovexTextEditor_CodEmpresa
			// 
			this.objZalvovexTextEditor_CodEmpresa.Clave = false;
			this.objZalvovexTextEditor_CodEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_CodEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
			this.objZalvovexTextEditor_CodEmpresa.Location = new System.Drawing.Point(31, 61);
			this.objZalvovexTextEditor_CodEmpresa.ModificableDiseño = true;
			this.objZalvovexTextEditor_CodEmpresa.ModificableHabilitado = true;
			this.objZalvovexTextEditor_CodEmpresa.ModificableVisible = true;
			this.objZalvovexTextEditor_CodEmpresa.Name = "objZalvovexTextEditor_CodEmpresa";
			this.objZalvovexTextEditor_CodEmpresa.ZalvovexVisible = true;
			this.objZalvovexTextEditor_CodEmpresa.Size = new System.Drawing.Size(100, 21);
			this.objZalvovexTextEditor_CodEmpresa.SoloLectura = false;
			this.objZalvovexTextEditor_CodEmpresa.TabIndex = 5;
			this.objZalvovexTextEditor_CodEmpresa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.objZalvovexTextEditor_CodEmpresa_KeyDown);
			this.objZalvovexTextEditor_CodEmpresa.Leave += new System.EventHandler(this.objZalvovexTextEditor_CodEmpresa_Leave);
			// 
			// objZalvovexTextEditor_NombreEmpresa
			// 
			this.objZalvovexTextEditor_NombreEmpresa.Clave = false;
			this.objZalvovexTextEditor_NombreEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_NombreEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
			this.objZalvovexTextEditor_NombreEmpresa.Location = new System.Drawing.Point(172, 61);
			this.objZalvovexTextEditor_NombreEmpresa.ModificableDiseño = true;
			this.objZalvovexTextEditor_NombreEmpresa.ModificableHabilitado = true;
			this.objZalvovexTextEditor_NombreEmpresa.ModificableVisible = true;
			this.objZalvovexTextEditor_NombreEmpresa.Name = "objZalvovexTextEditor_NombreEmpresa";
			this.objZalvovexTextEditor_NombreEmpresa.ReadOnly = true;
			this.objZalvovexTextEditor_NombreEmpresa.ZalvovexVisible = true;
			this.objZalvovexTextEditor_NombreEmpresa.Size = new System.Drawing.Size(511, 21);
			this.objZalvovexTextEditor_NombreEmpresa.SoloLectura = true;
			this.objZalvovexTextEditor_NombreEmpresa.TabIndex = 4;
			// 
			// objZalvovexButton_BuscarEmpresa
			// 
			this.objZalvovexButton_BuscarEmpresa.Clave = false;
			this.objZalvovexButton_BuscarEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_BuscarEmpresa.ImageSize = new System.Drawing.Size(18, 17);
			this.objZalvovexButton_BuscarEmpresa.Location = new System.Drawing.Point(137, 58);
			this.objZalvovexButton_BuscarEmpresa.ModificableDiseño = true;
			this.objZalvovexButton_BuscarEmpresa.ModificableHabilitado = true;
			this.objZalvovexButton_BuscarEmpresa.ModificableVisible = true;
			this.objZalvovexButton_BuscarEmpresa.Name = "objZalvovexButton_BuscarEmpresa";
			this.objZalvovexButton_BuscarEmpresa.ZalvovexVisible = true;
			this.objZalvovexButton_BuscarEmpresa.Size = new System.Drawing.Size(29, 27);
			this.objZalvovexButton_BuscarEmpresa.SoloLectura = false;
			this.objZalvovexButton_BuscarEmpresa.TabIndex = 3;
			this.objZalvovexButton_BuscarEmpresa.Click += new System.EventHandler(this.objZalvovexButton_BuscarEmpresa_Click);
			// 
			// objZalvovexButton_Refrescar
			// 
			this.objZalvovexButton_Refrescar.Clave = false;
			this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(141, 19);
			this.objZalvovexButton_Refrescar.ModificableDiseño = true;
			this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
			this.objZalvovexButton_Refrescar.ModificableVisible = true;
			this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
			this.objZalvovexButton_Refrescar.ZalvovexVisible = true;
			this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(102, 23);
			this.objZalvovexButton_Refrescar.SoloLectura = false;
			this.objZalvovexButton_Refrescar.TabIndex = 2;
			this.objZalvovexButton_Refrescar.Text = "Refrescar [F5]";
			this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
			// 
			// objZalvovexButton_Confirmar
			// 
			this.objZalvovexButton_Confirmar.Clave = false;
			this.objZalvovexButton_Confirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(32, 19);
			this.objZalvovexButton_Confirmar.ModificableDiseño = true;
			this.objZalvovexButton_Confirmar.ModificableHabilitado = true;
			this.objZalvovexButton_Confirmar.ModificableVisible = true;
			this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
			this.objZalvovexButton_Confirmar.ZalvovexVisible = true;
			this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(103, 23);
			this.objZalvovexButton_Confirmar.SoloLectura = false;
			this.objZalvovexButton_Confirmar.TabIndex = 1;
			this.objZalvovexButton_Confirmar.Text = "Confirmar [F2]";
			this.objZalvovexButton_Confirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
			// 
			// objZalvovexButton_NuevaEmpresa
			// 
			this.objZalvovexButton_NuevaEmpresa.Clave = false;
			this.objZalvovexButton_NuevaEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_NuevaEmpresa.Location = new System.Drawing.Point(256, 19);
			this.objZalvovexButton_NuevaEmpresa.ModificableDiseño = true;
			this.objZalvovexButton_NuevaEmpresa.ModificableHabilitado = true;
			this.objZalvovexButton_NuevaEmpresa.ModificableVisible = true;
			this.objZalvovexButton_NuevaEmpresa.Name = "objZalvovexButton_NuevaEmpresa";
			this.objZalvovexButton_NuevaEmpresa.ZalvovexVisible = true;
			this.objZalvovexButton_NuevaEmpresa.Size = new System.Drawing.Size(131, 23);
			this.objZalvovexButton_NuevaEmpresa.SoloLectura = false;
			this.objZalvovexButton_NuevaEmpresa.TabIndex = 0;
			this.objZalvovexButton_NuevaEmpresa.Text = "Nueva Empresa";
			this.objZalvovexButton_NuevaEmpresa.Visible = false;
			// 
			// objZalvovexGroupBoxComprobantes
			// 
			this.objZalvovexGroupBoxComprobantes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexGroupBoxComprobantes.Clave = false;
			this.objZalvovexGroupBoxComprobantes.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxComprobantes.Controls.Add(this.objZalvovexWinGridComprobantesSRI);
			this.objZalvovexGroupBoxComprobantes.Controls.Add(this.objZalvovexButton_NuevaLinea);
			this.objZalvovexGroupBoxComprobantes.Location = new System.Drawing.Point(12, 118);
			this.objZalvovexGroupBoxComprobantes.ModificableDiseño = true;
			this.objZalvovexGroupBoxComprobantes.ModificableHabilitado = true;
			this.objZalvovexGroupBoxComprobantes.ModificableVisible = true;
			this.objZalvovexGroupBoxComprobantes.Name = "objZalvovexGroupBoxComprobantes";
			this.objZalvovexGroupBoxComprobantes.ZalvovexVisible = true;
			this.objZalvovexGroupBoxComprobantes.Size = new System.Drawing.Size(774, 345);
			this.objZalvovexGroupBoxComprobantes.SoloLectura = false;
			this.objZalvovexGroupBoxComprobantes.TabIndex = 1;
			this.objZalvovexGroupBoxComprobantes.TabStop = false;
			this.objZalvovexGroupBoxComprobantes.Text = "Comprobantes";
			// 
			// objZalvovexWinGridComprobantesSRI
			// 
			this.objZalvovexWinGridComprobantesSRI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridComprobantesSRI.Clave = false;
			this.objZalvovexWinGridComprobantesSRI.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridComprobantesSRI.Location = new System.Drawing.Point(6, 48);
			this.objZalvovexWinGridComprobantesSRI.ModificableDiseño = true;
			this.objZalvovexWinGridComprobantesSRI.ModificableHabilitado = true;
			this.objZalvovexWinGridComprobantesSRI.ModificableVisible = false;
			this.objZalvovexWinGridComprobantesSRI.Name = "objZalvovexWinGridComprobantesSRI";
			this.objZalvovexWinGridComprobantesSRI.ZalvovexVisible = true;
			this.objZalvovexWinGridComprobantesSRI.Size = new System.Drawing.Size(762, 291);
			this.objZalvovexWinGridComprobantesSRI.SoloLectura = false;
			this.objZalvovexWinGridComprobantesSRI.TabIndex = 1;
			this.objZalvovexWinGridComprobantesSRI.Text = "Empresa SRI";
			this.objZalvovexWinGridComprobantesSRI.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridComprobantesSRI.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGridComprobantesSRI_AfterExitEditMode);
			this.objZalvovexWinGridComprobantesSRI.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridComprobantesSRI_AfterRowInsert);
			// 
			// objZalvovexButton_NuevaLinea
			// 
			this.objZalvovexButton_NuevaLinea.Clave = false;
			this.objZalvovexButton_NuevaLinea.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_NuevaLinea.Enabled = false;
			this.objZalvovexButton_NuevaLinea.Location = new System.Drawing.Point(17, 19);
			this.objZalvovexButton_NuevaLinea.ModificableDiseño = true;
			this.objZalvovexButton_NuevaLinea.ModificableHabilitado = true;
			this.objZalvovexButton_NuevaLinea.ModificableVisible = true;
			this.objZalvovexButton_NuevaLinea.Name = "objZalvovexButton_NuevaLinea";
			this.objZalvovexButton_NuevaLinea.ZalvovexVisible = true;
			this.objZalvovexButton_NuevaLinea.Size = new System.Drawing.Size(119, 23);
			this.objZalvovexButton_NuevaLinea.SoloLectura = false;
			this.objZalvovexButton_NuevaLinea.TabIndex = 0;
			this.objZalvovexButton_NuevaLinea.Text = "Nueva Línea [F3]";
			this.objZalvovexButton_NuevaLinea.Click += new System.EventHandler(this.objZalvovexButton_NuevaLinea_Click);
			// 
			// objErrorProvider
			// 
			this.objErrorProvider.ContainerControl = this;
			// 
			// DatosEmisionComprobantesSriForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(803, 475);
			this.Controls.Add(this.objZalvovexGroupBoxComprobantes);
			this.Controls.Add(this.objZalvovexGroupBoxEmpresa);
			this.Name = "DatosEmisionComprobantesSriForm";
			this.Text = "Información Fiscal Empresa SRI";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DatosEmisionComprobantesSriForm_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DatosEmisionComprobantesSriForm_FormClosing);
			this.Load += new System.EventHandler(this.DatosEmisionComprobantesSriForm_Load);
			this.objZalvovexGroupBoxEmpresa.ResumeLayout(false);
			this.objZalvovexGroupBoxEmpresa.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NombreEmpresa)).EndInit();
			this.objZalvovexGroupBoxComprobantes.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridComprobantesSRI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Controls created in InitializeComponent; objZalvovexGroupBoxComprobantes also carries
		/// the validation error icon.
		/// </summary>
		private ZalvovexGroupBox objZalvovexGroupBoxEmpresa;
		private ZalvovexGroupBox objZalvovexGroupBoxComprobantes;
		private ZalvovexButton objZalvovexButton_Refrescar;
		private ZalvovexButton objZalvovexButton_Confirmar;
		private ZalvovexButton objZalvovexButton_NuevaEmpresa;
		private ZalvovexButton objZalvovexButton_NuevaLinea;
		private ZalvovexWinGrid objZalvovexWinGridComprobantesSRI;
		private ZalvovexTextEditor objZalvovexTextEditor_CodEmpresa;
		private ZalvovexTextEditor objZalvovexTextEditor_NombreEmpresa;
		private ZalvovexButton objZalvovexButton_BuscarEmpresa;
		private System.Windows.Forms.ErrorProvider objErrorProvider;
		private IContainer components;
	}
}
