/*
 * Reads sets of gestru2 rows into GEstru2DataBase elements, and can empty the table. There are
 * four ways to read: every row, a text search, the rows whose parent gestru1 row belongs to one
 * GeEmp value, and the rows under one GeCod1. Each builds SQL for the inherited read(sql). load
 * turns the reader's rows into elements that share this container's dataBaseAccess.
 */
using System;
using System.Linq;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Estructuras
{
    /// <summary>
    /// <p>Title: GEstru2DataBaseContainer </p>
    /// <p>Description: Prototype In Relation Persistence</p>
    /// </summary>
    public class GEstru2DataBaseContainer : GenericDataBaseContainer
    {
        public GEstru2DataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string sql = "select * from gestru2";
            read(sql);
        }

        public void readByDesc(String searchText, int rows)
        {
            String sql = "select * from gestru2";
            // A null searchText throws, and an empty one returns every row. Otherwise a row
            // matches when any of its eight columns starts with the text, compared without
            // upper-casing.
            if (searchText.Length > 0)
            {
                sql = sql + " where GeCod1 like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GECod2 like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GEDes2 like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GE2Cta like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GE2CtaD like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GE2FPCod like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GE2FPDes like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or GE2ICod like '" + Converter.fixString(searchText) + "%'";
            }

            // The query has no order by. A positive count goes to DBFormatter.selectTopRows.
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
                GEstru2DataBase gestru2DataBase = new GEstru2DataBase(dataBaseAccess);
                gestru2DataBase.load(reader);
                Add(gestru2DataBase);
            }
        }

        public override void truncate()
        {
            String sql = "truncate table gestru2";
            truncate(sql);
        }

        public void readActualizarCtas(String codEmpresa)
        {
            // The join keeps only gestru2 rows whose GeCod1 has a gestru1 row with the given
            // GEEMP. Selecting GESTRU2.* keeps the result to the columns that GEstru2DataBase.load
            // reads.
            String sql = "select GESTRU2.* from GESTRU2 inner join GESTRU1 ON (GESTRU2.GECOD1 = GESTRU1.GECOD1) where GEEMP = '" + Converter.fixString(codEmpresa) + "'";
            read(sql);
        }

        public void readGastosEstructuraN2(String codigoNivel1)
        {
            // Returns the second-level rows of one GeCod1. GECOD1 is fixed by the filter, so the
            // rows are in effect ordered by GECOD2.
            String sql = "SELECT * FROM GESTRU2 WHERE GECOD1 = '" + Converter.fixString(codigoNivel1) +
                         "'ORDER BY GECOD1, GECOD2";
            read(sql);
        }
    }
}
