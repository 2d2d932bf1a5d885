/*
 * Runs SQL against Oracle through System.Data.OracleClient, implementing DatabaseManager with one
 * OracleConnection built in the constructor and opened only by AbrirConexion. Every command and
 * select adapter is enlisted in the transaction field, which beginTransaction sets and commit or
 * rollback clears. The typed Execute methods share one pattern, ExecuteScalar followed by a
 * default for no row or NULL, and the sequence helpers reuse ExecuteInt64 with Oracle NEXTVAL and
 * CURRVAL queries.
 */
using System;
using System.Data.OracleClient;
using System.Data;
using System.Collections;

namespace Zalvovex.BasesDatos
{
	/// <summary>
	/// Summary description for BDOracleMS.
	/// </summary>
	internal class BDOracleMS:DatabaseManager
	{
		private OracleConnection objOracleConnection;
		private string sCadenaConexion;
		private IDbTransaction transaction = null;

		public BDOracleMS(string sCadenaConexion)
		{
			this.sCadenaConexion = sCadenaConexion;
			// Builds the connection without opening it; command methods need AbrirConexion first,
			// while adapter Fill opens and closes a closed connection itself.
			objOracleConnection = new OracleConnection(sCadenaConexion);
		}

		#region Metodos de IDatabase

		public void AbrirConexion()
		{
			objOracleConnection.Open();
		}

		public void CerrarConexion()
		{
			objOracleConnection.Close();
		}

		public IDbConnection GetConexion()
		{
			return objOracleConnection;
		}

		public int ExecuteNonQuery(string sConsulta)
		{
			OracleCommand objOracleCommand = new OracleCommand(sConsulta, objOracleConnection);
			// OracleClient rejects a command on a connection with a pending transaction unless the
			// command carries it, so each command takes the current field, null when none is open.
			objOracleCommand.Transaction = (OracleTransaction)this.transaction;
				
			return objOracleCommand.ExecuteNonQuery();
		}

		public object ExecuteScalar(string sConsulta)
		{
			//Inicializamos el resultado devuelto
			object objResultado = new object();
			OracleCommand objOracleCommand = new OracleCommand(sConsulta, objOracleConnection);
			objOracleCommand.Transaction = (OracleTransaction)this.transaction;

			objResultado = objOracleCommand.ExecuteScalar();

			return objResultado;
		}

		public int ExecuteInt(string sConsulta)
		{
			//Inicializamos el resultado devuelto
			object objResultado = new object();
			OracleCommand objOracleCommand = new OracleCommand(sConsulta, objOracleConnection);
			objOracleCommand.Transaction = (OracleTransaction)this.transaction;

			objResultado = objOracleCommand.ExecuteScalar();
			// No row (null) and a NULL value (DBNull) both return 0.
			if(objResultado == null || objResultado.Equals(DBNull.Value))
			{
				return 0;
			}
			// A decimal result is rounded to the nearest even integer at .5 (2.5 gives 2), and a
			// value beyond the Int32 range throws OverflowException.
			return (Convert.ToInt32(objResultado));
		}
		public Int64 ExecuteInt64(string sConsulta)
		{
			//Inicializamos el resultado devuelto
			object objResultado = new object();
			OracleCommand objOracleCommand = new OracleCommand(sConsulta, objOracleConnection);
			objOracleCommand.Transaction = (OracleTransaction)this.transaction;

			objResultado = objOracleCommand.ExecuteScalar();
			if(objResultado == null || objResultado.Equals(DBNull.Value))
			{
				return 0;
			}
			// Int64 holds sequence values above 2147483647 that ExecuteInt would overflow on.
			return (Convert.ToInt64(objResultado));
		}
		public decimal ExecuteDecimal(string sConsulta)
		{
			//Inicializamos el resultado devuelto
			object objResultado = new object();
			OracleCommand objOracleCommand = new OracleCommand(sConsulta, objOracleConnection);
			objOracleCommand.Transaction = (OracleTransaction)this.transaction;

			objResultado = objOracleCommand.ExecuteScalar();
			if(objResultado == null || objResultado.Equals(DBNull.Value))
			{
				return 0;
			}
			return (Convert.ToDecimal(objResultado));
		}
		public string ExecuteString(string sConsulta)
		{
			//Inicializamos el resultado devuelto
			object objResultado = new object();
			OracleCommand objOracleCommand = new OracleCommand(sConsulta, objOracleConnection);
			objOracleCommand.Transaction = (OracleTransaction)this.transaction;

			objResultado = objOracleCommand.ExecuteScalar();
			if(objResultado == null || objResultado.Equals(DBNull.Value))
			{
				return "";
			}
			// Trim strips padding, e.g. a CHAR(5) value "AB   " returns "AB".
			return ((Convert.ToString(objResultado)).Trim());
		}
		public DateTime ExecuteDateTime(string sConsulta)
		{
			//Inicializamos el resultado devuelto
			object objResultado = new object();
			OracleCommand objOracleCommand = new OracleCommand(sConsulta, objOracleConnection);
			objOracleCommand.Transaction = (OracleTransaction)this.transaction;

			objResultado = objOracleCommand.ExecuteScalar();
			if(objResultado == null || objResultado.Equals(DBNull.Value))
			{
				// Parses to 1 January of year 1 (DateTime.MinValue) under either day-first or
				// month-first cultures; it marks no row or a NULL date.
				return (Convert.ToDateTime("01/01/0001"));
			}
			return (Convert.ToDateTime(objResultado));
		}

        public Int64 AutonumericoValorSiguiente(string sNombreAutonumerico)
        {
            //Variable a devolver
            Int64 lAutonumerico;

            //Le montamos la consulta
            string sConsulta = "SELECT " + sNombreAutonumerico + ".NEXTVAL FROM dual";
            // NEXTVAL advances the sequence once per call even if the transaction later rolls
            // back; dual yields exactly one row.
            lAutonumerico = this.ExecuteInt64(sConsulta);

            return lAutonumerico;
        }

		public Int64 AutonumericoValorActual(string sNombreAutonumerico)
		{
			//Variable a devolver
			Int64 lAutonumerico;

			//Le montamos la consulta
			string sConsulta = "SELECT " + sNombreAutonumerico + ".CURRVAL FROM dual";
			// CURRVAL is per session and fails unless NEXTVAL has already run in that session, so
			// call AutonumericoValorSiguiente first on the same open connection.
			lAutonumerico = this.ExecuteInt64(sConsulta);

			return lAutonumerico;
		}

		public int CargarDataSet(DataSet objDataSet, string sConsulta)
		{
			//Inicializamos el adaptador
			OracleDataAdapter objOracleDataAdapter = new OracleDataAdapter(sConsulta, objOracleConnection);
			objOracleDataAdapter.SelectCommand.Transaction = (OracleTransaction)this.transaction;;
			return (objOracleDataAdapter.Fill(objDataSet));
			
		}

		public int CargarDataSet(DataSet objDataSet, string sConsulta, string sNombre)
		{
			//Inicializamos el adaptador
			OracleDataAdapter objOracleDataAdapter = new OracleDataAdapter(sConsulta, objOracleConnection);
			objOracleDataAdapter.SelectCommand.Transaction = (OracleTransaction)this.transaction;;
			// Fill places rows in the DataSet table named sNombre, creating it when missing; the
			// overload without a name uses a table called "Table".
			return (objOracleDataAdapter.Fill(objDataSet, sNombre));
			
		}

		public int CargarDataTable(DataTable objDataTable, string sConsulta)
		{
			//Inicializamos el adaptador
			OracleDataAdapter objOracleDataAdapter = new OracleDataAdapter(sConsulta, objOracleConnection);
			objOracleDataAdapter.SelectCommand.Transaction = (OracleTransaction)this.transaction;;
			return (objOracleDataAdapter.Fill(objDataTable));
			
		}

		public int CargarDataTable(DataTable objDataTable, string sConsulta, string sNombre)
		{
			//Inicializamos el adaptador
			OracleDataAdapter objOracleDataAdapter = new OracleDataAdapter(sConsulta, objOracleConnection);
            // The name is set before Fill so the loaded table carries it; the count of rows added
            // is returned.
            objDataTable.TableName = sNombre;
			objOracleDataAdapter.SelectCommand.Transaction = (OracleTransaction)this.transaction;;
			return (objOracleDataAdapter.Fill(objDataTable));
			
		}

		public ArrayList NombresTablasMayusculas()
		{

			//Obtenemos los nombres de las tablas en mayusculas
			DataTable dtTablas = new DataTable();
			// user_tables lists only the connected user's tables, with table_name as its single
			// column, read by position below.
			this.CargarDataTable(dtTablas, "SELECT table_name FROM user_tables");
			//Hacemos el recorrido de las tablas
			ArrayList alListaDevolver = new ArrayList();

			if(dtTablas.Rows.Count == 0)
			{
				// An empty schema is reported as an error instead of an empty list.
				throw new Exception("La base de datos no tiene creada ninguna tabla");
			}
			foreach(DataRow drFila in dtTablas.Rows)
			{
				alListaDevolver.Add(drFila[0].ToString().ToUpper());
			}

			//Devolvemos los datos
			return alListaDevolver;
		}
		public Type TipoDatoColumna(string sNombreTabla, string sNombreColumna)
		{
            //En el atributo Columns.DataColumn nos viene la información del tipo de columna que tenemos
            //Además hará falta tener en cuenta la longitud y la precisión

			//Inicializamos la variable a devolver
			DataTable dtColumnas = new DataTable();
            string sSQL;
			
            // WHERE 1 = 0 returns no rows, so Fill only builds the column and the result is the
            // .NET type OracleClient maps it to.
            sSQL="SELECT " + sNombreColumna + " FROM " + sNombreTabla + " WHERE 1 = 0";
            CargarDataTable(dtColumnas, sSQL);
                        
            return (dtColumnas.Columns[sNombreColumna].DataType);
		}

		public IDbTransaction getTransaction()
		{
			return transaction;
		}
		public void beginTransaction()
		{
			// A begin while a transaction is open overwrites the field, so finish the current one
			// with commit or rollback first.
			transaction = objOracleConnection.BeginTransaction();
		}
		public void beginTransaction(bool readingLock)
		{
			transaction = objOracleConnection.BeginTransaction(IsolationLevel.ReadCommitted);
		}
		public void commitTransaction()
		{
			// Needs a prior begin; with the field null the call throws NullReferenceException.
			transaction.Commit();
			// Resetting to null lets later commands run without a transaction.
			transaction = null;
		}
		public void rollbackTransaction()
		{
			transaction.Rollback();
			transaction = null;
		}


		#endregion	

	}
}
