/*
 * Static helpers over one Access connection, held in a static field and shared by every caller,
 * including the Access adapter and the global transaction in TransaccionAccess. A connection must
 * be created and opened from a connection string, or supplied from outside and then opened, before
 * any query runs. Scalar helpers run one command and map a missing or null result to a default of
 * the requested type. Loading helpers build a throwaway adapter per call, and schema helpers read
 * table and column metadata through the OLE DB schema rowsets.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections;
namespace Zalvovex.BaseDatos
{
	public class BDAccess
	{
		/// <summary>
		/// Null until AbrirConexion(string) or AsignarConexion runs; every other member
		/// dereferences it.
		/// </summary>
		private static OleDbConnection objOleDbConnection;
		public BDAccess()
		{
		}
		//Conexiones
		public static void AbrirConexion(string sCadenaConexion)
		{
			// Replaces the stored reference without closing any earlier connection. Adapters built
			// before this call keep pointing at the old object.
			objOleDbConnection=new OleDbConnection(sCadenaConexion);
			objOleDbConnection.Open();
		}
		public static void AbrirConexion()
		{
			// Reopens the stored connection, for example after CerrarConexion, or after
			// AsignarConexion supplied a closed one.
			objOleDbConnection.Open();
		}
		public static void AsignarConexion(OleDbConnection objOleDbConnectionConexion)
		{
			objOleDbConnection=objOleDbConnectionConexion;
		}
		public static void CerrarConexion()
		{
			objOleDbConnection.Close();
		}
		public static OleDbConnection GetOleDbConexion()
		{
			return objOleDbConnection;
		}
		//CONSULTAS BASICAS
		public static int ExecuteNonQuery(string sConsulta)
		{
			try
			{
				// The command carries no transaction, so OLE DB rejects it while a
				// TransaccionAccess static transaction is pending on this connection; use
				// StaticExecuteNonQuery in that case.
				OleDbCommand objCommand=new OleDbCommand(sConsulta,objOleDbConnection);
				return objCommand.ExecuteNonQuery();
			}
			catch(Exception exception)
			{
				throw exception;
			}
		}
		/// <summary>
		/// Returns the first column of the first row: null when no rows come back, or DBNull when
		/// that value is null in the database.
		/// </summary>
		public static object ExecuteScalar(string sConsulta)
		{
			object objeto=new object();
            OleDbCommand objCommand=new OleDbCommand(sConsulta,objOleDbConnection);
			objeto=objCommand.ExecuteScalar();
			return objeto;
		}
		
		public static int ExecuteInt(string sConsulta)
		{
			object objeto=new object();
			OleDbCommand objCommand=new OleDbCommand(sConsulta,objOleDbConnection);
			objeto=objCommand.ExecuteScalar();
			// No row and a database null both map to 0, so a real 0 cannot be told apart from
			// them; for example, MAX over an empty table gives 0. Values outside the Int32 range
			// throw OverflowException, and fractional ones are rounded to the nearest even number,
			// so 2.5 becomes 2.
			if(objeto==null || objeto.Equals(System.DBNull.Value))
				return 0;
			return Convert.ToInt32(objeto);
		}
		public static Int64 ExecuteInt64(string sConsulta)
		{
			object objeto=new object();
			OleDbCommand objCommand=new OleDbCommand(sConsulta,objOleDbConnection);
			objeto=objCommand.ExecuteScalar();
			if(objeto==null || objeto.Equals(System.DBNull.Value))
				return 0;
			return Convert.ToInt64(objeto);
		}
		public static decimal ExecuteDecimal(string sConsulta)
		{
			object objeto=new object();
			OleDbCommand objCommand=new OleDbCommand(sConsulta,objOleDbConnection);
			objeto=objCommand.ExecuteScalar();
			if(objeto == null || objeto.Equals(System.DBNull.Value) )
				return 0;
			return Convert.ToDecimal(objeto);
		}
		public static string ExecuteString(string sConsulta)
		{
			object objeto=new object();
			OleDbCommand objCommand=new OleDbCommand(sConsulta,objOleDbConnection);
			objeto=objCommand.ExecuteScalar();
			if(objeto == null || objeto.Equals(System.DBNull.Value) )
				return "";
			// Surrounding spaces are removed, so a padded ' ABC  ' comes back as 'ABC'. A missing
			// or null result becomes the empty string.
			return Convert.ToString(objeto).Trim();
		}

		public static DateTime ExecuteDateTime(string sConsulta)
		{
			object objeto=new object();
			OleDbCommand objCommand=new OleDbCommand(sConsulta,objOleDbConnection);
			objeto=objCommand.ExecuteScalar();
			// Because && binds tighter than ||, a null result always yields the 01/01/0001 date. A
			// DBNull yields that date under Access and the 01/01/0100 date otherwise.
			if(objeto==null || objeto.Equals(System.DBNull.Value) && BBDD.IsAccess() )
				return Convert.ToDateTime("01/01/0001");
			if( objeto==null || objeto.Equals(System.DBNull.Value) && !BBDD.IsAccess() )
				return Convert.ToDateTime("01/01/0100");
			return Convert.ToDateTime(objeto);
		}

		//CARGA DE DATOS
		public static int CargarDataSet(DataSet objDataSet, string sConsulta)
		{
			// Uses a fresh adapter on each call. Fill opens the connection if it is closed and
			// returns the number of rows loaded.
			OleDbDataAdapter objOleDbDataAdapter=new OleDbDataAdapter(sConsulta,objOleDbConnection);
			return objOleDbDataAdapter.Fill(objDataSet);
		}
		public static int CargarDataSet(DataSet objDataSet, string sConsulta, string sNombre)
		{
			OleDbDataAdapter objOleDbDataAdapter=new OleDbDataAdapter(sConsulta,objOleDbConnection);
			return objOleDbDataAdapter.Fill(objDataSet,sNombre);
		}
		public static int CargarDataTable(DataTable objDataTable, string sConsulta)
		{
			OleDbDataAdapter objOleDbDataAdapter=new OleDbDataAdapter(sConsulta,objOleDbConnection);
			return objOleDbDataAdapter.Fill(objDataTable);
		}
		public static int CargarDataTable(DataTable objDataTable, string sConsulta, string sNombre)
		{
			OleDbDataAdapter objOleDbDataAdapter=new OleDbDataAdapter(sConsulta,objOleDbConnection);
			// The table is renamed before filling, so it carries sNombre even when no rows are
			// returned.
			objDataTable.TableName=sNombre;
			return objOleDbDataAdapter.Fill(objDataTable);
		}

		public static ArrayList NombresTablasMayusculas()
		{
			try
			{
				ArrayList alNombreTablas=new ArrayList();
	
				// The four restrictions are catalog, schema, table name and table type. Only the
				// type is fixed, to TABLE, so views and system tables are excluded.
				Object[] Restricciones ={null, null, null, "TABLE"};
				DataTable dtTablas=objOleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, Restricciones);
	
				// An empty schema result is reported as an exception rather than as an empty list.
				if(dtTablas.Rows.Count==0)
					throw new Exception("La base de datos no tiene creada ninguna tabla");
				foreach(DataRow dtRow in dtTablas.Rows)
					alNombreTablas.Add(dtRow["TABLE_NAME"].ToString().ToUpper());
				return alNombreTablas;
			}
			catch(Exception exception)
			{
				throw exception;
			}
		}
		public static ArrayList NombresColumnas(string sNombreTabla)
		{
			try
			{
				// The table name is upper-cased before it is used as the third restriction; the
				// column names returned are not upper-cased.
				sNombreTabla=sNombreTabla.ToUpper();
				ArrayList alNombreColumnas=new ArrayList();
	
				Object[] Restricciones ={null, null, sNombreTabla, null};
				DataTable dtColumnas=objOleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, Restricciones);		
	
				if(dtColumnas.Rows.Count==0)
					throw new Exception("La tabla "+ sNombreTabla +" no existe");
	
				foreach(DataRow dtRow in dtColumnas.Rows)
					alNombreColumnas.Add(dtRow["COLUMN_NAME"].ToString());
				return alNombreColumnas;
			}
			catch(Exception exception)
			{
				throw exception;
			}
		}
		public static Int64 LongitudColumna(string sNombreTabla, string sNombreColumna)
		{
			try
			{
				sNombreTabla=sNombreTabla.ToUpper();
				sNombreColumna=sNombreColumna.ToUpper();
	
				Object[] Restricciones ={null, null, sNombreTabla, null};
				DataTable dtColumnas=objOleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, Restricciones);		
	
				if(dtColumnas.Rows.Count==0)
					throw new Exception("La tabla "+ sNombreTabla +" no existe");
	
				// Keying the schema rows on COLUMN_NAME lets Rows.Find locate the column. Setting
				// this key throws if COLUMN_NAME repeats in the result.
				DataColumn[] Busqueda=new DataColumn[1];
				Busqueda[0]=dtColumnas.Columns["COLUMN_NAME"];
				dtColumnas.PrimaryKey=Busqueda;
	
				Object[] Restriccion={sNombreColumna};
				DataRow dtRow=dtColumnas.Rows.Find(Restriccion);
				if(dtRow==null)
					throw new Exception("La columna "+ sNombreColumna +" no existe en la tabla "+ sNombreTabla);
	
				// Reads the value at index 13 of the found schema row. DBNull there is reported as
				// a non-character column; any other value is converted to Int64.
				object objeto=dtRow[13];
				//Puede ser nulo
				if( objeto==System.DBNull.Value )
                    throw new Exception("La columna " + sNombreColumna + " de la tabla " + sNombreTabla + " no es de tipo caracter por lo que no se puede obtener su longitud");	
				return Convert.ToInt64(objeto);
			}
			catch(Exception exception)
			{
				throw exception;
			}
		}
		
	}
}
