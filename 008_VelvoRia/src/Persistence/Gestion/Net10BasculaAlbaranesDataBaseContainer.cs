/*
 * Queries the net10basculaalbaranes table and collects its rows as Net10BasculaAlbaranesDataBase
 * elements. Each public method builds SQL text and hands it to an inherited read, readInt,
 * readPagination or truncate overload, which receives the text and runs it. The search methods
 * share the same text filter over 17 columns, and it ignores case and accents. The internal load
 * override turns every row of a NotNullDataReader into one element and adds it to this container.
 */
namespace VelvoRia.Persistence.Gestion
{
    using System;
    using VelvoRia.Persistence.Util;
    using VelvoRia.Persistence.Access;

    /// <summary>Data base container for a data base table</summary>
    public class Net10BasculaAlbaranesDataBaseContainer:GenericDataBaseContainer
    {
        /// <summary>Constructor</summary>
        /// <param name="dataBaseAccess">The data base access in charge of the database connection</param>
        public Net10BasculaAlbaranesDataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
        {
        }

        /// <summary>Reads all the records in the table</summary>
        public override void read()
        {
            // With no where clause the query returns every row of the table.
            String sqlText = "select * from net10basculaalbaranes";
            read(sqlText);
        }

        /// <summary>
        /// Reads all the records in the table filtering by description
        /// </summary>
        /// <param name="searchText">filter text</param>
        /// <param name="rows">maximum number of rows</param>
        public void readByDesc(String searchText, int rows)
        {
            // Same base query as read(); the filter and row limit below are only added when their
            // arguments call for them.
            String sqlText = "select * from net10basculaalbaranes";
            // An empty searchText adds no filter, so all rows qualify. A null searchText throws a
            // NullReferenceException here, before any SQL is built.
            if (searchText.Length > 0)
            {
                // Both sides are uppercased and then passed through translate, which maps Á, É, Í,
                // Ó, Ú, Ü and Ñ one for one onto A, E, I, O, U, U and N. For example, a search for
                // "José" becomes '%JOSE%', and it matches a column holding "jose" or "JOSÉ". The %
                // signs on both sides make this a substring match anywhere in the column.
                sqlText += " where translate(upper(BASCODIGO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                // Each later column is joined with OR and without parentheses, so a row matches if
                // any one of the 17 columns contains the text.
                sqlText += " or translate(upper(BASSDCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASALBTIP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASARTCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASARTDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASCLINOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASOBRANOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASCAMMAT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASREMMAT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASCONDNI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASCONNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(ORACODART),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(ORAAGLOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(ORACODOBR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(ORACODINMC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(ORACODINMR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(ORAINTDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            // A rows value of zero or less leaves the query unlimited.
            if (rows > 0)
            {
                // The limit is applied to the whole finished statement, after the where clause, so
                // it caps the filtered result.
                sqlText = DBFormatter.selectTopRows(sqlText, rows);
            }

            // The SQL text goes to the inherited read overload, which receives the statement that
            // selects the records.
            read(sqlText);
        }

        /// <summary>
        /// Counts all the records in the table filtering by text
        /// </summary>
        /// <param name="searchText">filter text</param>
        /// <returns>The amount of records</returns>
        public int countByFilter(String searchText)
        {
            // The count is aliased as cantidad because readInt below reads the result column by
            // that exact name, so the two strings must stay in step.
            String sqlText = "select count(*) as cantidad from net10basculaalbaranes";
            // This filter must stay identical to the one in readByFilterAndPagination, so that the
            // total matches the rows the pages return.
            if (searchText.Length > 0)
            {
                // Same accent- and case-insensitive substring test as in readByDesc, repeated over
                // the same 17 columns.
                sqlText += " where translate(upper(BASCODIGO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASSDCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASALBTIP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASARTCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASARTDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASCLINOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASOBRANOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASCAMMAT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASREMMAT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASCONDNI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASCONNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(ORACODART),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(ORAAGLOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(ORACODOBR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(ORACODINMC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(ORACODINMR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(ORAINTDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            // readInt receives the statement and the column name, and it returns the single
            // integer it reads.
            return readInt(sqlText, "cantidad");
        }

        /// <summary>
        /// Reads records in the table filtering by text and manager paginations
        /// </summary>
        /// <param name="searchText">filter text</param>
        /// <param name="begin">begining record</param>
        /// <param name="end">ending record</param>
        public void readByFilterAndPagination(String searchText, int begin, int end)
        {
            // Unlike readByDesc, this method takes no row limit. The record window is decided by
            // begin and end instead.
            String sqlText = "select * from net10basculaalbaranes";
            if (searchText.Length > 0)
            {
                // Same 17-column OR filter as countByFilter, which lets a caller compute the page
                // count from that method's result.
                sqlText += " where translate(upper(BASCODIGO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASSDCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASALBTIP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASARTCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASARTDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASCLINOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASOBRANOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASCAMMAT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASREMMAT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASCONDNI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BASCONNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(ORACODART),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(ORAAGLOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(ORACODOBR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(ORACODINMC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(ORACODINMR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(ORAINTDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            // begin and end are passed through unchanged; this method does not check their range
            // or order.
            readPagination(sqlText, begin, end);
        }

        /// <summary>Load all the records</summary>
        internal override void load(NotNullDataReader reader)
        {
            // Read() advances one row per pass and returns false after the last one, so the loop
            // makes exactly one element per row. An empty result adds nothing.
            while (reader.Read())
            {
                // Each element shares this container's dataBaseAccess, so it can run its own
                // queries later on the same access object.
                Net10BasculaAlbaranesDataBase net10BasculaAlbaranesDataBase = new Net10BasculaAlbaranesDataBase(dataBaseAccess);
                net10BasculaAlbaranesDataBase.load(reader);
                // Rows are appended; this method itself removes no entries that were already in
                // the container.
                this.Add(net10BasculaAlbaranesDataBase);
            }
        }

        /// <summary>Delete all the records of the table</summary>
        public override void truncate()
        {
            // The truncate statement empties the whole table and takes no filter, and the
            // inherited truncate overload receives the text.
            String sqlText = "truncate table net10basculaalbaranes";
            truncate(sqlText);
        }
    }
}
