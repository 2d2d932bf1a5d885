/*
 * Runs SQL and schema queries against Oracle through an OLE DB connection, implementing
 * DatabaseManager. The constructor builds the connection closed, so AbrirConexion precedes command
 * calls, while adapter Fill calls open and close a closed connection themselves. The transaction
 * field links the methods: every command and select adapter is enlisted in it, beginTransaction
 * sets it, and commit or rollback clears it. Typed Execute methods map no row or NULL to a
 * default, the sequence helpers wrap NEXTVAL and CURRVAL in ExecuteInt64, and the table, column
 * and length lookups read the OLE DB schema rowsets.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Collections;

namespace Zalvovex.BasesDatos
{
	/// <summary>
	/// Summary description for BDOracleOleDB.
	/// </summary>
	internal class BDOracleOleDB:DatabaseManager
	{
		private OleDbConnection objOleDbConnection;
		private string sCadenaConexion;
		/// <summary>
		/// Null means no open transaction; beginTransaction checks this before starting one.
		/// </summary>
		private IDbTransaction transaction = null;

		public BDOracleOleDB(string sCadenaConexion)
		{
			this.sCadenaConexion = sCadenaConexion;
			// Only constructs the connection object; no database contact happens here.
			objOleDbConnection = new OleDbConnection(sCadenaConexion);
		}

		#region Metodos de IDatabase

		public void AbrirConexion()
		{
			objOleDbConnection.Open();
		}

		public void CerrarConexion()
		{
			objOleDbConnection.Close();
		}

		public IDbConnection GetConexion()
		{
			return objOleDbConnection;
		}

		public int ExecuteNonQuery(string sConsulta)
		{
			OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnection);
			// While the connection has a pending transaction, OLE DB refuses commands that do not
			// carry it, so each command takes the current field.
			objOleDbCommand.Transaction = (OleDbTransaction)this.transaction;
				
			return objOleDbCommand.ExecuteNonQuery();
		}

		public object ExecuteScalar(string sConsulta)
		{
			//Inicializamos el resultado devuelto
			object objResultado = new object();
			OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnection);
			objOleDbCommand.Transaction = (OleDbTransaction)this.transaction;

			objResultado = objOleDbCommand.ExecuteScalar();

			return objResultado;
		}

		public int ExecuteInt(string sConsulta)
		{
			//Inicializamos el resultado devuelto
			object objResultado = new object();
			OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnection);
			objOleDbCommand.Transaction = (OleDbTransaction)this.transaction;

			objResultado = objOleDbCommand.ExecuteScalar();
			// Null (no row) and DBNull (SQL NULL) both become 0.
			if(objResultado == null || objResultado.Equals(DBNull.Value))
			{
				return 0;
			}
			// A decimal result is rounded to even at .5 (2.5 gives 2) and throws OverflowException
			// outside the Int32 range.
			return (Convert.ToInt32(objResultado));
		}
		public Int64 ExecuteInt64(string sConsulta)
		{
			//Inicializamos el resultado devuelto
			object objResultado = new object();
			OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnection);
			objOleDbCommand.Transaction = (OleDbTransaction)this.transaction;

			objResultado = objOleDbCommand.ExecuteScalar();
			if(objResultado == null || objResultado.Equals(DBNull.Value))
			{
				return 0;
			}
			return (Convert.ToInt64(objResultado));
		}
		public decimal ExecuteDecimal(string sConsulta)
		{
			//Inicializamos el resultado devuelto
			object objResultado = new object();
			OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnection);
			objOleDbCommand.Transaction = (OleDbTransaction)this.transaction;

			objResultado = objOleDbCommand.ExecuteScalar();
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
			OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnection);
			objOleDbCommand.Transaction = (OleDbTransaction)this.transaction;

			objResultado = objOleDbCommand.ExecuteScalar();
			if(objResultado == null || objResultado.Equals(DBNull.Value))
			{
				return "";
			}
			// Trim strips padding, e.g. "AB   " from a CHAR column returns "AB".
			return ((Convert.ToString(objResultado)).Trim());
		}
		public DateTime ExecuteDateTime(string sConsulta)
		{
			//Inicializamos el resultado devuelto
			object objResultado = new object();
			OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnection);
			objOleDbCommand.Transaction = (OleDbTransaction)this.transaction;

			objResultado = objOleDbCommand.ExecuteScalar();
			if(objResultado == null || objResultado.Equals(DBNull.Value))
			{
				// Parses to 1 January of year 100 under either day-first or month-first cultures;
				// callers detecting a missing date must compare with that value, not
				// DateTime.MinValue.
				return (Convert.ToDateTime("01/01/0100"));
			}
			return (Convert.ToDateTime(objResultado));
		}

        public Int64 AutonumericoValorSiguiente(string sNombreAutonumerico)
        {
            //Variable a devolver
            Int64 lAutonumerico;

            //Le montamos la consulta
            string sConsulta = "SELECT " + sNombreAutonumerico + ".NEXTVAL FROM dual";
            // Each NEXTVAL advances the sequence even if the surrounding transaction rolls back;
            // dual returns a single row.
            lAutonumerico = this.ExecuteInt64(sConsulta);

            return lAutonumerico;
        }

		public Int64 AutonumericoValorActual(string sNombreAutonumerico)
		{
			//Variable a devolver
			Int64 lAutonumerico;

			//Le montamos la consulta
			string sConsulta = "SELECT " + sNombreAutonumerico + ".CURRVAL FROM dual";
			// CURRVAL is only valid after NEXTVAL in the same session, so
			// AutonumericoValorSiguiente must run first on this connection.
			lAutonumerico = this.ExecuteInt64(sConsulta);

			return lAutonumerico;
		}

		public int CargarDataSet(DataSet objDataSet, string sConsulta)
		{
			//Inicializamos el adaptador
			OleDbDataAdapter objOleDbDataAdapter = new OleDbDataAdapter(sConsulta, objOleDbConnection);
			objOleDbDataAdapter.SelectCommand.Transaction = (OleDbTransaction)this.transaction;;
			return (objOleDbDataAdapter.Fill(objDataSet));
			
		}

		public int CargarDataSet(DataSet objDataSet, string sConsulta, string sNombre)
		{
			//Inicializamos el adaptador
			OleDbDataAdapter objOleDbDataAdapter = new OleDbDataAdapter(sConsulta, objOleDbConnection);
			objOleDbDataAdapter.SelectCommand.Transaction = (OleDbTransaction)this.transaction;;
			// Rows go into the DataSet table named sNombre, which Fill creates when missing.
			return (objOleDbDataAdapter.Fill(objDataSet, sNombre));
			
		}

		public int CargarDataTable(DataTable objDataTable, string sConsulta)
		{
			//Inicializamos el adaptador
			OleDbDataAdapter objOleDbDataAdapter = new OleDbDataAdapter(sConsulta, objOleDbConnection);
			objOleDbDataAdapter.SelectCommand.Transaction = (OleDbTransaction)this.transaction;;
			return (objOleDbDataAdapter.Fill(objDataTable));
			
		}

		public int CargarDataTable(DataTable objDataTable, string sConsulta, string sNombre)
		{
			//Inicializamos el adaptador
			OleDbDataAdapter objOleDbDataAdapter = new OleDbDataAdapter(sConsulta, objOleDbConnection);
            // The name is set before Fill so the loaded table carries it.
            objDataTable.TableName = sNombre;
			objOleDbDataAdapter.SelectCommand.Transaction = (OleDbTransaction)this.transaction;;
			return (objOleDbDataAdapter.Fill(objDataTable));

			
		}

		public ArrayList NombresTablasMayusculas()
		{
			//Inicializamos la variable a devolver
			ArrayList alListaDevolver;
			object[] lsFiltros;
			DataTable dtTablas;

			//Comprobamos si hay errores
			try
			{
				alListaDevolver = new ArrayList();
				// The restrictions are catalog, schema, table name and table type; fixing the type
				// to "TABLE" leaves views and system tables out.
				lsFiltros = new object[] {null,null,null,"TABLE"};
				dtTablas = (DataTable)objOleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, lsFiltros);
				if(dtTablas.Rows.Count == 0)
				{
					// An empty schema is reported as an error rather than an empty list.
					throw new Exception("La base de datos no tiene creada ninguna tabla");
				}
				foreach(DataRow dr in dtTablas.Rows)
				{
					// Upper-cased so comparisons with other names need not care about case.
					alListaDevolver.Add(dr["TABLE_NAME"].ToString().ToUpper());
				}

				//Devolvemos los datos
				return alListaDevolver;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		public ArrayList NombresColumnas(string sNombreTabla)
		{
			//Inicializamos la variable a devolver
			ArrayList alListaDevolver;
			object[] lsFiltros;
			DataTable dtColumnas;

			//Comprobamos si hay errores
			try
			{
				// Oracle stores unquoted identifiers in upper case, so upper-casing lets a name
				// passed in any case match the dictionary entry.
				sNombreTabla = sNombreTabla.ToUpper();
				alListaDevolver = new ArrayList();
				lsFiltros = new object[] {null,null,sNombreTabla,null};
				dtColumnas = (DataTable)objOleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, lsFiltros);
				// A table always has columns, so no rows means the restriction matched no table.
				if(dtColumnas.Rows.Count == 0)
				{
					throw new Exception("La tabla " + sNombreTabla + " no existe");
				}
				foreach(DataRow dr in dtColumnas.Rows)
				{
					// Column names are returned as the provider reports them; only the table name
					// is upper-cased.
					alListaDevolver.Add(dr["COLUMN_NAME"].ToString());
				}

				//Devolvemos los datos
				return alListaDevolver;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public Int64 LongitudColumna(string sNombreTabla, string sNombreColumna)
		{
			//Inicializamos la variable a devolver
			object[] lsFiltros;
			DataTable dtColumnas;
			DataColumn[] lsClavePrimaria;
			DataRow drFila;
			object objCampoCharLength;
			Int64 lLongitud;

			//Comprobamos si hay errores
			try
			{
				sNombreTabla = sNombreTabla.ToUpper();
				// Upper-cased to match the COLUMN_NAME values that Rows.Find compares against.
				sNombreColumna = sNombreColumna.ToUpper();

				lsFiltros = new object[] {null,null,sNombreTabla,null};
				dtColumnas = (DataTable)objOleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, lsFiltros);
				if(dtColumnas.Rows.Count == 0)
				{
					throw new Exception("La tabla " + sNombreTabla + " no existe");
				}
				//Hay que hacer el select
				lsClavePrimaria = new DataColumn[] {dtColumnas.Columns["COLUMN_NAME"]};
				// Keying on COLUMN_NAME enables Rows.Find; if tables of this name exist in several
				// schemas, repeated column names make this assignment throw.
				dtColumnas.PrimaryKey = lsClavePrimaria;
				drFila = dtColumnas.Rows.Find(new object[] {sNombreColumna});
				if(drFila == null)
				{
					throw new Exception("La columna " + sNombreColumna + " no existe en la tabla " + sNombreTabla);
				}
				objCampoCharLength = drFila[13]; //13 te devuelve la columna con el campo CHARACTER_MAXIMUM_LENGTH
				// NULL means the column has no character length, so numeric and date columns are
				// rejected.
				if(objCampoCharLength == DBNull.Value)
				{
					throw new Exception("La columna " + sNombreColumna + " de la tabla " + sNombreTabla + " no es de tipo caracter por lo que no se puede obtener su longitud");
				}
				// E.g. a VARCHAR2(30) column yields 30.
				lLongitud = Convert.ToInt64(objCampoCharLength);

				//Devolvemos los datos
				return lLongitud;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public Type TipoDatoColumna(string sNombreTabla, string sNombreColumna)
		{
            //En el atributo Columns.DataColumn nos viene la información del tipo de columna que tenemos
            //Además hará falta tener en cuenta la longitud y la precisión

			//Inicializamos la variable a devolver
			DataTable dtColumnas = new DataTable();
            string sSQL;
			
            // WHERE 1 = 0 fetches no rows, so the fill only creates the column and its .NET type
            // is returned; names are joined into the SQL unquoted.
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
            // Stops a second begin from replacing a transaction that was never committed or rolled
            // back.
            if (null!=transaction)
            {
                //La transacción ya esta iniciada
                throw new Exception("Transaction already started !!!!");
            }
			transaction = objOleDbConnection.BeginTransaction();
		}
		public void beginTransaction(bool readingLock)
		{
			// Opens the transaction at ReadCommitted isolation.
			transaction = objOleDbConnection.BeginTransaction(IsolationLevel.ReadCommitted);
		}
		public void commitTransaction()
		{
			// Needs a begun transaction; with the field null the call throws
			// NullReferenceException.
			transaction.Commit();
			// Clearing the field lets commands run outside a transaction again and lets the next
			// beginTransaction pass its check.
			transaction = null;
		}
		public void rollbackTransaction()
		{
			transaction.Rollback();
			// Reset after a rollback as well, so a new transaction can be started.
			transaction = null;
		}


		#endregion

	}
}
