using System.Data;
using System.Data.Common;

using GarlaVan;

namespace Zalvovex.BasesDatos
{
	/// <summary>
	/// Summary description for AdaptadorOracle.
	/// </summary>
	internal class AdaptadorOracle
	{
		#region Atributos
	
		/// <summary>
		/// DataAdapter
		/// </summary>
		private IDbDataAdapter objOracleDataAdapter;
	
		/// <summary>
		/// CommandBuilder
		/// </summary>
		private DbCommandBuilder objOracleCommandBuilder;
	
		/// <summary>
		/// Transacción
		/// </summary>
		private IDbTransaction objOracleTransaction;	
	
		#endregion
	
		#region Constructores

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sConsulta">Consulta</param>
		/// <param name="objOracleConnection">Conexión</param>
		/// <param name="objOracleTransaction">Transacción</param>
		public AdaptadorOracle(string sConsulta, 
			IDbConnection objOracleConnection, IDbTransaction objOracleTransaction)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sConsulta">Consulta</param>
		/// <param name="objOracleTransaction">Transacción</param>
		public AdaptadorOracle(string sConsulta, 
			IDbTransaction objOracleTransaction)
		{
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
			// Retornamos el número de filas
			return objOracleDataAdapter.Fill(objDataSet);
		}
		
		/// <summary>
		/// Carga un consulta dentro de un Dataset, pasado por parámetro	
		/// </summary>
		/// <param name="objDataSet">Dataset a retornar</param>
		/// <param name="sNombre">Nombre de la tabla</param>
		/// <returns>Número de filas</returns>
		public int CargarDataSet(DataSet objDataSet, string sNombre)
		{
			// Retornamos el número de filas
			return 0;
		}
		
		/// <summary>
		/// Carga un consulta dentro de un DataTable, pasado por parámetro
		/// </summary>
		/// <param name="objDataTable">DataTable a retornar</param>
		/// <returns>Número de filas</returns>
		public int CargarDataTable(DataTable objDataTable)
		{
			// Retornamos el número de filas
			return 0;
		}
		
		/// <summary>
		/// Carga un consulta dentro de un DataTable, pasado por parámetro	
		/// </summary>
		/// <param name="objDataTable">DataTable a retornar</param>
		/// <param name="sNombre">Nombre de la tabla</param>
		/// <returns>Número de filas</returns>
		public int CargarDataTable(DataTable objDataTable, string sNombre)
		{			
			// Retornamos el número de filas
			return 0;
		}
		
		/// <summary>
		/// Construye un comando que permite reconciliar los cambios efectuados en un DataSet o DataTable
		/// con una fuente de datos
		/// </summary>
		public void CommandBuilder()
		{		
		}
		
		/// <summary>
		/// Actualiza los cambios efecutados en un DataTable en una fuente de datos
		/// </summary>
		/// <param name="objDataTable">DataTable con los cambios</param>
		/// <returns>Número de filas afectadas</returns>
		public int Update(DataTable objDataTable)
		{
			return 0;
		}

		/// <summary>
		/// Actualiza los cambios efecutados en un DataSet en una fuente de datos
		/// </summary>
		/// <param name="objDataSet">DataSet con los cambios</param>
		/// <returns>Número de filas afectadas</returns>
		public int Update(DataSet objDataSet)
		{
			// Retornamoe el número de filas afectadas
			return 0;
		}
		
		/// <summary>
		/// Refresca la conexión y la transacción para el comando
		/// </summary>
		internal void refreshConnection(IDbConnection oracleConnection, IDbTransaction oracleTransaction)
		{
			// Keeps the transaction current on the BBDD object, matching what the other adapters
			// do when refreshed.
			objOracleTransaction = oracleTransaction;
		}
		
		#endregion
	}
}
