/*
 * Implements DatabaseManager for Oracle over the generic IDbConnection interface, with a
 * connection field and a transaction field shared by its methods. The sequence helpers build
 * Oracle NEXTVAL and CURRVAL queries and pass them to ExecuteInt64, NombresTablasMayusculas reads
 * user_tables through CargarDataTable, and the transaction methods set the field on begin and
 * clear it to null on commit or rollback.
 */
using System;
using System.Data;
using System.Collections;

namespace Zalvovex.BasesDatos
{
	/// <summary>
	/// Summary description for BDOracle.
	/// </summary>
	internal class BDOracle:DatabaseManager
	{
		private IDbConnection objOracleConnection;
		private string sCadenaConexion;
		/// <summary>
		/// Holds the open transaction, or null when none is open; commit and rollback reset it.
		/// </summary>
		private IDbTransaction transaction;

		public BDOracle(string sCadenaConexion)
		{
			this.sCadenaConexion = sCadenaConexion;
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
			return 0;
		}

		public object ExecuteScalar(string sConsulta)
		{
			return null;
		}

		public int ExecuteInt(string sConsulta)
		{
			return 0;
		}
		public Int64 ExecuteInt64(string sConsulta)
		{
			return 0;
		}
		public decimal ExecuteDecimal(string sConsulta)
		{
			return 0;
		}
		public string ExecuteString(string sConsulta)
		{
			return "";
		}
		public DateTime ExecuteDateTime(string sConsulta)
		{
			return new DateTime();
		}

        public Int64 AutonumericoValorSiguiente(string sNombreAutonumerico)
        {
            //Variable a devolver
            Int64 lAutonumerico;

            //Le montamos la consulta
            string sConsulta = "SELECT " + sNombreAutonumerico + ".NEXTVAL FROM dual";
            // NEXTVAL advances the sequence on every call, so two calls return two different
            // values; dual is Oracle's one-row table, so the query yields exactly one value.
            lAutonumerico = this.ExecuteInt64(sConsulta);

            return lAutonumerico;
        }

		public Int64 AutonumericoValorActual(string sNombreAutonumerico)
		{
			//Variable a devolver
			Int64 lAutonumerico;

			//Le montamos la consulta
			string sConsulta = "SELECT " + sNombreAutonumerico + ".CURRVAL FROM dual";
			// CURRVAL returns the value last obtained by NEXTVAL in the same session, so
			// AutonumericoValorSiguiente must run first on this connection.
			lAutonumerico = this.ExecuteInt64(sConsulta);

			return lAutonumerico;
		}

		public int CargarDataSet(DataSet objDataSet, string sConsulta)
		{
			return 0;
		}

		public int CargarDataSet(DataSet objDataSet, string sConsulta, string sNombre)
		{
			return 0;
		}

		public int CargarDataTable(DataTable objDataTable, string sConsulta)
		{
			return 0;
		}

		public int CargarDataTable(DataTable objDataTable, string sConsulta, string sNombre)
		{
			return 0;
		}

		public ArrayList NombresTablasMayusculas()
		{

			//Obtenemos los nombres de las tablas en mayusculas
			DataTable dtTablas = new DataTable();
			// user_tables lists only the tables owned by the connected user, with table_name as
			// the single column read by position below.
			this.CargarDataTable(dtTablas, "SELECT table_name FROM user_tables");
			//Hacemos el recorrido de las tablas
			ArrayList alListaDevolver = new ArrayList();

			if(dtTablas.Rows.Count == 0)
			{
				throw new Exception("La base de datos no tiene creada ninguna tabla");
			}
			foreach(DataRow drFila in dtTablas.Rows)
			{
				// Upper-cased so the list has the same form the OLE DB implementations return.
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
			
            // WHERE 1 = 0 selects no rows; the type is read from the column the load adds to
            // dtColumnas.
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
			transaction = objOracleConnection.BeginTransaction();
		}
		public void beginTransaction(bool readingLock)
		{
			// Opens the transaction at ReadCommitted isolation.
			transaction = objOracleConnection.BeginTransaction(IsolationLevel.ReadCommitted);
		}
		public void commitTransaction()
		{
			// Requires a begun transaction; otherwise the null field makes the call throw
			// NullReferenceException.
			transaction.Commit();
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
