/*
 * Maps rows of the nivelcta table to objects and back, building every SQL statement as a plain
 * string. NivelCtaDataBase holds one row. Its read, exists, update and delete calls all reuse
 * getWhereCondition, so the key fields EMIBCOD, EjCod and EjNNro must be set before any of them
 * runs. NivelCtaDataBaseContainer runs a select, and its load walks the reader and adds one
 * element per row. getLargoCta passes the lookup to EjerciciDataBaseContainer, using the same
 * dataBaseAccess.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System.Data;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Contabilidad
{
    //----------------------------------------------------------------------------------
    // NivelCtaDataBase - DataBase Access
    //----------------------------------------------------------------------------------

    public class NivelCtaDataBase : GenericDataBaseElement
    {

        /// <summary>
        /// EMIBCOD, EjCod and EjNNro together form the key used by getWhereCondition. EjNDen and
        /// EjNLon are data columns only and never take part in matching.
        /// </summary>
        private String EMIBCOD;
        private String EjCod;
        private int EjNNro;
        private String EjNDen;
        private int EjNLon;

        public NivelCtaDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public bool read()
        {
            // The select is limited to the one row that matches the three key fields. The boolean
            // returned is whatever the base read reports for that statement.
            String sql = "select * from nivelcta where " + getWhereCondition();
            return read(sql);
        }

        public bool exists()
        {
            String sql = "select * from nivelcta where " + getWhereCondition();
            return exists(sql);
        }

        /// <summary>
        /// Columns are fetched by name, so the select * statements in this file depend on the table
        /// keeping exactly these column names. EjNNro and EjNLon are read as 32-bit integers.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            EMIBCOD = reader.GetString("EMIBCOD");
            EjCod = reader.GetString("EjCod");
            EjNNro = reader.GetInt32("EjNNro");
            EjNDen = reader.GetString("EjNDen");
            EjNLon = reader.GetInt32("EjNLon");
        }

        public override void write()
        {
            // Text values are passed through Converter.fixString and wrapped in single quotes. The
            // two integers are written unquoted through NumberUtil.toString, so an EjNNro of 3
            // appears as the bare literal 3.
            String sql = "insert into nivelcta(EMIBCOD,EjCod,EjNNro,EjNDen,EjNLon) values (" +
                "'" + Converter.fixString(EMIBCOD) + "'," +
                "'" + Converter.fixString(EjCod) + "'," +
                NumberUtil.toString(EjNNro) + "," +
                "'" + Converter.fixString(EjNDen) + "'," +
                NumberUtil.toString(EjNLon) + ")";
            write(sql);
        }

        public override void update()
        {
            // Every column is rewritten, keys included, but the where clause is built from those
            // same fields. If EMIBCOD, EjCod or EjNNro is changed before update, the statement
            // targets the row that already has the new key, not the row that was read.
            String sql = "update nivelcta set EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'" +
                    ", EjCod = '" + Converter.fixString(EjCod) + "'" +
                    ", EjNNro = " + NumberUtil.toString(EjNNro) +
                    ", EjNDen = '" + Converter.fixString(EjNDen) + "'" +
                    ", EjNLon = " + NumberUtil.toString(EjNLon) +
                    " where " + getWhereCondition();
            update(sql);
        }

        public override void delete()
        {
            String sql = "delete from nivelcta where " + getWhereCondition();
            delete(sql);
        }

        public string getWhereCondition()
        {
            // For EMIBCOD A, EjCod E1 and EjNNro 3 this yields EMIBCOD = 'A' and EjCod = 'E1' and
            // EjNNro = 3, provided fixString leaves those plain values as they are.
            String where = "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'" +
                    " and EjCod = '" + Converter.fixString(EjCod) + "'" +
                    " and EjNNro = " + NumberUtil.toString(EjNNro);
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

        public void setEjNNro(int EjNNro)
        {
            this.EjNNro = EjNNro;
        }

        public void setEjNDen(String EjNDen)
        {
            this.EjNDen = EjNDen;
        }

        public void setEjNLon(int EjNLon)
        {
            this.EjNLon = EjNLon;
        }

        public String getEMIBCOD()
        {
            return EMIBCOD;
        }

        public String getEjCod()
        {
            return EjCod;
        }

        public int getEjNNro()
        {
            return EjNNro;
        }

        public String getEjNDen()
        {
            return EjNDen;
        }

        public int getEjNLon()
        {
            return EjNLon;
        }
    }

    //----------------------------------------------------------------------------------
    // NivelCtaDataBaseContainer - DataBase Access
    //----------------------------------------------------------------------------------

    public class NivelCtaDataBaseContainer : GenericDataBaseContainer
    {
        public NivelCtaDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            String sql = "select * from nivelcta";
            read(sql);
        }

        public void readByDesc(String searchText, int rows)
        {
            String sql = "select * from nivelcta";
            
            // An empty searchText adds no where clause, so every row is read. Otherwise a row
            // matches when any of the three text columns starts with searchText.
            if (searchText.Length > 0)
            {
                sql = sql + " where EMIBCOD like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or EjCod like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or EjNDen like '" + Converter.fixString(searchText) + "%'";
            }

            // A rows value of zero or less leaves the result unlimited. A positive value wraps the
            // query through DBFormatter.selectTopRows.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        public void readByEmpresaEjercicio(String empresa, String ejercicio) 
        {
            String sql = "select * from nivelcta";
            sql = sql + " where EMIBCOD = '" + Converter.fixString(empresa) + "' and ";
            // Sorting by EjNNro returns the levels of one company and year in ascending level
            // number.
            sql = sql + "EjCod = '" + Converter.fixString(ejercicio) + "' order by EjNNro";
            read(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Each row gets its own NivelCtaDataBase that shares this container's dataBaseAccess.
            // The element fills itself through its own load and is added in reader order.
            while (reader.Read())
            {
                NivelCtaDataBase db = new NivelCtaDataBase(dataBaseAccess);
                db.load(reader);
                Add(db);
            }
        }

        public override void truncate()
        {
            // This empties the whole nivelcta table, with no company or year filter.
            String sql = "truncate table nivelcta";
            truncate(sql);
        }

        /** @name getLargoCta
      * Método que obtiene el largo ( tamaño ) de la cuenta contable
      *
       */
        public int getLargoCta(string codEmpresa, string codEjercicio)
        {
            // The length is the EjNLon of the year's own level, as the year container reads it.
            return new EjerciciDataBaseContainer(dataBaseAccess).getLargoCta(codEmpresa, codEjercicio);
        }
    }
}
