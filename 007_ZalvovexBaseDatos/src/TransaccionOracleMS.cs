using System;
using System.Data;
using System.Data.OracleClient;

namespace Zalvovex.BaseDatos
{
	//Clase
	public class TransaccionOracleMS
	{
		//Variable privada
		private OracleTransaction objOracleTransactionPropia;
		/// <summary>
		/// Each instance owns its own connection, apart from the static one in BDOracleMS, so its
		/// transaction does not touch work done there.
		/// </summary>
		private OracleConnection objOracleConnectionPropia;

		//Constructor
		public TransaccionOracleMS()
		{
			//Es necesario la conexión
			objOracleConnectionPropia = 
				new OracleConnection(BBDD.GetCadenaConexion());
		}

		//Método para comenza la transacción
		public void Begin()
		{
			// Begin must be called once, before any Execute method; without it the transaction
			// field stays null and the commands have no open connection.
			objOracleConnectionPropia.Open();
			objOracleTransactionPropia = objOracleConnectionPropia.BeginTransaction();
		}

		//Método para commitear la transacción
		public void Commit()
		{
			// Commit closes the connection, so the instance cannot run more commands until Begin
			// is called again.
			objOracleTransactionPropia.Commit();
			objOracleConnectionPropia.Close();
		}

		//Método para deshacer la transacción
		public void Rollback()
		{
			// Rollback closes the connection too; if Begin failed, the transaction is null and
			// this call throws.
			objOracleTransactionPropia.Rollback();
			objOracleConnectionPropia.Close();
		}

		//Método para salber como está la transacción
		public ConnectionState ObtenerEstado()
		{
			//Devolver el estado
			return (objOracleConnectionPropia.State);
		}


		//Método para ejecutar un execute
		public int ExecuteNonQuery(string sConsulta)
		{
			// Every command names both the connection and its transaction, because the provider
			// refuses commands on a connection with a pending transaction unless that transaction
			// is attached.
			OracleCommand objOracleCommand = new OracleCommand(sConsulta, objOracleConnectionPropia, objOracleTransactionPropia);
			return (objOracleCommand.ExecuteNonQuery());
		}

		//Método para ejecutar un ExecuteScalar
		public Object ExecuteScalar(string sConsulta)
		{
			OracleCommand objOracleCommand = new OracleCommand(sConsulta, objOracleConnectionPropia, objOracleTransactionPropia);
			return objOracleCommand.ExecuteScalar();
		}

		//Método para ejecutar un ExecuteScalar y devolver como resultado un entero
		public Int64 ExecuteInt64(string sConsulta)
		{
			Object Resultado = new Object();
			OracleCommand objOracleCommand = new OracleCommand(sConsulta, objOracleConnectionPropia, objOracleTransactionPropia);
			Resultado = objOracleCommand.ExecuteScalar();
			// Null or DBNull gives 0, as in the static class.
			if((Resultado==null) || Resultado.Equals(System.DBNull.Value))
				return 0;
			else
				return Convert.ToInt64(Resultado);		
		}


		//Método para ejecutar un ExecuteScalar y devolver como resultado un entero
		public Int32 ExecuteInt(string sConsulta)
		{
			Object Resultado = new Object();
			OracleCommand objOracleCommand = new OracleCommand(sConsulta, objOracleConnectionPropia, objOracleTransactionPropia);
			Resultado = objOracleCommand.ExecuteScalar();
			if((Resultado==null) || Resultado.Equals(System.DBNull.Value))
				return 0;
			else
				return Convert.ToInt32(Resultado);		
		}

		//Método para ejecutar un ExecuteScalar y devolver como resultado una cadena
		public String ExecuteString(string sConsulta)
		{
			Object Resultado = new Object();
			OracleCommand objOracleCommand = new OracleCommand(sConsulta, objOracleConnectionPropia, objOracleTransactionPropia);
			Resultado = objOracleCommand.ExecuteScalar();
			if((Resultado==null) || Resultado.Equals(System.DBNull.Value))
				return "";
			else
				return Convert.ToString(Resultado).Trim();
		}

		//Método para ejecutar un ExecuteScalar y devolver como resultado una fecha
		public DateTime ExecuteDateTime(string sConsulta)
		{
			Object Resultado = new Object();
			OracleCommand objOracleCommand = new OracleCommand(sConsulta, objOracleConnectionPropia, objOracleTransactionPropia);
			Resultado = objOracleCommand.ExecuteScalar();
			// A null result always gives 01/01/0001; DBNull gives 01/01/0001 or 01/01/0100
			// depending on BBDD.IsAccess().
			if((Resultado==null) || (Resultado.Equals(System.DBNull.Value) && (BBDD.IsAccess())))
				return Convert.ToDateTime("01/01/0001");
			else if((Resultado==null) || (Resultado.Equals(System.DBNull.Value) && (!BBDD.IsAccess())) )
				return Convert.ToDateTime("01/01/0100");
			else
				return Convert.ToDateTime(Resultado);
		}

		//Método para cargar un DataTable a partir de un OracleCommand
		public Int32 CargarDataTable(DataTable objDataTable, string sConsulta)
		{
			// The adapter is built from a command so the fill reads inside the open transaction.
			OracleCommand objOracleCommand = new OracleCommand(sConsulta, objOracleConnectionPropia, objOracleTransactionPropia);
			OracleDataAdapter objOracleDataAdapter = new OracleDataAdapter(objOracleCommand);

			return (objOracleDataAdapter.Fill(objDataTable));
		}

		//Método para cargar un DataTable a partir de un OracleCommand
		public Int32 CargarDataTable(DataTable objDataTable, string sConsulta, string sNombre)
		{
			OracleCommand objOracleCommand = new OracleCommand(sConsulta, objOracleConnectionPropia, objOracleTransactionPropia);
			OracleDataAdapter objOracleDataAdapter = new OracleDataAdapter(objOracleCommand);
			objDataTable.TableName = sNombre;
			return (objOracleDataAdapter.Fill(objDataTable));
		}
	}
}
