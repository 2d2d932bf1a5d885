/*
 * Loads the combo's lookup table into a DataTable bound to the grid and lets the user edit it
 * there. On Aceptar, Guardar writes each changed row back through parameterized statements, then
 * the combo is refreshed. EsSoloLectura checks the read-only keys in two places:
 * MarcarSoloLectura, which runs on SetRegistrosSoloLectura and whenever grid binding completes,
 * and the delete handler. An exception in Guardar skips RefrescarCombo and the OK result.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Zalvovex.Interfaces
{
	/// <summary>
	/// Dialog that edits the lookup table behind an editable combo (written from its caller,
	/// ComboClass): the key and description rows of the table, which the user can add to, change and
	/// delete. Aceptar writes the changes and refreshes the combo. With an auto-numbered key the key
	/// column is not typed: new rows take MAX(key) + 1. Rows whose key is listed as read-only can be
	/// neither changed nor deleted.
	/// </summary>
	public class FormComboDinamica : System.Windows.Forms.Form
	{
		private readonly ComboClass objComboClass;
		private readonly bool bClaveAutonumerica;
		/// <summary>
		/// Empty until SetRegistrosSoloLectura stores the caller's list itself, so by default no
		/// row is protected.
		/// </summary>
		private ArrayList objArrayListSoloLectura = new ArrayList();
		private DataTable objDataTableRegistros;
		private System.Windows.Forms.DataGridView objDataGridViewRegistros;
		private System.Windows.Forms.Button objButtonAceptar;
		private System.Windows.Forms.Button objButtonCancelar;

		public FormComboDinamica(ComboClass objComboClass, bool bClaveAutonumerica)
		{
			this.objComboClass = objComboClass;
			this.bClaveAutonumerica = bClaveAutonumerica;
			objDataGridViewRegistros = new DataGridView();
			objButtonAceptar = new Button();
			objButtonCancelar = new Button();
			objDataGridViewRegistros.Location = new Point(8, 8);
			objDataGridViewRegistros.Size = new Size(376, 250);
			objDataGridViewRegistros.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			objDataGridViewRegistros.UserDeletingRow += new DataGridViewRowCancelEventHandler(objDataGridViewRegistros_UserDeletingRow);
			objDataGridViewRegistros.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(objDataGridViewRegistros_DataBindingComplete);
			objButtonAceptar.Location = new Point(228, 266);
			objButtonAceptar.Text = "Aceptar";
			objButtonAceptar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			objButtonAceptar.Click += new EventHandler(objButtonAceptar_Click);
			objButtonCancelar.Location = new Point(309, 266);
			objButtonCancelar.Text = "Cancelar";
			objButtonCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			objButtonCancelar.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { objDataGridViewRegistros, objButtonAceptar, objButtonCancelar });
			CancelButton = objButtonCancelar;
			ClientSize = new Size(392, 298);
			StartPosition = FormStartPosition.CenterParent;
			Text = objComboClass.NombreTabla;

			objDataTableRegistros = new DataTable(objComboClass.NombreTabla);
			objComboClass.Conexion.CargarDataTable(objDataTableRegistros, "SELECT " + objComboClass.NombreCampoClave + "," + objComboClass.NombreCampoDescripcion
				+ " FROM " + objComboClass.NombreTabla + " ORDER BY " + objComboClass.NombreCampoClave);
			// With an auto-numbered key the user cannot type the key, so added rows reach Guardar
			// with the key cell unset and get their number there.
			objDataTableRegistros.Columns[0].ReadOnly = bClaveAutonumerica;
			objDataGridViewRegistros.DataSource = objDataTableRegistros;
		}

		/// <summary>The keys of the records that can be neither changed nor deleted.</summary>
		public void SetRegistrosSoloLectura(ArrayList objArrayListRegistrosNoEliminables)
		{
			objArrayListSoloLectura = objArrayListRegistrosNoEliminables;
			MarcarSoloLectura();
		}

		private bool EsSoloLectura(object oClave)
		{
			foreach (object oRegistro in objArrayListSoloLectura)
			{
				// Keys are compared ordinally by their string form: an integer key 5 matches "5"
				// in the list, but "a" does not match "A".
				if (Convert.ToString(oRegistro).Equals(Convert.ToString(oClave)))
					return true;
			}
			return false;
		}

		private void MarcarSoloLectura()
		{
			foreach (DataGridViewRow objFila in objDataGridViewRegistros.Rows)
			{
				DataRowView objDataRowView = objFila.DataBoundItem as DataRowView;
				if (objDataRowView != null && EsSoloLectura(objDataRowView.Row[0]))
					objFila.ReadOnly = true;
			}
		}

		private void objDataGridViewRegistros_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			MarcarSoloLectura();
		}

		private void objDataGridViewRegistros_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			DataRowView objDataRowView = e.Row.DataBoundItem as DataRowView;
			e.Cancel = objDataRowView != null && EsSoloLectura(objDataRowView.Row[0]);
		}

		private void objButtonAceptar_Click(object sender, EventArgs e)
		{
			Guardar();
			objComboClass.RefrescarCombo();
			DialogResult = DialogResult.OK;
		}

		/// <summary>Writes the added, changed and deleted rows to the table.</summary>
		private void Guardar()
		{
			// Commits the cell still being edited, so its change shows in the row states read
			// below.
			objDataGridViewRegistros.EndEdit();
			Zalvovex.BasesDatos.BBDD objBBDD = objComboClass.Conexion;
			string sTabla = objComboClass.NombreTabla;
			string sClave = objComboClass.NombreCampoClave;
			string sDescripcion = objComboClass.NombreCampoDescripcion;
			foreach (DataRow objFila in objDataTableRegistros.Rows)
			{
				if (objFila.RowState == DataRowState.Deleted)
				{
					// A deleted row's current values can no longer be read, so the key comes from
					// its Original version.
					Ejecutar(objBBDD, "DELETE FROM " + sTabla + " WHERE " + sClave + " = {0}", objFila[0, DataRowVersion.Original]);
				}
				else if (objFila.RowState == DataRowState.Modified)
				{
					// Matching on the original key lets the UPDATE change the key itself; with an
					// auto-numbered key, column 0 is read-only, so both keys are equal.
					Ejecutar(objBBDD, "UPDATE " + sTabla + " SET " + sClave + " = {0}, " + sDescripcion + " = {1} WHERE " + sClave + " = {2}",
						objFila[0], objFila[1], objFila[0, DataRowVersion.Original]);
				}
				else if (objFila.RowState == DataRowState.Added)
				{
					object oClave = objFila[0];
					if (bClaveAutonumerica)
					{
						object oMaximo = objBBDD.ExecuteScalar("SELECT MAX(" + sClave + ") FROM " + sTabla);
						// MAX is read again for each added row, after this loop's earlier inserts.
						// With MAX 7, two new rows get 8 and then 9; on an empty table MAX gives
						// NULL, so the first key is 1.
						oClave = (oMaximo == null || oMaximo == DBNull.Value ? 0 : Convert.ToInt64(oMaximo)) + 1;
					}
					Ejecutar(objBBDD, "INSERT INTO " + sTabla + " (" + sClave + ", " + sDescripcion + ") VALUES ({0}, {1})", oClave, objFila[1]);
				}
			}
			// Marks every row Unchanged and drops deleted ones, so pressing Aceptar again resends
			// nothing.
			objDataTableRegistros.AcceptChanges();
		}

		/// <summary>Runs the statement with its values as parameters; {n} marks the place of value n.</summary>
		private static void Ejecutar(Zalvovex.BasesDatos.BBDD objBBDD, string sSql, params object[] aValores)
		{
			IDbCommand objCommand = objBBDD.GetConexion().CreateCommand();
			objCommand.Transaction = objBBDD.getTransaction();
			for (int i = 0; i < aValores.Length; i++)
			{
				IDbDataParameter objParametro = objCommand.CreateParameter();
				// SQL Server takes named @p0, @p1; Access and Oracle over OleDb take positional ?;
				// other providers take :p0. Positional markers bind in the order parameters are
				// added, so the {n} marks must appear in index order, as they do in Guardar.
				string sNombre = objBBDD.IsSqlServer() ? "@p" + i : objBBDD.IsAccess() || objBBDD.IsOracleOleDB() ? "?" : ":p" + i;
				// Positional parameters still get distinct names p0, p1, because ? is only the
				// marker in the text.
				objParametro.ParameterName = sNombre.Equals("?") ? "p" + i : sNombre;
				// A null value is sent as DBNull.Value, which ADO.NET providers take as SQL NULL.
				objParametro.Value = aValores[i] ?? DBNull.Value;
				objCommand.Parameters.Add(objParametro);
				sSql = sSql.Replace("{" + i + "}", sNombre);
			}
			objCommand.CommandText = sSql;
			objCommand.ExecuteNonQuery();
		}
	}
}
