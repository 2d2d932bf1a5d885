/*
 * Static helpers over one Oracle connection kept in a static field, parallel to the Access
 * helpers. They open or assign the shared connection, run single statements, read one scalar value
 * as a typed result with a default on null, and fill tables with a throwaway adapter. The Oracle
 * adapter reads the same connection, so replacing it here affects only adapters built afterwards.
 * The table listing goes through BBDD rather than using this class's connection directly.
 */
using System;
using Oracle.DataAccess.Client;
using System.Windows.Forms;
using System.Data;
using System.Collections;


namespace Zalvovex.BaseDatos
{
	public class BDOracle
	{
		/// <summary>
		/// Null until AbrirConexion(string) or AsignarConexion runs; the other members dereference
		/// it without checking.
		/// </summary>
		private static OracleConnection objOracleConnection;
		public BDOracle()
		{
		}
        #region Conexiones
		public static void AbrirConexion(string sCadenaConexion)
		{
			// Creates a new connection on each call without closing the previous one.
			objOracleConnection=new OracleConnection(sCadenaConexion);
            objOracleConnection.Open();
		}
		public static void AbrirConexion()
		{
			// Requires a connection already stored, for example one closed earlier by
			// CerrarConexion.
			objOracleConnection.Open();
		}
		
		public static void AsignarConexion(OracleConnection objOracleConnectionConexion)
		{
			objOracleConnection=objOracleConnectionConexion;
		}
		public static void CerrarConexion()
		{
            objOracleConnection.Close();
		}
    #endregion
		public static OracleConnection GetOracleConexion()
		{
			return objOracleConnection;
		}
		public static int ExecuteNonQuery(string sConsulta)
		{

            // No transaction is attached, and exceptions from the provider propagate unchanged.
            OracleCommand objCommand=new OracleCommand(sConsulta,objOracleConnection);

			return objCommand.ExecuteNonQuery();
		}

		public static object ExecuteScalar(string sConsulta)
		{
			object objeto=new object();
            OracleCommand objCommand=new OracleCommand(sConsulta,objOracleConnection);
			
				objeto=objCommand.ExecuteScalar();
			return objeto;
		}
		public static int ExecuteInt(string sConsulta)
		{
			object objeto=new object();
            OracleCommand objCommand=new OracleCommand(sConsulta,objOracleConnection);
				objeto=objCommand.ExecuteScalar();
				// No row and a database null both give 0; for example, MAX on an empty table
				// returns 0. Values beyond the Int32 range throw OverflowException.
				if(objeto==null || objeto.Equals(System.DBNull.Value))
					return 0;
				return Convert.ToInt32(objeto);
		}
		public static Int64 ExecuteInt64(string sConsulta)
		{
			object objeto=new object();
            OracleCommand objCommand=new OracleCommand(sConsulta,objOracleConnection);
				objeto=objCommand.ExecuteScalar();
				if(objeto==null || objeto.Equals(System.DBNull.Value))
					return 0;
				return Convert.ToInt64(objeto);
		}
		public static decimal ExecuteDecimal(string sConsulta)
		{
			object objeto=new object();
            OracleCommand objCommand=new OracleCommand(sConsulta,objOracleConnection);
				objeto=objCommand.ExecuteScalar();
				if(objeto == null || objeto.Equals(System.DBNull.Value) )
					return 0;
				return Convert.ToDecimal(objeto);
		}
		public static string ExecuteString(string sConsulta)
		{
			object objeto=new object();
            OracleCommand objCommand=new OracleCommand(sConsulta,objOracleConnection);
				objeto=objCommand.ExecuteScalar();
				if(objeto == null || objeto.Equals(System.DBNull.Value) )
					return "";
				return Convert.ToString(objeto).Trim();
		}
		public static DateTime ExecuteDateTime(string sConsulta)
		{
			object objeto=new object();
            OracleCommand objCommand=new OracleCommand(sConsulta,objOracleConnection);
				objeto=objCommand.ExecuteScalar();
				// Because && binds before ||, a null result always gives the 01/01/0001 date.
				// DBNull gives that date only when BBDD reports Access, and the 01/01/0100 date
				// otherwise.
				if(objeto==null || objeto.Equals(System.DBNull.Value) && BBDD.IsAccess() )
					return Convert.ToDateTime("01/01/0001");
				if( objeto==null || objeto.Equals(System.DBNull.Value) && !BBDD.IsAccess() )
					return Convert.ToDateTime("01/01/0100");
				return Convert.ToDateTime(objeto);
		}

		//CARGA DE DATOS
		public static int CargarDataSet(DataSet objDataSet, string sConsulta)
		{
            OracleDataAdapter objOracleDataAdapter = new OracleDataAdapter(sConsulta, objOracleConnection);
			return objOracleDataAdapter.Fill(objDataSet);
		}
		public static int CargarDataSet(DataSet objDataSet, string sConsulta, string sNombre)
		{
            OracleDataAdapter objOracleDataAdapter = new OracleDataAdapter(sConsulta, objOracleConnection);
			return objOracleDataAdapter.Fill(objDataSet,sNombre);
		}
		public static int CargarDataTable(DataTable objDataTable, string sConsulta)
		{
            OracleDataAdapter objOracleDataAdapter = new OracleDataAdapter(sConsulta, objOracleConnection);
			return objOracleDataAdapter.Fill(objDataTable);
		}
		public static int CargarDataTable(DataTable objDataTable, string sConsulta, string sNombre)
		{
            OracleDataAdapter objOracleDataAdapter = new OracleDataAdapter(sConsulta, objOracleConnection);
			// Renamed before the fill, so the name holds even with zero rows.
			objDataTable.TableName=sNombre;
			return objOracleDataAdapter.Fill(objDataTable);
		}

		public static ArrayList NombresTablasMayusculas()
		{
			DataTable dt=new DataTable();
			// user_tables lists only the tables owned by the connected user. The first column of
			// each row is taken and upper-cased.
			BBDD.CargarDataTable(dt, "SELECT table_name FROM user_tables");
			ArrayList alNombreTablas=new ArrayList();

			// Having no tables is signalled by an exception, not by an empty list.
			if(dt.Rows.Count==0)
				throw new Exception("La base de datos no tiene creada ninguna tabla");
			foreach(DataRow dtRow in dt.Rows)
				alNombreTablas.Add(dtRow[0].ToString().ToUpper());
			return alNombreTablas;
		}
		
    }
}
