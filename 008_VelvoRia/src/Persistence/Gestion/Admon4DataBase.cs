/*
 * Holds one admon4 row in memory and moves it to and from the table through SQL text built from
 * its fields. ADCOD1 to ADCOD4 form the key: read, exists, update, delete and Lock all filter with
 * getWhereCondition, so the four key setters must be called first. load copies a reader row into
 * every field, and write inserts all eleven columns. Other values travel only through the setters
 * and getters, and nothing reaches the database until one of the SQL methods runs.
 */
using System;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Gestion {
    /// <summary>
    /// get the row from admon4 table with PK ADCOD1,ADCOD2,ADCOD3,ADCOD4
    /// </summary>
    public class Admon4DataBase: GenericDataBaseElement {
        /// <summary>
        /// Key columns. The set and where clauses of update both take the key from these fields, so
        /// update never changes a key. Changing a key field instead makes update or delete target a
        /// different row.
        /// </summary>
        private String ADCOD1;
        private String ADCOD2;
        private String ADCOD3;
        private String ADCOD4;
        /// <summary>
        /// The int columns are written unquoted through NumberUtil.toString, while the string
        /// columns are quoted after Converter.fixString.
        /// </summary>
        private int AD4ULTTXT;
        private String ADDES4;
        private int ADCLI4;
        private String AD4NOM;
        private String AD4FPCOD;
        private String AD4FPDES;
        private String AD4ICOD;

        public Admon4DataBase(DataBaseAccess dataBaseAccess):
            base(dataBaseAccess)
        {}

        /// <summary>
        /// Returns whatever the base read reports for the key built from the current ADCOD fields,
        /// and fills the fields through load.
        /// </summary>
        public bool read() {
            String sql = "select * from admon4 where " + getWhereCondition();
            return read(sql);
        }

        /// <summary>
        /// Uses the same key condition as read, but leaves the fields as they are.
        /// </summary>
        public bool exists() {
            String sql = "select * from admon4 where " + getWhereCondition();
            return exists(sql);
        }

        /// <summary>
        /// Columns are fetched by name, so the column order of "select *" does not matter.
        /// </summary>
        internal override void load(NotNullDataReader reader) {
            ADCOD1 = reader.GetString("ADCOD1");
            ADCOD2 = reader.GetString("ADCOD2");
            ADCOD3 = reader.GetString("ADCOD3");
            ADCOD4 = reader.GetString("ADCOD4");
            AD4ULTTXT = reader.GetInt32("AD4ULTTXT");
            ADDES4 = reader.GetString("ADDES4");
            ADCLI4 = reader.GetInt32("ADCLI4");
            AD4NOM = reader.GetString("AD4NOM");
            AD4FPCOD = reader.GetString("AD4FPCOD");
            AD4FPDES = reader.GetString("AD4FPDES");
            AD4ICOD = reader.GetString("AD4ICOD");
        }

        public override void write() {
            // Column and value lists must stay in the same order. Adding a column means changing
            // this statement, update, load, and the accessors together.
            String sql = "insert into admon4(ADCOD1,ADCOD2,ADCOD3,ADCOD4,AD4ULTTXT,ADDES4,ADCLI4,AD4NOM,AD4FPCOD,AD4FPDES,AD4ICOD) values ('" + Converter.fixString(ADCOD1) + "','" + Converter.fixString(ADCOD2) + "','" + Converter.fixString(ADCOD3) + "','" + Converter.fixString(ADCOD4) + "'," + NumberUtil.toString(AD4ULTTXT) + ",'" + Converter.fixString(ADDES4) + "'," + NumberUtil.toString(ADCLI4) + ",'" + Converter.fixString(AD4NOM) + "','" + Converter.fixString(AD4FPCOD) + "','" + Converter.fixString(AD4FPDES) + "','" + Converter.fixString(AD4ICOD) + "')";
            write(sql);
        }

        public override void update() {
            // Every column is rewritten from the fields, so fields left unset after a read are
            // written back as well.
            String sql = "update admon4 set ADCOD1 = '" + Converter.fixString(ADCOD1) + "', ADCOD2 = '" + Converter.fixString(ADCOD2) + "', ADCOD3 = '" + Converter.fixString(ADCOD3) + "', ADCOD4 = '" + Converter.fixString(ADCOD4) + "', AD4ULTTXT = " + NumberUtil.toString(AD4ULTTXT) + ", ADDES4 = '" + Converter.fixString(ADDES4) + "', ADCLI4 = " + NumberUtil.toString(ADCLI4) + ", AD4NOM = '" + Converter.fixString(AD4NOM) + "', AD4FPCOD = '" + Converter.fixString(AD4FPCOD) + "', AD4FPDES = '" + Converter.fixString(AD4FPDES) + "', AD4ICOD = '" + Converter.fixString(AD4ICOD) + "' where " + getWhereCondition();
            update(sql);
        }

        public override void delete() {
            String sql = "delete from admon4 where " + getWhereCondition();
            delete(sql);
        }
		
        public bool Lock() {
            // "for update nowait" locks the matched row for the current transaction and fails at
            // once, rather than waiting, if another session already holds the lock. The result is
            // read's bool, and the row's values are loaded into the fields.
            String sql = "select * from admon4 where " + getWhereCondition() + " for update nowait";
            return read(sql);
        }

        /// <summary>
        /// Builds the text "ADCOD1 = '…' and ADCOD2 = '…' and ADCOD3 = '…' and ADCOD4 = '…'" from
        /// the current key fields, each passed through Converter.fixString. It is public, so
        /// callers can reuse the same row filter.
        /// </summary>
        public String getWhereCondition() {
            String sql = "ADCOD1 = '" + Converter.fixString(ADCOD1) + "' and ADCOD2 = '" + Converter.fixString(ADCOD2) + "' and ADCOD3 = '" + Converter.fixString(ADCOD3) + "' and ADCOD4 = '" + Converter.fixString(ADCOD4) + "'";
            return sql;
        }

        /// <summary>
        /// The setters only assign fields. They do not touch the database.
        /// </summary>
        public void setADCOD1(String ADCOD1) {
            this.ADCOD1 = ADCOD1;
        }
        public void setADCOD2(String ADCOD2) {
            this.ADCOD2 = ADCOD2;
        }
        public void setADCOD3(String ADCOD3) {
            this.ADCOD3 = ADCOD3;
        }
        public void setADCOD4(String ADCOD4) {
            this.ADCOD4 = ADCOD4;
        }
        public void setAD4ULTTXT(int AD4ULTTXT) {
            this.AD4ULTTXT = AD4ULTTXT;
        }
        public void setADDES4(String ADDES4) {
            this.ADDES4 = ADDES4;
        }
        public void setADCLI4(int ADCLI4) {
            this.ADCLI4 = ADCLI4;
        }
        public void setAD4NOM(String AD4NOM) {
            this.AD4NOM = AD4NOM;
        }
        public void setAD4FPCOD(String AD4FPCOD) {
            this.AD4FPCOD = AD4FPCOD;
        }
        public void setAD4FPDES(String AD4FPDES) {
            this.AD4FPDES = AD4FPDES;
        }
        public void setAD4ICOD(String AD4ICOD) {
            this.AD4ICOD = AD4ICOD;
        }

        /// <summary>
        /// The getters return what load or the setters last stored.
        /// </summary>
        public String getADCOD1() {
            return ADCOD1;
        }
        public String getADCOD2() {
            return ADCOD2;
        }
        public String getADCOD3() {
            return ADCOD3;
        }
        public String getADCOD4() {
            return ADCOD4;
        }
        public int getAD4ULTTXT() {
            return AD4ULTTXT;
        }
        public String getADDES4() {
            return ADDES4;
        }
        public int getADCLI4() {
            return ADCLI4;
        }
        public String getAD4NOM() {
            return AD4NOM;
        }
        public String getAD4FPCOD() {
            return AD4FPCOD;
        }
        public String getAD4FPDES() {
            return AD4FPDES;
        }
        public String getAD4ICOD() {
            return AD4ICOD;
        }
    }
}
