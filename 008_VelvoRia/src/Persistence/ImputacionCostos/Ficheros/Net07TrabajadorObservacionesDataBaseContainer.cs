/*
 * Loads lists of observation rows and supplies the next free TraObsNro for a given TraOrden. The
 * read methods build a select; the inherited read passes the reader to load, which turns each row
 * into a Net07TrabajadorObservacionesDataBase sharing this container's database access.
 * getObservacionTrabajadorSec bypasses the collection: it queries through dataBaseAccess directly
 * and closes its own reader.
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
	/// Description resumed for Net07TrabajadorObservaciones.
	/// </summary>
	public class Net07TrabajadorObservacionesDataBaseContainer : GenericDataBaseContainer
	{
        public Net07TrabajadorObservacionesDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
		{	
	
		}

		public override void read()
		{
			String query = "select * from net07trabajadorobservaciones";
			read(query);
		}

		public void readByDesc(String searchText, int rows)
		{
			String query = "select * from net07trabajadorobservaciones";
            // Filters on the observation text, upper-cased and stripped of accents on both sides.
            // An empty searchText leaves the query unfiltered and returns all rows.
            if (searchText.Length > 0)
            {
                query = query
                    + " where translate(upper(TraObsTex),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                        + "translate(upper('%"
                            + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

			// A rows value of zero or less returns everything. A positive value has DBFormatter
			// limit the query to that many rows.
			if (rows > 0)
            {
                query = DBFormatter.selectTopRows(query, rows);
            }

            read(query);
		}

		public void readByCodTrabajador(int codigo)
		{
			// Loads every observation of one TraOrden, with no ORDER BY, so the row order is
			// whatever the database returns.
			String query = "select * from net07trabajadorobservaciones where TRAORDEN = " + NumberUtil.toString(codigo);																		
																	
			read(query);
		}

        /// <summary>
        /// Returns the highest TraObsNro stored for trabajador plus one; for example, stored
        /// numbers 1, 2 and 5 give 6. Every failure is rethrown as a PersistenceException that
        /// names this class and method and keeps the original as the inner exception.
        /// </summary>
        public int getObservacionTrabajadorSec(int trabajador)
        {
            NotNullDataReader reader = null;
            int secu = 0;

            try
            {
                String query = "select Max(TRAOBSNRO) from net07trabajadorobservaciones where traorden = " + NumberUtil.toString(trabajador);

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
                    + this.GetType().Name + " <getObservacionTrabajadorSec> : " + e.Message, e);
            }
            catch (System.Data.DataException e)
            {
                throw new PersistenceException("Error en clase"
                    + this.GetType().Name + " <getObservacionTrabajadorSec> : " + e.Message, e);
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error en clase"
                    + this.GetType().Name + "<getObservacionTrabajadorSec> : " + e.Message, e);
            }
            finally
            {
                // The reader is closed on success and on failure alike. The null check covers an
                // executeQuery that throws before reader is assigned.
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
                Net07TrabajadorObservacionesDataBase o = new Net07TrabajadorObservacionesDataBase(dataBaseAccess);
                o.load(reader);
                Add(o);
            }
        }

		public override void truncate()
		{
			String query = "truncate table net07trabajadorobservaciones";
			
			truncate(query);
		}
	}
}
