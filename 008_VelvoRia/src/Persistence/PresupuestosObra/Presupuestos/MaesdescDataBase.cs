/*
 * Represents one maesdesc row, keyed by the three strings MaeUniBDat, MaeDesCod and MaeDAuxCod,
 * and carries two decimal values. load fills the fields from a reader by column name. read,
 * exists, update, delete and Lock all filter on getWhereCondition, built from the current field
 * values, and write inserts all five fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    public class MaesdescDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// Key fields; all three feed the where condition, so they must be set before any keyed
        /// operation.
        /// </summary>
        private string MaeUniBDat;
        private string MaeDesCod;
        private string MaeDAuxCod;
        /// <summary>
        /// Non-key values, written unquoted into SQL through NumberUtil.toString.
        /// </summary>
        private decimal MaeDAuxPV;
        private decimal MaeDAuxUni;

        public MaesdescDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public bool read()
        {
            string query = "select * from maesdesc where " + getWhereCondition();

            return read(query);
        }
        /// <summary>
        /// True when a row with the current key exists, as reported by the inherited exists.
        /// </summary>
        public bool exists()
        {
            string query = "select * from maesdesc where " + getWhereCondition();

            return exists(query);
        }

        /// <summary>
        /// Called once per row by the container with the reader already on that row.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            MaeUniBDat = reader.GetString("MaeUniBDat");
            MaeDesCod = reader.GetString("MaeDesCod");
            MaeDAuxCod = reader.GetString("MaeDAuxCod");
            MaeDAuxPV = reader.GetDecimal("MaeDAuxPV");
            MaeDAuxUni = reader.GetDecimal("MaeDAuxUni");
        }

        public override void write()
        {

            string query = "insert into maesdesc(MaeUniBDat,MaeDesCod,MaeDAuxCod,MaeDAuxPV,MaeDAuxUni) values ('" + Converter.fixString(MaeUniBDat) + "','" + Converter.fixString(MaeDesCod) + "','" + Converter.fixString(MaeDAuxCod) + "'," + NumberUtil.toString(MaeDAuxPV) + "," + NumberUtil.toString(MaeDAuxUni) + ")";

            write(query);
        }

        /// <summary>
        /// The where clause is built from the current key fields, so calling a key setter before
        /// update targets the row with the new key, not the row that was loaded.
        /// </summary>
        public override void update()
        {

            string query = "update maesdesc set MaeUniBDat = '" + Converter.fixString(MaeUniBDat) + "', MaeDesCod = '" + Converter.fixString(MaeDesCod) + "', MaeDAuxCod = '" + Converter.fixString(MaeDAuxCod) + "', MaeDAuxPV = " + NumberUtil.toString(MaeDAuxPV) + ", MaeDAuxUni = " + NumberUtil.toString(MaeDAuxUni) + " where " + getWhereCondition();

            update(query);
        }

        public override void delete()
        {
            string query = "delete from maesdesc where " + getWhereCondition();

            delete(query);
        }

        /// <summary>
        /// Same query as read with "for update nowait" appended, so the row is locked or the call
        /// fails at once.
        /// </summary>
        public bool Lock()
        {
            string query = "select * from maesdesc where " + getWhereCondition() + " for update nowait";

            return read(query);
        }

        /// <summary>
        /// Key filter shared by every single-row operation of this class.
        /// </summary>
        public string getWhereCondition()
        {
            string cond = "MaeUniBDat = '" + Converter.fixString(MaeUniBDat) + "' and MaeDesCod = '" + Converter.fixString(MaeDesCod) + "' and MaeDAuxCod = '" + Converter.fixString(MaeDAuxCod) + "'";

            return cond;
        }


        public void setMaeUniBDat(string MaeUniBDat)
        {
            this.MaeUniBDat = MaeUniBDat;
        }


        public void setMaeDesCod(string MaeDesCod)
        {
            this.MaeDesCod = MaeDesCod;
        }


        public void setMaeDAuxCod(string MaeDAuxCod)
        {
            this.MaeDAuxCod = MaeDAuxCod;
        }


        public void setMaeDAuxPV(decimal MaeDAuxPV)
        {
            this.MaeDAuxPV = MaeDAuxPV;
        }


        public void setMaeDAuxUni(decimal MaeDAuxUni)
        {
            this.MaeDAuxUni = MaeDAuxUni;
        }



        public string getMaeUniBDat()
        {
            return MaeUniBDat;
        }


        public string getMaeDesCod()
        {
            return MaeDesCod;
        }


        public string getMaeDAuxCod()
        {
            return MaeDAuxCod;
        }


        public decimal getMaeDAuxPV()
        {
            return MaeDAuxPV;
        }


        public decimal getMaeDAuxUni()
        {
            return MaeDAuxUni;
        }
    }
}
