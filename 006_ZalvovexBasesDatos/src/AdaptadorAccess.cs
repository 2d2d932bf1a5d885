using System.Data;
using System.Data.OleDb;

using GarlaVan;

namespace Zalvovex.BasesDatos
{
	/// <summary>
	/// Runs a query against an Access database through OLE DB. The adapter is built once with its
	/// query; the transaction is kept apart from it and applied to the select command on each load,
	/// so the connection's current transaction can be swapped in between calls.
	/// </summary>
	internal class AdaptadorAccess
	{
		#region Atributos
	
		/// <summary>
		/// DataAdapter
		/// </summary>
		private OleDbDataAdapter objOleDbDataAdapter;
		
		/// <summary>
		/// CommandBuilder
		/// </summary>
		private OleDbCommandBuilder objOleDbCommandBuilder;
		
		/// <summary>
		/// Transacción
		/// </summary>
		private OleDbTransaction objOleDbTransaction;	
		
		#endregion
	
		#region Constructores

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sConsulta">Consulta</param>
		/// <param name="objOleDbConnection">Conexión</param>
		/// <param name="objOleDbTransaction">Transacción</param>
		public AdaptadorAccess(string sConsulta, 
			OleDbConnection objOleDbConnection, OleDbTransaction objOleDbTransaction)
		{
			// The adapter builds its SelectCommand from the query text and this connection. Fill
			// opens and closes the connection itself if it is closed, and leaves it open if it was
			// already open.
			objOleDbDataAdapter = new OleDbDataAdapter(sConsulta, objOleDbConnection);
			// The transaction is only stored here. It is set on the command at each load, so a
			// later refreshConnection can replace it before use.
			this.objOleDbTransaction = objOleDbTransaction;
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sConsulta">Consulta</param>
		/// <param name="objOleDbTransaction">Transacción</param>
		public AdaptadorAccess(string sConsulta, OleDbTransaction objOleDbTransaction)
		{
			// The connection comes from the transaction, so the transaction must not be null here.
			// Both end up on the same connection.
			objOleDbDataAdapter = new OleDbDataAdapter(sConsulta, objOleDbTransaction.Connection);
			// Stored for the same reason as in the other constructor: it is applied to the select
			// command only when a load runs.
			this.objOleDbTransaction = objOleDbTransaction;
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
			if (objOleDbTransaction != null) objOleDbDataAdapter.SelectCommand.Transaction = objOleDbTransaction;

			// Retornamos el número de filas
			return objOleDbDataAdapter.Fill(objDataSet);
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
			if (objOleDbTransaction != null) objOleDbDataAdapter.SelectCommand.Transaction = objOleDbTransaction;

			// Retornamos el número de filas
			return objOleDbDataAdapter.Fill(objDataSet, sNombre);
		}
		
		/// <summary>
		/// Carga un consulta dentro de un DataTable, pasado por parámetro
		/// </summary>
		/// <param name="objDataTable">DataTable a retornar</param>
		/// <returns>Número de filas</returns>
		public int CargarDataTable(DataTable objDataTable)
		{
			// Si hay transaciión la añadimos
			if (objOleDbTransaction != null) objOleDbDataAdapter.SelectCommand.Transaction = objOleDbTransaction;

			// Retornamos el número de filas
			return objOleDbDataAdapter.Fill(objDataTable);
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
			if (objOleDbTransaction != null) objOleDbDataAdapter.SelectCommand.Transaction = objOleDbTransaction;

			// Cambiamos el nombre del objDataTable a pasar
			objDataTable.TableName = sNombre;
			
			// Retornamos el número de filas
			return objOleDbDataAdapter.Fill(objDataTable);
		}
		
		/// <summary>
		/// Construye un comando que permite reconciliar los cambios efectuados en un DataSet o DataTable
		/// con una fuente de datos
		/// </summary>
		public void CommandBuilder()
		{
			// Creación del CommandBuilder
			objOleDbCommandBuilder = new OleDbCommandBuilder(objOleDbDataAdapter);
						
			// Si hay transaciión la añadimos
			if (objOleDbTransaction != null) objOleDbDataAdapter.SelectCommand.Transaction = objOleDbTransaction;
		}
		
		/// <summary>
		/// Actualiza los cambios efecutados en un DataTable en una fuente de datos
		/// </summary>
		/// <param name="objDataTable">DataTable con los cambios</param>
		/// <returns>Número de filas afectadas</returns>
		public int Update(DataTable objDataTable)
		{
			// Only OleDbException is wrapped, and only its message is passed on. Other exceptions
			// from Update, such as concurrency or missing-command errors, reach the caller
			// unchanged. Update needs the commands made by CommandBuilder unless they were set
			// some other way.
			try
			{			
				// Si hay transaciión la añadimos
				if (objOleDbTransaction != null) objOleDbDataAdapter.SelectCommand.Transaction = objOleDbTransaction;

				// Retornamoe el número de filas afectadas
				return objOleDbDataAdapter.Update(objDataTable);
			}
			catch (OleDbException e) 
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
			// Same handling as the DataTable overload: provider errors become ErrorUpdate carrying
			// the provider message, and everything else passes through. The returned count covers
			// all tables in the DataSet that have changes.
			try
			{			
				// Si hay transaciión la añadimos
				if (objOleDbTransaction != null) objOleDbDataAdapter.SelectCommand.Transaction = objOleDbTransaction;

				// Retornamoe el número de filas afectadas
				return objOleDbDataAdapter.Update(objDataSet);
			}
			catch (OleDbException e) 
			{
				// Lanzamos la excepción
				throw new BrariTorException(EnumGarlaVan.ErrorUpdate, e.Message);
			}
		}
		
		/// <summary>
		/// Refresca la conexión y la transacción para el comando
		/// </summary>
		internal void refreshConnection(System.Data.OleDb.OleDbConnection oleDbConnection, System.Data.OleDb.OleDbTransaction oleDbTransaction)
		{
			// Both the connection and the transaction are replaced. A null transaction is stored as
			// is, and the loads then simply do not set a transaction on the command.
			objOleDbDataAdapter.SelectCommand.Connection = oleDbConnection;
			objOleDbTransaction = oleDbTransaction;
		}
		
		#endregion
	}
}
