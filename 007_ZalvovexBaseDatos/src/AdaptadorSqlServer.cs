/*
 * Wraps one SqlDataAdapter built from a query text and the connection returned by
 * BDSqlServer.GetSqlConnection, to fill DataSets or DataTables and to write their changes back.
 * CommandBuilder must run before Update so that the adapter has insert, update and delete commands
 * generated from the query.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace Zalvovex.BaseDatos
{
	public class AdaptadorSqlServer
	{
		SqlDataAdapter objSqlDataAdapter;
		SqlCommandBuilder objSqlCommandBuilder;

		public AdaptadorSqlServer(string sConsulta)
		{
			objSqlDataAdapter = new SqlDataAdapter(sConsulta, BDSqlServer.GetSqlConnection());
		}
			
		public int CargarDataSet(DataSet objDataSet)
		{
			return objSqlDataAdapter.Fill(objDataSet);
		}
		public int CargarDataSet(DataSet objDataSet, String sNombre)
		{
			return objSqlDataAdapter.Fill(objDataSet, sNombre);
		}

		public int CargarDataTable(DataTable objDataTable)
		{
			return objSqlDataAdapter.Fill(objDataTable);
		}
		/// <summary>
		/// Names the table before filling it. Fill returns the number of rows added or refreshed.
		/// </summary>
		public int CargarDataTable(DataTable objDataTable, String sNombre)
		{
			objDataTable.TableName = sNombre;
			return objSqlDataAdapter.Fill(objDataTable);
		}

		public void CommandBuilder()
		{
			objSqlCommandBuilder = new SqlCommandBuilder(objSqlDataAdapter);
		}
		public int Update(System.Data.DataTable objDataTable)
		{		
			return objSqlDataAdapter.Update(objDataTable);
		}
		public int Update(System.Data.DataSet objDataSet)
		{		
			return objSqlDataAdapter.Update(objDataSet);
		}
	}
}
