/*
 * Implements the database manager for SQL Server around one SqlConnection built from the given
 * connection string. AbrirConexion must open that connection before any query runs. Every query
 * method builds a new SqlCommand or SqlDataAdapter on that connection and attaches the shared
 * transaction field, so work joins the transaction opened by beginTransaction until commit or
 * rollback clears it. The typed scalar helpers turn null or DBNull results into fixed defaults.
 * The schema helpers reuse CargarDataTable.
 */
namespace Zalvovex.BasesDatos
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Collections;

	internal class BDSqlServer : DatabaseManager
	{
		private SqlConnection objSqlConnection; // Conexion del SqlServer
		/// <summary>
		/// Null outside a transaction; the SqlTransaction casts below then yield null and commands
		/// run without one.
		/// </summary>
		private IDbTransaction transaction ;
		private String sCadenaConexion; // Cadena de conexion SqlServer

		public BDSqlServer(string sCadenaConexion)
		{
			this.sCadenaConexion = sCadenaConexion;
			// Created but not opened here, so AbrirConexion must be called first.
			objSqlConnection = new SqlConnection(sCadenaConexion);
		}

		public void AbrirConexion()
		{
			objSqlConnection.Open();
		}

		public void CerrarConexion()
		{
			objSqlConnection.Close();
		}
		public IDbConnection GetConexion() 
		{
			return objSqlConnection;
		}

		public Int32 ExecuteNonQuery(string sConsulta)
		{
			SqlCommand objScript = new SqlCommand(sConsulta, objSqlConnection);
			objScript.Transaction = (SqlTransaction) transaction;
			// Returns the affected-row count reported by SQL Server.
			return (objScript.ExecuteNonQuery());
		}

		public object ExecuteScalar(string sConsulta)
		{
			object dVal = new object();
			SqlCommand objScript = new SqlCommand(sConsulta, objSqlConnection);
			objScript.Transaction = (SqlTransaction) transaction;
			dVal = objScript.ExecuteScalar();

			return dVal;
		}

		/// <summary>
		/// ExecuteScalar reads the first column of the first row; it gives null when there are no
		/// rows and DBNull when the value is NULL, and both map to 0 here.
		/// </summary>
		public int ExecuteInt(string sConsulta)
		{
			object dVal = new object();
			SqlCommand objScript = new SqlCommand(sConsulta, objSqlConnection);
			objScript.Transaction = (SqlTransaction) transaction;
			dVal = objScript.ExecuteScalar();

			if (dVal==null || dVal.Equals(System.DBNull.Value))
				return 0;
			return Convert.ToInt32(dVal);
		}

		public long ExecuteInt64(string sConsulta)
		{
			object dVal = new object();
			SqlCommand objScript = new SqlCommand(sConsulta, objSqlConnection);
			objScript.Transaction = (SqlTransaction) transaction;
			dVal = objScript.ExecuteScalar();

			if (dVal==null || dVal.Equals(System.DBNull.Value))
				return 0;
			return Convert.ToInt64(dVal);
		}

		public decimal ExecuteDecimal(string sConsulta)
		{
			object dVal = new object();
			SqlCommand objScript = new SqlCommand(sConsulta, objSqlConnection);
			objScript.Transaction = (SqlTransaction) transaction;
			dVal = objScript.ExecuteScalar();

			if (dVal==null || dVal.Equals(System.DBNull.Value))
				return 0;
			return Convert.ToDecimal(dVal);
		}
		/// <summary>
		/// Null or DBNull gives an empty string; other values are converted and trimmed, so "abc  "
		/// comes back as "abc".
		/// </summary>
		public string ExecuteString(string sConsulta)
		{
			object dVal = new object();
			SqlCommand objScript = new SqlCommand(sConsulta, objSqlConnection);
			objScript.Transaction = (SqlTransaction) transaction;
			dVal = objScript.ExecuteScalar();

			if (dVal==null || dVal.Equals(System.DBNull.Value))
				return "";
			return Convert.ToString(dVal).Trim();

		}

		/// <summary>
		/// A missing or NULL value gives 1 January of year 100 as a sentinel, since day and month
		/// are both 01 in either order.
		/// </summary>
		public DateTime ExecuteDateTime(string sConsulta)
		{
			object dVal = new object();
			SqlCommand objScript = new SqlCommand(sConsulta, objSqlConnection);
			objScript.Transaction = (SqlTransaction) transaction;
			dVal = objScript.ExecuteScalar();

			if (dVal==null || dVal.Equals(System.DBNull.Value))
				return System.Convert.ToDateTime("01/01/0100");
			return System.Convert.ToDateTime(dVal);
		}

		public int CargarDataSet(DataSet objDataSet, string sConsulta)
		{
			SqlDataAdapter objAdaptador = new SqlDataAdapter(sConsulta, objSqlConnection);
			objAdaptador.SelectCommand.Transaction = (SqlTransaction)transaction;
			return objAdaptador.Fill(objDataSet);
		}

		/// <summary>
		/// Fill with a name loads the rows into the table of that name inside the DataSet.
		/// </summary>
		public int CargarDataSet(DataSet objDataSet, string sConsulta, string sNombre)
		{
			SqlDataAdapter objAdaptador = new SqlDataAdapter(sConsulta, objSqlConnection);
			objAdaptador.SelectCommand.Transaction = (SqlTransaction)transaction;
			return objAdaptador.Fill(objDataSet, sNombre);
		}

		public int CargarDataTable(DataTable objDataTable, string sConsulta)
		{
			SqlDataAdapter objAdaptador = new SqlDataAdapter(sConsulta, objSqlConnection);
			objAdaptador.SelectCommand.Transaction = (SqlTransaction)transaction;
			return objAdaptador.Fill(objDataTable);
		}

		public int CargarDataTable(DataTable objDataTable, string sConsulta, string sNombre)
		{
			SqlDataAdapter objAdaptador = new SqlDataAdapter(sConsulta, objSqlConnection);
			// The name is set before Fill so the loaded table already carries it.
			objDataTable.TableName = sNombre;
			objAdaptador.SelectCommand.Transaction = (SqlTransaction)transaction;
			return objAdaptador.Fill(objDataTable);
		}

		/// <summary>
		/// Lists user tables (xtype 'U' in sysobjects) in upper case and throws when the database
		/// has none.
		/// </summary>
		public ArrayList NombresTablasMayusculas()
		{
			DataTable dtBBDD = new DataTable();
			
			CargarDataTable(dtBBDD, "SELECT name FROM sysobjects WHERE xtype = 'U'");
			
			ArrayList NombresTablas = new ArrayList();

			// Comprobar si la BBDD tiene tablas
			if (dtBBDD.Rows.Count == 0)
				throw new System.Exception("La base de datos no tiene creada ninguna tabla");
			foreach (DataRow Fila in dtBBDD.Rows) 
			{ 
				NombresTablas.Add(Fila[0].ToString().ToUpper()); 
			} 
			return NombresTablas;
		}

		public Type TipoDatoColumna(string sNombreTabla, string sNombreColumna)
		{
			DataTable dtTabla = new DataTable();
			
			// WHERE 1 = 0 returns no rows, but Fill still builds the columns, so the column's .NET
			// type can be read without loading data.
			string query = "SELECT " + sNombreColumna + " FROM " + sNombreTabla + " WHERE 1 = 0";
			CargarDataTable(dtTabla, query);

			// The lookup uses the column name as given.
			return dtTabla.Columns[sNombreColumna].DataType;
		}

		public IDbTransaction getTransaction()
		{
			return transaction;
		}
		public void beginTransaction()
		{
			transaction = objSqlConnection.BeginTransaction();
		}
		/// <summary>
		/// Uses ReadCommitted whatever readingLock holds.
		/// </summary>
		public void beginTransaction(bool readingLock) 
		{
			transaction = objSqlConnection.BeginTransaction(IsolationLevel.ReadCommitted);
		}
		/// <summary>
		/// Needs an open transaction; with none, transaction is null and Commit throws. Resetting
		/// to null takes later commands out of the finished transaction.
		/// </summary>
		public void commitTransaction()
		{
			transaction.Commit();
			transaction = null;
		}
		public void rollbackTransaction()
		{
			transaction.Rollback();
			transaction = null;
		}
		/// <summary>
		/// Both autonumeric methods throw, as this engine has no such feature here.
		/// </summary>
		public long AutonumericoValorSiguiente(string sNombreAutonumerico)
		{		
			throw new Exception("AutonumericoValorSiguiente: Esta funcionalidad NO esta implementada para MSSQL");			
		}
		public long AutonumericoValorActual(string sNombreAutonumerico)
		{
			throw new Exception("AutonumericoValorSiguiente: Esta funcionalidad NO esta implementada para MSSQL");			
		}
		
	}
}
