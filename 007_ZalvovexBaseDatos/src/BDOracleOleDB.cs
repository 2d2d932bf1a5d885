using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;

namespace Zalvovex.BaseDatos
{
	//Clase que no es estática
	public class BDOracleOleDB
	{
		//Constructor
		public BDOracleOleDB(){}

		//*********************************** MÉTODOS PÚBLICOS ***********************************

		//Método público para Abrir la conexión
		public static void AbrirConexion(String sCadenaConexion)
		{
			//Abrir la conexión
			objOleDbConnection = 
				new OleDbConnection(sCadenaConexion);
			// Replaces the shared static connection; the old one is not closed here.
			objOleDbConnection.Open();
		}

		//Método público para Abrir la conexión
		public static void AbrirConexion()
		{
			//Abrir la conexión
			objOleDbConnection.Open();
		}

		//Método para Asignar una conexión ya hecha previamente
		public static void AsignarConexion(OleDbConnection objOleDbConnectionConexion)
		{
			//Asignar la conexión
			objOleDbConnection = objOleDbConnectionConexion;
		}

		//Método público para cerrar la conexión
		public static void CerrarConexion()
		{
			//Cerrar la conexión
			objOleDbConnection.Close();
		}
		
		//Método público para obtener la conexión
		public static OleDbConnection GetOleDbConexion()
		{
			//Devolver la conexión
			return objOleDbConnection;
		}

		//Método público para ejecutar un execute
		public static int ExecuteNonQuery(string sConsulta)
		{
			// Needs the shared connection to be open; the same holds for every static method in
			// this class.
			OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnection);
			return (objOleDbCommand.ExecuteNonQuery());
		}

		//Método para ejecutar un ExecuteScalar
		public static Object ExecuteScalar(string sConsulta)
		{
			Object Resultado = new Object();
			OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnection);
			Resultado = objOleDbCommand.ExecuteScalar();
			return Resultado;
		}

		//Método para ejecutar un ExecuteScalar y devolver como resultado un entero
		public static Int32 ExecuteInt(string sConsulta)
		{
			Object Resultado = new Object();
			OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnection);
			Resultado = objOleDbCommand.ExecuteScalar();
			// Null or DBNull gives 0, so a stored zero and a missing value look the same.
			if((Resultado==null) || Resultado.Equals(System.DBNull.Value))
				return 0;
			else
				return Convert.ToInt32(Resultado);		
		}

		//Método para ejecutar un ExecuteScalar y devolver como resultado un entero
		public static Int64 ExecuteInt64(string sConsulta)
		{
			Object Resultado = new Object();
			OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnection);
			Resultado = objOleDbCommand.ExecuteScalar();
			if((Resultado==null) || Resultado.Equals(System.DBNull.Value))
				return 0;
			else
				return Convert.ToInt64(Resultado);		
		}

		//Método para ejecutar un ExecuteScalar y devolver como resultado un decimal
		public static Decimal ExecuteDecimal(string sConsulta)
		{
			Object Resultado = new Object();
			OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnection);
			Resultado = objOleDbCommand.ExecuteScalar();
			if((Resultado==null) || Resultado.Equals(System.DBNull.Value))
				return 0;
			else
				return Convert.ToDecimal(Resultado);	
		}

		//Método para ejecutar un ExecuteScalar y devolver como resultado una cadena
		public static String ExecuteString(string sConsulta)
		{
			Object Resultado = new Object();
			OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnection);
			Resultado = objOleDbCommand.ExecuteScalar();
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
			OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnection);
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

		//Método público para cargar un DataSet a partir de una consulta
		public static Int32 CargarDataSet(DataSet objDataSet, string sConsulta)
		{
			OleDbDataAdapter objOleDbDataAdapter = 
				new OleDbDataAdapter(sConsulta, objOleDbConnection);
			
			// Returns the number of rows added by Fill.
			return (objOleDbDataAdapter.Fill(objDataSet));
		}

		//Método público para cargar un DataSet a partir de una consulta
		public static Int32 CargarDataSet(DataSet objDataSet, string sConsulta, string sNombre)
		{
			OleDbDataAdapter objOleDbDataAdapter = 
				new OleDbDataAdapter(sConsulta, objOleDbConnection);
			return (objOleDbDataAdapter.Fill(objDataSet, sNombre));
		}

		//Método para cargar un DataTable a partir de un OleDbDataAdapter
		public static Int32 CargarDataTable(DataTable objDataTable, string sConsulta)
		{
			OleDbDataAdapter objOleDbDataAdapter = new OleDbDataAdapter(sConsulta, objOleDbConnection);
			return (objOleDbDataAdapter.Fill(objDataTable));
		}

		//Método para cargar un DataTable a partir de un OleDbDataAdapter
		public static Int32 CargarDataTable(DataTable objDataTable, string sConsulta, string sNombre)
		{
			//Construir el OleDbDataAdapter
			OleDbDataAdapter objOleDbDataAdapter = new OleDbDataAdapter(sConsulta, objOleDbConnection);
			// Set before Fill, so the name holds even when no rows come back.
			objDataTable.TableName = sNombre;
			return (objOleDbDataAdapter.Fill(objDataTable));
		}

		//Método público para obtener los nombres de las tablas
		public static ArrayList NombresTablasMayusculas()
		{
			// The catch below only rethrows with "throw Ex", which resets the stack trace to this
			// method.
			try
			{
				//Obtener las tablas de la base de datos actual
				ArrayList Arreglo = new ArrayList();
				// Restrictions follow the OLE DB schema order catalog, schema, table name, type;
				// only type TABLE is kept, so views and system tables are left out.
				Object[] StrRestrictions ={
					null,null,null,"TABLE"};
				// Schema queries need the shared connection to be open already; unlike Fill, this
				// call does not open it.
				DataTable dtNombresTablas = 
					objOleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, StrRestrictions);

				//Comprobar
				if(dtNombresTablas.Rows.Count==0)
					throw new Exception("La base de datos no tiene creada ninguna tabla");
			
				//Recorrer
				foreach (DataRow rwNombre in dtNombresTablas.Rows)
					//Añadir
					Arreglo.Add(rwNombre["TABLE_NAME"].ToString().ToUpper());
				// Names are returned in upper case; a database with no tables throws instead of
				// returning an empty list.
				return Arreglo;
			}
			catch(Exception Ex)
			{
				//Mandar la excepción
				throw Ex;
			}
		}

		//Método público para obtener los nombres de las columnas de una tabla
		public static ArrayList NombresColumnas(string sNombreTabla)
		{
			// An empty or null table name is not checked first; a null name fails at ToUpper.
			try
			{
				//Poner el nombre de la tabla a mayúsculas pues en access, la Bdatos aqui es DATOS
				//y no datos y el usuario no se entera
				sNombreTabla=sNombreTabla.ToUpper();

				//Obtener las columnas de la tabla
				ArrayList Arreglo = new ArrayList();
				// Filters the columns by table name only, in the third position of the
				// restrictions; the match is made on the upper-case name.
				Object[] StrRestrictions ={
											  null,null,sNombreTabla,null};
				DataTable dtNombresColumnas = 
					objOleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, StrRestrictions);

				//Comprobar
				if(dtNombresColumnas.Rows.Count==0)
					throw new Exception("La tabla " + sNombreTabla + " no existe");

				//Recorrer
				foreach (DataRow rwNombre in dtNombresColumnas.Rows)
					//Añadir
					Arreglo.Add(rwNombre["COLUMN_NAME"].ToString());
				// An unknown table throws instead of returning an empty list; the column names
				// keep the case the provider reports.
				return Arreglo;
			}
			catch(Exception Ex)
			{
				//Mandar la excepción
				throw Ex;
			}
		}

		//Método para devolver el tamaño de una columna
		public static Int64 LongitudColumna(string sNombreTabla, string sNombreColumna)
		{
			// Both names are made upper case so they match the upper-case entries in the schema
			// rows.
			try
			{
				//Poner el nombre de la tabla a mayusculas por lo que en access indique
				sNombreTabla=sNombreTabla.ToUpper();
				// The column name is upper-cased too, so that Rows.Find below matches on the
				// upper-case name.
				sNombreColumna=sNombreColumna.ToUpper();
				// Table-only restriction, as in NombresColumnas; all columns of the table come
				// back and the column is picked out below.
				Object[] StrRestrictions ={
											  null,null,sNombreTabla,null};
				DataTable dtDatosColumnas = 
					objOleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, StrRestrictions);

				//Comprobar
				if(dtDatosColumnas.Rows.Count==0)
					throw new Exception("La tabla " + sNombreTabla + " no existe");

				//Añadir la clave primaria
				DataColumn[] Keys = new DataColumn[1];
				// Making COLUMN_NAME the primary key lets Rows.Find look up one column; if the
				// same name appears twice in the result, for example the same table in two
				// schemas, setting the key throws.
				Keys[0] = dtDatosColumnas.Columns["COLUMN_NAME"];
				// Rows.Find needs this key set first; without it Find throws.
				dtDatosColumnas.PrimaryKey = Keys;

				//Localizar
				DataRow FilaColumna = dtDatosColumnas.Rows.Find(sNombreColumna);

				//Comprobar
				if(FilaColumna==null)
					throw new Exception("La columna " + sNombreColumna + " no existe en la tabla " + sNombreTabla);

				//Devolver
				Object Longitud = FilaColumna.ItemArray[13];

				//Comprobar
				if(Longitud==System.DBNull.Value)
					throw new Exception("La columna " + sNombreColumna + 
						" de la tabla " + sNombreTabla+" no es de tipo caracter por " +
						"lo que no se puede obtener su longitud");
				else
					return Convert.ToInt64(Longitud);
			}
			catch(Exception Ex)
			{
				//Mandar la excepción
				throw Ex;
			}
		}
		//************************ Variables y métodos estáticos ************************

		//Variable privada
		private static OleDbConnection objOleDbConnection;
	}
}
