/*
 * Reads sets of gestru4 rows into GEstru4DataBase elements, and can empty the table. The ways to
 * read are every row, a prefix search across the ten columns, and the rows whose gestru1 parent
 * has a given GeEmp. Each one builds SQL and hands it to the inherited read(sql). load then
 * creates one element per reader row, and each element gets this container's dataBaseAccess.
 */
using System;
using System.Linq;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Estructuras
{
    /// <summary>
    /// <p>Title: GEstru4DataBaseContainer </p>
    /// <p>Description: Prototype In Relation Persistence</p>
    /// </summary>
    public class GEstru4DataBaseContainer : GenericDataBaseContainer
    {
        public GEstru4DataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string sql = "select * from gestru4";
            read(sql);
        }

        public void readByDesc(String searchText, int rows)
        {
            String sql = "select * from gestru4";
            // A null searchText throws, and an empty one returns every row. Otherwise a row
            // matches when any of the ten columns starts with the text. The comparison is a plain
            // like with no upper-casing, so case handling is left to the database.
            if (searchText.Length > 0)
            {
                sql = sql + " where GeCod1 like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GECod2 like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GECod3 like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GECod4 like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GEDes4 like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GE4Cta like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GE4CtaD like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GE4FPCod like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GE4FPDes like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GE4ICod like '" + Converter.fixString(searchText) + "%'";
            }

            // The search adds no order by. A positive count goes to DBFormatter.selectTopRows, and
            // zero or a negative count leaves the result unlimited.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            // An empty result leaves the collection without new elements.
            while (reader.Read())
            {
                GEstru4DataBase gestru4DataBase = new GEstru4DataBase(dataBaseAccess);
                gestru4DataBase.load(reader);
                Add(gestru4DataBase);
            }
        }

        public override void truncate()
        {
            String sql = "truncate table gestru4";
            truncate(sql);
        }

        public void readActualizarCtas(String codEmpresas)
        {
            // The join uses only GeCod1, so a level-four row is returned when its GeCod1 has a
            // gestru1 row with the given GEEMP. Selecting GESTRU4.* returns exactly the columns
            // that GEstru4DataBase.load reads.
            String sql = "select GESTRU4.* from GESTRU4 inner join GESTRU1 ON (GESTRU4.GECOD1 = GESTRU1.GECOD1)  where GEEMP = '" + Converter.fixString(codEmpresas) + "'";
            read(sql);
        }
    }
}
