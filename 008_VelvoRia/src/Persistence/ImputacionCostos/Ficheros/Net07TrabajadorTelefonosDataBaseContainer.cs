/*
 * Loads lists of phone rows and supplies the next free TraTelTip for a given TraOrden. The read
 * methods build a select; the inherited read passes the reader to load, which creates one
 * Net07TrabajadorTelefonosDataBase per row sharing this container's database access.
 * getTelefonoTrabajadorSec queries through dataBaseAccess directly and closes its own reader in
 * finally.
 */
using System ;
using System.Data.OleDb;
using System.Data ;
using System.Data.OracleClient;
using System.Data.SqlClient ;
using System.Data.Common ;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos.Ficheros
{
	/// <summary>
	/// Description resumed for Net07TrabajadorTelefonos.
	/// </summary>
	public class Net07TrabajadorTelefonosDataBaseContainer : GenericDataBaseContainer
	{
        public Net07TrabajadorTelefonosDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
		{	
	
		}

		public override void read()
		{
			String query = "select * from net07trabajadortelefonos";
			read(query);
		}

		public void readByDesc(String searchText, int rows)
		{
			String query = "select * from net07trabajadortelefonos";
            if (searchText.Length > 0)
            {
                // Filters on the phone number text, upper-cased and stripped of accents on both
                // sides. An empty searchText skips the filter and returns all rows.
                query = query
                    + " where translate(upper(TraTelNro),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                        + "translate(upper('%"
                            + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

			// A rows value of zero or less leaves the result unlimited. A positive value has
			// DBFormatter cut it to the first rows.
			if (rows > 0)
            {
                query = DBFormatter.selectTopRows(query, rows);
            }

            read(query);
		}

		public void readByCodTrabajador(int codigo)
		{
			// Loads all phone rows of one TraOrden, in no set order.
			String query = "select * from net07trabajadortelefonos where TRAORDEN = " + NumberUtil.toString(codigo);																		
																	
			read(query);
		}

        /// <summary>
        /// Returns the largest TraTelTip stored for trabajador plus one; for example, stored values
        /// 1 and 3 give 4. Any exception is wrapped in a PersistenceException that names this class
        /// and method, with the original kept as the inner exception.
        /// </summary>
        public int getTelefonoTrabajadorSec(int trabajador)
        {
            NotNullDataReader reader = null;
            int secu = 0;

            try
            {
                String query = "select Max(TRATELTIP) from Net07TrabajadorTelefonos "
                    + "where traorden = " + NumberUtil.toString(trabajador);

                reader = dataBaseAccess.executeQuery(query);

                if (reader.Read())
                {
                    secu = reader.GetInt32(0) + 1;
                }
                else
                {
                    secu = 1;
                }

                return secu;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new PersistenceException("Error en clase"
                    + this.GetType().Name + " <getTelefonoTrabajadorSec> : " + e.Message, e);
            }
            catch (System.Data.DataException e)
            {
                throw new PersistenceException("Error en clase"
                    + this.GetType().Name + " <getTelefonoTrabajadorSec> : " + e.Message, e);
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error en clase"
                    + this.GetType().Name + "<getTelefonoTrabajadorSec> : " + e.Message, e);
            }
            finally
            {
                // Closes the reader on every path. The null check covers an executeQuery that
                // throws before the assignment.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        internal override void load(NotNullDataReader reader)
        {
            // Reads until the reader is exhausted, creating one element per row. Each element's
            // load reads only the current row.
            while (reader.Read())
            {
                Net07TrabajadorTelefonosDataBase o = new Net07TrabajadorTelefonosDataBase(dataBaseAccess);
                o.load(reader);
                Add(o);
            }
        }

		public override void truncate()
		{
			String query = "truncate table net07trabajadortelefonos";
			
			truncate(query);
		}
	}
}
