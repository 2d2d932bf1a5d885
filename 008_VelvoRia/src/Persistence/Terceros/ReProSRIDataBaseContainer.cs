/*
 * Keeps a list of rows from the reprosri table and builds the SQL that fills it: every row, a text
 * search, or the rows of one supplier code. Each query string goes to the inherited read, and the
 * base class then hands the result reader to load. load turns each row into a ReProSRIDataBase
 * element that shares this container's dataBaseAccess. getProveedorSRISec runs its own query to
 * work out the next PRRSRICOD number for a supplier, and truncate empties the whole table.
 */
#region

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System;
using System.Data.SqlClient;
using NumberUtil = VelvoRia.Utils.NumberUtil;

#endregion

namespace VelvoRia.Persistence.Terceros
{
    public class ReProSRIDataBaseContainer : GenericDataBaseContainer
    {
        public ReProSRIDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Loads every row of reprosri with no filter and no row limit.
        /// </summary>
        public override void read()
        {
            var sql = "select * from reprosri";
            read(sql);
        }

        /// <summary>
        /// Searches by supplier code or by text; searchText must not be null, since its Length is
        /// read before anything else, and an empty string skips the where clause, so every row
        /// comes back.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            var sql = "select * from reprosri";
            if (searchText.Length > 0)
            {
                int iSearch;
                // Only a whole number adds the exact PRRCOD match, and Trim is used only for this
                // parse, so the like patterns below keep the untrimmed text; for "12" the query
                // becomes where PRRCOD = 12 or ... like '%12%' ....
                if (Int32.TryParse(searchText.Trim(), out iSearch))
                {
                    sql += " where PRRCOD = " + NumberUtil.toString(iSearch) + " or ";
                }
                else
                {
                    sql += " where ";
                }
                // Both the column and the pattern are upper-cased and run through the same
                // translate that turns accented vowels and Ñ into plain letters, so "peña" matches
                // "PENA"; the % on each side makes it a contains match, and all six columns are
                // joined with or.
                sql = sql + " translate(upper(PRRSRITIPDOC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PRRSRISEREST),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PRRSRISERPVT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PRRSRINAUT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PRRSRIFCAD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PRRSRIACT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // A rows value of zero or less leaves the query without a row limit.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }

            read(sql);
        }

        /// <summary>
        /// Reads until the reader runs out, adding one element per row in the order the query
        /// returns them.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                var ReProSRIAux = new ReProSRIDataBase(dataBaseAccess);
                ReProSRIAux.load(reader);
                Add(ReProSRIAux);
            }
        }

        public void readByProveedor(int icodProveedor)
        {
            var sql = "select * from reprosri where PrRCod=" + NumberUtil.toString(icodProveedor);
            read(sql);
        }

        /// <summary>
        /// Returns the highest PRRSRICOD for the supplier plus one, so a supplier whose largest
        /// code is 7 gets 8; if the reader gives no row, the result stays 0.
        /// </summary>
        public int getProveedorSRISec(int codProveedor)
        {
            NotNullDataReader reader = null;
            var iSecuencial = 0;
            try
            {
                var sql = "select Max(PRRSRICOD) from reprosri where PRRCOD = " + NumberUtil.toString(codProveedor) + " ";

                // The reader is opened directly on dataBaseAccess instead of through read, so this
                // query does not change the container's list.
                reader = dataBaseAccess.executeQuery(sql);
                while (reader.Read())
                {
                    iSecuencial = reader.GetInt32(0) + 1;
                }
            }
            catch (SqlException e)
            {
                // Database errors are wrapped in PersistenceException with the class and method
                // name, and the original exception is kept as the inner exception.
                throw new PersistenceException("Error en clase" + GetType().Name + " <getProveedorSRISec> : " + e.Message, e);
            }
            catch (System.Data.DataException e)
            {
                throw new PersistenceException("Error en clase" + GetType().Name + " <getProveedorSRISec> : " + e.Message, e);
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error en clase" + GetType().Name + "<getProveedorSRISec> : " + e.Message, e);
            }
            finally
            {
                // The reader is null if executeQuery threw, so it is closed only when it was
                // actually opened.
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return (iSecuencial);
        }

        public override void truncate()
        {
            var command = "truncate table " + "reprosri";
            truncate(command);
        }
    }
}
