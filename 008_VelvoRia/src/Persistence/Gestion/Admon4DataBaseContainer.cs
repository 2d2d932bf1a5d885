/*
 * Runs SELECT statements over the admon4 table and keeps each returned row as an Admon4DataBase
 * element of the container. Each read variant only builds SQL text and passes it to the inherited
 * read, and load walks the reader, creating one element per row that shares the container's
 * dataBaseAccess. The text searches upper-case both sides and map ÁÉÍÓÚÜÑ to AEIOUUN, so searching
 * "nunez" finds "NÚÑEZ". readPagination pages through Oracle rownum, and truncate empties the
 * whole table.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Gestion
{
    /// <summary>
    /// Container for instance of the class Admon4DataBase
    /// </summary>
    public class Admon4DataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public Admon4DataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Executes the sql for getting instances of Admon4DataBase class
        /// </summary>
        public override void read()
        {
            // Every row of admon4, with no filter and no order.
            string sql = "select * from admon4";
            read(sql);
        }
        /// <summary>
        /// Get a page of rows filtered by the search text
        /// </summary>
        public void readPagination(string searchText, int begin, int end)
        {
            // Returns the matching rows ranked begin through end, both inclusive and counted from
            // 1, ordered by ADCOD1. The innermost query filters and sorts, the middle one numbers
            // the sorted rows with rownum and keeps those up to end, and the outer one drops those
            // below begin. A condition such as rownum >= 11 at one level never holds in Oracle,
            // which is why numbering and the lower bound sit in separate levels. Example: begin 11
            // and end 20 return the eleventh to twentieth matches, ten rows.
            string sql = " select ADCOD1, ADCOD2, ADCOD3, ADCOD4, AD4ULTTXT, ADDES4, ADCLI4, AD4NOM, AD4FPCOD, AD4FPDES, AD4ICOD ";
            sql += " from ";
            sql += " ( ";
            sql += "       select rownum rnum, a.* ";
            sql += "       from ( ";
            sql += "       select ADCOD1, ADCOD2, ADCOD3, ADCOD4, AD4ULTTXT, ADDES4, ADCLI4, AD4NOM, AD4FPCOD, AD4FPDES, AD4ICOD  from Admon4 ";
            // Each test keeps a row whose column, upper-cased and accent-mapped, contains the
            // search text treated the same way; the eleven tests are or-ed inside nested
            // parentheses, so any single matching column is enough. An empty searchText yields the
            // pattern '%%', which keeps every row with at least one non-null column among these.
            sql += "       where   (translate(upper(ADCOD1), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql += "       (translate(upper(ADCOD2), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql += "       (translate(upper(ADCOD3), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql += "       (translate(upper(ADCOD4), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql += "       (translate(upper(AD4ULTTXT), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql += "       (translate(upper(ADDES4), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql += "       (translate(upper(ADCLI4), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql += "       (translate(upper(AD4NOM), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql += "       (translate(upper(AD4FPCOD), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql += "       (translate(upper(AD4FPDES), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql += "       (translate(upper(AD4ICOD), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')))))))))))) ";
            sql += "       order by 1 ";
            sql += "       ) a ";
            sql += " where rownum <= " + end;
            sql += " ) ";
            sql += " where rnum >= " + begin;
            read(sql);
        }
        
        /// <summary>
        /// Retrieve objets filtered By Desc
        /// </summary>
        /// <param name="searchText"></param>
        /// <param name="rows"></param>
        public void readByDesc(string searchText, int rows)
        {
            // searchText must not be null, because its Length is read; when it is empty no where
            // clause is added and every row qualifies.
            string sql = "select * from admon4";
            if (searchText.Length > 0)
            {
                // Same accent-insensitive contains test as readPagination, or-ed across nine
                // columns; AD4ULTTXT and ADCLI4 are not searched here.
                sql += " where translate(upper(ADCOD1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ADCOD2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ADCOD3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ADCOD4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ADDES4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(AD4NOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(AD4FPCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(AD4FPDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(AD4ICOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // A positive rows value limits the result through DBFormatter.selectTopRows, while
            // zero or a negative value returns every match; no order by is added, so this SQL does
            // not fix which rows the limit keeps.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }
        /// <summary>
        /// Retrieve level 4 rows by levels 1, 2 and 3
        /// </summary>
        public void readByCostoN3(string codPrimerNivel, string codNivel2,string codNivel3)
        {
            // Exact equality on ADCOD1, ADCOD2 and ADCOD3, with no upper or translate applied,
            // unlike the searches above.
            string sql = "select * from admon4";
            sql += " where ADCOD1 = '" + Converter.fixString(codPrimerNivel) + "'";
            sql += " and ADCOD2 = '" + Converter.fixString(codNivel2) + "'";
            sql += " and ADCOD3 = '" + Converter.fixString(codNivel3) + "'";
            read(sql);
        }
        /// <summary>
        /// Instantiates a Admon4DataBase object having all data members and loads its data members from database 
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            // Reads to the end of the reader; each row becomes a new Admon4DataBase that is loaded
            // from the current row and appended with Add, so the elements keep the query's order.
            while (reader.Read())
            {
                Admon4DataBase admon4DataBase = new Admon4DataBase(dataBaseAccess);
                admon4DataBase.load(reader);
                this.Add(admon4DataBase);
            }
        }
        /// <summary>
        /// Empty the admon4 table
        /// </summary>
        public override void truncate()
        {
            // In Oracle, truncate table deletes every row of admon4 as a DDL statement, which
            // commits the open transaction and cannot be rolled back.
            string sql = "truncate table admon4";
            truncate(sql);
        }
    }
}
