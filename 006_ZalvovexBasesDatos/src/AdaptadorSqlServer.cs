using System.Data;
using System.Data.SqlClient;

using GarlaVan;

namespace Zalvovex.BasesDatos
{
	/// <summary>
	/// Summary description for AdaptadorSqlServer.
	/// </summary>
	internal class AdaptadorSqlServer 
	{
		#region Atributos
	
		/// <summary>
		/// DataAdapter
		/// </summary>
		private SqlDataAdapter objSqlDataAdapter;
		
		/// <summary>
		/// CommandBuilder
		/// </summary>
		private SqlCommandBuilder objSqlCommandBuilder;
				
		/// <summary>
		/// Transacción
		/// </summary>
		private SqlTransaction objSqlTransaction;	
		
		#endregion
	
		#region Constructores

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sConsulta">Consulta</param>
		/// <param name="objSqlConnection">Conexión</param>
		/// <param name="objSqlTransaction">Transacción</param>
		public AdaptadorSqlServer(string sConsulta, SqlConnection objSqlConnection, SqlTransaction objSqlTransaction)
		{
			// SelectCommand is created on this connection. Fill opens it if closed and restores
			// the closed state after; an open connection, as needed inside a transaction, is left
			// open.
			objSqlDataAdapter = new SqlDataAdapter(sConsulta, objSqlConnection);
			// Stored here and set on the select command at each load, so a transaction started
			// after construction is picked up through refreshConnection.
			this.objSqlTransaction = objSqlTransaction;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sConsulta">Consulta</param>
		/// <param name="objSqlTransaction">Transacción</param>
		public AdaptadorSqlServer(string sConsulta, SqlTransaction objSqlTransaction)
		{
			// The connection is read from the transaction, so a null transaction is not allowed
			// here.
			objSqlDataAdapter = new SqlDataAdapter(sConsulta, objSqlTransaction.Connection);
			// Applied at load time like in the other constructor.
			this.objSqlTransaction = objSqlTransaction;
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
			if (objSqlTransaction != null) objSqlDataAdapter.SelectCommand.Transaction = objSqlTransaction;

			// Retornamos el número de filas
			return objSqlDataAdapter.Fill(objDataSet);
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
			if (objSqlTransaction != null) objSqlDataAdapter.SelectCommand.Transaction = objSqlTransaction;

			// Retornamos el número de filas
			return objSqlDataAdapter.Fill(objDataSet, sNombre);
		}
		
		/// <summary>
		/// Carga un consulta dentro de un DataTable, pasado por parámetro
		/// </summary>
		/// <param name="objDataTable">DataTable a retornar</param>
		/// <returns>Número de filas</returns>
		public int CargarDataTable(DataTable objDataTable)
		{
			// Si hay transaciión la añadimos
			if (objSqlTransaction != null) objSqlDataAdapter.SelectCommand.Transaction = objSqlTransaction;

			// Retornamos el número de filas
			return objSqlDataAdapter.Fill(objDataTable);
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
			if (objSqlTransaction != null) objSqlDataAdapter.SelectCommand.Transaction = objSqlTransaction;

			// Cambiamos el nombre del objDataTable a pasar
			objDataTable.TableName = sNombre;
			
			// Retornamos el número de filas
			return objSqlDataAdapter.Fill(objDataTable);
		}
		
		/// <summary>
		/// Construye un comando que permite reconciliar los cambios efectuados en un DataSet o DataTable
		/// con una fuente de datos
		/// </summary>
		public void CommandBuilder()
		{
			// Creación del CommandBuilder
			objSqlCommandBuilder = new SqlCommandBuilder(objSqlDataAdapter);
						
			// Si hay transaciión la añadimos
			if (objSqlTransaction != null) objSqlDataAdapter.SelectCommand.Transaction = objSqlTransaction;
		}
		
		/// <summary>
		/// Actualiza los cambios efecutados en un DataTable en una fuente de datos
		/// </summary>
		/// <param name="objDataTable">DataTable con los cambios</param>
		/// <returns>Número de filas afectadas</returns>
		public int Update(DataTable objDataTable)
		{
			// Only SqlException is converted into ErrorUpdate, and only its message is kept.
			// Concurrency and other non-SQL exceptions from Update reach the caller unchanged.
			try
			{
				// Si hay transaciión la añadimos
				if (objSqlTransaction != null) objSqlDataAdapter.SelectCommand.Transaction = objSqlTransaction;

				// Retornamos el número de filas afectadas
				return objSqlDataAdapter.Update(objDataTable);
			}
			catch (SqlException e) 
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
			// Same wrapping as the DataTable overload; the result is the total number of rows
			// changed across the DataSet's tables.
			try
			{
				// Si hay transaciión la añadimos
				if (objSqlTransaction != null) objSqlDataAdapter.SelectCommand.Transaction = objSqlTransaction;

				// Retornamos el número de filas afectadas
				return objSqlDataAdapter.Update(objDataSet);
			}
			catch (SqlException e) 
			{
				// Lanzamos la excepción
				throw new BrariTorException(EnumGarlaVan.ErrorUpdate, e.Message);
			}
		}
		
		/// <summary>
		/// Refresca la conexión y la transacción para el comando
		/// </summary>
		internal void refreshConnection(System.Data.SqlClient.SqlConnection sqlConnection, System.Data.SqlClient.SqlTransaction sqlTransaction)
		{
			// The connection and the transaction are swapped. A null transaction value leaves
			// later loads without setting a transaction on the command.
			objSqlDataAdapter.SelectCommand.Connection = sqlConnection;
			objSqlTransaction = sqlTransaction;
		}
		
		#endregion
	}
}
