/*
 * Fills the container with trabaja3 rows, either all of them, filtered by text in TRARESULT, or
 * those for one TRAORDEN, and works out the next free TRACODL1 number for a TRAORDEN. Each read
 * variant only builds a select and hands it to the base read, which passes the reader to load.
 * load then creates one Trabaja3DataBase per row and adds them in result order.
 */
using System;

using VelvoRia.Persistence.Access;
using System.Data.OracleClient;
using System.Data;
using System.Data.SqlClient;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia
{
    namespace Persistence
    {
        namespace ImputacionCostos
        {
            namespace Ficheros
            {
		public class Trabaja3DataBaseContainer:GenericDataBaseContainer
		{
			public Trabaja3DataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
			{}

			public override void read()
			{
				String query = "select * from trabaja3";
				read(query);
			}

			public void readByDesc(String searchText, int rows)
			{
				String query = "select * from trabaja3";
				// An empty searchText applies no filter. Otherwise both sides are uppercased and
				// the listed accented capitals are mapped to plain letters, so the text matches as
				// an accent-insensitive substring anywhere in TRARESULT.
				if(searchText.Length > 0) query += " where translate(upper(TRARESULT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				// A rows value of zero or below leaves the query unlimited.
				if (rows > 0) query = DBFormatter.selectTopRows(query, rows);
				read(query);
			}

			public void readByCodTrabajador(int codigo)
			{
				String query = "select * from trabaja3 where TRAORDEN = " + NumberUtil.toString(codigo);
				read(query);
			}

			public int getHistorialMedicoSec(int trabajador)
			{
				NotNullDataReader reader = null;
				int codigo = 0;
				try
				{
					// An aggregate with no group by returns one row even when no rows match
					// TRAORDEN, so Read normally succeeds. How GetInt32 treats the null maximum is
					// up to NotNullDataReader. An existing maximum of 4 yields 5.
					String query = "select Max(TRACODL1) from trabaja3 where traorden = " + NumberUtil.toString(trabajador);
					reader = dataBaseAccess.executeQuery(query);
					if(reader.Read())
					{
						codigo = reader.GetInt32(0) + 1;
					}
					else
					{
						codigo=1;
					}
					return codigo;
				}
				catch(System.Data.SqlClient.SqlException ex)
                        	{
                        	        // All three handlers wrap the failure in a
                        	        // PersistenceException that names the class and method, and
                        	        // the finally block closes the reader on every path, including
                        	        // the normal return.
                        	        throw new PersistenceException("Error en clase" + this.GetType().Name + " <getHistorialMedicoSec> : " + ex.Message, ex);
                        	}
				catch(System.Data.DataException ex)
                        	{
                        	        throw new PersistenceException("Error en clase" + this.GetType().Name + " <getHistorialMedicoSec> : " + ex.Message, ex);
                        	}
				catch(Exception ex)
				{
					throw new PersistenceException("Error en clase" + this.GetType().Name + "<getHistorialMedicoSec> : " + ex.Message, ex);
				}
				finally
				{
					if(reader != null) reader.Close();
				}
			}

			internal override void load(NotNullDataReader reader)
			{
				// Unlike the element's load, this method advances the reader itself, calling Read
				// before each element loads from the current row.
				while(reader.Read())
				{
					Trabaja3DataBase trabaja3 = new Trabaja3DataBase(dataBaseAccess);
					trabaja3.load(reader);
					this.Add(trabaja3);
				}
			}

			public override void truncate()
			{
				// Removes every row of trabaja3, not only those held in this container.
				String query = "truncate table trabaja3";
				truncate(query);
			}
		}
            }
        }
    }
}
