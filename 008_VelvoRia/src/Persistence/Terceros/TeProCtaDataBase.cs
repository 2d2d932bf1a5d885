/*
 * Maps one row of table teprocta to fourteen fields and builds the SQL that reads, checks,
 * inserts, updates, deletes and locks it. The key is PRRCOD with PRRCIEM. getWhereCondition builds
 * the WHERE clause from their current values, and every single-row statement ends with it, so both
 * setters must be called first. load fills all fields from a reader row by column name, and write
 * and update send all of them back. Text values are quoted after Converter.fixString, and numbers
 * are written unquoted through NumberUtil.toString. The remaining methods are plain getters and
 * setters.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Terceros
{
    public class TeProCtaDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// PRRCOD and PRRCIEM together form the key used by getWhereCondition; the other twelve
        /// fields are data only.
        /// </summary>
        private int PRRCOD;
        private string PRRCIEM;
        /// <summary>
        /// Held as long, like the two decimals below, to match the GetInt64 and GetDecimal reads in
        /// load.
        /// </summary>
        private long PRRCICO;
        private string PRRCIVAC;
        private decimal PRRCIRET;
        private decimal PRRCIRETF;
        private string PRRCIFPC;
        private string PRRCBANC;
        private string PRRCAGEC;
        private string PRRCDC;
        private string PRRCCTAB;
        private string PRRCIBPA;
        private string PRRCIBDC;
        private string PRRCBIC;

        public TeProCtaDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Returns the base read result for the select by PRRCOD and PRRCIEM.
        /// </summary>
        public bool read()
        {
            string sql = "select * from teprocta where " + getWhereCondition();
            return read(sql);
        }

        /// <summary>
        /// Uses the same select as read but passes it to the base exists, which gives back a bool.
        /// </summary>
        public bool exists()
        {
            string sql = "select * from teprocta where " + getWhereCondition();
            return exists(sql);
        }

        /// <summary>
        /// Each Get looks its column up by name, so the order of columns from select * does not
        /// matter, but every name used here must be present in the result.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            PRRCOD = reader.GetInt32("PRRCOD");
            PRRCIEM = reader.GetString("PRRCIEM");
            PRRCICO = reader.GetInt64("PRRCICO");
            PRRCIVAC = reader.GetString("PRRCIVAC");
            PRRCIRET = reader.GetDecimal("PRRCIRET");
            PRRCIRETF = reader.GetDecimal("PRRCIRETF");
            PRRCIFPC = reader.GetString("PRRCIFPC");
            PRRCBANC = reader.GetString("PRRCBANC");
            PRRCAGEC = reader.GetString("PRRCAGEC");
            PRRCDC = reader.GetString("PRRCDC");
            PRRCCTAB = reader.GetString("PRRCCTAB");
            PRRCIBPA = reader.GetString("PRRCIBPA");
            PRRCIBDC = reader.GetString("PRRCIBDC");
            PRRCBIC = reader.GetString("PRRCBIC");
        }

        public override void write()
        {
            // The column list and the value list must stay in the same order. PRRCOD, PRRCICO,
            // PRRCIRET and PRRCIRETF are written without quotes, and the ten text values are
            // written inside them.
            string sql = "insert into teprocta(PRRCOD,PRRCIEM,PRRCICO,PRRCIVAC,PRRCIRET,PRRCIRETF,PRRCIFPC,PRRCBANC,PRRCAGEC,PRRCDC,PRRCCTAB,PRRCIBPA,PRRCIBDC,PRRCBIC) values ("
                + NumberUtil.toString(PRRCOD) + ",'"
                + Converter.fixString(PRRCIEM) + "',"
                + NumberUtil.toString(PRRCICO) + ",'"
                + Converter.fixString(PRRCIVAC) + "',"
                + NumberUtil.toString(PRRCIRET) + ","
                + NumberUtil.toString(PRRCIRETF) + ",'"
                + Converter.fixString(PRRCIFPC) + "','"
                + Converter.fixString(PRRCBANC) + "','"
                + Converter.fixString(PRRCAGEC) + "','"
                + Converter.fixString(PRRCDC) + "','"
                + Converter.fixString(PRRCCTAB) + "','"
                + Converter.fixString(PRRCIBPA) + "','"
                + Converter.fixString(PRRCIBDC) + "','"
                + Converter.fixString(PRRCBIC) + "')";
            write(sql);
        }

        public override void update()
        {
            // Rewrites every column, the key included. The WHERE comes from the same current
            // fields, so a PRRCOD or PRRCIEM changed through its setter before update targets the
            // row with the new key rather than the one read earlier.
            string sql = "update teprocta set PRRCOD = " + NumberUtil.toString(PRRCOD)
                + ", PRRCIEM = '" + Converter.fixString(PRRCIEM)
                + "', PRRCICO = " + NumberUtil.toString(PRRCICO)
                + ", PRRCIVAC = '" + Converter.fixString(PRRCIVAC)
                + "', PRRCIRET = " + NumberUtil.toString(PRRCIRET)
                + ", PRRCIRETF = " + NumberUtil.toString(PRRCIRETF)
                + ", PRRCIFPC = '" + Converter.fixString(PRRCIFPC)
                + "', PRRCBANC = '" + Converter.fixString(PRRCBANC)
                + "', PRRCAGEC = '" + Converter.fixString(PRRCAGEC)
                + "', PRRCDC = '" + Converter.fixString(PRRCDC)
                + "', PRRCCTAB = '" + Converter.fixString(PRRCCTAB)
                + "', PRRCIBPA = '" + Converter.fixString(PRRCIBPA)
                + "', PRRCIBDC = '" + Converter.fixString(PRRCIBDC)
                + "', PRRCBIC = '" + Converter.fixString(PRRCBIC)
                + "' where " + getWhereCondition();
            update(sql);
        }

        public override void delete()
        {
            // Removes only the row that matches the current PRRCOD and PRRCIEM.
            string sql = "delete from teprocta where " + getWhereCondition();
            delete(sql);
        }

        /// <summary>
        /// Adds "for update nowait" to the read select, asking the database to lock the row and
        /// fail at once instead of waiting if another session holds it. The result is the base read
        /// result.
        /// </summary>
        public bool Lock()
        {
            string sql = "select * from teprocta where " + getWhereCondition() + " for update nowait";
            return read(sql);
        }

        /// <summary>
        /// Example: PRRCOD 15 and PRRCIEM "A1" give PRRCOD = 15 and PRRCIEM = 'A1'.
        /// </summary>
        public string getWhereCondition()
        {
            string condition = "PRRCOD = " + NumberUtil.toString(PRRCOD)
                + " and PRRCIEM = '" + Converter.fixString(PRRCIEM) + "'";
            return condition;
        }

        /// <summary>
        /// The setters and getters below only store and return fields. Nothing reaches the database
        /// until read, write, update, delete or Lock is called.
        /// </summary>
        public void setPRRCOD(int PRRCOD)
        {
            this.PRRCOD = PRRCOD;
        }

        public void setPRRCIEM(string PRRCIEM)
        {
            this.PRRCIEM = PRRCIEM;
        }

        public void setPRRCICO(long PRRCICO)
        {
            this.PRRCICO = PRRCICO;
        }

        public void setPRRCIVAC(string PRRCIVAC)
        {
            this.PRRCIVAC = PRRCIVAC;
        }

        public void setPRRCIRET(decimal PRRCIRET)
        {
            this.PRRCIRET = PRRCIRET;
        }

        public void setPRRCIRETF(decimal PRRCIRETF)
        {
            this.PRRCIRETF = PRRCIRETF;
        }

        public void setPRRCIFPC(string PRRCIFPC)
        {
            this.PRRCIFPC = PRRCIFPC;
        }

        public void setPRRCBANC(string PRRCBANC)
        {
            this.PRRCBANC = PRRCBANC;
        }

        public void setPRRCAGEC(string PRRCAGEC)
        {
            this.PRRCAGEC = PRRCAGEC;
        }

        public void setPRRCDC(string PRRCDC)
        {
            this.PRRCDC = PRRCDC;
        }

        public void setPRRCCTAB(string PRRCCTAB)
        {
            this.PRRCCTAB = PRRCCTAB;
        }

        public void setPRRCIBPA(string PRRCIBPA)
        {
            this.PRRCIBPA = PRRCIBPA;
        }

        public void setPRRCIBDC(string PRRCIBDC)
        {
            this.PRRCIBDC = PRRCIBDC;
        }

        public void setPRRCBIC(string PRRCBIC)
        {
            this.PRRCBIC = PRRCBIC;
        }

        public int getPRRCOD()
        {
            return PRRCOD;
        }

        public string getPRRCIEM()
        {
            return PRRCIEM;
        }

        public long getPRRCICO()
        {
            return PRRCICO;
        }

        public string getPRRCIVAC()
        {
            return PRRCIVAC;
        }

        public decimal getPRRCIRET()
        {
            return PRRCIRET;
        }

        public decimal getPRRCIRETF()
        {
            return PRRCIRETF;
        }

        public string getPRRCIFPC()
        {
            return PRRCIFPC;
        }

        public string getPRRCBANC()
        {
            return PRRCBANC;
        }

        public string getPRRCAGEC()
        {
            return PRRCAGEC;
        }

        public string getPRRCDC()
        {
            return PRRCDC;
        }

        public string getPRRCCTAB()
        {
            return PRRCCTAB;
        }

        public string getPRRCIBPA()
        {
            return PRRCIBPA;
        }

        public string getPRRCIBDC()
        {
            return PRRCIBDC;
        }

        public string getPRRCBIC()
        {
            return PRRCBIC;
        }
    }
}
