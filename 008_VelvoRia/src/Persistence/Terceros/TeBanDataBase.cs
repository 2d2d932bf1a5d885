/*
 * Maps one row of the teban table, whose six columns are held in private fields that have matching
 * get and set methods. load fills the fields from a reader positioned on a row. write, update and
 * delete build their SQL from the field values and pass it to the base class. read and exists run
 * the same select on the current BARCOD, which getWhereCondition turns into the key filter. BARCOD
 * has to be set before read, exists, update or delete is called, because those statements all find
 * the row by this code.
 */
#region

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

#endregion

namespace VelvoRia.Persistence.Terceros
{
    public class TeBanDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// BARCOD is the key that every where clause here is built on; the other five fields are
        /// written and updated but are never used to find a row.
        /// </summary>
        private int BARCOD;
        private string BARDEN;
        private string BARBANC;
        private string BARAGEC;
        private int BARCONT;
        private int CONTCOD;

        public TeBanDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Runs the key select through the base read, which fills the fields from the row it finds
        /// and returns the bool result.
        /// </summary>
        public bool read()
        {
            var sql = "select * from teban where " + getWhereCondition();
            return read(sql);
        }

        /// <summary>
        /// Uses the same key select as read, but hands it to the base exists.
        /// </summary>
        public bool exists()
        {
            var sql = "select * from teban where " + getWhereCondition();
            return exists(sql);
        }

        /// <summary>
        /// Reads each column by name, so the order of columns in a select * makes no difference.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            BARCOD = reader.GetInt32("BARCOD");
            BARDEN = reader.GetString("BARDEN");
            BARBANC = reader.GetString("BARBANC");
            BARAGEC = reader.GetString("BARAGEC");
            BARCONT = reader.GetInt32("BARCONT");
            CONTCOD = reader.GetInt32("CONTCOD");
        }

        public override void write()
        {
            var command = "insert into " + "teban" + "(BARCOD,BARDEN,BARBANC,BARAGEC,BARCONT,CONTCOD) values (";
            // The three text columns are passed through Converter.fixString and wrapped in single
            // quotes, while the three int columns go through NumberUtil.toString with no quotes.
            command = command + NumberUtil.toString(BARCOD) + "," + "'" + Converter.fixString(BARDEN) + "'" + "," + "'" + Converter.fixString(BARBANC) + "'" + "," + "'" + Converter.fixString(BARAGEC) + "'" + "," + NumberUtil.toString(BARCONT) + "," + NumberUtil.toString(CONTCOD) + ")";
            write(command);
        }

        public override void update()
        {
            // BARCOD appears in both the set list and the where clause, and both take the current
            // field value, so the field must still hold the code of the row already stored for
            // this update to find it.
            var command = "update " + "teban" + " set " + "BARCOD" + " = " + NumberUtil.toString(BARCOD) + ", " + "BARDEN" + " = " + "'" + Converter.fixString(BARDEN) + "', " + "BARBANC" + " = " + "'" + Converter.fixString(BARBANC) + "', " + "BARAGEC" + " = " + "'" + Converter.fixString(BARAGEC) + "', " + "BARCONT" + " = " + NumberUtil.toString(BARCONT) + ", " + "CONTCOD" + " = " + NumberUtil.toString(CONTCOD) + " " + "where " + getWhereCondition();
            update(command);
        }

        public override void delete()
        {
            var command = "delete from " + "teban" + " where " + getWhereCondition();
            delete(command);
        }

        /// <summary>
        /// Gives an equality test on BARCOD with a trailing space, for example "BARCOD = 5 ", and
        /// the callers place it after " where ".
        /// </summary>
        public string getWhereCondition()
        {
            var sql = "" + "BARCOD" + " = " + NumberUtil.toString(BARCOD) + " ";
            return sql;
        }

        public void setBARCOD(int BARCOD)
        {
            this.BARCOD = BARCOD;
        }

        public void setBARDEN(string BARDEN)
        {
            this.BARDEN = BARDEN;
        }

        public void setBARBANC(string BARBANC)
        {
            this.BARBANC = BARBANC;
        }

        public void setBARAGEC(string BARAGEC)
        {
            this.BARAGEC = BARAGEC;
        }

        public void setBARCONT(int BARCONT)
        {
            this.BARCONT = BARCONT;
        }

        public void setCONTCOD(int CONTCOD)
        {
            this.CONTCOD = CONTCOD;
        }

        public int getBARCOD()
        {
            return BARCOD;
        }

        public string getBARDEN()
        {
            return BARDEN;
        }

        public string getBARBANC()
        {
            return BARBANC;
        }

        public string getBARAGEC()
        {
            return BARAGEC;
        }

        public int getBARCONT()
        {
            return BARCONT;
        }

        public int getCONTCOD()
        {
            return CONTCOD;
        }
    }
}
