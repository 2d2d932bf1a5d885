using System;
using System.Windows.Forms;
using Zalvovex.BasesDatos;
using BrariTor;
using Zalvovex.TiposDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Construye la tabla de conexiones del catálogo para Access u Oracle
	/// </summary>
	public class Net13Conexiones
	{
		#region Construir. Crea la tabla de conexiones de la base de datos del catálogo

		/// <summary>
		/// Construye la tabla de conexiones de la base de datos del catálogo
		/// </summary>
		/// <param name="objBBDD">Base de datos</param>
		public static void Construir ( BBDD objBBDD )
		{
			// strSQL is declared outside the try so the catch can log the exact statement that
			// failed.
			string strSQL = "";
			try
			{
				// Access and Oracle get the same columns; only the type names differ, VARCHAR and
				// INTEGER against VARCHAR2 and NUMBER(4).
				if ( objBBDD.IsAccess() )
				{
					strSQL = "CREATE TABLE Net13Conexiones (" +
						"CodConexion INTEGER, " +
						"Nombre	VARCHAR(50), " +
						"Cadenaconexion	VARCHAR(255), " +
						"TipoBD VARCHAR(50), " +
						"UltimaActiva VARCHAR(5), " +
						"Eliminada VARCHAR(5), " +
						"Usuario VARCHAR(50), " +
						"Passwd	VARCHAR(50), " +
						"NombreServicioOracle VARCHAR(40), " +
						"RutaFicheroBDD	VARCHAR(255), " +
						"IPServidor	VARCHAR(50), " +
						"NombreBDD VARCHAR(50), " +
						"CONSTRAINT PKConexiones PRIMARY KEY (CodConexion) " +
						")";
				}
				else if ( objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB() )
				{
					strSQL = "CREATE TABLE Net13Conexiones (" +
						"CodConexion NUMBER(4), " +
						"Nombre	VARCHAR2(50), " +
						"Cadenaconexion	VARCHAR2(255), " +
						"TipoBD	VARCHAR2(50), " +
						"UltimaActiva VARCHAR2(5), " +
						"Eliminada VARCHAR2(5), " +
						"Usuario VARCHAR2(50), " +
						"Passwd	VARCHAR2(50), " +
						"NombreServicioOracle VARCHAR2(40), " +
						"RutaFicheroBDD	VARCHAR2(255), " +
						"IPServidor	VARCHAR2(50), " +
						"NombreBDD VARCHAR2(50), " +
						"CONSTRAINT PKConexiones PRIMARY KEY (CodConexion) " +
						")";
				}
				else if ( objBBDD.IsSqlServer() )
				{
					// For SQL Server no DDL is built, so an empty statement reaches
					// ExecuteNonQuery below.
					strSQL = "";
				}

				// Any back end not matched above also leaves strSQL empty and still runs it.
				objBBDD.ExecuteNonQuery ( strSQL );

			}
			catch ( System.Exception exc )
			{
				string[] param = new string[1];
				param[0] = "Parámetros extra: Query = " + strSQL;
				Log.LogException ( exc, param );

				// Rethrowing with "throw exc" resets the stack trace to this method; the logged
				// exception keeps the original one.
				throw exc;
			}
		}

		#endregion Construir. Crea la tabla de conexiones de la base de datos del catálogo

		#region RellenarPorDefecto. Va rellenando las columnas por defecto

		/// <summary>
		/// Rellena la tabla de conexiones de la base de datos de catálogo con la conexión por defecto. Al principio, la cadena de conexión
		/// rellenará la ruta de Access por defecto, de la base de datos del catálogo
		/// </summary>
		/// <param name="objBBDD">Base de datos</param>
		public static void RellenarPorDefecto ( BBDD objBBDD )
		{
			string strSQL = "";
			try
			{
				// Only the Access and Oracle branches build an INSERT; other back ends execute an
				// empty string.
				if ( objBBDD.IsAccess () )
				{
					//Se utilizará la dirección IP en vez de ..., esto hará que se pueda ejecutar la aplicación en otro puesto
					string strRutaBDD =  @"\\" + IP.GetIPLocal() + @"\" + new System.IO.DirectoryInfo( Application.StartupPath).Name + @"\GX_DATA.mdb";

					// CodConexion 1 is the key that every later update in this class targets.
					strSQL = "INSERT INTO Net13Conexiones (" +
						"CodConexion, " +
						"Nombre, " +
						"CadenaConexion, " +
						"TipoBD, " +
						"UltimaActiva, " +
						"Eliminada, " +
						"RutaFicheroBDD" +
						") VALUES (" +
						objBBDD.SQL.TratarNumeroNonQuery ( 1 ) + "," +						
						objBBDD.SQL.TratarCadena ( "ORATHOR" ) + "," +
						objBBDD.SQL.TratarCadena ( "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=CHANGE_ME;Data Source=" + strRutaBDD ) + "," +
						objBBDD.SQL.TratarCadena ( GEnumerados.TipoBD.Access.ToString() ) + "," +
						objBBDD.SQL.TratarCadena ( GEnumerados.Booleano.True.ToString() ) + "," +
						objBBDD.SQL.TratarCadena ( GEnumerados.Booleano.False.ToString() ) + "," +
						objBBDD.SQL.TratarCadena (strRutaBDD) +
                        ")";
				}
				else if ( objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB() )
				{
					// Usuario, Passwd and NombreServicioOracle repeat the values embedded in the
					// connection string, so changing one without the other leaves them out of
					// step.
					strSQL = "INSERT INTO Net13Conexiones (" +
						 "CodConexion, " +
						 "Nombre, " +
						 "CadenaConexion, " +
						 "TipoBD, " +
						 "UltimaActiva, " +
						 "Eliminada, " +
						 "Usuario, " +
						 "Passwd, " +
						 "NombreServicioOracle" +
						 ") VALUES (" +
						objBBDD.SQL.TratarNumeroNonQuery ( 1 ) + "," +						
						objBBDD.SQL.TratarCadena ( "ORATHOR" ) + "," +
						objBBDD.SQL.TratarCadena ( "Data Source=ORACLENT;User Id=ORATHOR;Password=CHANGE_ME;" ) + "," +
						objBBDD.SQL.TratarCadena ( GEnumerados.TipoBD.Oracle.ToString() ) + "," +
						objBBDD.SQL.TratarCadena ( GEnumerados.Booleano.True.ToString() ) + "," +
						objBBDD.SQL.TratarCadena ( GEnumerados.Booleano.False.ToString() ) + "," +
						objBBDD.SQL.TratarCadena ( "ORATHOR" ) + "," +
						objBBDD.SQL.TratarCadena ( "CHANGE_ME" ) + "," +
						objBBDD.SQL.TratarCadena ( "ORACLENT" ) +
						")";
				}
				else if ( objBBDD.IsSqlServer() )
				{
				}
		
				objBBDD.ExecuteNonQuery ( strSQL );

			}
			catch ( System.Exception exc )
			{
				string[] param = new string[1];
				param[0] = "Query:\n" + strSQL;
				Log.LogException(exc, param );

				throw exc;
			}
		}
		#endregion RellenarPorDefecto. Va rellenando las columnas por defecto

        #region sólo para el informe a multipuesto

        /// <summary>
        /// Para que al soltar el informe multipuesto por primera vez encuentre los ficheros entorno a la ruta del ejecutable
        /// </summary>
        /// <param name="objBBDD">Base de datos</param>
        public static void ActualizarConexionInformeAmonopuesto(BBDD objBBDD)
        {
            string strSQL;
            // TratarNumero's output is concatenated straight after "WHERE" with no space, so the
            // statement depends on it supplying its own leading whitespace.
            strSQL = "UPDATE Net13Conexiones SET RutaFicheroBDD =" + objBBDD.SQL.TratarCadena("GX_DATA.mdb")  +
                "WHERE" + objBBDD.SQL.TratarNumero("CodConexion", 1);
            objBBDD.ExecuteNonQuery(strSQL);

            // RutaFicheroBDD and CadenaConexion are updated separately and not in a transaction;
            // if the second fails they point at different files.
            strSQL = "UPDATE Net13Conexiones SET CadenaConexion =" + objBBDD.SQL.TratarCadena("Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=CHANGE_ME;Data Source=GX_DATA.mdb") +
                "WHERE" + objBBDD.SQL.TratarNumero("CodConexion", 1);
            objBBDD.ExecuteNonQuery(strSQL);
        }

        /// <summary>
        /// Deja apuntado a la misma máquina
        /// </summary>
        /// <param name="objBBDD">Base de datos</param>
        public static void ActualizarConexionInformeAmultipuesto(BBDD objBBDD)
        {
            string strSQL;
            string strIp = @"\\" + IP.GetIPLocal() + @"\" + new System.IO.DirectoryInfo(Application.StartupPath).Name + @"\GX_DATA.mdb";
            strSQL = "UPDATE Net13Conexiones SET RutaFicheroBDD =" + objBBDD.SQL.TratarCadena(strIp) + "WHERE" + objBBDD.SQL.TratarNumero("CodConexion", 1);
            objBBDD.ExecuteNonQuery(strSQL);

            strSQL = "UPDATE Net13Conexiones SET CadenaConexion =" +
                objBBDD.SQL.TratarCadena("Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=CHANGE_ME;Data Source=" + strIp) +
                "WHERE" + objBBDD.SQL.TratarNumero("CodConexion", 1);
            objBBDD.ExecuteNonQuery(strSQL);

        }

        #endregion sólo para el informe a multipuesto

        #region sólo para el informe a Oracle
        /// <summary>
        /// Restablece la cadena de conexión Oracle por defecto y elimina la ruta del fichero de Access
        /// </summary>
        /// <param name="objBBDD">Base de datos</param>
        public static int CorregirConexionOraclePorDefecto(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            string strSQL;
            // Matches the row on both CodConexion 1 and Nombre ORATHOR; a renamed default row is
            // left untouched and the method returns 0.
            strSQL = "UPDATE Net13Conexiones SET CadenaConexion=" + objSQL.TratarCadena("Data Source=ORACLENT;User Id=ORATHOR;Password=CHANGE_ME;") +
                ",RutaFicheroBDD=NULL"
                + " WHERE " + objSQL.TratarNumero("CodConexion", 1) + " AND " + objSQL.TratarCadena("Nombre", "ORATHOR");
            // Returns the affected row count so the caller can tell whether the default row was
            // found.
            return objBBDD.ExecuteNonQuery(strSQL);
        }

        /// <summary>
        /// Deja apuntando a la máquina con nomenclatura de servicios respecto a la instancia especificada
        /// </summary>
        /// <param name="objBBDD">Base de datos</param>
        public static void ActualizarConexionInformeAOracle(BBDD objBBDD, string sNomenclaturaDeServicios)
        {
            string strSQL;
            // sNomenclaturaDeServicios is placed unquoted into the Data Source value; a semicolon
            // inside it would add keys to the connection string.
            strSQL = "UPDATE Net13Conexiones SET CadenaConexion=" + objBBDD.SQL.TratarCadena("Data Source=" + sNomenclaturaDeServicios + ";User Id=ORATHOR;Password=CHANGE_ME;") +
                ",RutaFicheroBDD=NULL"
                + ", TIPOBD='Oracle' " 
                + " WHERE " + objBBDD.SQL.TratarNumero("CodConexion", 1) + " AND " + objBBDD.SQL.TratarCadena("Nombre", "ORATHOR");
            objBBDD.ExecuteNonQuery(strSQL);
        }

        /// <summary>
        /// Deja apuntando a la máquina con nomenclatura de servicios respecto a la instancia especificada
        /// </summary>
        /// <param name="objBBDD">Base de datos</param>
        public static void ActualizarConexionInformeAOracle(BBDD objBBDD, string sHost, string sInstancia)
        {
            string strSQL;
            // Builds a full descriptor with host and service name on fixed TCP port 1521, so no
            // naming-file entry is needed on the client.
            strSQL = "UPDATE Net13Conexiones SET CadenaConexion=" + objBBDD.SQL.TratarCadena("user id=ORATHOR;password=CHANGE_ME;data source=(DESCRIPTION=(ADDRESS=(PROTOCOL=tcp)(HOST="+
                sHost +")(PORT=1521))(CONNECT_DATA=(SERVICE_NAME=" + sInstancia + ")))")
                + ",RutaFicheroBDD=NULL"
                + ", TIPOBD='Oracle' "
                + " WHERE " + objBBDD.SQL.TratarNumero("CodConexion", 1) + " AND " + objBBDD.SQL.TratarCadena("Nombre", "ORATHOR");
            objBBDD.ExecuteNonQuery(strSQL);
        }

        #endregion sólo para el informe a Oracle
    }
}
