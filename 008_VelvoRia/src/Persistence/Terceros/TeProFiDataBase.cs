/*
 * Maps one teprofi row to four fields and writes it back with insert, update and delete statements
 * built as text. A row is identified by PRRCOD together with PRRFIEM, so both must be set before
 * read, exists, update, delete or Lock, since each of these builds its where clause from
 * getWhereCondition. load fills all four fields from the reader's current row, which is how
 * TeProFiDataBaseContainer turns each query result row into an element.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data.Common;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using VelvoRia.Config;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Terceros {
    public class TeProFiDataBase : GenericDataBaseElement {
        private int PRRCOD;
        private string PRRFIEM;
        private string PRRCIFPC;
        private string PRREDOM;
    
        public TeProFiDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {
        }

        public bool read() {
            string sql = "select * from teprofi where " + getWhereCondition();
            return read(sql);
        }

        public bool exists() {
            string sql = "select * from teprofi where " + getWhereCondition();
            return exists(sql);
        }
        
        internal override void load(NotNullDataReader reader) {
            PRRCOD = reader.GetInt32("PRRCOD");
            PRRFIEM = reader.GetString("PRRFIEM");
            PRRCIFPC = reader.GetString("PRRCIFPC");
            PRREDOM = reader.GetString("PRREDOM");
        }
    
        public override void write() {
            // Each text value goes through Converter.fixString before being placed inside single
            // quotes, so quotes in the value are escaped in the way the configured database
            // expects.
            string sql = "insert into teprofi(PRRCOD,PRRFIEM,PRRCIFPC,PRREDOM) values (" + NumberUtil.toString(PRRCOD) + ",'" + Converter.fixString(PRRFIEM) + "','" + Converter.fixString(PRRCIFPC) + "','" + Converter.fixString(PRREDOM) + "')";
            write(sql);
        }
   
        public override void update() {
            // The where clause is built from the same fields as the set clause, so the row changed
            // is the one whose key equals the current PRRCOD and PRRFIEM. Calling a key setter
            // before update therefore makes update target a different row, not rename the loaded
            // one.
            string sql = "update teprofi set PRRCOD = " + NumberUtil.toString(PRRCOD) + ", PRRFIEM = '" + Converter.fixString(PRRFIEM) + "', PRRCIFPC = '" + Converter.fixString(PRRCIFPC) + "', PRREDOM = '" + Converter.fixString(PRREDOM) + "' where " + getWhereCondition();
            update(sql);
        }
    
        public override void delete() {
            string sql = "delete from teprofi where " + getWhereCondition();
            delete(sql);
        }
        
        public bool Lock() {
            // for update nowait locks the matched row until the transaction ends. If another
            // session already holds that lock, the database reports an error at once instead of
            // waiting.
            string sql = "select * from teprofi where " + getWhereCondition() + " for update nowait";
            return read(sql);
        }

        public string getWhereCondition() {
            string sql = "PRRCOD = " + NumberUtil.toString(PRRCOD) + " and PRRFIEM = '" + Converter.fixString(PRRFIEM) + "'";
            return sql;
        }
        
        public void setPRRCOD(int PRRCOD) {
            this.PRRCOD = PRRCOD;
        }
        
        public void setPRRFIEM(string PRRFIEM) {
            this.PRRFIEM = PRRFIEM;
        }
        
        public void setPRRCIFPC(string PRRCIFPC) {
            this.PRRCIFPC = PRRCIFPC;
        }
        
        public void setPRREDOM(string PRREDOM) {
            this.PRREDOM = PRREDOM;
        }
        
        public int getPRRCOD() {
            return PRRCOD;
        }
        
        public string getPRRFIEM() {
            return PRRFIEM;
        }
        
        public string getPRRCIFPC() {
            return PRRCIFPC;
        }
        
        public string getPRREDOM() {
            return PRREDOM;
        }
    }
}
