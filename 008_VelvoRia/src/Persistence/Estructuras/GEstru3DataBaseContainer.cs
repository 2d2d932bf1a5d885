/*
 * Reads sets of gestru3 rows into GEstru3DataBase elements, and can empty the table. There are
 * three ways to read: every row, a text search across all nine columns, and the rows whose parent
 * gestru1 row belongs to one GeEmp value. Each builds SQL for the inherited read(sql). load turns
 * the reader's rows into elements that share this container's dataBaseAccess.
 */
using System;
using System.Linq;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Estructuras
{
    /// <summary>
    /// <p>Title: GEstru3DataBaseContainer </p>
    /// <p>Description: Prototype In Relation Persistence</p>
    /// </summary>
    public class GEstru3DataBaseContainer : GenericDataBaseContainer
    {
        public GEstru3DataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string sql = "select * from gestru3";
            read(sql);
        }

        public void readByDesc(String searchText, int rows)
        {
            String sql = "select * from gestru3";
            // A null searchText throws, and an empty one returns the whole table. Otherwise a row
            // matches when any of the nine columns starts with the text. For AB each column gets
            // like 'AB%', and the tests are joined with or.
            if (searchText.Length > 0)
            {
                sql = sql + " where GeCod1 like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GECod2 like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GECod3 like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GEDes3 like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GE3Cta like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GE3CtaD like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GE3FPCod like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GE3FPDes like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GE3ICod like '" + Converter.fixString(searchText) + "%'";
            }

            // No order by is added. Zero or a negative count means no row limit.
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
                GEstru3DataBase gestru3DataBase = new GEstru3DataBase(dataBaseAccess);
                gestru3DataBase.load(reader);
                Add(gestru3DataBase);
            }
        }

        public override void truncate()
        {
            String sql = "truncate table gestru3";
            truncate(sql);
        }

        public void readActualizarCtas(String codEmpresa)
        {
            // Only GeCod1 is used to link the level-three rows to gestru1, whatever GECod2 and
            // GECod3 are. GESTRU3.* keeps the joined gestru1 columns out of the result that load
            // reads.
            String sql = "select GESTRU3.* from GESTRU3 inner join GESTRU1 ON (GESTRU3.GECOD1 = GESTRU1.GECOD1) where GEEMP = '" + Converter.fixString(codEmpresa) + "'";
            read(sql);
        }
    }
}
