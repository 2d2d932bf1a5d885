/*
 * Runs Access statements inside explicit transactions, in two ways. The static members wrap one
 * transaction on the shared BDAccess connection, which must already be open, and
 * StaticExecuteNonQuery enlists each command in it. An instance instead owns a separate connection
 * built from BBDD's connection string: Begin opens it and starts a transaction, each execute and
 * load method binds its command to that transaction, and Commit or Rollback ends it and closes the
 * connection. Instance methods therefore work only between Begin and Commit or Rollback.
 */
using System.Data;
using System.Data.OleDb;
namespace Zalvovex.BaseDatos
{
	public class TransaccionAccess
	{
		/// <summary>
		/// One field shared by all callers, holding only the most recently begun global
		/// transaction. Calling StaticCommit or StaticRollback before StaticBegin dereferences
		/// null.
		/// </summary>
		private static OleDbTransaction objOleDbTransactionStatic;
		private OleDbTransaction objOleDbTransactionPropia;
		private OleDbConnection objOleDbConnectionPropia;
		public TransaccionAccess()
		{
			// The connection is created closed; nothing is opened until Begin.
			objOleDbConnectionPropia=new OleDbConnection(BBDD.GetCadenaConexion());
		}

		//Transacciones GLOBAL
		public static void StaticBegin()
		{
			objOleDbTransactionStatic=BDAccess.GetOleDbConexion().BeginTransaction();
		}
		public static void StaticCommit()
		{
			objOleDbTransactionStatic.Commit();
		}
		public static void StaticRollback()
		{
			objOleDbTransactionStatic.Rollback();
		}
		public static int StaticExecuteNonQuery(string sConsulta)
		{
			// The transaction must be passed, because OLE DB rejects commands without it while a
			// transaction is pending on the connection.
			OleDbCommand objOleDbCommand=new OleDbCommand(sConsulta, BDAccess.GetOleDbConexion(), objOleDbTransactionStatic);
	
			return objOleDbCommand.ExecuteNonQuery();
		}
		//Transacciones Propias
		public void Begin()
		{
			objOleDbConnectionPropia.Open();
			objOleDbTransactionPropia=objOleDbConnectionPropia.BeginTransaction();
		}
		public void Commit()
		{
			objOleDbTransactionPropia.Commit();
			// Closing after the commit lets Begin reopen the same connection for a new
			// transaction.
			objOleDbConnectionPropia.Close();
		}
		public void Rollback()
		{
			objOleDbTransactionPropia.Rollback();
			objOleDbConnectionPropia.Close();
		}

		/// <summary>
		/// Reports Open between Begin and Commit or Rollback, and Closed before Begin and after
		/// they finish, so callers can tell whether a transaction is running.
		/// </summary>
		public ConnectionState ObtenerEstado()
		{
			return objOleDbConnectionPropia.State;
		}

		public int ExecuteNonQuery(string sConsulta)
		{
			OleDbCommand objOleDbCommand=new OleDbCommand(sConsulta, objOleDbConnectionPropia, objOleDbTransactionPropia);
			return objOleDbCommand.ExecuteNonQuery();
		}
		public object ExecuteScalar(string sConsulta)
		{
			OleDbCommand objOleDbCommand=new OleDbCommand(sConsulta, objOleDbConnectionPropia, objOleDbTransactionPropia);
			return objOleDbCommand.ExecuteScalar();
		}

		public System.Int64 ExecuteInt64(string sConsulta)
		{
			object objeto=new object();
			OleDbCommand objCommand= new OleDbCommand(sConsulta, objOleDbConnectionPropia, objOleDbTransactionPropia);
			objeto=objCommand.ExecuteScalar();
			// No row and a database null both map to 0.
			if(objeto==null || objeto.Equals(System.DBNull.Value))
				return 0;
			return System.Convert.ToInt64(objeto);
		}

		public int ExecuteInt(string sConsulta)
		{
			object objeto=new object();
			OleDbCommand objCommand= new OleDbCommand(sConsulta, objOleDbConnectionPropia, objOleDbTransactionPropia);
			objeto=objCommand.ExecuteScalar();
			if(objeto==null || objeto.Equals(System.DBNull.Value))
				return 0;
			return System.Convert.ToInt32(objeto);
		}
		public string ExecuteString(string sConsulta)
		{
			object objeto=new object();
			OleDbCommand objCommand= new OleDbCommand(sConsulta, objOleDbConnectionPropia, objOleDbTransactionPropia);
			objeto=objCommand.ExecuteScalar();
			if(objeto == null || objeto.Equals(System.DBNull.Value) )
				return "";
			return System.Convert.ToString(objeto).Trim();
		}
		public System.DateTime ExecuteDateTime(string sConsulta)
		{
			object objeto=new object();
			OleDbCommand objCommand=new OleDbCommand(sConsulta, objOleDbConnectionPropia, objOleDbTransactionPropia);
			objeto=objCommand.ExecuteScalar();
			// && binds first, so a null result always returns the 01/01/0001 date. DBNull returns
			// that date under Access and the 01/01/0100 date otherwise.
			if( objeto == null || objeto.Equals(System.DBNull.Value)&& BBDD.IsAccess() )
				return System.Convert.ToDateTime("01/01/0001");
			if( objeto == null || objeto.Equals(System.DBNull.Value)&& !BBDD.IsAccess() )
				return System.Convert.ToDateTime("01/01/0100");
			return System.Convert.ToDateTime(objeto);
		}

		public int CargarDataTable(DataTable objDataTable, string sConsulta)
		{
			OleDbCommand objOleDbCommand=new OleDbCommand(sConsulta,objOleDbConnectionPropia,objOleDbTransactionPropia);
			// Building the adapter from a command that already carries the transaction makes the
			// fill read inside that transaction, so it sees the transaction's own uncommitted
			// changes.
			OleDbDataAdapter objOleDbDataAdapter=new OleDbDataAdapter(objOleDbCommand);
			return objOleDbDataAdapter.Fill(objDataTable);
		}
		public int CargarDataTable(DataTable objDataTable, string sConsulta, string sNombre)
		{
			OleDbCommand objOleDbCommand=new OleDbCommand(sConsulta,objOleDbConnectionPropia,objOleDbTransactionPropia);
			OleDbDataAdapter objOleDbDataAdapter=new OleDbDataAdapter(objOleDbCommand);
			objDataTable.TableName=sNombre;
			return objOleDbDataAdapter.Fill(objDataTable);
		}
	}
}
