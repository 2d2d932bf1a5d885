/*
 * Loads sets of PARDESCO rows into a collection of PardescoDataBase elements and runs statements
 * that change many rows at once. Each read method only builds SQL text and passes it to the
 * inherited read or readPagination. load then walks the reader and creates one element per row,
 * each sharing this container's dataBaseAccess. The search queries filter by ObrCod and TPreCod
 * and order by the three key columns, which keeps paged results in a stable order.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    public class PardescoDataBaseContainer : GenericDataBaseContainer
    {

        public PardescoDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            // Loads every row of the table, with no filter and no ordering.
            string sql = "select * from pardesco";
            read(sql);
        }


        public void readByDesc(string searchText, int rows)
        {

            string sql = "select * from pardesco";
            // With an empty search text the where clause is skipped and all rows are returned.
            // Otherwise a row matches when any of the ten columns starts with the text, since the
            // wildcard is only at the end.
            if (searchText.Length > 0)
            {
                sql = sql + " where ObrCod like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or TPreCod like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or PardesCod like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or PardesDes like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or PardesTipu like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or PardesCmed like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or PardesSubd like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or FamDesCod like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or FamSDesCod like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or PardesLog like '" + Converter.fixString(searchText) + "%'";
            }
            // A rows value of zero or less means no limit. Otherwise DBFormatter.selectTopRows
            // rewrites the finished statement.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Each pass advances the reader before reading the row and gives the row to a fresh
            // element, so an empty result adds no elements.
            while (reader.Read())
            {
                PardescoDataBase item = new PardescoDataBase(dataBaseAccess);
                item.load(reader);
                Add(item);
            }
        }

        public override void truncate()
        {
            // Empties the whole table, for every ObrCod and TPreCod.
            string sql = "truncate table pardesco";
            truncate(sql);
        }


        /// <summary>
        /// Each of the three terms is matched against its own column, anywhere in the text and
        /// ignoring case, and a row qualifies when any one term matches. An empty term becomes '%%'
        /// and so matches every non-null value in its column.
        /// </summary>
        public void readSearchDescompuesto(string sObrCod, string sTPreCod, string sParDesCod, string sParDesDes, string sParDesTipU, int rows)
        {

            string sql = "select * from pardesco";
            sql = sql + " where ObrCod = '" + Converter.fixString(sObrCod) + "'";
            sql = sql + " and TPreCod = '" + Converter.fixString(sTPreCod) + "' and (";
            sql = sql + " upper(ParDesCod) like upper('%" + Converter.fixString(sParDesCod) + "%')";
            sql = sql + " or upper(ParDesDes) like upper('%" + Converter.fixString(sParDesDes) + "%')";
            sql = sql + " or upper(ParDesTipU) like upper('%" + Converter.fixString(sParDesTipU) + "%')";
            sql += " ) order by ObrCod,TPreCod,ParDesCod";

            // selectTopRows receives the statement with its order by already appended.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);

        }

        public void readSearchDescompuestoPagination(string sObrCod, string sTPreCod, string search, int begin, int end)
        {

            string sql = "select * from pardesco";
            sql = sql + " where ObrCod = '" + Converter.fixString(sObrCod) + "'";
            sql = sql + " and TPreCod = '" + Converter.fixString(sTPreCod) + "' and (";
            sql = sql + " upper(ParDesCod) like upper('%" + Converter.fixString(search) + "%')";
            sql = sql + " or upper(ParDesDes) like upper('%" + Converter.fixString(search) + "%')";
            sql = sql + " or upper(ParDesTipU) like upper('%" + Converter.fixString(search) + "%')";
            sql += ") order by ObrCod,TPreCod,ParDesCod";
            // begin and end are passed on unchanged to the inherited readPagination, which decides
            // how they select the page.
            readPagination(sql, begin, end);

        }


        /// <summary>
        /// Same search as the overload above, narrowed by an extra condition on CapCod.
        /// </summary>
        public void readSearchDescompuestoPagination(string sObrCod, string sTPreCod, string sCapCod, string search, int begin, int end)
        {

            string sql = "select * from pardesco";
            sql = sql + " where ObrCod = '" + Converter.fixString(sObrCod) + "'";
            sql = sql + " and TPreCod = '" + Converter.fixString(sTPreCod) + "'";
            sql = sql + " and CapCod = '" + Converter.fixString(sCapCod) + "' and (";
            sql = sql + " upper(ParDesCod) like upper('%" + Converter.fixString(search) + "%')";
            sql = sql + " or upper(ParDesDes) like upper('%" + Converter.fixString(search) + "%')";
            sql = sql + " or upper(ParDesTipU) like upper('%" + Converter.fixString(search) + "%')";
            sql += " ) order by ObrCod,TPreCod,ParDesCod";
            readPagination(sql, begin, end);

        }


        public void delete(string sObrCod, string sTpreCod)
        {

            string strSQL = "DELETE FROM PARDESCO " +
                    "WHERE OBRCOD = '" + Converter.fixString(sObrCod) + "' AND TPRECOD = '" + Converter.fixString(sTpreCod) + "'";

            // Removes every row that has both the given ObrCod and TPreCod.
            delete(strSQL);

        }


        public void convertirAVenta(string sObrCod, string sTpreCod)
        {

            // In a single UPDATE every right-hand side sees the row's old values, so PARDESPV2
            // gets the old PARDESPC2 even though PARDESPC2 is zeroed in the same statement.
            // Example: PC2 12.50 and PV2 0 become PV2 12.50 and PC2 0, and running it again sets
            // PV2 to 0.
            string strSQL = "UPDATE PARDESCO SET PARDESPV2=PARDESPC2, PARDESPC2=0 " +
                    "WHERE OBRCOD = '" + Converter.fixString(sObrCod) + "' AND TPRECOD = '" + Converter.fixString(sTpreCod) + "'";

            update(strSQL);

        }



    }
}
