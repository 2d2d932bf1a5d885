/*
 * Maps rows of the relcta1 table to objects and back through SQL strings. Every column is text,
 * and all four of them (EMIBCOD, EjCod, CtaRel and CtaDet) make up the key that getWhereCondition
 * builds. A row can therefore only be found by giving its complete content.
 * RelCta1DataBaseContainer loads one element per selected row and supports prefix search on all
 * four columns.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;


namespace VelvoRia.Persistence.Contabilidad
{
    //----------------------------------------------------------------------------------
    // RelCta1DataBase - DataBase Access
    //----------------------------------------------------------------------------------

    public class RelCta1DataBase : GenericDataBaseElement
    {

        /// <summary>
        /// All four fields belong to the key, so two rows differ only when at least one of these
        /// values differs.
        /// </summary>
        private String EMIBCOD;
        private String EjCod;
        private String CtaRel;
        private String CtaDet;

        public RelCta1DataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public bool read()
        {
            // Because the key covers every column, this read succeeds only when all four fields
            // already hold the row's exact values.
            String sql = "select * from relcta1 where " + getWhereCondition();
            return read(sql);
        }

        public bool exists()
        {
            String sql = "select * from relcta1 where " + getWhereCondition();
            return exists(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            EMIBCOD = reader.GetString("EMIBCOD");
            EjCod = reader.GetString("EjCod");
            CtaRel = reader.GetString("CtaRel");
            CtaDet = reader.GetString("CtaDet");
        }

        public override void write()
        {
            // Every value is quoted after Converter.fixString, since no column here is numeric.
            String sql = "insert into relcta1(EMIBCOD,EjCod,CtaRel,CtaDet) values (" +
                "'" + Converter.fixString(EMIBCOD) + "'," +
                "'" + Converter.fixString(EjCod) + "'," +
                "'" + Converter.fixString(CtaRel) + "'," +
                "'" + Converter.fixString(CtaDet) + "')";
            write(sql);
        }

        public override void update()
        {
            // Each column is set from its field and matched on the same fields in the where
            // clause. Changing any field before update therefore aims the statement at a row that
            // already holds the new values.
            String sql = "update relcta1 set EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'" +
                    ", EjCod = '" + Converter.fixString(EjCod) + "'" +
                    ", CtaRel = '" + Converter.fixString(CtaRel) + "'" +
                    ", CtaDet = '" + Converter.fixString(CtaDet) + "'" +
                    " where " + getWhereCondition();
            update(sql);
        }

        public override void delete()
        {
            String sql = "delete from relcta1 where " + getWhereCondition();
            delete(sql);
        }

        public string getWhereCondition()
        {
            // CtaDet is the fourth condition. A CtaRel with several CtaDet values forms several
            // rows, each removed or found separately.
            String where = "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'" +
                    " and EjCod = '" + Converter.fixString(EjCod) + "'" +
                    " and CtaRel = '" + Converter.fixString(CtaRel) + "'" +
                    " and CtaDet = '" + Converter.fixString(CtaDet) + "'";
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

        public void setCtaDet(String CtaDet)
        {
            this.CtaDet = CtaDet;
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

        public String getCtaDet()
        {
            return CtaDet;
        }
    }

    //----------------------------------------------------------------------------------
    // RelCta1DataBaseContainer - DataBase Access
    //----------------------------------------------------------------------------------

    public class RelCta1DataBaseContainer : GenericDataBaseContainer
    {
        public RelCta1DataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            String sql = "select * from relcta1";
            read(sql);
        }

        public void readByDesc(String searchText, int rows)
        {
            String sql = "select * from relcta1";
            
            // An empty searchText reads every row. Otherwise a row matches when any of the four
            // columns starts with searchText.
            if (searchText.Length > 0)
            {
                sql = sql + " where EMIBCOD like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or EjCod like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or CtaRel like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or CtaDet like '" + Converter.fixString(searchText) + "%'";
            }

            // Zero or a negative rows means no limit. A positive value goes through
            // DBFormatter.selectTopRows.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            // One RelCta1DataBase is created per reader row with the shared dataBaseAccess, filled
            // by its own load and added in order.
            while (reader.Read())
            {
                RelCta1DataBase db = new RelCta1DataBase(dataBaseAccess);
                db.load(reader);
                Add(db);
            }
        }

        public override void truncate()
        {
            // This empties relcta1 entirely.
            String sql = "truncate table relcta1";
            truncate(sql);
        }
    }
}
