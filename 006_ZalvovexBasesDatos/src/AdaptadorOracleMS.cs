using System.Data;
using System.Data.OracleClient;

using GarlaVan;

namespace Zalvovex.BasesDatos
{
	/// <summary>
	/// Summary description for AdaptadorOracleMS.
	/// </summary>
	internal class AdaptadorOracleMS
	{
		#region Atributos
	
		/// <summary>
		/// DataAdapter
		/// </summary>
		private OracleDataAdapter objOracleDataAdapter;
		
		/// <summary>
		/// CommandBuilder
		/// </summary>
		private OracleCommandBuilder objOracleCommandBuilder;
		
		/// <summary>
		/// Transacción
		/// </summary>
		private OracleTransaction objOracleTransaction;	
	
		#endregion
	
		#region Constructores

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sConsulta">Consulta</param>
		/// <param name="objOracleConnection">Conexión</param>
		/// <param name="objOracleTransaction">Transacción</param>
		public AdaptadorOracleMS(string sConsulta, 
			OracleConnection objOracleConnection, OracleTransaction objOracleTransaction)
		{
			// The select command is built on this connection. Fill opens the connection if it is
			// closed and closes it again afterwards; an open connection is left open.
			objOracleDataAdapter = new OracleDataAdapter(sConsulta, objOracleConnection);
			// Held apart and set on the select command at load time, so refreshConnection can
			// change it between calls.
			this.objOracleTransaction = objOracleTransaction;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sConsulta">Consulta</param>
		/// <param name="objOracleTransaction">Transacción</param>
		public AdaptadorOracleMS(string sConsulta, 
			OracleTransaction objOracleTransaction)
		{
			// The connection is taken from the transaction, so a null transaction cannot be passed
			// to this constructor.
			objOracleDataAdapter = new OracleDataAdapter(sConsulta, objOracleTransaction.Connection);
			// Same storage rule as the other constructor: the transaction is applied only when a
			// load or CommandBuilder runs.
			this.objOracleTransaction = objOracleTransaction;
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
			// Si hay transaciión la añadimos
			if (objOracleTransaction != null) objOracleDataAdapter.SelectCommand.Transaction = objOracleTransaction;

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
			// Si hay transaciión la añadimos
			if (objOracleTransaction != null) objOracleDataAdapter.SelectCommand.Transaction = objOracleTransaction;

			// Retornamos el número de filas
			return objOracleDataAdapter.Fill(objDataSet, sNombre);
		}
		
		/// <summary>
		/// Carga un consulta dentro de un DataTable, pasado por parámetro
		/// </summary>
		/// <param name="objDataTable">DataTable a retornar</param>
		/// <returns>Número de filas</returns>
		public int CargarDataTable(DataTable objDataTable)
		{
			// Si hay transaciión la añadimos
			if (objOracleTransaction != null) objOracleDataAdapter.SelectCommand.Transaction = objOracleTransaction;

			// Retornamos el número de filas
			return objOracleDataAdapter.Fill(objDataTable);
		}
		
		/// <summary>
		/// Carga un consulta dentro de un DataTable, pasado por parámetro	
		/// </summary>
		/// <param name="objDataTable">DataTable a retornar</param>
		/// <param name="sNombre">Nombre de la tabla</param>
		/// <returns>Número de filas</returns>
		public int CargarDataTable(DataTable objDataTable, string sNombre)
		{
			// Si hay transaciión la añadimos
			if (objOracleTransaction != null) objOracleDataAdapter.SelectCommand.Transaction = objOracleTransaction;

			// Cambiamos el nombre del objDataTable a pasar
			objDataTable.TableName = sNombre;
			
			// Retornamos el número de filas
			return objOracleDataAdapter.Fill(objDataTable);
		}
		
		/// <summary>
		/// Construye un comando que permite reconciliar los cambios efectuados en un DataSet o DataTable
		/// con una fuente de datos
		/// </summary>
		public void CommandBuilder()
		{
			// Creación del CommandBuilder
			objOracleCommandBuilder = new OracleCommandBuilder(objOracleDataAdapter);
						
			// Si hay transaciión la añadimos
			if (objOracleTransaction != null) objOracleDataAdapter.SelectCommand.Transaction = objOracleTransaction;
		}
		
		/// <summary>
		/// Actualiza los cambios efecutados en un DataTable en una fuente de datos
		/// </summary>
		/// <param name="objDataTable">DataTable con los cambios</param>
		/// <returns>Número de filas afectadas</returns>
		public int Update(DataTable objDataTable)
		{
			// Only OracleException is turned into ErrorUpdate, carrying its message. Other
			// exceptions from Update are not caught and reach the caller as they are.
			try
			{			
				// Si hay transaciión la añadimos
				if (objOracleTransaction != null) objOracleDataAdapter.SelectCommand.Transaction = objOracleTransaction;

				// Retornamoe el número de filas afectadas
				return objOracleDataAdapter.Update(objDataTable);
			}
			catch (OracleException e) 
			{
				// Lanzamos la excepción
				throw new BrariTorException(EnumGarlaVan.ErrorUpdate, e.Message);
			}
		}

		/// <summary>
		/// Actualiza los cambios efecutados en un DataSet en una fuente de datos
		/// </summary>
		/// <param name="objDataSet">DataSet con los cambios</param>
		/// <returns>Número de filas afectadas</returns>
		public int Update(DataSet objDataSet)
		{
			// Same wrapping as the DataTable overload. The count returned is the total of rows
			// changed across every table of the DataSet.
			try
			{			
				// Si hay transaciión la añadimos
				if (objOracleTransaction != null) objOracleDataAdapter.SelectCommand.Transaction = objOracleTransaction;

				// Retornamoe el número de filas afectadas
				return objOracleDataAdapter.Update(objDataSet);
			}
			catch (OracleException e) 
			{
				// Lanzamos la excepción
				throw new BrariTorException(EnumGarlaVan.ErrorUpdate, e.Message);
			}
		}
		
		/// <summary>
		/// Refresca la conexión y la transacción para el comando
		/// </summary>
		internal void refreshConnection(System.Data.OracleClient.OracleConnection oracleConnection, System.Data.OracleClient.OracleTransaction oracleTransaction)
		{
			// Replaces the connection and the stored transaction. A null transaction leaves later
			// loads without setting a transaction on the command.
			objOracleDataAdapter.SelectCommand.Connection = oracleConnection;
			objOracleTransaction = oracleTransaction;
		}
		
		#endregion
	}
}
