using System;
using System.Data;
using System.Data.OleDb;

namespace Zalvovex.BaseDatos
{
	//Clase
	public class TransaccionOracleOleDB
	{
		//Variable privada
		private static OleDbTransaction objOleDbTransactionStatic;
		/// <summary>
		/// The instance fields are kept apart from the static transaction; the two ways of working
		/// do not share state.
		/// </summary>
		private OleDbTransaction objOleDbTransactionPropia;
		/// <summary>
		/// Each instance owns a connection built from BBDD.GetCadenaConexion().
		/// </summary>
		private OleDbConnection objOleDbConnectionPropia;

		//Constructor
		public TransaccionOracleOleDB()
		{
			//Es necesario la conexión
			objOleDbConnectionPropia = 
				new OleDbConnection(BBDD.GetCadenaConexion());
		}

		//Método para comenza la transacción
		public static void StaticBegin()
		{
			//Comenzar
			objOleDbTransactionStatic = BDAccess.GetOleDbConexion().BeginTransaction();
		}

		//Método para commitear la transacción
		public static void StaticCommit()
		{
			// Needs StaticBegin to have run; otherwise the static field is null and this throws.
			objOleDbTransactionStatic.Commit();
		}

		//Método para deshacer la transacción
		public static void StaticRollback()
		{
			// Same precondition as StaticCommit; the static transaction is shared by every caller
			// in the process.
			objOleDbTransactionStatic.Rollback();
		}

		//Método para ejecutar un execute
		public static int StaticExecuteNonQuery(string sConsulta)
		{
			// Runs on the BDAccess connection and must be the one StaticBegin used, or the
			// provider rejects the transaction.
			return (new OleDbCommand	(sConsulta, 
				BDAccess.GetOleDbConexion(),
				objOleDbTransactionStatic)).ExecuteNonQuery();
		}

		//Método para comenza la transacción
		public void Begin()
		{
			// Begin opens the connection and starts the transaction; calling it twice on an open
			// connection throws.
			objOleDbConnectionPropia.Open();
			objOleDbTransactionPropia = objOleDbConnectionPropia.BeginTransaction();
		}

		//Método para commitear la transacción
		public void Commit()
		{
			// Commit closes the owned connection; Begin must be called again before more commands.
			objOleDbTransactionPropia.Commit();
			objOleDbConnectionPropia.Close();
		}

		//Método para deshacer la transacción
		public void Rollback()
		{
			// Rollback also closes the connection.
			objOleDbTransactionPropia.Rollback();
			objOleDbConnectionPropia.Close();
		}

		//Método para salber como está la transacción
		public ConnectionState ObtenerEstado()
		{
			//Devolver el estado
			return (objOleDbConnectionPropia.State);
		}


		//Método para ejecutar un execute
		public int ExecuteNonQuery(string sConsulta)
		{
			// The command must carry the pending transaction, or the provider throws on this
			// connection.
			OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnectionPropia, objOleDbTransactionPropia);
			return (objOleDbCommand.ExecuteNonQuery());
		}

		//Método para ejecutar un ExecuteScalar
		public Object ExecuteScalar(string sConsulta)
		{
			OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnectionPropia, objOleDbTransactionPropia);
			return objOleDbCommand.ExecuteScalar();
		}

		//Método para ejecutar un ExecuteScalar y devolver como resultado un entero
		public Int64 ExecuteInt64(string sConsulta)
		{
			Object Resultado = new Object();
			OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnectionPropia, objOleDbTransactionPropia);
			Resultado = objOleDbCommand.ExecuteScalar();
			// Null or DBNull gives 0.
			if((Resultado==null) || Resultado.Equals(System.DBNull.Value))
				return 0;
			else
				return Convert.ToInt64(Resultado);		
		}


		//Método para ejecutar un ExecuteScalar y devolver como resultado un entero
		public Int32 ExecuteInt(string sConsulta)
		{
			Object Resultado = new Object();
			OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnectionPropia, objOleDbTransactionPropia);
			Resultado = objOleDbCommand.ExecuteScalar();
			if((Resultado==null) || Resultado.Equals(System.DBNull.Value))
				return 0;
			else
				return Convert.ToInt32(Resultado);		
		}

		//Método para ejecutar un ExecuteScalar y devolver como resultado una cadena
		public String ExecuteString(string sConsulta)
		{
			Object Resultado = new Object();
			OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnectionPropia, objOleDbTransactionPropia);
			Resultado = objOleDbCommand.ExecuteScalar();
			if((Resultado==null) || Resultado.Equals(System.DBNull.Value))
				return "";
			else
				return Convert.ToString(Resultado).Trim();
		}

		//Método para ejecutar un ExecuteScalar y devolver como resultado una fecha
		public DateTime ExecuteDateTime(string sConsulta)
		{
			Object Resultado = new Object();
			OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnectionPropia, objOleDbTransactionPropia);
			Resultado = objOleDbCommand.ExecuteScalar();
			// A null result always gives 01/01/0001; DBNull gives 01/01/0001 or 01/01/0100
			// depending on BBDD.IsAccess().
			if((Resultado==null) || (Resultado.Equals(System.DBNull.Value) && (BBDD.IsAccess())))
				return Convert.ToDateTime("01/01/0001");
			else if((Resultado==null) || (Resultado.Equals(System.DBNull.Value) && (!BBDD.IsAccess())) )
				return Convert.ToDateTime("01/01/0100");
			else
				return Convert.ToDateTime(Resultado);
		}

		//Método para cargar un DataTable a partir de un OleDbCommand
		public Int32 CargarDataTable(DataTable objDataTable, string sConsulta)
		{
			// Built from a command so the read happens inside the transaction.
			OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnectionPropia, objOleDbTransactionPropia);
			OleDbDataAdapter objOleDbDataAdapter = new OleDbDataAdapter(objOleDbCommand);

			return (objOleDbDataAdapter.Fill(objDataTable));
		}

		//Método para cargar un DataTable a partir de un OleDbCommand
		public Int32 CargarDataTable(DataTable objDataTable, string sConsulta, string sNombre)
		{
			OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnectionPropia, objOleDbTransactionPropia);
			OleDbDataAdapter objOleDbDataAdapter = new OleDbDataAdapter(objOleDbCommand);
			objDataTable.TableName = sNombre;
			return (objOleDbDataAdapter.Fill(objDataTable));
		}
	}
}
