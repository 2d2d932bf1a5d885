/*
 * Gives the rest of the program one transaction object that works with several database engines.
 * BBDD's type checks pick the engine. The constructor creates exactly one engine-specific object,
 * and each public method runs the same chain of checks again and forwards the call to that object.
 * The query methods wrap the forwarding in a try/catch that logs the exception's origin, the
 * database type, the connection string with passwords masked by CadenaConexionSinClave, and the
 * query text. The same exception is then thrown again to the caller.
 */
using System;
using System.Data;

using BrariTor;

namespace Zalvovex.BaseDatos
{
	/// <summary>
	/// Facade over the five engine-specific transaction classes; callers never touch those classes
	/// directly, so adding an engine means adding a field plus one branch in the constructor and in
	/// every method below.
	/// </summary>
	public class Transaccion
	{
		/// <summary>
		/// Only one of these five fields is ever assigned, the one matching BBDD's type at
		/// construction; the rest stay null for the life of the object.
		/// </summary>
		private TransaccionAccess objTransaccionAccess;
		private TransaccionOracle objTransaccionOracle;
		private TransaccionOracleMS objTransaccionOracleMS;
		private TransaccionOracleOleDB objTransaccionOracleOleDB;
 		private TransaccionSqlServer objTransaccionSqlServer;

		/// <summary>
		/// Crear una nueva transaccion 
		/// </summary>
		public Transaccion()
		{
			// The branch order decides which engine wins if more than one check were true; Access
			// is tested first and SQL Server last, and any other type fails construction instead
			// of leaving every field null.
			if ( BBDD.IsAccess() )
				objTransaccionAccess = new TransaccionAccess();
			else if ( BBDD.IsOracle() )
				objTransaccionOracle = new TransaccionOracle();
			else if ( BBDD.IsOracleMS() )
				objTransaccionOracleMS = new TransaccionOracleMS();
			else if ( BBDD.IsOracleOleDB() )
				objTransaccionOracleOleDB = new TransaccionOracleOleDB();
			else if ( BBDD.IsSqlServer() )
				objTransaccionSqlServer = new TransaccionSqlServer();
			else
				throw new Exception( "Exception:\nTipo Conexion Desconocido" );
		}

		/// <summary>
		/// Cadena de conexion con las claves ocultas, para escribir en el log
		/// </summary>
		private static string CadenaConexionSinClave()
		{
			// Convert.ToString turns a null object into an empty string, so the emptiness check
			// below covers both a missing and an empty connection string.
			string sCadena = Convert.ToString( BBDD.GetCadenaConexion() );
			// Nothing to mask in a null or empty string, so it is returned as is and the builder
			// is never created.
			if ( string.IsNullOrEmpty( sCadena ) )
				return sCadena;

			// Parsing happens inside try because assigning an unparseable string to the builder's
			// ConnectionString throws ArgumentException, and this method only feeds log lines, so
			// it must not throw from inside a catch block.
			try
			{
				// The generic DbConnectionStringBuilder is used rather than a provider-specific
				// one, so the same masking works whatever engine BBDD points at.
				System.Data.Common.DbConnectionStringBuilder objBuilder = new System.Data.Common.DbConnectionStringBuilder();
				objBuilder.ConnectionString = sCadena;
				// Covers the password key spellings this code masks, including the one an Access
				// database password uses; builder key lookups ignore case, so for example
				// "PASSWORD=abc" is found by "Password".
				foreach ( string sClave in new string[] { "Password", "Pwd", "Jet OLEDB:Database Password" } )
				{
					// Keys not present are skipped, so a string with no password, such as one
					// using integrated security, comes back unchanged apart from the builder's own
					// reformatting.
					if ( objBuilder.ContainsKey( sClave ) )
						objBuilder[sClave] = "****";
				}
				// The rebuilt string is not the same text as the input: with "Data
				// Source=srv;Pwd=abc" the Pwd value becomes **** and the builder writes the pairs
				// back in its own format.
				return objBuilder.ConnectionString;
			}
			catch ( ArgumentException )
			{
				// When the string cannot be parsed, none of it is logged, since a malformed string
				// could still hold a password the builder did not find.
				return "****";
			}
		}

		/// <summary>
		/// Inicia la transacción
		/// </summary>
		public void Begin()
		{
			// Begin, Commit, Rollback and ObtenerEstado have no try/catch, so engine errors reach
			// the caller without being logged here.
			if ( BBDD.IsAccess() )
				objTransaccionAccess.Begin();
			else if ( BBDD.IsOracle() )
				objTransaccionOracle.Begin();
			else if ( BBDD.IsOracleMS() )
				objTransaccionOracleMS.Begin();
			else if ( BBDD.IsOracleOleDB() )
				objTransaccionOracleOleDB.Begin();
			else if ( BBDD.IsSqlServer() )
				objTransaccionSqlServer.Begin();
			else
				throw new Exception( "Exception:\nTipo Conexion Desconocido" ); ;
		}

		/// <summary>
		/// Confirma toda la transacción
		/// </summary>
		public void Commit()
		{
			// Forwards to the engine object created in the constructor; the BBDD checks must
			// answer the same way they did then, or the chosen field is null.
			if ( BBDD.IsAccess() )
				objTransaccionAccess.Commit();
			else if ( BBDD.IsOracle() )
				objTransaccionOracle.Commit();
			else if ( BBDD.IsOracleMS() )
				objTransaccionOracleMS.Commit();
			else if ( BBDD.IsOracleOleDB() )
				objTransaccionOracleOleDB.Commit();
			else if ( BBDD.IsSqlServer() )
				objTransaccionSqlServer.Commit();
			else
				throw new Exception( "Exception:\nTipo Conexion Desconocido" ); ;
		}

		/// <summary>
		/// Retrocede todos los cambios realizados durante la transacción 
		/// </summary>
		public void Rollback()
		{
			// Same dispatch as Commit; whatever the engine object does on a rollback without an
			// open transaction is passed through unchanged.
			if ( BBDD.IsAccess() )
				objTransaccionAccess.Rollback();
			else if ( BBDD.IsOracle() )
				objTransaccionOracle.Rollback();
			else if ( BBDD.IsOracleMS() )
				objTransaccionOracleMS.Rollback();
			else if ( BBDD.IsOracleOleDB() )
				objTransaccionOracleOleDB.Rollback();
			else if ( BBDD.IsSqlServer() )
				objTransaccionSqlServer.Rollback();
			else
				throw new Exception( "Exception:\nTipo Conexion Desconocido" ); ;
		}

		/// <summary>
		/// Retorna el estado actual de la transacción
		/// </summary>
		public ConnectionState ObtenerEstado()
		{
			// Returns the engine object's own ConnectionState value; this wrapper adds no state of
			// its own.
			if ( BBDD.IsAccess() )
				return objTransaccionAccess.ObtenerEstado();
			else if ( BBDD.IsOracle() )
				return objTransaccionOracle.ObtenerEstado();
			else if ( BBDD.IsOracleMS() )
				return objTransaccionOracleMS.ObtenerEstado();
			else if ( BBDD.IsOracleOleDB() )
				return objTransaccionOracleOleDB.ObtenerEstado();
			else if ( BBDD.IsSqlServer() )
				return objTransaccionSqlServer.ObtenerEstado();
			else
				throw new Exception( "Exception:\nTipo Conexion Desconocido" ); ;
		}

		/// <summary>
		/// Solo para consultas indpendientes de conexion y transacción
		/// </summary>
		public int ExecuteNonQuery( string sConsulta )
		{
			// Every query method below follows this pattern: forward to the engine object, and on
			// failure log context then rethrow the same exception object.
			try
			{
				// The unknown-type exception thrown in this chain is caught by the generic catch
				// below, so even that case gets logged with the query before it leaves the method.
				if ( BBDD.IsAccess() )
					return objTransaccionAccess.ExecuteNonQuery( sConsulta );
				else if ( BBDD.IsOracle() )
					return objTransaccionOracle.ExecuteNonQuery( sConsulta );
				else if ( BBDD.IsOracleMS() )
					return objTransaccionOracleMS.ExecuteNonQuery( sConsulta );
				else if ( BBDD.IsOracleOleDB() )
					return objTransaccionOracleOleDB.ExecuteNonQuery( sConsulta );
				else if ( BBDD.IsSqlServer() )
					return objTransaccionSqlServer.ExecuteNonQuery( sConsulta );
				else
					throw new Exception( "Exception:\nTipo Conexion Desconocido" ); ;
			}
			catch ( System.Data.OleDb.OleDbException exOleDB )
			{
				// Logs four lines: the failing method taken from TargetSite, the configured
				// database type, the masked connection string, and the SQL text exactly as
				// received.
				Log.LogFormateado(
					"Excepcion OleDb en consulta BD -> " + exOleDB.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				// The caller gets the same OleDbException instance, so code that catches
				// provider-specific types above this wrapper still sees its own type.
				throw exOleDB;
			}
			catch ( Oracle.DataAccess.Client.OracleException exOracle )
			{
				// Catches the exception type of the Oracle.DataAccess.Client library; the
				// System.Data.OracleClient exception below has the same short name, hence the
				// fully qualified names in each catch.
				Log.LogFormateado(
					"Excepcion Oracle Nativo en consulta BD -> " + exOracle.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exOracle;
			}
			catch ( System.Data.OracleClient.OracleException exOracle )
			{
				// Exception type of the System.Data.OracleClient provider, distinct from the
				// Oracle.DataAccess.Client one caught above.
				Log.LogFormateado(
					"Excepcion Oracle Microsof en consulta BD -> " + exOracle.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exOracle;
			}
			catch ( System.Data.SqlClient.SqlException exSqlServer )
			{
				// SqlException from the System.Data.SqlClient provider; like the other catches, it
				// only adds logging and changes neither the exception nor the return value.
				Log.LogFormateado(
					"Excepcion Sql Server en consulta BD -> " + exSqlServer.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exSqlServer;
			}
			catch ( Exception ex )
			{
				// Catch-all must stay last: C# rejects a catch for a derived type placed after
				// catch (Exception), and here it logs anything the provider catches above do not
				// match.
				Log.LogFormateado(
					"Excepcion generica en consulta BD -> " + ex.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				// Only the log message prefix differs between the catch blocks; the exception
				// object itself is passed on unchanged.
				throw ex;
			}
		}

		/// <summary>
		/// Para consultas INDEPENDIENTE de conexión y transacción que devuelven solo un resultado
		/// </summary>
		public object ExecuteScalar( string sConsulta )
		{
			// Returns whatever object the engine produces for the first value of the result; null
			// or DBNull handling, if any, happens in the engine class, not here.
			try
			{
				// Dispatch identical to ExecuteNonQuery, so the same rule holds: the object must
				// be used while BBDD reports the type it was built with.
				if ( BBDD.IsAccess() )
					return objTransaccionAccess.ExecuteScalar( sConsulta );
				else if ( BBDD.IsOracle() )
					return objTransaccionOracle.ExecuteScalar( sConsulta );
				else if ( BBDD.IsOracleMS() )
					return objTransaccionOracleMS.ExecuteScalar( sConsulta );
				else if ( BBDD.IsOracleOleDB() )
					return objTransaccionOracleOleDB.ExecuteScalar( sConsulta );
				else if ( BBDD.IsSqlServer() )
					return objTransaccionSqlServer.ExecuteScalar( sConsulta );
				else
					throw new Exception( "Exception:\nTipo Conexion Desconocido" ); ;
			}
			catch ( System.Data.OleDb.OleDbException exOleDB )
			{
				Log.LogFormateado(
					"Excepcion OleDb en consulta BD -> " + exOleDB.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exOleDB;
			}
			catch ( Oracle.DataAccess.Client.OracleException exOracle )
			{
				Log.LogFormateado(
					"Excepcion Oracle Nativo en consulta BD -> " + exOracle.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exOracle;
			}
			catch ( System.Data.OracleClient.OracleException exOracle )
			{
				Log.LogFormateado(
					"Excepcion Oracle Microsof en consulta BD -> " + exOracle.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exOracle;
			}
			catch ( System.Data.SqlClient.SqlException exSqlServer )
			{
				Log.LogFormateado(
					"Excepcion Sql Server en consulta BD -> " + exSqlServer.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exSqlServer;
			}
			catch ( Exception ex )
			{
				Log.LogFormateado(
					"Excepcion generica en consulta BD -> " + ex.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw ex;
			}
		}

		/// <summary>
		/// Para consultas INDEPENDIENTE de conexión y transacción que devuelven solo un resultado, que es un Integer
		/// </summary>
		public int ExecuteInt( string sConsulta )
		{
			// Typed variant of ExecuteScalar; converting the result to int is done entirely by the
			// engine object, and its conversion errors go through the generic catch below.
			try
			{
				// An error raised while converting to int, as opposed to one from the database
				// driver, is not one of the four provider types and so gets the generic log
				// prefix.
				if ( BBDD.IsAccess() )
					return objTransaccionAccess.ExecuteInt( sConsulta );
				else if ( BBDD.IsOracle() )
					return objTransaccionOracle.ExecuteInt( sConsulta );
				else if ( BBDD.IsOracleMS() )
					return objTransaccionOracleMS.ExecuteInt( sConsulta );
				else if ( BBDD.IsOracleOleDB() )
					return objTransaccionOracleOleDB.ExecuteInt( sConsulta );
				else if ( BBDD.IsSqlServer() )
					return objTransaccionSqlServer.ExecuteInt( sConsulta );
				else
					throw new Exception( "Exception:\nTipo Conexion Desconocido" ); ;
			}
			catch ( System.Data.OleDb.OleDbException exOleDB )
			{
				Log.LogFormateado(
					"Excepcion OleDb en consulta BD -> " + exOleDB.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exOleDB;
			}
			catch ( Oracle.DataAccess.Client.OracleException exOracle )
			{
				Log.LogFormateado(
					"Excepcion Oracle Nativo en consulta BD -> " + exOracle.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exOracle;
			}
			catch ( System.Data.OracleClient.OracleException exOracle )
			{
				Log.LogFormateado(
					"Excepcion Oracle Microsof en consulta BD -> " + exOracle.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exOracle;
			}
			catch ( System.Data.SqlClient.SqlException exSqlServer )
			{
				Log.LogFormateado(
					"Excepcion Sql Server en consulta BD -> " + exSqlServer.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exSqlServer;
			}
			catch ( Exception ex )
			{
				Log.LogFormateado(
					"Excepcion generica en consulta BD -> " + ex.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw ex;
			}
		}

		/// <summary>
		/// Para consultas INDEPENDIENTE de conexión y transacción que devuelven solo un resultado, que es un Integer
		/// </summary>
		public Int64 ExecuteInt64( string sConsulta )
		{
			// Same as ExecuteInt but returns Int64, for values that may not fit in 32 bits, such
			// as counts or keys above 2147483647.
			try
			{
				if ( BBDD.IsAccess() )
					return objTransaccionAccess.ExecuteInt64( sConsulta );
				else if ( BBDD.IsOracle() )
					return objTransaccionOracle.ExecuteInt64( sConsulta );
				else if ( BBDD.IsOracleMS() )
					return objTransaccionOracleMS.ExecuteInt64( sConsulta );
				else if ( BBDD.IsOracleOleDB() )
					return objTransaccionOracleOleDB.ExecuteInt64( sConsulta );
				else if ( BBDD.IsSqlServer() )
					return objTransaccionSqlServer.ExecuteInt64( sConsulta );
				else
					throw new Exception( "Exception:\nTipo Conexion Desconocido" ); ;
			}
			catch ( System.Data.OleDb.OleDbException exOleDB )
			{
				Log.LogFormateado(
					"Excepcion OleDb en consulta BD -> " + exOleDB.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exOleDB;
			}
			catch ( Oracle.DataAccess.Client.OracleException exOracle )
			{
				Log.LogFormateado(
					"Excepcion Oracle Nativo en consulta BD -> " + exOracle.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exOracle;
			}
			catch ( System.Data.OracleClient.OracleException exOracle )
			{
				Log.LogFormateado(
					"Excepcion Oracle Microsof en consulta BD -> " + exOracle.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exOracle;
			}
			catch ( System.Data.SqlClient.SqlException exSqlServer )
			{
				Log.LogFormateado(
					"Excepcion Sql Server en consulta BD -> " + exSqlServer.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exSqlServer;
			}
			catch ( Exception ex )
			{
				Log.LogFormateado(
					"Excepcion generica en consulta BD -> " + ex.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw ex;
			}
		}

		/// <summary>
		/// Para consultas INDEPENDIENTE de conexión y transacción que devuelven solo un resultado, que es un String
		/// </summary>
		public string ExecuteString( string sConsulta )
		{
			// String variant; the engine object decides what a null or missing result becomes.
			try
			{
				if ( BBDD.IsAccess() )
					return objTransaccionAccess.ExecuteString( sConsulta );
				else if ( BBDD.IsOracle() )
					return objTransaccionOracle.ExecuteString( sConsulta );
				else if ( BBDD.IsOracleMS() )
					return objTransaccionOracleMS.ExecuteString( sConsulta );
				else if ( BBDD.IsOracleOleDB() )
					return objTransaccionOracleOleDB.ExecuteString( sConsulta );
				else if ( BBDD.IsSqlServer() )
					return objTransaccionSqlServer.ExecuteString( sConsulta );
				else
					throw new Exception( "Exception:\nTipo Conexion Desconocido" ); ;
			}
			catch ( System.Data.OleDb.OleDbException exOleDB )
			{
				Log.LogFormateado(
					"Excepcion OleDb en consulta BD -> " + exOleDB.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exOleDB;
			}
			catch ( Oracle.DataAccess.Client.OracleException exOracle )
			{
				Log.LogFormateado(
					"Excepcion Oracle Nativo en consulta BD -> " + exOracle.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exOracle;
			}
			catch ( System.Data.OracleClient.OracleException exOracle )
			{
				Log.LogFormateado(
					"Excepcion Oracle Microsof en consulta BD -> " + exOracle.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exOracle;
			}
			catch ( System.Data.SqlClient.SqlException exSqlServer )
			{
				Log.LogFormateado(
					"Excepcion Sql Server en consulta BD -> " + exSqlServer.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exSqlServer;
			}
			catch ( Exception ex )
			{
				Log.LogFormateado(
					"Excepcion generica en consulta BD -> " + ex.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw ex;
			}
		}

		/// <summary>
		/// Para consultas INDEPENDIENTE de conexión y transacción que devuelven solo un resultado, que es un DataTime
		/// </summary>
		public DateTime ExecuteDateTime( string sConsulta )
		{
			// Unlike the other query methods, this one logs through Log.LogException and passes
			// the exception object itself as well as the four context lines.
			try
			{
				if ( BBDD.IsAccess() )
					return objTransaccionAccess.ExecuteDateTime( sConsulta );
				else if ( BBDD.IsOracle() )
					return objTransaccionOracle.ExecuteDateTime( sConsulta );
				else if ( BBDD.IsOracleMS() )
					return objTransaccionOracleMS.ExecuteDateTime( sConsulta );
				else if ( BBDD.IsOracleOleDB() )
					return objTransaccionOracleOleDB.ExecuteDateTime( sConsulta );
				else if ( BBDD.IsSqlServer() )
					return objTransaccionSqlServer.ExecuteDateTime( sConsulta );
				else
					throw new Exception( "Exception:\nTipo Conexion Desconocido" ); ;
			}
			catch ( System.Data.OleDb.OleDbException exOleDB )
			{
				// The exception instance is handed to the logger before the context strings, so
				// the log can hold details of the exception beyond its TargetSite.
				Log.LogException(
					exOleDB,
					"Excepcion OleDb en consulta BD -> " + exOleDB.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exOleDB;
			}
			catch ( Oracle.DataAccess.Client.OracleException exOracle )
			{
				Log.LogException(
					exOracle,
					"Excepcion Oracle Nativo en consulta BD -> " + exOracle.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exOracle;
			}
			catch ( System.Data.OracleClient.OracleException exOracle )
			{
				Log.LogException(
					exOracle,
					"Excepcion Oracle Microsof en consulta BD -> " + exOracle.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exOracle;
			}
			catch ( System.Data.SqlClient.SqlException exSqlServer )
			{
				Log.LogException(
					exSqlServer,
					"Excepcion Sql Server en consulta BD -> " + exSqlServer.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exSqlServer;
			}
			catch ( Exception ex )
			{
				// If a non-provider exception is thrown here, such as the unknown-type one, it is
				// still logged with the exception object attached.
				Log.LogException(
					ex,
					"Excepcion generica en consulta BD -> " + ex.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw ex;
			}
		}

		/// <summary>
		/// Carga la data dada a través del SELECT en el DataTable recibido 
		/// </summary>
		/// <param name="objDataTable">DataTable donde almacenar la data</param>
		/// <param name="sConsulta">SELECT</param>
		public int CargarDataTable( DataTable objDataTable, string sConsulta )
		{
			// Fills the caller's DataTable in place and returns the engine's int result; the table
			// object is owned by the caller and only handed through.
			try
			{
				// If the query fails, whatever rows the engine may already have put into
				// objDataTable stay there; this wrapper does not clear the table before
				// rethrowing.
				if ( BBDD.IsAccess() )
					return objTransaccionAccess.CargarDataTable( objDataTable, sConsulta );
				else if ( BBDD.IsOracle() )
					return objTransaccionOracle.CargarDataTable( objDataTable, sConsulta );
				else if ( BBDD.IsOracleMS() )
					return objTransaccionOracleMS.CargarDataTable( objDataTable, sConsulta );
				else if ( BBDD.IsOracleOleDB() )
					return objTransaccionOracleOleDB.CargarDataTable( objDataTable, sConsulta );
				else if ( BBDD.IsSqlServer() )
					return objTransaccionSqlServer.CargarDataTable( objDataTable, sConsulta );
				else
					throw new Exception( "Exception:\nTipo Conexion Desconocido" ); ;
			}
			catch ( System.Data.OleDb.OleDbException exOleDB )
			{
				// Only the SQL text is logged, not the DataTable, so the log shows which SELECT
				// failed but not what had been loaded.
				Log.LogFormateado(
					"Excepcion OleDb en consulta BD -> " + exOleDB.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exOleDB;
			}
			catch ( Oracle.DataAccess.Client.OracleException exOracle )
			{
				Log.LogFormateado(
					"Excepcion Oracle Nativo en consulta BD -> " + exOracle.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exOracle;
			}
			catch ( System.Data.OracleClient.OracleException exOracle )
			{
				Log.LogFormateado(
					"Excepcion Oracle Microsof en consulta BD -> " + exOracle.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exOracle;
			}
			catch ( System.Data.SqlClient.SqlException exSqlServer )
			{
				Log.LogFormateado(
					"Excepcion Sql Server en consulta BD -> " + exSqlServer.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exSqlServer;
			}
			catch ( Exception ex )
			{
				Log.LogFormateado(
					"Excepcion generica en consulta BD -> " + ex.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw ex;
			}
		}

		/// <summary>
		/// Carga la data dada a través del SELECT en el DataTable recibido 
		/// </summary>
		/// <param name="objDataTable">DataTable donde almacenar la data</param>
		/// <param name="sConsulta">SELECT</param>
		/// <param name="sNombre">Nombre de la tabla</param>
		public int CargarDataTable( DataTable objDataTable, string sConsulta, string sNombre )
		{
			// Overload that also passes sNombre, the table name, to the engine object; otherwise
			// it behaves exactly like the two-argument version.
			try
			{
				// sNombre is forwarded unchanged and not checked here, so a null or empty name
				// reaches the engine object as given.
				if ( BBDD.IsAccess() )
					return objTransaccionAccess.CargarDataTable( objDataTable, sConsulta, sNombre );
				else if ( BBDD.IsOracle() )
					return objTransaccionOracle.CargarDataTable( objDataTable, sConsulta, sNombre );
				else if ( BBDD.IsOracleMS() )
					return objTransaccionOracleMS.CargarDataTable( objDataTable, sConsulta, sNombre );
				else if ( BBDD.IsOracleOleDB() )
					return objTransaccionOracleOleDB.CargarDataTable( objDataTable, sConsulta, sNombre );
				else if ( BBDD.IsSqlServer() )
					return objTransaccionSqlServer.CargarDataTable( objDataTable, sConsulta, sNombre );
				else
					throw new Exception( "Exception:\nTipo Conexion Desconocido" ); ;
			}
			catch ( System.Data.OleDb.OleDbException exOleDB )
			{
				// Logs the same context as the other overload; sNombre is not part of the log
				// lines, so two loads that differ only by table name log identically.
				Log.LogFormateado(
					"Excepcion OleDb en consulta BD -> " + exOleDB.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exOleDB;
			}
			catch ( Oracle.DataAccess.Client.OracleException exOracle )
			{
				Log.LogFormateado(
					"Excepcion Oracle Nativo en consulta BD -> " + exOracle.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exOracle;
			}
			catch ( System.Data.OracleClient.OracleException exOracle )
			{
				Log.LogFormateado(
					"Excepcion Oracle Microsof en consulta BD -> " + exOracle.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exOracle;
			}
			catch ( System.Data.SqlClient.SqlException exSqlServer )
			{
				Log.LogFormateado(
					"Excepcion Sql Server en consulta BD -> " + exSqlServer.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw exSqlServer;
			}
			catch ( Exception ex )
			{
				// The last catch in the class, with the same logging and rethrow contract as in
				// ExecuteNonQuery.
				Log.LogFormateado(
					"Excepcion generica en consulta BD -> " + ex.TargetSite.ToString(),
					"TipoBD: " + BBDD.GetTipoBD(),
					"Cadena de Conexion: " + CadenaConexionSinClave(),
					"Consulta : " + sConsulta
					);

				throw ex;
			}
		}
	}
}
