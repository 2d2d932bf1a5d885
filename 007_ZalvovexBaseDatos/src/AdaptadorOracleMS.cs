using System;
using System.Data;
using System.Data.OracleClient;

namespace Zalvovex.BaseDatos
{
	//Clase
	public class AdaptadorOracleMS
	{
		//Variable privada
		private OracleDataAdapter objOracleDataAdapter;
		/// <summary>
		/// Creating the builder links it to the adapter, which lets Update generate INSERT, UPDATE
		/// and DELETE commands from the SELECT.
		/// </summary>
		private OracleCommandBuilder objOracleCommandBuilder;

		//Constructor
		public AdaptadorOracleMS(string sConsulta)
		{
			// Takes whatever connection BDOracleMS holds at this moment; a later change there does
			// not reach this adapter.
			objOracleDataAdapter = new OracleDataAdapter(sConsulta, BDOracleMS.GetOracleConexion());
		}

		//Método público para cargar un DataSet a partir de una consulta
		public Int32 CargarDataSet(DataSet objDataSet)
		{
			return (objOracleDataAdapter.Fill(objDataSet));
		}

		//Método público para cargar un DataSet a partir de una consulta
		public Int32 CargarDataSet(DataSet objDataSet, string sNombre)
		{
			return (objOracleDataAdapter.Fill(objDataSet, sNombre));
		}

		//Método para cargar un DataTable a partir de un OracleDataAdapter
		public Int32 CargarDataTable(DataTable objDataTable)
		{
			return (objOracleDataAdapter.Fill(objDataTable));
		}

		//Método para cargar un DataTable a partir de un OracleDataAdapter
		public Int32 CargarDataTable(DataTable objDataTable, string sNombre)
		{
			objDataTable.TableName = sNombre;
			return (objOracleDataAdapter.Fill(objDataTable));
		}

		//Método para obtener la instancia OracleCommandBuilder
		public void CommandBuilder()
		{
			// Call this before Update; the query must return a primary key or unique column, or
			// the commands cannot be generated.
			objOracleCommandBuilder = new OracleCommandBuilder(objOracleDataAdapter);
		}

		//Método para guardar los cambios de un DataTable en la BDatos
		public Int32 Update(DataTable objDataTable)
		{
			// Update returns the number of rows saved and applies the pending changes held in the
			// table's rows.
			return (objOracleDataAdapter.Update(objDataTable));
		}

		//Método para guardar los cambios de un DataSet en la BDatos
		public Int32 Update(DataSet objDataSet)
		{
			return (objOracleDataAdapter.Update(objDataSet));
		}
	}
}
