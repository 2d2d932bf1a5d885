/*
 * Loads sets of admon2 rows into the container, one Admon2DataBase per row, and can empty the
 * table. Each read method builds a SQL string and passes it to the inherited read(String). load
 * consumes a reader and turns each row into an element that shares this container's
 * dataBaseAccess. Searches ignore case and accents because upper and translate fold both the
 * column and the pattern the same way, so "camion" matches "CAMIÓN". Paging uses nested Oracle
 * rownum queries, while readByDesc caps its rows through DBFormatter.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Gestion
{
    public class Admon2DataBaseContainer : GenericDataBaseContainer
    {
        public Admon2DataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Reads every admon2 row, with no filter and no limit.
        /// </summary>
        public override void read()
        {            
            String sqlText = "select * from admon2";
            read(sqlText);
        }

        /// <summary>
        /// Returns the matches numbered begin to end inclusive, counted from 1 in ADCOD1 order
        /// (order by 1 refers to the first selected column). The innermost query filters and sorts.
        /// The middle query numbers its rows with rownum and stops at end, and the outer query
        /// keeps rows with rnum &gt;= begin. rownum has to be applied outside the order by, or the
        /// numbering would come before the sort. Example: begin 11 and end 20 give the 11th to 20th
        /// matches, at most 10 rows.
        /// </summary>
        public void readPagination(String searchText, int begin, int end)
        {
            String sqlText = " select ADCOD1, ADCOD2, AD2ULTTXT, ADDES2, ADCLI2, AD2NOM, AD2FPCOD, AD2FPDES, AD2ICOD ";
            sqlText += " from ";
            sqlText += " ( ";
            sqlText += "       select rownum rnum, a.* ";
            sqlText += "       from ( ";
            sqlText += "       select ADCOD1, ADCOD2, AD2ULTTXT, ADDES2, ADCLI2, AD2NOM, AD2FPCOD, AD2FPDES, AD2ICOD  from Admon2 ";
            // Each of the nine column tests opens a parenthesis, and they are all closed together
            // at the end of the last test, so adding or removing a column means changing that
            // closing run. There is no empty-search branch here: an empty searchText gives the
            // pattern '%%', which matches rows where any searched column is non-null.
            sqlText += "       where   (translate(upper(ADCOD1), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sqlText += "       (translate(upper(ADCOD2), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sqlText += "       (translate(upper(AD2ULTTXT), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sqlText += "       (translate(upper(ADDES2), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sqlText += "       (translate(upper(ADCLI2), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sqlText += "       (translate(upper(AD2NOM), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sqlText += "       (translate(upper(AD2FPCOD), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sqlText += "       (translate(upper(AD2FPDES), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sqlText += "       (translate(upper(AD2ICOD), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))))))))))";

            sqlText += "       order by 1 ";
            sqlText += "       ) a ";
            sqlText += " where rownum <= " + end;
            sqlText += " ) ";
            sqlText += " where rnum >= " + begin;
            read(sqlText);
        }

        /// <summary>
        /// Adds the filter only when searchText is non-empty, and it covers seven columns:
        /// AD2ULTTXT and ADCLI2, which readPagination searches, are left out. The result is capped
        /// with DBFormatter.selectTopRows only when rows is positive, so zero or a negative value
        /// returns every match. A null searchText throws at the Length check.
        /// </summary>
        public void readByDesc(String searchText, int rows)
        {
            String sqlText = "select * from admon2";
            if (searchText.Length > 0)
            {
                sqlText = sqlText + " where translate(upper(ADCOD1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText = sqlText + " or translate(upper(ADCOD2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText = sqlText + " or translate(upper(ADDES2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText = sqlText + " or translate(upper(AD2NOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText = sqlText + " or translate(upper(AD2FPCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText = sqlText + " or translate(upper(AD2FPDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText = sqlText + " or translate(upper(AD2ICOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            if (rows > 0)
            {
                sqlText = DBFormatter.selectTopRows(sqlText, rows);
            }
            read(sqlText);
        }

        /// <summary>
        /// Loads the admon2 rows whose ADCOD1 equals codPrimerNivel exactly, with no case or accent
        /// folding.
        /// </summary>
        public void readByCostoN1(String codPrimerNivel)
        {
            String sqlText = "select * from admon2";
            sqlText = sqlText + " where ADCOD1 = '" + Converter.fixString(codPrimerNivel) + "'";
            read(sqlText);
        }

        /// <summary>
        /// Reads the reader to its end and appends one Admon2DataBase per row in reader order.
        /// Elements already in the container are not removed here.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                Admon2DataBase dao = new Admon2DataBase(this.dataBaseAccess);
                dao.load(reader);
                this.Add(dao);
            }
        }

        /// <summary>
        /// Empties the whole admon2 table, not just the elements held in this container.
        /// </summary>
        public override void truncate()
        {
            String sqlText = "truncate table admon2";
            truncate(sqlText);
        }
    }
}
