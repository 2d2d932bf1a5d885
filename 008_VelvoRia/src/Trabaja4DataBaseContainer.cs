/*
 * Fills the container with trabaja4 rows, either all of them, filtered by text in either
 * descriptive column, or those for one TRAORDEN, and computes the next TRACODL2 number for a
 * TRAORDEN. Every read variant builds a select and passes it to the base read, which then calls
 * load. load walks the reader and adds one Trabaja4DataBase per row, in result order.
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
		public class Trabaja4DataBaseContainer:GenericDataBaseContainer
		{
			public Trabaja4DataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
			{}

			public override void read()
			{
				String query = "select * from trabaja4";
				read(query);
			}

			public void readByDesc(String searchText, int rows)
			{
				String query = "select * from trabaja4";
				// With an empty searchText all rows are selected. Otherwise a row qualifies when
				// either TRAOBSERV or TRAPCURDES contains the text, compared after uppercasing and
				// mapping the listed accented capitals to plain letters.
				if(searchText.Length > 0) 
				{
					query += " where translate(upper(TRAOBSERV),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
					query += " or translate(upper(TRAPCURDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				}
				// The row limit is applied to the complete query, including both or conditions.
				// Zero or a negative value returns every match.
				if (rows > 0) query = DBFormatter.selectTopRows(query, rows);
				read(query);
			}

			public void readByCodTrabajador(int codigo)
			{
				String query = "select * from trabaja4 where TRAORDEN = " + NumberUtil.toString(codigo);
				read(query);
			}

			public int getCursoTrabajadorSec(int trabajador)
			{
				NotNullDataReader reader = null;
				int codigo = 0;
				try
				{
					// Because an aggregate with no group by yields one row even with no matching
					// TRAORDEN, the else branch needs the reader to return no row at all. A
					// maximum of 2 gives 3.
					String query = "select Max(TRACODL2) from trabaja4 where traorden = " + NumberUtil.toString(trabajador);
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
                        	        // Each catch rethrows as PersistenceException carrying the
                        	        // class and method name, and the finally block closes the
                        	        // reader whether the method returns or throws.
                        	        throw new PersistenceException("Error en clase" + this.GetType().Name + " <getCursoTrabajadorSec> : " + ex.Message, ex);
                        	}
				catch(System.Data.DataException ex)
                        	{
                        	        throw new PersistenceException("Error en clase" + this.GetType().Name + " <getCursoTrabajadorSec> : " + ex.Message, ex);
                        	}
				catch(Exception ex)
				{
					throw new PersistenceException("Error en clase" + this.GetType().Name + "<getCursoTrabajadorSec> : " + ex.Message, ex);
				}
				finally
				{
					if(reader != null) reader.Close();
				}
			}

			internal override void load(NotNullDataReader reader)
			{
				// Advances the reader itself and creates a new element for each row, so the
				// element's load always sees a current row.
				while(reader.Read())
				{
					Trabaja4DataBase trabaja4 = new Trabaja4DataBase(dataBaseAccess);
					trabaja4.load(reader);
					this.Add(trabaja4);
				}
			}

			public override void truncate()
			{
				// Empties the whole trabaja4 table, regardless of what this container holds.
				String query = "truncate table trabaja4";
				truncate(query);
			}
		}
            }
        }
    }
}
