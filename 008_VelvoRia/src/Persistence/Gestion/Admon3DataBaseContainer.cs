/*
 * Loads sets of admon3 rows into this container by building SQL text and running it through the
 * inherited read(sql); the load override turns each reader row into an Admon3DataBase element.
 * Text searches upper-case both the column and the search text and map Á, É, Í, Ó, Ú, Ü and Ñ to
 * plain letters, so "nino" matches "NIÑO". The search text is wrapped in % so it may appear
 * anywhere in a column. readPagination pages with nested rownum subqueries, readByDesc hands row
 * limiting to DBFormatter, and truncate empties the whole table.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Gestion {
    /// <summary>
    /// get all rows from admon3 table
    /// </summary>
    public class Admon3DataBaseContainer:GenericDataBaseContainer {

        public Admon3DataBaseContainer(DataBaseAccess dataBaseAccess):
            base(dataBaseAccess)
        {}

        public override void read() {
            String sql = "select * from admon3";
            read(sql);
        }

        /// <summary>
        /// The innermost query filters on ten columns and sorts by the first selected column,
        /// ADCOD1. The middle query numbers the sorted rows and keeps those up to end, and the
        /// outer query keeps rnum from begin on. Both bounds are 1-based and inclusive, so begin=11
        /// and end=20 give rows 11 to 20. An empty searchText becomes '%%', which matches any
        /// non-null value.
        /// </summary>
        public void readPagination(String searchText, int begin, int end)
        {
            String sql = " select ADCOD1, ADCOD2, ADCOD3, AD3ULTTXT, ADDES3, ADCLI3, AD3NOM, AD3FPCOD, AD3FPDES, AD3ICOD ";
            sql += " from ";
            sql += " ( ";
            sql += "       select rownum rnum, a.* ";
            sql += "       from ( ";
            sql += "       select ADCOD1, ADCOD2, ADCOD3, AD3ULTTXT, ADDES3, ADCLI3, AD3NOM, AD3FPCOD, AD3FPDES, AD3ICOD  from Admon3 ";
            sql += "       where   (translate(upper(ADCOD1), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql += "       (translate(upper(ADCOD2), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql += "       (translate(upper(ADCOD3), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql += "       (translate(upper(AD3ULTTXT), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql += "       (translate(upper(ADDES3), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql += "       (translate(upper(ADCLI3), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql += "       (translate(upper(AD3NOM), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql += "       (translate(upper(AD3FPCOD), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql += "       (translate(upper(AD3FPDES), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql += "       (translate(upper(AD3ICOD), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')))))))))))";
            // Ordering has to happen inside this subquery, because rownum is assigned before an
            // order by at the same level takes effect.
            sql += "       order by 1 ";
            sql += "       ) a ";
            // The upper bound is applied here because a rownum filter works directly with <=. A
            // bare rownum >= begin above 1 returns no rows, so the lower bound uses the stored
            // rnum column one level out.
            sql += " where rownum <= " + end;
            sql += " ) ";
            sql += " where rnum >= " + begin;

            read(sql);
        }

        /// <summary>
        /// Unlike readPagination, this method does not compare ADCLI3 or AD3ULTTXT. An empty
        /// searchText leaves out the where clause and reads every row. A rows value of 0 or less
        /// applies no limit. searchText must not be null, since its Length is read.
        /// </summary>
        public void readByDesc(String searchText, int rows) {
            String sql = "select * from admon3";
            if(searchText.Length > 0) {
                sql += " where translate(upper(ADCOD1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ADCOD2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ADCOD3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(ADDES3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(AD3NOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(AD3FPCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(AD3FPDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(AD3ICOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            if(rows > 0) {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        /// <summary>
        /// This is an exact match, with no case or accent folding. It loads every admon3 row whose
        /// ADCOD1 and ADCOD2 equal the two values.
        /// </summary>
        public void readByCostoN2(String codPrimerNivel, String codNivel2)
        {
            String sql = "select * from admon3";
            sql += " where ADCOD1 = '" + Converter.fixString(codPrimerNivel) + "'";
            sql += " and ADCOD2 = '" + Converter.fixString(codNivel2) + "'";
            read(sql);
        }

        /// <summary>
        /// Each row gets its own element, sharing this container's dataBaseAccess, and elements are
        /// added in the order the reader returns them.
        /// </summary>
        internal override void load(NotNullDataReader reader) {
            while(reader.Read()) {
                Admon3DataBase admon3 = new Admon3DataBase(dataBaseAccess);
                admon3.load(reader);
                this.Add(admon3);
            }
        }

        /// <summary>
        /// Removes all rows of admon3, not only the rows held in this container.
        /// </summary>
        public override void truncate() {
            String sql = "truncate table admon3";
            truncate(sql);
        }
    }
}
