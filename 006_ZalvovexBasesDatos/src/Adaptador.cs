using System.Data;

using GarlaVan;

namespace Zalvovex.BasesDatos
{
	/// <summary>
	/// Esta clase es la principal de las capaces de ejecución de consultas. En ella se encuentran metidos
	/// los adaptadores de los diversos proveedores, los cuales actúan omo clases independiene, no heredando
	/// unos de otros.
	/// </summary>
	public class Adaptador 
	{
	
		#region Atributos
	
		/// <summary>
		/// Conexión. Solo se refresca cuando se asigna a un adaptador
		/// </summary>
		private BBDD objBBDD;
	
		/// <summary>
		/// Adaptador para la conexión Access
		/// </summary>
		private AdaptadorAccess objAdaptadorAccess;
	
		/// <summary>
		/// Adaptador para la conexión Oracle
		/// </summary>
		private AdaptadorOracle objAdaptadorOracle;
		
		/// <summary>
		/// Adaptador para la conexión Microsoft Oracle
		/// </summary>
		private AdaptadorOracleMS objAdaptadorOracleMS;
	
		/// <summary>
		/// Adaptador para la conexión Oracle OleDb
		/// </summary>
		private AdaptadorOracleOleDB objAdaptadorOracleOleDB;
	
		/// <summary>
		/// Adaptador para la conexión SqlServer
		/// </summary>
		private AdaptadorSqlServer objAdaptadorSqlServer;
	
		#endregion
	
		#region Constructores
	
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sConsulta">Consulta</param>
		/// <param name="objBBDD">Objeto conexión</param>
		public Adaptador(string sConsulta, BBDD objBBDD)
		{
			// Guardamos la conexión
			this.objBBDD = objBBDD;
			
			// Creación del adaptador correspondiente según el proveedor
			if (objBBDD.IsAccess()) objAdaptadorAccess = new AdaptadorAccess(sConsulta, 
				(System.Data.OleDb.OleDbConnection)objBBDD.GetConexion(), (System.Data.OleDb.OleDbTransaction)objBBDD.getTransaction());
			else if (objBBDD.IsOracle()) objAdaptadorOracle = new AdaptadorOracle(sConsulta, 
				(IDbConnection)objBBDD.GetConexion(), (IDbTransaction)objBBDD.getTransaction());
			else if (objBBDD.IsOracleMS()) objAdaptadorOracleMS = new AdaptadorOracleMS(sConsulta, 
				(System.Data.OracleClient.OracleConnection)objBBDD.GetConexion(), (System.Data.OracleClient.OracleTransaction)objBBDD.getTransaction());
			else if (objBBDD.IsOracleOleDB()) objAdaptadorOracleOleDB = new AdaptadorOracleOleDB(sConsulta, 
				(System.Data.OleDb.OleDbConnection)objBBDD.GetConexion(), (System.Data.OleDb.OleDbTransaction)objBBDD.getTransaction());
			else if (objBBDD.IsSqlServer()) objAdaptadorSqlServer = new AdaptadorSqlServer(sConsulta, 
				(System.Data.SqlClient.SqlConnection)objBBDD.GetConexion(), (System.Data.SqlClient.SqlTransaction)objBBDD.getTransaction());
			else throw new BrariTorException(EnumGarlaVan.NoSeHaCreadoAdaptador);
		}
		
		#endregion
	
		#region Métodos públicos

		/// <summary>
		/// Carga un consulta dentro de un Dataset, pasado por parámetro
		/// </summary>
		/// <param name="objDataSet">Dataset a retornar</param>
		/// <returns>Número de filas</returns>
		public int CargarDataSet(DataSet objDataSet)
		{
			// Actualiza la referencia de la conexión
			refreshConnection();

			// Ejecuta la consulta
			if (objBBDD.IsAccess()) return objAdaptadorAccess.CargarDataSet(objDataSet);
			else if (objBBDD.IsOracle()) return objAdaptadorOracle.CargarDataSet(objDataSet);
			else if (objBBDD.IsOracleMS()) return objAdaptadorOracleMS.CargarDataSet(objDataSet);
			else if (objBBDD.IsOracleOleDB()) return objAdaptadorOracleOleDB.CargarDataSet(objDataSet);
			else if (objBBDD.IsSqlServer()) return objAdaptadorSqlServer.CargarDataSet(objDataSet);
			else throw new BrariTorException(EnumGarlaVan.NoSeHaCreadoAdaptador);
		}
		
		/// <summary>
		/// Carga un consulta dentro de un Dataset, pasado por parámetro
		/// </summary>
		/// <param name="objDataSet">Dataset a retornar</param>
		/// <param name="sNombre">Nombre de la tabla</param>
		/// <returns>Número de filas</returns>
		public int CargarDataSet(DataSet objDataSet, string sNombre)
		{
			// Actualiza la referencia de la conexión
			refreshConnection();

			// Ejecuta la consulta
			if (objBBDD.IsAccess()) return objAdaptadorAccess.CargarDataSet(objDataSet, sNombre);
			else if (objBBDD.IsOracle()) return objAdaptadorOracle.CargarDataSet(objDataSet, sNombre);
			else if (objBBDD.IsOracleMS()) return objAdaptadorOracleMS.CargarDataSet(objDataSet, sNombre);
			else if (objBBDD.IsOracleOleDB()) return objAdaptadorOracleOleDB.CargarDataSet(objDataSet, sNombre);
			else if (objBBDD.IsSqlServer()) return objAdaptadorSqlServer.CargarDataSet(objDataSet, sNombre);
			else throw new BrariTorException(EnumGarlaVan.NoSeHaCreadoAdaptador);
		}
		
		/// <summary>
		/// Carga un consulta dentro de un DataTable, pasado por parámetro
		/// </summary>
		/// <param name="objDataTable">DataTable a retornar</param>
		/// <returns>Número de filas</returns>
		public int CargarDataTable(DataTable objDataTable)
		{
			// Actualiza la referencia de la conexión
			refreshConnection();

			// Ejecuta la consulta
			if (objBBDD.IsAccess()) return objAdaptadorAccess.CargarDataTable(objDataTable);
			else if (objBBDD.IsOracle()) return objAdaptadorOracle.CargarDataTable(objDataTable);
			else if (objBBDD.IsOracleMS()) return objAdaptadorOracleMS.CargarDataTable(objDataTable);
			else if (objBBDD.IsOracleOleDB()) return objAdaptadorOracleOleDB.CargarDataTable(objDataTable);
			else if (objBBDD.IsSqlServer()) return objAdaptadorSqlServer.CargarDataTable(objDataTable);
			else throw new BrariTorException(EnumGarlaVan.NoSeHaCreadoAdaptador);
		}

		/// <summary>
		/// Carga un consulta dentro de un DataTable, pasado por parámetro
		/// </summary>
		/// <param name="objDataTable">DataTable a retornar</param>
		/// <param name="sNombre">Nombre de la tabla</param>
		/// <returns>Número de filas</returns>
		public int CargarDataTable(DataTable objDataTable, string sNombre)
		{
			// Actualiza la referencia de la conexión
			refreshConnection();

			// Ejecuta la consulta
			if (objBBDD.IsAccess()) return objAdaptadorAccess.CargarDataTable(objDataTable, sNombre);
			else if (objBBDD.IsOracle()) return objAdaptadorOracle.CargarDataTable(objDataTable, sNombre);
			else if (objBBDD.IsOracleMS()) return objAdaptadorOracleMS.CargarDataTable(objDataTable, sNombre);
			else if (objBBDD.IsOracleOleDB()) return objAdaptadorOracleOleDB.CargarDataTable(objDataTable, sNombre);
			else if (objBBDD.IsSqlServer()) return objAdaptadorSqlServer.CargarDataTable(objDataTable, sNombre);
			else throw new BrariTorException(EnumGarlaVan.NoSeHaCreadoAdaptador);
		}
		
		/// <summary>
		/// Construye un comando que permite reconciliar los cambios efectuados en un DataSet o DataTable
		/// con una fuente de datos
		/// </summary>
		public void CommandBuilder()
		{
			// Actualiza la referencia de la conexión
			refreshConnection();

			// Ejecuta el CommandBuilder
			if (objBBDD.IsAccess()) this.objAdaptadorAccess.CommandBuilder();
			else if (objBBDD.IsOracle()) this.objAdaptadorOracle.CommandBuilder();
			else if (objBBDD.IsOracleMS()) this.objAdaptadorOracleMS.CommandBuilder();
			else if (objBBDD.IsOracleOleDB()) this.objAdaptadorOracleOleDB.CommandBuilder();
			else if (objBBDD.IsSqlServer()) this.objAdaptadorSqlServer.CommandBuilder();
			else throw new BrariTorException(EnumGarlaVan.NoSeHaCreadoAdaptador);
		}
		
		/// <summary>
		/// Actualiza los cambios efecutados en un DataTable en una fuente de datos
		/// </summary>
		/// <param name="objDataTable">DataTable con los cambios</param>
		/// <returns>Número de filas afectadas</returns>
		public int Update(DataTable objDataTable)
		{
			// Actualiza la referencia de la conexión
			refreshConnection();

			// Ejecuta el Update
			if (objBBDD.IsAccess()) return this.objAdaptadorAccess.Update(objDataTable);
			else if (objBBDD.IsOracle()) return this.objAdaptadorOracle.Update(objDataTable);
			else if (objBBDD.IsOracleMS()) return this.objAdaptadorOracleMS.Update(objDataTable);
			else if (objBBDD.IsOracleOleDB()) return this.objAdaptadorOracleOleDB.Update(objDataTable);
			else if (objBBDD.IsSqlServer()) return this.objAdaptadorSqlServer.Update(objDataTable);
			else throw new BrariTorException(EnumGarlaVan.NoSeHaCreadoAdaptador);
		}

		/// <summary>
		/// Actualiza los cambios efecutados en un DataSet en una fuente de datos
		/// </summary>
		/// <param name="objDataSet">DataSet con los cambios</param>
		/// <returns>Número de filas afectadas</returns>
		public int Update(DataSet objDataSet)
		{
			// Actualiza la referencia de la conexión
			refreshConnection();

			// Ejecuta el Update
			if (objBBDD.IsAccess()) return this.objAdaptadorAccess.Update(objDataSet);
			else if (objBBDD.IsOracle()) return this.objAdaptadorOracle.Update(objDataSet);
			else if (objBBDD.IsOracleMS()) return this.objAdaptadorOracleMS.Update(objDataSet);
			else if (objBBDD.IsOracleOleDB()) return this.objAdaptadorOracleOleDB.Update(objDataSet);
			else if (objBBDD.IsSqlServer()) return this.objAdaptadorSqlServer.Update(objDataSet);
			else throw new BrariTorException(EnumGarlaVan.NoSeHaCreadoAdaptador);
		}
		
		#endregion

		#region Métodos privados
	
		/// <summary>
		/// Refresca la conexión y la transacción para el adaptador.
		/// Así mantenemos la misma conexión para todas las operaciones con BBDD
		/// </summary>
		private void refreshConnection()
		{
			// Checks the providers in the same order as the constructor. Only the adapter created
			// there is non-null, so the provider reported by objBBDD must stay the same for the
			// life of this object. If it changes, the matching field is null and the call fails.
			// Every public method runs this first, so each operation picks up whatever transaction
			// objBBDD holds at that moment, not the one it held at construction.
			if (objBBDD.IsAccess()) 
				objAdaptadorAccess.refreshConnection(
					(System.Data.OleDb.OleDbConnection)objBBDD.GetConexion(), 
					(System.Data.OleDb.OleDbTransaction)objBBDD.getTransaction());
			else if (objBBDD.IsOracle())
				objAdaptadorOracle.refreshConnection(
					(System.Data.IDbConnection)objBBDD.GetConexion(), 
					(System.Data.IDbTransaction)objBBDD.getTransaction());
			else if (objBBDD.IsOracleMS())
				objAdaptadorOracleMS.refreshConnection(
					(System.Data.OracleClient.OracleConnection)objBBDD.GetConexion(), 
					(System.Data.OracleClient.OracleTransaction)objBBDD.getTransaction());
			else if (objBBDD.IsOracleOleDB()) 
				objAdaptadorOracleOleDB.refreshConnection(
					(System.Data.OleDb.OleDbConnection)objBBDD.GetConexion(), 
					(System.Data.OleDb.OleDbTransaction)objBBDD.getTransaction());
			else if (objBBDD.IsSqlServer())
				objAdaptadorSqlServer.refreshConnection(
					(System.Data.SqlClient.SqlConnection)objBBDD.GetConexion(), 
					(System.Data.SqlClient.SqlTransaction)objBBDD.getTransaction());
			else throw new BrariTorException(EnumGarlaVan.NoSeHaCreadoAdaptador);
		}
		
		#endregion
	}
}
