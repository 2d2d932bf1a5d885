/*
 * Runs SQL text and schema queries against one OLE DB connection, implementing DatabaseManager.
 * The constructor builds the connection but leaves it closed, so AbrirConexion must come before
 * the command-based Execute methods, while the DataAdapter Fill calls open and close a closed
 * connection by themselves. The transaction field is shared state: beginTransaction sets it, every
 * command and select adapter is enlisted in it, and commitTransaction or rollbackTransaction
 * clears it back to null. The typed Execute methods run ExecuteScalar and map a missing or NULL
 * result to a fixed default before converting.
 */
using System;
using System.Data.OleDb;
using System.Data;
using Zalvovex;
using System.Collections;

namespace Zalvovex.BasesDatos
{
	/// <summary>
	/// Summary description for BDAccess.
	/// </summary>
	internal class BDAccess:DatabaseManager
	{
		/// <summary>
		/// Created once in the constructor and reused by every command, adapter and schema query of
		/// this instance.
		/// </summary>
		private OleDbConnection objOleDbConnection;
		private string sCadenaConexion;
		/// <summary>
		/// Null means no transaction is open; commands given a null Transaction run outside one.
		/// </summary>
		private IDbTransaction transaction = null;

		public BDAccess(string sCadenaConexion)
		{
			this.sCadenaConexion = sCadenaConexion;
			// Only builds the connection object; nothing reaches the database until AbrirConexion.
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
			//Comprobamos control de errores
			try
			{
				// The command is bound to the shared connection, which must already be open or
				// ExecuteNonQuery throws InvalidOperationException.
				OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnection);
				// While the connection has a pending transaction, OLE DB refuses to run a command
				// that does not carry it, so each command takes the current field.
				objOleDbCommand.Transaction = (OleDbTransaction)this.transaction;
				
				return objOleDbCommand.ExecuteNonQuery();
				
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public object ExecuteScalar(string sConsulta)
		{
			//Inicializamos el resultado devuelto
			object objResultado = new object();
			OleDbCommand objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnection);
			objOleDbCommand.Transaction = (OleDbTransaction)this.transaction;

			// ExecuteScalar gives the first column of the first row, or null when the query yields
			// no rows; the value is passed back unconverted.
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
			// Both no row (null) and a SQL NULL (DBNull) become 0, so callers cannot tell them
			// apart from a stored zero.
			if(objResultado == null || objResultado.Equals(DBNull.Value))
			{
				return 0;
			}
			// A decimal result is rounded to the nearest even integer at .5 (2.5 gives 2, 3.5
			// gives 4), and a value outside the Int32 range throws OverflowException.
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
			// Same mapping as ExecuteInt but widened to Int64, so values above 2147483647 convert
			// instead of overflowing.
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
			// Decimal keeps the fractional part, e.g. a stored 12.50 comes back as 12.50 rather
			// than rounded.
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
			// Trim removes padding from fixed-width text, e.g. a stored "ABC  " returns "ABC".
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
				// The string parses to 1 January of year 1 whether the culture reads day or month
				// first, i.e. DateTime.MinValue, which marks no row or a NULL date.
				return (Convert.ToDateTime("01/01/0001"));
			}
			return (Convert.ToDateTime(objResultado));
		}


		public int CargarDataSet(DataSet objDataSet, string sConsulta)
		{
			//Inicializamos el adaptador
			OleDbDataAdapter objOleDbDataAdapter = new OleDbDataAdapter(sConsulta, objOleDbConnection);
			objOleDbDataAdapter.SelectCommand.Transaction = (OleDbTransaction)this.transaction;;
			// Fill returns the number of rows added; with no name given, the rows go into a table
			// called "Table".
			return (objOleDbDataAdapter.Fill(objDataSet));
			
		}

		public int CargarDataSet(DataSet objDataSet, string sConsulta, string sNombre)
		{
			//Inicializamos el adaptador
			OleDbDataAdapter objOleDbDataAdapter = new OleDbDataAdapter(sConsulta, objOleDbConnection);
			objOleDbDataAdapter.SelectCommand.Transaction = (OleDbTransaction)this.transaction;;
			// Rows go into the DataSet table named sNombre, which Fill creates when it does not
			// exist yet.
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
            // The name is set before Fill so the loaded table carries it; the count of rows added
            // is returned.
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
				// The four restrictions are catalog, schema, table name and table type; fixing
				// only the type to "TABLE" keeps views and system tables out of the list.
				lsFiltros = new object[] {null,null,null,"TABLE"};
				dtTablas = (DataTable)objOleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, lsFiltros);
				// An empty database is reported as an error rather than as an empty list.
				if(dtTablas.Rows.Count == 0)
				{
					throw new Exception("La base de datos no tiene creada ninguna tabla");
				}
				foreach(DataRow dr in dtTablas.Rows)
				{
					// Names are upper-cased so callers can compare them without regard to case.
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
				// Upper-cased first so every schema lookup uses the same form of the table name.
				sNombreTabla = sNombreTabla.ToUpper();
				alListaDevolver = new ArrayList();
				lsFiltros = new object[] {null,null,sNombreTabla,null};
				dtColumnas = (DataTable)objOleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, lsFiltros);
				// A table always has columns, so no rows here means the filter matched no table.
				if(dtColumnas.Rows.Count == 0)
				{
					throw new Exception("La tabla " + sNombreTabla + " no existe");
				}
				foreach(DataRow dr in dtColumnas.Rows)
				{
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
				sNombreColumna = sNombreColumna.ToUpper();

				lsFiltros = new object[] {null,null,sNombreTabla,null};
				dtColumnas = (DataTable)objOleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, lsFiltros);
				if(dtColumnas.Rows.Count == 0)
				{
					throw new Exception("La tabla " + sNombreTabla + " no existe");
				}
				//Hay que hacer el select
				lsClavePrimaria = new DataColumn[] {dtColumnas.Columns["COLUMN_NAME"]};
				// Keying on COLUMN_NAME lets Rows.Find look the column up; if tables of this name
				// exist in several schemas, the repeated column names make this assignment throw.
				dtColumnas.PrimaryKey = lsClavePrimaria;
				drFila = dtColumnas.Rows.Find(new object[] {sNombreColumna});
				if(drFila == null)
				{
					throw new Exception("La columna " + sNombreColumna + " no existe en la tabla " + sNombreTabla);
				}
				objCampoCharLength = drFila[13]; //13 te devuelve la columna con el campo CHARACTER_MAXIMUM_LENGTH
				// A NULL length means the column has no character length, so non-text columns are
				// rejected instead of returning 0.
				if(objCampoCharLength == DBNull.Value)
				{
					throw new Exception("La columna " + sNombreColumna + " de la tabla " + sNombreTabla + " no es de tipo caracter por lo que no se puede obtener su longitud");
				}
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
			
            // WHERE 1 = 0 matches no rows, so the fill only builds the column and the result is
            // the .NET type the provider maps it to; the names are joined into the SQL unquoted
            // and must be valid identifiers as written.
            sSQL="SELECT " + sNombreColumna + " FROM " + sNombreTabla + " WHERE 1 = 0";
            CargarDataTable(dtColumnas, sSQL);
                        
            return (dtColumnas.Columns[sNombreColumna].DataType);

		}

		/// <summary>
		/// The values are copied through ItemArray, so objDataRow itself is not attached to the new
		/// table.
		/// </summary>
		public void InsertarDataRowConAdaptador(string sNombreTabla, DataRow objDataRow)
		{
            //Creamos una instancia de la sentencia SELECT
			string sSQL = "SELECT * FROM " + sNombreTabla + " WHERE 1 = 0";
			//Creamos un objeto propio de adaptador
			AdaptadorAccess objAdaptadorAccess = new AdaptadorAccess(sSQL, this.objOleDbConnection,(OleDbTransaction)this.getTransaction());
			// Filled from the empty select, this table holds every column of sNombreTabla in table
			// order, so the ItemArray values must follow that order; more values than columns make
			// Rows.Add throw.
			DataTable dtTable = new DataTable(); 
			//Cargamos el datatable con los datos
			objAdaptadorAccess.CargarDataTable(dtTable);
			//Añadimos en la tabla los datos que queremos insertar
			dtTable.Rows.Add(objDataRow.ItemArray);
			//Creamos el commandbuilder
			objAdaptadorAccess.CommandBuilder();
			//Lo actualizamos, con ello se insertará correctamente en la tabla
			objAdaptadorAccess.Update(dtTable); 
		}
		public IDbTransaction getTransaction()
		{
			return transaction;
		}
		public void beginTransaction()
		{
			// Each call overwrites the field, so a begun transaction must be committed or rolled
			// back before the next begin; the provider's default isolation level applies.
			transaction = objOleDbConnection.BeginTransaction();
		}
		public void beginTransaction(bool readingLock)
		{
			// Opens the transaction at ReadCommitted, so reads see only data other sessions have
			// committed.
			transaction = objOleDbConnection.BeginTransaction(IsolationLevel.ReadCommitted);
		}
		public void commitTransaction()
		{
			// Requires a begun transaction; with the field null the call throws
			// NullReferenceException.
			transaction.Commit();
			// Clearing the field makes later commands run outside any transaction.
			transaction = null;
		}
		public void rollbackTransaction()
		{
			transaction.Rollback();
			transaction = null;
		}
		public long AutonumericoValorSiguiente(string sNombreAutonumerico)
		{
			// Sequences are not offered by this class; both numbering calls always throw.
			throw new Exception("AutonumericoValorSiguiente: Esta funcionalidad NO esta implementada para Access");
		}
		public long AutonumericoValorActual(string sNombreAutonumerico)
		{
			throw new Exception("AutonumericoValorSiguiente: Esta funcionalidad NO esta implementada para MSSQL");
		}


		#endregion

	}
}
