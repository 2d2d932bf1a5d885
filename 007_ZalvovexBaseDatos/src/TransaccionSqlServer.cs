/*
 * Runs queries inside one SQL Server transaction, on a connection of its own built from
 * BBDD.GetCadenaConexion. Begin must be called first, because it opens the connection and starts
 * the transaction. Every execute or load method then binds its command to that connection and
 * transaction. Commit or Rollback ends the transaction and closes the connection. The typed scalar
 * helpers turn a missing or NULL result into a default value instead of failing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Zalvovex.BaseDatos
{
	public class TransaccionSqlServer
	{
		private SqlTransaction objSqlTransactionPropia;
		private SqlConnection objSqlConnectionPropia;

		public TransaccionSqlServer()
		{
			objSqlConnectionPropia = new SqlConnection(BBDD.GetCadenaConexion());
		}

		public void Begin()
		{
			objSqlConnectionPropia.Open();
			objSqlTransactionPropia = objSqlConnectionPropia.BeginTransaction();
			
		}
		public void Commit()
		{
			objSqlTransactionPropia.Commit();
			objSqlConnectionPropia.Close();			
		}
		public void Rollback()
		{
			objSqlTransactionPropia.Rollback();
			objSqlConnectionPropia.Close();			
		}
		/// <summary>
		/// Reports Closed before Begin, Open while the transaction runs, and Closed again after
		/// Commit or Rollback.
		/// </summary>
		public ConnectionState ObtenerEstado()
		{ 
			return objSqlConnectionPropia.State; 
		}

		public int ExecuteNonQuery(string sConsulta)
		{
			SqlCommand objSqlCommand = new SqlCommand(sConsulta, objSqlConnectionPropia, objSqlTransactionPropia);
			return objSqlCommand.ExecuteNonQuery();
		}

		public object ExecuteScalar(string sConsulta)
		{
			SqlCommand objSqlCommand = new SqlCommand(sConsulta, objSqlConnectionPropia, objSqlTransactionPropia);
			return objSqlCommand.ExecuteScalar();
		} 

		public long ExecuteInt64(string sConsulta)
		{
			Object objObjeto = new Object();
			SqlCommand objSqlCommand = new SqlCommand(sConsulta, objSqlConnectionPropia, objSqlTransactionPropia);
			objObjeto = objSqlCommand.ExecuteScalar();
			// ExecuteScalar gives null when no row comes back and DBNull when the first column is
			// NULL. Both map to 0.
			if(objObjeto == null || objObjeto.Equals(DBNull.Value)) return 0;
			else return Convert.ToInt64(objObjeto);
		}
        public int ExecuteInt(string sConsulta)
        {
            Object objObjeto = new Object();
            SqlCommand objSqlCommand = new SqlCommand(sConsulta, objSqlConnectionPropia, objSqlTransactionPropia);
            objObjeto = objSqlCommand.ExecuteScalar();
            if (objObjeto == null || objObjeto.Equals(DBNull.Value)) return 0;
            else return Convert.ToInt32(objObjeto);
        }

        public string ExecuteString(string sConsulta)
		{
			Object objObjeto = new Object();
			SqlCommand objSqlCommand = new SqlCommand(sConsulta, objSqlConnectionPropia, objSqlTransactionPropia);
			objObjeto = objSqlCommand.ExecuteScalar();
			// Returns an empty string for no row or NULL. Otherwise it returns the text with
			// surrounding spaces trimmed, so "ABC  " becomes "ABC".
			if(objObjeto == null || objObjeto.Equals(DBNull.Value)) return "";
			else return Convert.ToString(objObjeto).Trim();
		} 

		public DateTime ExecuteDateTime(string sConsulta)
		{
			Object objObjeto = new Object();
			SqlCommand objSqlCommand = new SqlCommand(sConsulta, objSqlConnectionPropia, objSqlTransactionPropia);
			objObjeto = objSqlCommand.ExecuteScalar();
			// The fallback date for no row or NULL depends on BBDD.IsAccess: 01/01/0001 when it is
			// true, 01/01/0100 otherwise. Both strings are parsed with the current culture.
			if((objObjeto == null || objObjeto.Equals(DBNull.Value)) && BBDD.IsAccess()) return Convert.ToDateTime("01/01/0001");
			else if((objObjeto == null || objObjeto.Equals(DBNull.Value)) && !BBDD.IsAccess()) return Convert.ToDateTime("01/01/0100");
			else return Convert.ToDateTime(objObjeto);
		}
	
		public int CargarDataTable(DataTable objDataTable, string sConsulta)
		{
			SqlCommand objSqlCommand = new SqlCommand(sConsulta, objSqlConnectionPropia, objSqlTransactionPropia);
			// The adapter reuses a command that already carries the open connection and the
			// transaction. Fill therefore reads inside the transaction and leaves the connection
			// open.
			SqlDataAdapter objSqlDataAdapter = new SqlDataAdapter(objSqlCommand);
			return objSqlDataAdapter.Fill(objDataTable);
		}
		public int CargarDataTable(DataTable objDataTable, string sConsulta, string sNombre)
		{
			SqlCommand objSqlCommand = new SqlCommand(sConsulta, objSqlConnectionPropia, objSqlTransactionPropia);
			SqlDataAdapter objSqlDataAdapter = new SqlDataAdapter(objSqlCommand);
			objDataTable.TableName = sNombre;
			return objSqlDataAdapter.Fill(objDataTable);
		}
	}
}
