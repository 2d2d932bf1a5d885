using System;
using System.Data;
using System.Data.SqlClient;

namespace Zalvovex.BaseDatos
{
	//Clase que no es estática
	public class BDSqlServer
	{
		//Constructor
		public BDSqlServer(){}

		//*********************************** MÉTODOS PÚBLICOS ***********************************

		//Método público para Abrir la conexión
		public static void AbrirConexion(String sCadenaConexion)
		{
			//Abrir la conexión
			objSqlConnection = 
				new SqlConnection(sCadenaConexion);
			// Replaces the shared static connection for all callers; the old one is not closed
			// here.
			objSqlConnection.Open();
		}

		//Método público para Abrir la conexión
		public static void AbrirConexion()
		{
			//Abrir la conexión
			objSqlConnection.Open();
		}

		//Método para Asignar una conexión ya hecha previamente
		public static void AsignarConexion(SqlConnection objSqlConnectionConexion)
		{
			//Asignar la conexión
			objSqlConnection = objSqlConnectionConexion;
		}

		//Método público para cerrar la conexión
		public static void CerrarConexion()
		{
			//Cerrar la conexión
			objSqlConnection.Close();
		}
		
		//Método público para ejecutar un execute
		public static int ExecuteNonQuery(string sConsulta)
		{
			// Needs the shared connection to be open first; the same holds for every static method
			// in this class.
			SqlCommand objSqlCommand = new SqlCommand(sConsulta, objSqlConnection);
			return (objSqlCommand.ExecuteNonQuery());
		}

		//Método público para obtener la conexión
		public static SqlConnection GetSqlConnection()
		{
			//Devolver la conexión
			return objSqlConnection;
		}

		//Método para ejecutar un ExecuteScalar
		public static Object ExecuteScalar(string sConsulta)
		{
			// The new object is discarded when ExecuteScalar's result is assigned.
			Object Resultado = new Object();
			SqlCommand objSqlCommand = new SqlCommand(sConsulta, objSqlConnection);
			Resultado = objSqlCommand.ExecuteScalar();
			return Resultado;
		}

		//Método para ejecutar un ExecuteScalar y devolver como resultado un entero
		public static Int32 ExecuteInt(string sConsulta)
		{
			Object Resultado = new Object();
			SqlCommand objSqlCommand = new SqlCommand(sConsulta, objSqlConnection);
			Resultado = objSqlCommand.ExecuteScalar();
			// Null or DBNull gives 0, so a stored zero cannot be told apart from a missing value.
			if((Resultado==null) || Resultado.Equals(System.DBNull.Value))
				return 0;
			else
				return Convert.ToInt32(Resultado);		
		}

		//Método para ejecutar un ExecuteScalar y devolver como resultado un entero
		public static Int64 ExecuteInt64(string sConsulta)
		{
			Object Resultado = new Object();
			SqlCommand objSqlCommand = new SqlCommand(sConsulta, objSqlConnection);
			Resultado = objSqlCommand.ExecuteScalar();
			if((Resultado==null) || Resultado.Equals(System.DBNull.Value))
				return 0;
			else
				return Convert.ToInt64(Resultado);		
		}

		//Método para ejecutar un ExecuteScalar y devolver como resultado un decimal
		public static Decimal ExecuteDecimal(string sConsulta)
		{
			Object Resultado = new Object();
			SqlCommand objSqlCommand = new SqlCommand(sConsulta, objSqlConnection);
			// Null or DBNull gives 0m.
			Resultado = objSqlCommand.ExecuteScalar();
			if((Resultado==null) || Resultado.Equals(System.DBNull.Value))
				return 0;
			else
				return Convert.ToDecimal(Resultado);	
		}

		//Método para ejecutar un ExecuteScalar y devolver como resultado una cadena
		public static String ExecuteString(string sConsulta)
		{
			Object Resultado = new Object();
			SqlCommand objSqlCommand = new SqlCommand(sConsulta, objSqlConnection);
			Resultado = objSqlCommand.ExecuteScalar();
			// Null or DBNull gives ""; other values are converted to text and trimmed.
			if((Resultado==null) || Resultado.Equals(System.DBNull.Value))
				return "";
			else
				return Convert.ToString(Resultado).Trim();
		}

		//Método para ejecutar un ExecuteScalar y devolver como resultado una fecha
		public static DateTime ExecuteDateTime(string sConsulta)
		{
			Object Resultado = new Object();
			SqlCommand objSqlCommand = new SqlCommand(sConsulta, objSqlConnection);
			Resultado = objSqlCommand.ExecuteScalar();
			// A null result always gives 01/01/0001; DBNull gives 01/01/0001 or 01/01/0100
			// depending on BBDD.IsAccess().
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
			SqlDataAdapter objSqlDataAdapter = 
				new SqlDataAdapter(sConsulta, objSqlConnection);
			
			// Returns the rows added; the adapter opens and closes the connection if it is closed.
			return (objSqlDataAdapter.Fill(objDataSet));
		}

		//Método público para cargar un DataSet a partir de una consulta
		public static Int32 CargarDataSet(DataSet objDataSet, string sConsulta, string sNombre)
		{
			SqlDataAdapter objSqlDataAdapter = 
				new SqlDataAdapter(sConsulta, objSqlConnection);
			// Fills or creates the table named sNombre inside the DataSet.
			return (objSqlDataAdapter.Fill(objDataSet, sNombre));
		}

		//Método para cargar un DataTable a partir de un SqlDataAdapter
		public static Int32 CargarDataTable(DataTable objDataTable, string sConsulta)
		{
			SqlDataAdapter objSqlDataAdapter = new SqlDataAdapter(sConsulta, objSqlConnection);
			return (objSqlDataAdapter.Fill(objDataTable));
		}

		//Método para cargar un DataTable a partir de un SqlDataAdapter
		public static Int32 CargarDataTable(DataTable objDataTable, string sConsulta, string sNombre)
		{
			//Construir el SqlDataAdapter
			SqlDataAdapter objSqlDataAdapter = new SqlDataAdapter(sConsulta, objSqlConnection);
			// Set before Fill, so the name holds even with no rows.
			objDataTable.TableName = sNombre;
			return (objSqlDataAdapter.Fill(objDataTable));
		}


		//************************ Variables y métodos estáticos ************************

		//Variable privada
		private static SqlConnection objSqlConnection;
	}
}
