/*
 * Maps one row of the promplant table to an object and builds the SQL text that the inherited
 * read, exists, write, update and delete helpers run. The row is identified by all three columns
 * PROMCOD, PROMGRUVEN and CODPLANT together. Callers set those fields through the setters before
 * calling read, exists, Lock, update or delete, because getWhereCondition filters on all three.
 * load copies them back from the current reader row.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Promotora
{
    public class PromPlantDataBase : GenericDataBaseElement
    {

        private String PROMCOD;
        private String PROMGRUVEN;
        /// <summary>
        /// As an int this starts at 0, so a where condition built before setCODPLANT is called
        /// matches CODPLANT = 0.
        /// </summary>
        private int CODPLANT;

        public PromPlantDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public Boolean read()
        {
            String query = "select * from promplant where " + getWhereCondition();
            return read(query);
        }

        public Boolean exists()
        {
            String query = "select * from promplant where " + getWhereCondition();
            return exists(query);
        }

        /// <summary>
        /// Reads only the reader's current row and never advances it, so the caller must position
        /// the reader first.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            PROMCOD = reader.GetString("PROMCOD");
            PROMGRUVEN = reader.GetString("PROMGRUVEN");
            CODPLANT = reader.GetInt32("CODPLANT");
        }

        public override void write()
        {
            String query = "insert into promplant("
                                 + "PROMCOD,PROMGRUVEN,CODPLANT)"
                   + " values ('" + Converter.fixString(PROMCOD) + "','"
                                 + Converter.fixString(PROMGRUVEN) + "'," + NumberUtil.toString(CODPLANT) + ")";
            write(query);
        }

        /// <summary>
        /// The set clause and the where clause both use the same current field values. Changing a
        /// key field before calling this makes the filter look for the new values, not for the row
        /// as it was read.
        /// </summary>
        public override void update()
        {
            String query = "update promplant set"
                        + " PROMCOD = '" + Converter.fixString(PROMCOD) + "',"
                        + " PROMGRUVEN = '" + Converter.fixString(PROMGRUVEN) + "',"
                        + " CODPLANT = " + NumberUtil.toString(CODPLANT)
                        + " where " + getWhereCondition();
            update(query);
        }

        public override void delete()
        {
            String query = "delete from promplant where " + getWhereCondition();
            delete(query);
        }

        /// <summary>
        /// FOR UPDATE NOWAIT locks the matched row until the transaction ends and makes Oracle
        /// raise an error at once, instead of waiting, when another session already holds the lock.
        /// The Boolean comes from the inherited read.
        /// </summary>
        public Boolean Lock()
        {
            String query = "select * from promplant where " + getWhereCondition() + " for update nowait";
            return read(query);
        }

        /// <summary>
        /// Each string field is quoted after passing through Converter.fixString, and CODPLANT is
        /// written unquoted through NumberUtil.toString. For CODPLANT 5 the condition ends with
        /// "and CODPLANT = 5".
        /// </summary>
        public String getWhereCondition()
        {
            String whereCondition = "PROMCOD = '" + Converter.fixString(PROMCOD) + "' and"
                        + " PROMGRUVEN = '" + Converter.fixString(PROMGRUVEN) + "' and"
                        + " CODPLANT = " + NumberUtil.toString(CODPLANT);
            return whereCondition;
        }

        public void setPROMCOD(String PROMCOD)
        {
            this.PROMCOD = PROMCOD;
        }

        public void setPROMGRUVEN(String PROMGRUVEN)
        {
            this.PROMGRUVEN = PROMGRUVEN;
        }

        public void setCODPLANT(int CODPLANT)
        {
            this.CODPLANT = CODPLANT;
        }

        public String getPROMCOD()
        {
            return PROMCOD;
        }

        public String getPROMGRUVEN()
        {
            return PROMGRUVEN;
        }

        public int getCODPLANT()
        {
            return CODPLANT;
        }

    }
}
