/*
 * Gives each instance its own Oracle connection, built from BBDD's connection string, for work
 * grouped under one transaction. Begin opens the connection and starts the transaction, the
 * execute and load methods create commands and adapters on that connection, and Commit or Rollback
 * ends the transaction and closes the connection. Scalar helpers map a missing or null result to
 * 0, an empty string or a fixed date.
 */
using System.Data;
using Oracle.DataAccess.Client;
namespace Zalvovex.BaseDatos
{
	public class TransaccionOracle
	{
		private OracleTransaction objOracleTransactionPropia;
		private OracleConnection objOracleConnectionPropia;
		public TransaccionOracle()
		{
			// Created closed; Begin must run before any statement, because commands need an open
			// connection.
			objOracleConnectionPropia=new OracleConnection(BBDD.GetCadenaConexion());
		}

		//Transacciones Propias
		public void Begin()
		{
			objOracleConnectionPropia.Open();
			// The transaction object is kept for Commit and Rollback; the commands below are built
			// from the connection alone.
			objOracleTransactionPropia=objOracleConnectionPropia.BeginTransaction();
		}
		public void Commit()
		{
			objOracleTransactionPropia.Commit();
			// Closing after the commit allows Begin to be called again on the same instance.
			objOracleConnectionPropia.Close();
		}
		public void Rollback()
		{
			objOracleTransactionPropia.Rollback();
			objOracleConnectionPropia.Close();
		}

		public ConnectionState ObtenerEstado()
		{
			return objOracleConnectionPropia.State;
		}

		public int ExecuteNonQuery(string sConsulta)
		{
			OracleCommand objOracleCommand=new OracleCommand(sConsulta, objOracleConnectionPropia);
			return objOracleCommand.ExecuteNonQuery();
		}
		public object ExecuteScalar(string sConsulta)
		{
			OracleCommand objOracleCommand=new OracleCommand(sConsulta, objOracleConnectionPropia);
			return objOracleCommand.ExecuteScalar();
		}

		public System.Int64 ExecuteInt64(string sConsulta)
		{
			object objeto=new object();
			OracleCommand objCommand= new OracleCommand(sConsulta, objOracleConnectionPropia);
			objeto=objCommand.ExecuteScalar();
			// No row and a database null both give 0; a value beyond the Int64 range throws
			// OverflowException.
			if(objeto==null || objeto.Equals(System.DBNull.Value))
				return 0;
			return System.Convert.ToInt64(objeto);
		}

		public int ExecuteInt(string sConsulta)
		{
			object objeto=new object();
			OracleCommand objCommand= new OracleCommand(sConsulta, objOracleConnectionPropia);
			objeto=objCommand.ExecuteScalar();
			if(objeto==null || objeto.Equals(System.DBNull.Value))
				return 0;
			return System.Convert.ToInt32(objeto);
		}
		public string ExecuteString(string sConsulta)
		{
			object objeto=new object();
			OracleCommand objCommand= new OracleCommand(sConsulta, objOracleConnectionPropia);
			objeto=objCommand.ExecuteScalar();
			if(objeto == null || objeto.Equals(System.DBNull.Value) )
				return "";
			return System.Convert.ToString(objeto).Trim();
		}
		public System.DateTime ExecuteDateTime(string sConsulta)
		{
			object objeto=new object();
			OracleCommand objCommand=new OracleCommand(sConsulta, objOracleConnectionPropia);
			objeto=objCommand.ExecuteScalar();
			// && binds before ||, so a null result always returns the 01/01/0001 date. DBNull
			// gives the 01/01/0100 date unless BBDD reports Access.
			if( objeto == null || objeto.Equals(System.DBNull.Value)&& BBDD.IsAccess() )
				return System.Convert.ToDateTime("01/01/0001");
			if( objeto == null || objeto.Equals(System.DBNull.Value)&& !BBDD.IsAccess() )
				return System.Convert.ToDateTime("01/01/0100");
			return System.Convert.ToDateTime(objeto);
		}

		public int CargarDataTable(DataTable objDataTable, string sConsulta)
		{
			// The adapter uses the already open connection, so Fill leaves it open after loading.
			OracleDataAdapter objOracleDataAdapter = new OracleDataAdapter(sConsulta, objOracleConnectionPropia);
			return objOracleDataAdapter.Fill(objDataTable);
		}
		public int CargarDataTable(DataTable objDataTable, string sConsulta, string sNombre)
		{
			OracleDataAdapter objOracleDataAdapter = new OracleDataAdapter(sConsulta, objOracleConnectionPropia);
			objDataTable.TableName=sNombre;
			return objOracleDataAdapter.Fill(objDataTable);
		}
	}

}
