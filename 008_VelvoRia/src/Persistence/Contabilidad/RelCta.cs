/*
 * Maps rows of the relcta table to objects and back through SQL strings. RelCtaDataBase holds one
 * row, and its read, exists, update and delete all use getWhereCondition on EMIBCOD, EjCod and
 * CtaRel. CtaNiv is carried as a plain integer column. RelCtaDataBaseContainer runs a select and
 * its load adds one element per reader row.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.Contabilidad
{
    //----------------------------------------------------------------------------------
    // RelCtaDataBase - DataBase Access
    //----------------------------------------------------------------------------------

    public class RelCtaDataBase : GenericDataBaseElement
    {

        /// <summary>
        /// EMIBCOD, EjCod and CtaRel are the key. CtaNiv is the only non-key column and the only
        /// numeric one.
        /// </summary>
        private String EMIBCOD;
        private String EjCod;
        private String CtaRel;
        private int CtaNiv;

        public RelCtaDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public bool read()
        {
            String sql = "select * from relcta where " + getWhereCondition();
            return read(sql);
        }

        public bool exists()
        {
            String sql = "select * from relcta where " + getWhereCondition();
            return exists(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            EMIBCOD = reader.GetString("EMIBCOD");
            EjCod = reader.GetString("EjCod");
            CtaRel = reader.GetString("CtaRel");
            CtaNiv = reader.GetInt32("CtaNiv");
        }

        public override void write()
        {
            // The three codes are quoted after Converter.fixString. CtaNiv is written as a bare
            // number through NumberUtil.toString.
            String sql = "insert into relcta(EMIBCOD,EjCod,CtaRel,CtaNiv) values (" +
                "'" + Converter.fixString(EMIBCOD) + "'," +
                "'" + Converter.fixString(EjCod) + "'," +
                "'" + Converter.fixString(CtaRel) + "'," +
                NumberUtil.toString(CtaNiv) + ")";
            write(sql);
        }

        public override void update()
        {
            // The key columns are reassigned from the same fields that the where clause uses.
            // Changing EMIBCOD, EjCod or CtaRel before update points the statement at the row with
            // the new key.
            String sql = "update relcta set EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'" +
                    ", EjCod = '" + Converter.fixString(EjCod) + "'" +
                    ", CtaRel = '" + Converter.fixString(CtaRel) + "'" +
                    ", CtaNiv = " + NumberUtil.toString(CtaNiv) +
                    " where " + getWhereCondition();
            update(sql);
        }

        public override void delete()
        {
            String sql = "delete from relcta where " + getWhereCondition();
            delete(sql);
        }

        public string getWhereCondition()
        {
            // For EMIBCOD A, EjCod E1 and CtaRel 10 this gives EMIBCOD = 'A' and EjCod = 'E1' and
            // CtaRel = '10'. CtaNiv plays no part in matching.
            String where = "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'" +
                    " and EjCod = '" + Converter.fixString(EjCod) + "'" +
                    " and CtaRel = '" + Converter.fixString(CtaRel) + "'";
            return where;
        }

        public void setEMIBCOD(String EMIBCOD)
        {
            this.EMIBCOD = EMIBCOD;
        }

        public void setEjCod(String EjCod)
        {
            this.EjCod = EjCod;
        }

        public void setCtaRel(String CtaRel)
        {
            this.CtaRel = CtaRel;
        }

        public void setCtaNiv(int CtaNiv)
        {
            this.CtaNiv = CtaNiv;
        }

        public String getEMIBCOD()
        {
            return EMIBCOD;
        }

        public String getEjCod()
        {
            return EjCod;
        }

        public String getCtaRel()
        {
            return CtaRel;
        }

        public int getCtaNiv()
        {
            return CtaNiv;
        }
    }

    //----------------------------------------------------------------------------------
    // RelCtaDataBaseContainer - DataBase Access
    //----------------------------------------------------------------------------------

    public class RelCtaDataBaseContainer : GenericDataBaseContainer
    {
        public RelCtaDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            String sql = "select * from relcta";
            read(sql);
        }

        public void readByDesc(String searchText, int rows)
        {
            String sql = "select * from relcta";
            
            // An empty searchText reads the whole table. Otherwise a row matches when any of the
            // three key columns starts with searchText.
            if (searchText.Length > 0)
            {
                sql = sql + " where EMIBCOD like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or EjCod like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or CtaRel like '" + Converter.fixString(searchText) + "%'";
            }

            // Only a positive rows limits the result, through DBFormatter.selectTopRows.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Each reader row becomes a new RelCtaDataBase that shares this container's
            // dataBaseAccess and is added in reader order.
            while (reader.Read())
            {
                RelCtaDataBase db = new RelCtaDataBase(dataBaseAccess);
                db.load(reader);
                Add(db);
            }
        }

        public override void truncate()
        {
            // This clears relcta for every company and year.
            String sql = "truncate table relcta";
            truncate(sql);
        }
    }
}
