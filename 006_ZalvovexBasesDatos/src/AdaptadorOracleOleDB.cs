using System.Data;
using System.Data.OleDb;

using GarlaVan;

namespace Zalvovex.BasesDatos
{
	/// <summary>
	/// Runs a query against Oracle through OLE DB. Its code matches the Access adapter, but the two
	/// are kept as separate classes and do not share code.
	/// </summary>
	internal class AdaptadorOracleOleDB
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
		public AdaptadorOracleOleDB(string sConsulta, 
			OleDbConnection objOleDbConnection, OleDbTransaction objOleDbTransaction)
		{
			// The select command uses this connection. Fill opens it when closed and closes it
			// again afterwards; an already open connection stays open.
			objOleDbDataAdapter = new OleDbDataAdapter(sConsulta, objOleDbConnection);
			// Not applied here. Each load sets it on the select command, so the value in use is
			// whatever refreshConnection stored last.
			this.objOleDbTransaction = objOleDbTransaction;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sConsulta">Consulta</param>
		/// <param name="objOleDbTransaction">Transacción</param>
		public AdaptadorOracleOleDB(string sConsulta, 
			OleDbTransaction objOleDbTransaction)
		{
			// Takes the connection from the transaction, so the transaction must be non-null.
			objOleDbDataAdapter = new OleDbDataAdapter(sConsulta, objOleDbTransaction.Connection);
			// Applied later, on each load, like in the other constructor.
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
			// Only OleDbException is wrapped, into ErrorUpdate with its message. Other exception
			// types from Update pass through untouched.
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
			// Same wrapping as the DataTable overload; the count covers every table in the DataSet
			// that has changes.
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
			// Both the connection and the transaction are replaced. A null transaction means later
			// loads do not set a transaction on the command.
			objOleDbDataAdapter.SelectCommand.Connection = oleDbConnection;
			objOleDbTransaction = oleDbTransaction;
		}
		
		#endregion
	}
}
