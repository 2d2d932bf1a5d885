/*
 * Reads sets of cliconta rows into the container and works out the next CLRLIN line number for a
 * client. Each read variant builds a select string and passes it to the inherited read. load walks
 * a reader and adds one CliContaDataBase per row, each filled by its own load.
 * getClienteContactoSec queries the database directly through dataBaseAccess and wraps every
 * failure in a PersistenceException.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Terceros
{
    public class CliContaDataBaseContainer : GenericDataBaseContainer
    {
        public CliContaDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        public override void read()
        {
            string query = "select * from cliconta";
            read(query);
        }

        /// <summary>
        /// readByDesc
        /// </summary>
        public void readByDesc(String searchText, int rows)
        {
            string query = "select * from cliconta";
            // An empty searchText leaves the query unfiltered. Otherwise the same pattern is
            // tested against nine columns joined by OR, so a row matches if any one of them
            // contains the text.
            if (searchText.Length > 0)
            {
                // Both sides are upper-cased and translate maps Á, É, Í, Ó, Ú, Ü and Ñ to plain
                // letters, so "gomez" matches "GÓMEZ". The text is wrapped in % so it matches
                // anywhere in the column.
                query += " where translate(upper(clrCNom),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query += " or translate(upper(clrCCar),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query += " or translate(upper(clrCTel),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query += " or translate(upper(clrCMail),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query += " or translate(upper(clrCTelM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query += " or translate(upper(clrCFax),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query += " or translate(upper(clrCSec),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query += " or translate(upper(clrCSecT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query += " or translate(upper(clrCSecE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // Zero or negative rows means no limit. The limit is applied last so it covers the
            // where clause built above.
            if (rows > 0)
            {
                query = DBFormatter.selectTopRows(query, rows);
            }
            read(query);
        }

        public void readByCliente(int icodCliente)
        {
            // Selects every contact row whose CLTCOD equals the given client code.
            string query = "select * from cliconta where CLTCOD=" + NumberUtil.toString(icodCliente);
            read(query);
        }

        public int getClienteContactoSec(int icodCliente)
        {
            NotNullDataReader reader = null;
            int iCodMaxSec = 0;
            try
            {
                // Max(CLRLIN) gives the highest line number already stored for this client.
                string query = "select Max(CLRLIN) from cliconta where cltcod = " + NumberUtil.toString(icodCliente);
                reader = dataBaseAccess.executeQuery(query);
                if (reader.Read()) iCodMaxSec = reader.GetInt32(0) + 1;
                else iCodMaxSec = 1;
                return iCodMaxSec;
            }
            catch (System.Data.SqlClient.SqlException se)
            {
                // The catches go from the most specific type to the general one, and each rethrows
                // as a PersistenceException with the original as the inner exception.
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getClienteContactoSec> : " + se.Message, se);
            }
            catch (System.Data.DataException de)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getClienteContactoSec> : " + de.Message, de);
            }
            catch (Exception ex)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + "<getClienteContactoSec> : " + ex.Message, ex);
            }
            finally
            {
                // This runs after the return value is computed, so the reader is closed both on
                // success and on error.
                if (reader != null) reader.Close();
            }
        }

        
        //---------------------- metodos de ayuda ---------------------
        /// <summary>
        /// load
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            // Each call to Read advances to the next row. The element takes its columns from the
            // current row before the loop moves on.
            while (reader.Read())
            {
                CliContaDataBase elem = new CliContaDataBase(dataBaseAccess);
                elem.load(reader);
                Add(elem);
            }
        }


        /// <summary>
        /// truncate
        /// </summary>
        public override void truncate()
        {
            // Removes every row of cliconta through the inherited truncate.
            string query = "truncate table cliconta";
            truncate(query);
        }
    }
}
