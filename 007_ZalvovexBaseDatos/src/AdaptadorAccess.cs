/*
 * Wraps one OleDbDataAdapter over the shared Access connection. It fills tables from the query
 * text and writes changes back once CommandBuilder has been called.
 */
using System.Data;
using System.Data.OleDb;
namespace Zalvovex.BaseDatos
{
	public class AdaptadorAccess
	{
		private OleDbDataAdapter objOleDbDataAdapter;
		private OleDbCommandBuilder objOleDbCommandBuilder;

		/// <summary>
		/// The connection is read from BDAccess once, here, so later replacing that shared
		/// connection does not affect this adapter.
		/// </summary>
		public AdaptadorAccess(string sConsulta)
		{
			objOleDbDataAdapter=new OleDbDataAdapter(sConsulta,BDAccess.GetOleDbConexion());
		}

		#region FILL
		public int CargarDataSet(DataSet objDataSet)
		{
			return objOleDbDataAdapter.Fill(objDataSet);
		}

		public int CargarDataSet(DataSet objDataSet, string sNombre)
		{
			return objOleDbDataAdapter.Fill(objDataSet,sNombre);
		}

		public int CargarDataTable(DataTable objDataTable)
		{
			return objOleDbDataAdapter.Fill(objDataTable);
		}

		public int CargarDataTable(DataTable objDataTable, string sNombre)
		{
			// The name is set before filling, so the table carries it even when the query returns
			// no rows.
			objDataTable.TableName=sNombre;
			return objOleDbDataAdapter.Fill(objDataTable);
		}
		#endregion FILL

		public void CommandBuilder()
		{
			// The builder is kept in a field so it stays referenced while Update uses the commands
			// it generates.
			objOleDbCommandBuilder = new OleDbCommandBuilder(objOleDbDataAdapter);
		}

		public int Update(DataTable objDataTable)
		{
			return objOleDbDataAdapter.Update(objDataTable);
		}

		public int Update(DataSet objDataSet)
		{
			return objOleDbDataAdapter.Update(objDataSet);
		}
		
	}
}
