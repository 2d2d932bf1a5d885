/*
 * Loads lists of OBRCONTA rows into the container, one ObrContaDataBase element per row, all
 * sharing the container's dataBaseAccess. The text search matches the search text as a substring
 * of ten columns: ObrCod and all nine contact columns, but not ObrLin. The match ignores case and
 * the accented capitals listed in the translate calls. countByFilter and readByFilterAndPagination
 * repeat the same filter that readByDesc uses, so that a count and the pages read for the same
 * text cover the same rows. load turns each query result into elements by reading the rows in
 * sequence.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra.Obras
{
    public class ObrContaDataBaseContainer : GenericDataBaseContainer
    {
        public ObrContaDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        #region Métodos del tipo select * from

        /// <summary>
        /// Reads every OBRCONTA row with no filter and no ordering.
        /// </summary>
        public override void read()
        {
            string sql = "select * from OBRCONTA";
            read(sql);
        }
		
		/// <summary>
		/// searchText must not be null, because its Length is read. rows limits how many rows come
		/// back only when it is greater than zero.
		/// </summary>
		public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from OBRCONTA";
            // An empty search text leaves the query without a where clause, so every row
            // qualifies.
            if (searchText.Length > 0)
            {
                // Both sides are upper-cased, then Á, É, Í, Ó, Ú, Ü and Ñ are mapped to A, E, I,
                // O, U, U and N. Searching josé therefore becomes %JOSE% and matches a column
                // holding Jose. The % on each side makes this a substring match.
                sql += " where translate(upper(ObrCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCNom),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCCar),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCTel),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCMail),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCTelM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCFax),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCSec),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCSecT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCSecE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // DBFormatter.selectTopRows rewrites the query to cap the result at rows. Zero or a
            // negative value skips the cap.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }
        
        /// <summary>
        /// Loads every contact line of one work, sorted by line number.
        /// </summary>
        public void readByObra(string codObra)
        {
            string sql = "select * from OBRCONTA where obrcod = '" + Converter.fixString(codObra) + "' order by obrlin";
            read(sql);
        }

        #endregion

        /// <summary>
        /// Counts the rows matching the same filter as readByDesc and readByFilterAndPagination, so
        /// any change to the filter has to be made in all three.
        /// </summary>
        public int countByFilter(string searchText)
        {
            string sql = "select count(*) as cantidad from OBRCONTA";
            if (searchText.Length > 0)
            {
                sql += " where translate(upper(ObrCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCNom),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCCar),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCTel),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCMail),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCTelM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCFax),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCSec),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCSecT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCSecE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // The count is read back through the column alias cantidad given in the select, so the
            // alias and this name must match.
            return readInt(sql, "cantidad");
        }

        /// <summary>
        /// Applies the shared filter, then lets readPagination choose the rows between begin and
        /// end.
        /// </summary>
        public void readByFilterAndPagination(string searchText, int begin, int end)
        {
            string sql = "select * from OBRCONTA";
            if (searchText.Length > 0)
            {
                sql += " where translate(upper(ObrCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCNom),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCCar),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCTel),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCMail),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCTelM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCFax),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCSec),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCSecT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ObrCSecE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            readPagination(sql, begin, end);
        }

        /// <summary>
        /// Advances the reader to its end, building one element per row from that row's columns and
        /// adding it to the container.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                ObrContaDataBase obrContaDataBase = new ObrContaDataBase(dataBaseAccess);
                obrContaDataBase.load(reader);

                Add(obrContaDataBase);
            }
        }
        #region Truncate
        /// <summary>
        /// Empties the whole OBRCONTA table.
        /// </summary>
        public override void truncate()
        {
            string sql = "truncate table OBRCONTA";
            truncate(sql);
        }
        #endregion
    }
}
