using System;
using System.Data;
using System.Data.OleDb;

namespace Zalvovex.BaseDatos
{
	//Clase
	public class AdaptadorOracleOleDB
	{
		//Variable privada
		private OleDbDataAdapter objOleDbDataAdapter;
		/// <summary>
		/// Linked to the adapter so Update can generate its commands.
		/// </summary>
		private OleDbCommandBuilder objOleDbCommandBuilder;

		//Constructor
		public AdaptadorOracleOleDB(string sConsulta)
		{
			// Uses the connection BDAccess holds when the adapter is built.
			objOleDbDataAdapter = new OleDbDataAdapter(sConsulta, BDAccess.GetOleDbConexion());
		}

		//Método público para cargar un DataSet a partir de una consulta
		public Int32 CargarDataSet(DataSet objDataSet)
		{
			return (objOleDbDataAdapter.Fill(objDataSet));
		}

		//Método público para cargar un DataSet a partir de una consulta
		public Int32 CargarDataSet(DataSet objDataSet, string sNombre)
		{
			return (objOleDbDataAdapter.Fill(objDataSet, sNombre));
		}

		//Método para cargar un DataTable a partir de un OleDbDataAdapter
		public Int32 CargarDataTable(DataTable objDataTable)
		{
			return (objOleDbDataAdapter.Fill(objDataTable));
		}

		//Método para cargar un DataTable a partir de un OleDbDataAdapter
		public Int32 CargarDataTable(DataTable objDataTable, string sNombre)
		{
			objDataTable.TableName = sNombre;
			return (objOleDbDataAdapter.Fill(objDataTable));
		}

		//Método para obtener la instancia OleDbCommandBuilder
		public void CommandBuilder()
		{
			// Call this before Update; the SELECT needs a key column for the commands to be
			// generated.
			objOleDbCommandBuilder = new OleDbCommandBuilder(objOleDbDataAdapter);
		}

		//Método para guardar los cambios de un DataTable en la BDatos
		public Int32 Update(DataTable objDataTable)
		{
			// Returns the number of rows saved to the database.
			return (objOleDbDataAdapter.Update(objDataTable));
		}

		//Método para guardar los cambios de un DataSet en la BDatos
		public Int32 Update(DataSet objDataSet)
		{
			return (objOleDbDataAdapter.Update(objDataSet));
		}
	}
}
