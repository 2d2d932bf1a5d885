using System;
using System.IO;
using System.Data;
using Zalvovex.BasesDatos;
using static Zalvovex.TiposDatos.GEnumerados;

namespace VelvoRiaSQLOrathor.Tests
{
	/// <summary>
	/// The tests' own database (Conexiones/SQLORATHOR beside the tests), emptied before each test.
	/// </summary>
	internal static class BaseDePruebas
	{
		public static BBDD Vacia()
		{
			Conexion.OnExternalApplicationStart(Carpeta("Conexiones", "SQLORATHOR"));
			BBDD objBBDD = new BBDD(Conexion.CadenaConexion, TipoBD.OracleMS);
			objBBDD.AbrirConexion();
			DataTable objTablas = new DataTable();
			objBBDD.CargarDataTable(objTablas, "SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_TYPE = 'BASE TABLE'");
			string sTablas = "";
			foreach (DataRow objFila in objTablas.Rows)
				sTablas += (sTablas == "" ? "" : ", ") + objFila[0];
			// CREACIONBBDD adds foreign keys between the tables.
			if (sTablas != "")
			{
				objBBDD.ExecuteNonQuery("SET FOREIGN_KEY_CHECKS = 0");
				objBBDD.ExecuteNonQuery("DROP TABLE " + sTablas);
				objBBDD.ExecuteNonQuery("SET FOREIGN_KEY_CHECKS = 1");
			}
			return objBBDD;
		}

		/// <summary>
		/// A folder beside the tests. Under the xunit runner on Mono the base directory has no
		/// trailing separator, so the OnApplicationStart entries, which append to it, are reached
		/// through their OnExternalApplicationStart forms.
		/// </summary>
		public static string Carpeta(params string[] asPartes)
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine(asPartes));
		}

		/// <summary>
		/// The security tables of the program's old base schema, which no part of the repository
		/// creates (CREACIONBBDD only alters them): just the columns the security code reads.
		/// </summary>
		public static void CrearTablasSeguridad(BBDD objBBDD)
		{
			objBBDD.ExecuteNonQuery("CREATE TABLE GRUPSG (GRUPCOD CHAR(10) PRIMARY KEY, GRUPDEN CHAR(30))");
			objBBDD.ExecuteNonQuery("CREATE TABLE USERSG (USERCOD CHAR(10) PRIMARY KEY, USERNOM CHAR(30), USERPWD CHAR(10), GRUPCOD CHAR(10), USERESTADO CHAR(1))");
			objBBDD.ExecuteNonQuery("CREATE TABLE PROGSG (PROGCOD CHAR(10) PRIMARY KEY, PROGDEN CHAR(40), MODCOD CHAR(2))");
			objBBDD.ExecuteNonQuery("CREATE TABLE GRUPSG1 (GRUPCOD CHAR(10), PROGCOD CHAR(10), EXSN NUMBER(1))");
			objBBDD.ExecuteNonQuery("CREATE TABLE EXCESG (USERCOD CHAR(10), PROGCOD CHAR(10))");
			objBBDD.ExecuteNonQuery("CREATE TABLE ESTASG (ESTACOD CHAR(30), USERIDCOD CHAR(30), USERCOD CHAR(10), ESTAACT NUMBER(1), ESTABD NUMBER(1))");
			objBBDD.ExecuteNonQuery("CREATE TABLE LOGSSG (LOGSFEC DATE, LOGSHOR CHAR(5), USERCOD CHAR(10), PROGCOD CHAR(10), LOGSEMP CHAR(10))");
		}

		/// <summary>Creates the named tables as the shipped base schema (Esquema/EsquemaBase.sql) has them.</summary>
		public static void CrearTablasEsquema(BBDD objBBDD, params string[] asTablas)
		{
			foreach (string sSentencia in File.ReadAllText(Carpeta("Esquema", "EsquemaBase.sql")).Split(';'))
				foreach (string sTabla in asTablas)
					if (sSentencia.Trim().StartsWith("CREATE TABLE " + sTabla + " ("))
						objBBDD.ExecuteNonQuery(sSentencia);
		}

		/// <summary>Inserts one row, its values passed as parameters.</summary>
		public static void Insertar(BBDD objBBDD, string sTabla, params object[] aoValores)
		{
			using (IDbCommand objComando = objBBDD.GetConexion().CreateCommand())
			{
				string sValores = "";
				for (int i = 0; i < aoValores.Length; i++)
				{
					IDbDataParameter objParametro = objComando.CreateParameter();
					objParametro.ParameterName = ":p" + i;
					objParametro.Value = aoValores[i];
					objComando.Parameters.Add(objParametro);
					sValores += (i == 0 ? "" : ", ") + ":p" + i;
				}
				objComando.CommandText = "INSERT INTO " + sTabla + " VALUES (" + sValores + ")";
				objComando.ExecuteNonQuery();
			}
		}
	}
}
