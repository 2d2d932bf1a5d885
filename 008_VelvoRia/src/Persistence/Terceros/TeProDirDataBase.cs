/*
 * Maps one row of table teprodir to five fields and builds the SQL that reads, checks, inserts,
 * updates, deletes and locks it. The key is PRRCOD with PRRDICOD, and getWhereCondition turns
 * their current values into the WHERE clause that read, exists, update, delete and Lock share, so
 * those two setters must run first. load copies a reader row into the fields by column name. write
 * and update send all five back, quoting the three text fields after Converter.fixString and
 * writing the two numbers through NumberUtil.toString.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Terceros
{
    public class TeProDirDataBase : GenericDataBaseElement
    {
        private int PRRCOD;
        private string PRRDICOD;
        private string PRRDIDES;
        private string PRRDIDIR;
        /// <summary>
        /// Held as long to match the GetInt64 read in load, and written unquoted like PRRCOD.
        /// </summary>
        private long PRRDICPC;

        public TeProDirDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Returns the base read result for the select by PRRCOD and PRRDICOD.
        /// </summary>
        public bool read()
        {
            string sql = "select * from teprodir where " + getWhereCondition();
            return read(sql);
        }

        public bool exists()
        {
            string sql = "select * from teprodir where " + getWhereCondition();
            return exists(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            PRRCOD = reader.GetInt32("PRRCOD");
            PRRDICOD = reader.GetString("PRRDICOD");
            PRRDIDES = reader.GetString("PRRDIDES");
            PRRDIDIR = reader.GetString("PRRDIDIR");
            PRRDICPC = reader.GetInt64("PRRDICPC");
        }

        public override void write()
        {
            // The column and value lists must stay in step; PRRCOD and PRRDICPC are the only
            // values without quotes.
            string sql = "insert into teprodir(PRRCOD,PRRDICOD,PRRDIDES,PRRDIDIR,PRRDICPC) values ("
                + NumberUtil.toString(PRRCOD) + ",'"
                + Converter.fixString(PRRDICOD) + "','"
                + Converter.fixString(PRRDIDES) + "','"
                + Converter.fixString(PRRDIDIR) + "',"
                + NumberUtil.toString(PRRDICPC) + ")";
            write(sql);
        }

        public override void update()
        {
            // The WHERE is built from the same fields being written, so a key changed through a
            // setter before update selects the row with the new key, not the old one.
            string sql = "update teprodir set PRRCOD = " + NumberUtil.toString(PRRCOD)
                + ", PRRDICOD = '" + Converter.fixString(PRRDICOD)
                + "', PRRDIDES = '" + Converter.fixString(PRRDIDES)
                + "', PRRDIDIR = '" + Converter.fixString(PRRDIDIR)
                + "', PRRDICPC = " + NumberUtil.toString(PRRDICPC)
                + " where " + getWhereCondition();
            update(sql);
        }

        public override void delete()
        {
            string sql = "delete from teprodir where " + getWhereCondition();
            delete(sql);
        }

        /// <summary>
        /// Adds "for update nowait" so the database locks the row, or fails at once instead of
        /// waiting when another session holds it.
        /// </summary>
        public bool Lock()
        {
            string sql = "select * from teprodir where " + getWhereCondition() + " for update nowait";
            return read(sql);
        }

        /// <summary>
        /// Example: PRRCOD 9 and PRRDICOD "02" give PRRCOD = 9 and PRRDICOD = '02'.
        /// </summary>
        public string getWhereCondition()
        {
            string condition = "PRRCOD = " + NumberUtil.toString(PRRCOD)
                + " and PRRDICOD = '" + Converter.fixString(PRRDICOD) + "'";
            return condition;
        }

        public void setPRRCOD(int PRRCOD)
        {
            this.PRRCOD = PRRCOD;
        }

        public void setPRRDICOD(string PRRDICOD)
        {
            this.PRRDICOD = PRRDICOD;
        }

        public void setPRRDIDES(string PRRDIDES)
        {
            this.PRRDIDES = PRRDIDES;
        }

        public void setPRRDIDIR(string PRRDIDIR)
        {
            this.PRRDIDIR = PRRDIDIR;
        }

        public void setPRRDICPC(long PRRDICPC)
        {
            this.PRRDICPC = PRRDICPC;
        }

        public int getPRRCOD()
        {
            return PRRCOD;
        }

        public string getPRRDICOD()
        {
            return PRRDICOD;
        }

        public string getPRRDIDES()
        {
            return PRRDIDES;
        }

        public string getPRRDIDIR()
        {
            return PRRDIDIR;
        }

        public long getPRRDICPC()
        {
            return PRRDICPC;
        }
    }
}
