/*
 * Fills this container with Admon11DataBase items from one of three queries: the whole admon11
 * table, a prefix search over its five columns, or the rows linked to one company through ADMON1.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Contabilidad
{
    public class Admon11DataBaseContainer : GenericDataBaseContainer
    {
        public Admon11DataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        } //Admon11DataBaseContainer

        public override void read()
        {
            string sql = "select * from admon11";
            read(sql);
        }

        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from admon11";
            if (searchText.Length > 0)
            {

                // A match in any one column is enough. With "43", an ADCTACOD of "4300" matches
                // even when the other columns do not. No upper or translate is applied, unlike in
                // the CRM searches.
                sql = sql + " where ADCOD1 like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or ADFAMCOD like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or ADFAMDES like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or ADCTACOD like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or ADCTADES like '" + Converter.fixString(searchText) + "%'";
            }
            // A rows value of zero or less leaves the query unchanged. A positive count is passed
            // with the query to DBFormatter.selectTopRows.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                Admon11DataBase tmp = new Admon11DataBase(dataBaseAccess);
                tmp.load(reader);
                this.Add(tmp);
            }
        }

        public override void truncate()
        {
            string sql = "truncate table admon11";
            truncate(sql);
        }

        public void readActualizarCtas(string codEmpresa)
        {
            // Only ADMON11 columns are selected, which is what load reads. If several ADMON1 rows
            // for the company share an ADCOD1, the inner join returns each matching ADMON11 row
            // once per such match.
            string sql = "select ADMON11.* from ADMON11 inner join ADMON1 on (ADMON11.ADCOD1 = ADMON1.ADCOD1)  where ADEMP = '" + Converter.fixString(codEmpresa) + "'";
            read(sql);
        }
    } //Admon11DataBaseContainer
}
