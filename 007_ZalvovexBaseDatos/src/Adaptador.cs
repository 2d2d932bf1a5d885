/*
 * Routes data-adapter work to one of five backend-specific adapters, chosen by asking BBDD which
 * connection type is active. The constructor builds only the matching adapter from the query text
 * and leaves the other four fields null. Every later method asks BBDD again and forwards to the
 * field of the same type, so the type BBDD reports must not change between construction and calls,
 * or the call reaches a null field. A typical sequence is construct, fill, call CommandBuilder,
 * edit rows, then Update. An unrecognised type raises a generic Exception in the constructor and
 * in each method.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace Zalvovex.BaseDatos
{
	public class Adaptador
	{
		/// <summary>
		/// Only one of these five fields is set per instance: the one matching the connection type
		/// when the constructor ran.
		/// </summary>
		private AdaptadorAccess objAdaptadorAccess;
		private AdaptadorOracle objAdaptadorOracle;
		private AdaptadorOracleMS objAdaptadorOracleMS;
		private AdaptadorOracleOleDB objAdaptadorOracleOleDB;
		private AdaptadorSqlServer objAdaptadorSqlServer;
		#region CONSTRUCTOR
		/// <summary>
		/// sConsulta is the SELECT text handed to the chosen adapter. The checks run in the fixed
		/// order Access, Oracle, OracleMS, OracleOleDB, SqlServer, so the first check that is true
		/// decides the backend.
		/// </summary>
		public Adaptador(string sConsulta)
		{
			if ( BBDD.IsAccess() )
			{
				objAdaptadorAccess = new AdaptadorAccess( sConsulta );
			}
			else if ( BBDD.IsOracle() )
			{
				objAdaptadorOracle = new AdaptadorOracle( sConsulta );
			}
			else if ( BBDD.IsOracleMS() )
			{
				objAdaptadorOracleMS = new AdaptadorOracleMS( sConsulta );
			}
			else if ( BBDD.IsOracleOleDB() )
			{
				objAdaptadorOracleOleDB = new AdaptadorOracleOleDB( sConsulta );
			}
			else if ( BBDD.IsSqlServer() )
			{
				objAdaptadorSqlServer = new AdaptadorSqlServer( sConsulta );
			}
			else
			{
				throw new Exception("Exception:\nTipo Conexion Desconocido");
			}
		}
		#endregion CONSTRUCTOR

		#region FILL, no se puede poner Fill que es de VB
		/// <summary>
		/// Returns the row count reported by the chosen adapter's fill. The trailing throw is
		/// reached only when no BBDD check matches.
		/// </summary>
		public int CargarDataSet(DataSet objDataSet)
		{
			if ( BBDD.IsAccess() )
			{
				return objAdaptadorAccess.CargarDataSet( objDataSet );
			}
			else if ( BBDD.IsOracle() )
			{
				return objAdaptadorOracle.CargarDataSet( objDataSet );
			}
			else if ( BBDD.IsOracleMS() )
			{
				return objAdaptadorOracleMS.CargarDataSet( objDataSet );
			}
			else if ( BBDD.IsOracleOleDB() )
			{
				return objAdaptadorOracleOleDB.CargarDataSet( objDataSet );
			}
			else if ( BBDD.IsSqlServer() )
			{
				return objAdaptadorSqlServer.CargarDataSet( objDataSet );
			}
			throw new Exception("Exception:\nTipo Conexion Desconocido");
		}

		/// <summary>
		/// sNombre names the table inside the DataSet that receives the rows, and it is passed
		/// through unchanged.
		/// </summary>
		public int CargarDataSet(DataSet objDataSet, string sNombre)
		{
			if ( BBDD.IsAccess() )
			{
				return objAdaptadorAccess.CargarDataSet( objDataSet , sNombre );
			}
			else if ( BBDD.IsOracle() )
			{
				return objAdaptadorOracle.CargarDataSet( objDataSet , sNombre );
			}
			else if ( BBDD.IsOracleMS() )
			{
				return objAdaptadorOracleMS.CargarDataSet( objDataSet , sNombre );
			}
			else if ( BBDD.IsOracleOleDB() )
			{
				return objAdaptadorOracleOleDB.CargarDataSet( objDataSet , sNombre );
			}
			else if ( BBDD.IsSqlServer() )
			{
				return objAdaptadorSqlServer.CargarDataSet( objDataSet , sNombre );
			}
			throw new Exception("Exception:\nTipo Conexion Desconocido");
		}

		/// <summary>
		/// Fills the given table directly rather than a table inside a DataSet.
		/// </summary>
		public int CargarDataTable(DataTable objDataTable)
		{
			if ( BBDD.IsAccess() )
			{
				return objAdaptadorAccess.CargarDataTable( objDataTable );
			}
			else if ( BBDD.IsOracle() )
			{
				return objAdaptadorOracle.CargarDataTable( objDataTable );
			}
			else if ( BBDD.IsOracleMS() )
			{
				return objAdaptadorOracleMS.CargarDataTable( objDataTable );
			}
			else if ( BBDD.IsOracleOleDB() )
			{
				return objAdaptadorOracleOleDB.CargarDataTable( objDataTable );
			}
			else if ( BBDD.IsSqlServer() )
			{
				return objAdaptadorSqlServer.CargarDataTable( objDataTable );
			}
			throw new Exception("Exception:\nTipo Conexion Desconocido");
		}

		public int CargarDataTable(DataTable objDataTable, string sNombre)
		{
			if ( BBDD.IsAccess() )
			{
				return objAdaptadorAccess.CargarDataTable( objDataTable, sNombre );
			}
			else if ( BBDD.IsOracle() )
			{
				return objAdaptadorOracle.CargarDataTable( objDataTable, sNombre );
			}
			else if ( BBDD.IsOracleMS() )
			{
				return objAdaptadorOracleMS.CargarDataTable( objDataTable, sNombre );
			}
			else if ( BBDD.IsOracleOleDB() )
			{
				return objAdaptadorOracleOleDB.CargarDataTable( objDataTable, sNombre );
			}
			else if ( BBDD.IsSqlServer() )
			{
				return objAdaptadorSqlServer.CargarDataTable( objDataTable, sNombre );
			}
			throw new Exception("Exception:\nTipo Conexion Desconocido");
		}
		#endregion FILL

		#region COMMANDBUILDER
		/// <summary>
		/// Call this before Update when rows were added, changed or deleted. It attaches a command
		/// builder that generates the insert, update and delete statements from the SELECT given to
		/// the constructor; without it the backend adapter has no such commands to run.
		/// </summary>
		public void CommandBuilder()
		{
			if ( BBDD.IsAccess() )
			{
				objAdaptadorAccess.CommandBuilder();
			}
			else if ( BBDD.IsOracle() )
			{
				objAdaptadorOracle.CommandBuilder();
			}
			else if ( BBDD.IsOracleMS() )
			{
				objAdaptadorOracleMS.CommandBuilder();
			}
			else if ( BBDD.IsOracleOleDB() )
			{
				objAdaptadorOracleOleDB.CommandBuilder();
			}
			else if ( BBDD.IsSqlServer() )
			{
				objAdaptadorSqlServer.CommandBuilder();
			}
			else
			{
				throw new Exception("Exception:\nTipo Conexion Desconocido" );
			}
		}
		#endregion COMMANDBUILDER
		
		#region UPDATE

		/// <summary>
		/// Writes the pending row changes of the table back through the chosen adapter and returns
		/// the number of rows affected.
		/// </summary>
		public int Update(DataTable objDataTable)
		{
			if ( BBDD.IsAccess() )
			{
				return objAdaptadorAccess.Update( objDataTable );
			}
			else if ( BBDD.IsOracle() )
			{
				return objAdaptadorOracle.Update( objDataTable );
			}
			else if ( BBDD.IsOracleMS() )
			{
				return objAdaptadorOracleMS.Update( objDataTable );
			}
			else if ( BBDD.IsOracleOleDB() )
			{
				return objAdaptadorOracleOleDB.Update( objDataTable );
			}
			else if ( BBDD.IsSqlServer() )
			{
				return objAdaptadorSqlServer.Update( objDataTable );
			}
			throw new Exception("Exception:\nTipo Conexion Desconocido");
		}

		/// <summary>
		/// Works like the DataTable overload, but the adapter picks the table inside the DataSet
		/// through its default table mapping.
		/// </summary>
		public int Update(DataSet objDataSet)
		{
			if ( BBDD.IsAccess() )
			{
				return objAdaptadorAccess.Update( objDataSet );
			}
			else if ( BBDD.IsOracle() )
			{
				return objAdaptadorOracle.Update( objDataSet );
			}
			else if ( BBDD.IsOracleMS() )
			{
				return objAdaptadorOracleMS.Update( objDataSet );
			}
			else if ( BBDD.IsOracleOleDB() )
			{
				return objAdaptadorOracleOleDB.Update( objDataSet );
			}
			else if ( BBDD.IsSqlServer() )
			{
				return objAdaptadorSqlServer.Update( objDataSet );
			}
			throw new Exception("Exception:\nTipo Conexion Desconocido");
		}
		#endregion UPDATE
	}
}
