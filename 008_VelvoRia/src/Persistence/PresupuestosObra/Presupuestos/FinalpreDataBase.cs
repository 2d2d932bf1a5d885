/*
 * Holds one finalpre row, identified by work code, budget code and line number FinLNum, and maps
 * it to and from the table. load fills the fields from a reader by column name, and the setters
 * fill them for a new or changed row. write, update, delete, read, exists and Lock all build their
 * SQL from the current field values, with getWhereCondition supplying the key filter. Strings pass
 * through Converter.fixString inside quotes, and numbers are written unquoted through
 * NumberUtil.toString.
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
    public class FinalpreDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// ObrCod and TPreCod, together with FinLNum, form the key used by every single-row
        /// operation.
        /// </summary>
        private string ObrCod;
        private string TPreCod;
        private int FinLNum;
        private string FinLit;
        private string FinOpe;
        private decimal FinPor;
        private string FinLin1;
        private string FinLin2;
        private decimal FinTot;
        private string FinSN;

        public FinalpreDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Fetches the row whose key matches the current field values; the bool comes from the
        /// inherited read.
        /// </summary>
        public bool read()
        {
            string query = "select * from finalpre where " + getWhereCondition();

            return read(query);
        }
        public bool exists()
        {
            string query = "select * from finalpre where " + getWhereCondition();

            return exists(query);
        }

        /// <summary>
        /// Checks only work and budget, so it is true when the budget has any finalpre line at all.
        /// </summary>
        public bool exists2()
        {
            string query = "select * from finalpre where " + getWhereCondition2();

            return exists(query);
        }

        /// <summary>
        /// Reads columns by name, so their order in the result set does not matter; the container
        /// calls this once per row.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            ObrCod = reader.GetString("ObrCod");
            TPreCod = reader.GetString("TPreCod");
            FinLNum = reader.GetInt32("FinLNum");
            FinLit = reader.GetString("FinLit");
            FinOpe = reader.GetString("FinOpe");
            FinPor = reader.GetDecimal("FinPor");
            FinLin1 = reader.GetString("FinLin1");
            FinLin2 = reader.GetString("FinLin2");
            FinTot = reader.GetDecimal("FinTot");
            FinSN = reader.GetString("FinSN");
        }

        /// <summary>
        /// Inserts all ten fields as they stand; nothing here checks that the key fields were set.
        /// </summary>
        public override void write()
        {

            string query = "insert into finalpre(ObrCod,TPreCod,FinLNum,FinLit,FinOpe,FinPor,FinLin1,FinLin2,FinTot,FinSN) values ('" + Converter.fixString(ObrCod) + "','" + Converter.fixString(TPreCod) + "'," + NumberUtil.toString(FinLNum) + ",'" + Converter.fixString(FinLit) + "','" + Converter.fixString(FinOpe) + "'," + NumberUtil.toString(FinPor) + ",'" + Converter.fixString(FinLin1) + "','" + Converter.fixString(FinLin2) + "'," + NumberUtil.toString(FinTot) + ",'" + Converter.fixString(FinSN) + "')";

            write(query);
        }

        /// <summary>
        /// Rewrites every column, key included, of the row matched by getWhereCondition. That
        /// condition also uses the current fields, so changing ObrCod, TPreCod or FinLNum before
        /// this call matches the new key, not the row that was loaded.
        /// </summary>
        public override void update()
        {

            string query = "update finalpre set ObrCod = '" + Converter.fixString(ObrCod) + "', TPreCod = '" + Converter.fixString(TPreCod) + "', FinLNum = " + NumberUtil.toString(FinLNum) + ", FinLit = '" + Converter.fixString(FinLit) + "', FinOpe = '" + Converter.fixString(FinOpe) + "', FinPor = " + NumberUtil.toString(FinPor) + ", FinLin1 = '" + Converter.fixString(FinLin1) + "', FinLin2 = '" + Converter.fixString(FinLin2) + "', FinTot = " + NumberUtil.toString(FinTot) + ", FinSN = '" + Converter.fixString(FinSN) + "' where " + getWhereCondition();

            update(query);
        }

        public override void delete()
        {
            string query = "delete from finalpre where " + getWhereCondition();

            delete(query);
        }

        /// <summary>
        /// Reads the row with "for update nowait" appended, asking the database to lock it and to
        /// fail at once, not wait, if another session holds the lock.
        /// </summary>
        public bool Lock()
        {
            string query = "select * from finalpre where " + getWhereCondition() + " for update nowait";

            return read(query);
        }

        /// <summary>
        /// Key filter shared by read, exists, update, delete and Lock; it reflects whatever the
        /// fields hold at call time.
        /// </summary>
        public string getWhereCondition()
        {
            string cond = "ObrCod = '" + Converter.fixString(ObrCod) + "' and TPreCod = '" + Converter.fixString(TPreCod) + "' and FinLNum = " + NumberUtil.toString(FinLNum);

            return cond;
        }

        public string getWhereCondition2()
        {
            string cond = "ObrCod = '" + Converter.fixString(ObrCod) + "' and TPreCod = '" + Converter.fixString(TPreCod) + "'";
            return cond;
        }


        public void setObrCod(string ObrCod)
        {
            this.ObrCod = ObrCod;
        }


        public void setTPreCod(string TPreCod)
        {
            this.TPreCod = TPreCod;
        }


        public void setFinLNum(int FinLNum)
        {
            this.FinLNum = FinLNum;
        }


        public void setFinLit(string FinLit)
        {
            this.FinLit = FinLit;
        }


        public void setFinOpe(string FinOpe)
        {
            this.FinOpe = FinOpe;
        }


        public void setFinPor(decimal FinPor)
        {
            this.FinPor = FinPor;
        }


        public void setFinLin1(string FinLin1)
        {
            this.FinLin1 = FinLin1;
        }


        public void setFinLin2(string FinLin2)
        {
            this.FinLin2 = FinLin2;
        }


        public void setFinTot(decimal FinTot)
        {
            this.FinTot = FinTot;
        }

        public void setFinSN(string FinSN)
        {
            this.FinSN = FinSN;
        }



        public string getObrCod()
        {
            return ObrCod;
        }


        public string getTPreCod()
        {
            return TPreCod;
        }


        public int getFinLNum()
        {
            return FinLNum;
        }


        public string getFinLit()
        {
            return FinLit;
        }


        public string getFinOpe()
        {
            return FinOpe;
        }


        public decimal getFinPor()
        {
            return FinPor;
        }


        public string getFinLin1()
        {
            return FinLin1;
        }


        public string getFinLin2()
        {
            return FinLin2;
        }


        public decimal getFinTot()
        {
            return FinTot;
        }


        public string getFinSN()
        {
            return FinSN;
        }

        /// <summary>
        /// Deletes every finalpre line of the work across all its budgets, ignoring the fields of
        /// this object.
        /// </summary>
        internal void deleteByObra(string obrcod)
        {
            string query = "delete from finalpre where ObrCod = '" + Converter.fixString(obrcod) + "'";
            delete(query);
        }
    }
}
