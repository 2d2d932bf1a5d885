using System;
using System.Data;
using System.Data.OracleClient;

namespace Zalvovex.BaseDatos
{
	//Clase que no es estática
	public class BDOracleMS
	{
		//Constructor
		public BDOracleMS(){}

		//*********************************** MÉTODOS PÚBLICOS ***********************************

		//Método público para Abrir la conexión
		public static void AbrirConexion(String sCadenaConexion)
		{
			//Abrir la conexión
			objOracleConnection = 
				new OracleConnection(sCadenaConexion);
			// The new connection replaces the shared static one for every caller; a connection
			// held there before is not closed here.
			objOracleConnection.Open();
		}

		//Método público para Abrir la conexión
		public static void AbrirConexion()
		{
			//Abrir la conexión
			objOracleConnection.Open();
		}

		//Método para Asignar una conexión ya hecha previamente
		public static void AsignarConexion(OracleConnection objOracleConnectionConexion)
		{
			//Asignar la conexión
			objOracleConnection = objOracleConnectionConexion;
		}

		//Método público para cerrar la conexión
		public static void CerrarConexion()
		{
			//Cerrar la conexión
			objOracleConnection.Close();
		}
		
		//Método público para ejecutar un execute
		public static int ExecuteNonQuery(string sConsulta)
		{
			// Runs on the single shared connection, which must already be open; every static
			// method in this class shares that precondition.
			OracleCommand objOracleCommand = new OracleCommand(sConsulta, objOracleConnection);
			return (objOracleCommand.ExecuteNonQuery());
		}

		//Método público para obtener la conexión
		public static OracleConnection GetOracleConexion()
		{
			//Devolver la conexión
			return objOracleConnection;
		}

		//Método para ejecutar un ExecuteScalar
		public static Object ExecuteScalar(string sConsulta)
		{
			// The placeholder object is overwritten by ExecuteScalar straight away and never
			// returned.
			Object Resultado = new Object();
			OracleCommand objOracleCommand = new OracleCommand(sConsulta, objOracleConnection);
			Resultado = objOracleCommand.ExecuteScalar();
			return Resultado;
		}

		//Método para ejecutar un ExecuteScalar y devolver como resultado un entero
		public static Int32 ExecuteInt(string sConsulta)
		{
			Object Resultado = new Object();
			OracleCommand objOracleCommand = new OracleCommand(sConsulta, objOracleConnection);
			Resultado = objOracleCommand.ExecuteScalar();
			// An empty result (null) and a database NULL (DBNull) both come back as 0, so a real
			// zero cannot be told apart from no value.
			if((Resultado==null) || Resultado.Equals(System.DBNull.Value))
				return 0;
			else
				return Convert.ToInt32(Resultado);		
		}

		//Método para ejecutar un ExecuteScalar y devolver como resultado un entero
		public static Int64 ExecuteInt64(string sConsulta)
		{
			Object Resultado = new Object();
			OracleCommand objOracleCommand = new OracleCommand(sConsulta, objOracleConnection);
			Resultado = objOracleCommand.ExecuteScalar();
			if((Resultado==null) || Resultado.Equals(System.DBNull.Value))
				return 0;
			else
				return Convert.ToInt64(Resultado);		
		}

		//Método para ejecutar un ExecuteScalar y devolver como resultado un decimal
		public static Decimal ExecuteDecimal(string sConsulta)
		{
			Object Resultado = new Object();
			OracleCommand objOracleCommand = new OracleCommand(sConsulta, objOracleConnection);
			// Same rule as the integer versions: null or DBNull gives 0m.
			Resultado = objOracleCommand.ExecuteScalar();
			if((Resultado==null) || Resultado.Equals(System.DBNull.Value))
				return 0;
			else
				return Convert.ToDecimal(Resultado);	
		}

		//Método para ejecutar un ExecuteScalar y devolver como resultado una cadena
		public static String ExecuteString(string sConsulta)
		{
			Object Resultado = new Object();
			OracleCommand objOracleCommand = new OracleCommand(sConsulta, objOracleConnection);
			Resultado = objOracleCommand.ExecuteScalar();
			// Null or DBNull gives an empty string; any other value is converted to text and
			// trimmed at both ends.
			if((Resultado==null) || Resultado.Equals(System.DBNull.Value))
				return "";
			else
				return Convert.ToString(Resultado).Trim();
		}

		//Método para ejecutar un ExecuteScalar y devolver como resultado una fecha
		public static DateTime ExecuteDateTime(string sConsulta)
		{
			Object Resultado = new Object();
			OracleCommand objOracleCommand = new OracleCommand(sConsulta, objOracleConnection);
			Resultado = objOracleCommand.ExecuteScalar();
			// A null result satisfies the first test, so it always returns 01/01/0001; only DBNull
			// depends on BBDD.IsAccess(), giving 01/01/0001 when it is true and 01/01/0100
			// otherwise.
			if((Resultado==null) || (Resultado.Equals(System.DBNull.Value) && (BBDD.IsAccess())))
				return Convert.ToDateTime("01/01/0001");
			else if((Resultado==null) || (Resultado.Equals(System.DBNull.Value) && (!BBDD.IsAccess())) )
				return Convert.ToDateTime("01/01/0100");
			else
				return Convert.ToDateTime(Resultado);
		}

		//Método público para cargar un DataSet a partir de una consulta
		public static Int32 CargarDataSet(DataSet objDataSet, string sConsulta)
		{
			OracleDataAdapter objOracleDataAdapter = 
				new OracleDataAdapter(sConsulta, objOracleConnection);
			
			// Fill returns the number of rows added; the adapter opens and closes the connection
			// itself if it finds it closed.
			return (objOracleDataAdapter.Fill(objDataSet));
		}

		//Método público para cargar un DataSet a partir de una consulta
		public static Int32 CargarDataSet(DataSet objDataSet, string sConsulta, string sNombre)
		{
			OracleDataAdapter objOracleDataAdapter = 
				new OracleDataAdapter(sConsulta, objOracleConnection);
			// Rows go into the table named sNombre inside the DataSet, which is created if
			// missing.
			return (objOracleDataAdapter.Fill(objDataSet, sNombre));
		}

		//Método para cargar un DataTable a partir de un OracleDataAdapter
		public static Int32 CargarDataTable(DataTable objDataTable, string sConsulta)
		{
			OracleDataAdapter objOracleDataAdapter = new OracleDataAdapter(sConsulta, objOracleConnection);
			return (objOracleDataAdapter.Fill(objDataTable));
		}

		//Método para cargar un DataTable a partir de un OracleDataAdapter
		public static Int32 CargarDataTable(DataTable objDataTable, string sConsulta, string sNombre)
		{
			//Construir el OracleDataAdapter
			OracleDataAdapter objOracleDataAdapter = new OracleDataAdapter(sConsulta, objOracleConnection);
			// The name is set before Fill, so the table keeps this name even if the query returns
			// no rows.
			objDataTable.TableName = sNombre;
			return (objOracleDataAdapter.Fill(objDataTable));
		}

		//************************ Variables y métodos estáticos ************************

		//Variable privada
		private static OracleConnection objOracleConnection;
	}
}
