/*
 * Maps one row of the amortiza table to nine private fields and builds the SQL text to read, test,
 * insert, update, delete or row-lock that row, handing each string to the matching method
 * inherited from GenericDataBaseElement. Every statement except the insert finds its row through
 * getWhereCondition, which filters on INMCOD, INMCOML and INMCACOD. So a caller sets those three
 * through their setters before calling read, exists, update, delete or Lock. load copies a reader
 * row into the fields column by column, and write and update send the fields' current values.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Contabilidad
{
    /// <summary>
    /// DataBase implementation for a instance of the class AmortizaDataBase
    /// </summary>
    public class AmortizaDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// Each field holds the column of the same name used in load, write and update; INMCOD,
        /// INMCOML and INMCACOD are the columns getWhereCondition filters on, so they choose the
        /// row for every statement except the insert.
        /// </summary>
        private string INMCOD; 
        private int INMCOML; 
        private int INMCACOD; 
        private DateTime INMCADFEC; 
        private DateTime INMCAHFEC; 
        private decimal INMCAIMP; 
        private string INMCAESTA; 
        private decimal INMCALUNID; 
        private int INMNUMAMOR; 
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public AmortizaDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {}
        
        /// <summary>
        /// Get the data of this object
        /// </summary>
        public bool read()
        {
            // Selects by the three key fields as they stand now; the boolean comes from the
            // inherited read.
            string sql = "select * from amortiza where " + getWhereCondition();
            return read(sql);
        }
        /// <summary>
        /// Runs the same key query as read but reports only, through the inherited exists, whether
        /// a row is found.
        /// </summary>
        public bool exists()
        {
            string sql = "select * from amortiza where " + getWhereCondition();
            return exists(sql);
        }

        /// <summary>
        /// Loads the value of the data members from the DataReader
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            // Reads the reader's current row by column name; this method does not advance the
            // reader.
            INMCOD = reader.GetString("INMCOD");
            INMCOML = reader.GetInt32("INMCOML");
            INMCACOD = reader.GetInt32("INMCACOD");
            INMCADFEC = reader.GetDateTime("INMCADFEC");
            INMCAHFEC = reader.GetDateTime("INMCAHFEC");
            INMCAIMP = reader.GetDecimal("INMCAIMP");
            INMCAESTA = reader.GetString("INMCAESTA");
            INMCALUNID = reader.GetDecimal("INMCALUNID");
            INMNUMAMOR = reader.GetInt32("INMNUMAMOR");
        }

        /// <summary>
        /// Inserts a row in the database using the object data members
        /// </summary>
        public override void write()
        {
            // The column list order must match the values appended below: string fields are quoted
            // after Converter.fixString, while numbers and dates are appended as the unquoted
            // literals from NumberUtil.toString and DateUtil.getDateRepresentation.
            string sql = "insert into amortiza(INMCOD,INMCOML,INMCACOD,INMCADFEC,INMCAHFEC,INMCAIMP,INMCAESTA,INMCALUNID,INMNUMAMOR) ";
            sql += "values ";
            sql += "(";
                sql += "'" + Converter.fixString(INMCOD) + "'";
                sql += "," + NumberUtil.toString(INMCOML) + "";
                sql += "," + NumberUtil.toString(INMCACOD) + "";
                sql += "," + DateUtil.getDateRepresentation(INMCADFEC) + "";
                sql += "," + DateUtil.getDateRepresentation(INMCAHFEC) + "";
                sql += "," + NumberUtil.toString(INMCAIMP) + "";
                sql += ",'" + Converter.fixString(INMCAESTA) + "'";
                sql += "," + NumberUtil.toString(INMCALUNID) + "";
                sql += "," + NumberUtil.toString(INMNUMAMOR) + "";
            sql += ")";
            write(sql);
        }

        /// <summary>
        /// Updates the database with the value of the object data members
        /// </summary>
        public override void update()
        {
            // All nine columns are rewritten, including the three key columns, but the where
            // clause is built from those same fields, so the keys are set to the values they
            // already hold; changing a key field before update targets a different row rather than
            // renaming this one.
            string sql = "update amortiza set ";
            sql += "INMCOD = '" + Converter.fixString(INMCOD) + "'";
            sql += ", INMCOML = " + NumberUtil.toString(INMCOML) + "";
            sql += ", INMCACOD = " + NumberUtil.toString(INMCACOD) + "";
            sql += ", INMCADFEC = " + DateUtil.getDateRepresentation(INMCADFEC) + "";
            sql += ", INMCAHFEC = " + DateUtil.getDateRepresentation(INMCAHFEC) + "";
            sql += ", INMCAIMP = " + NumberUtil.toString(INMCAIMP) + "";
            sql += ", INMCAESTA = '" + Converter.fixString(INMCAESTA) + "'";
            sql += ", INMCALUNID = " + NumberUtil.toString(INMCALUNID) + "";
            sql += ", INMNUMAMOR = " + NumberUtil.toString(INMNUMAMOR) + "";
            sql += " where " + getWhereCondition();
            update(sql);
        }

        /// <summary>
        /// Deletes the objet from the database
        /// </summary>
        public override void delete()
        {
            string sql = "delete from amortiza where " + getWhereCondition();
            delete(sql);
        }

        /// <summary>
        /// Blocks the object in the database
        /// </summary>
        public bool Lock()
        {
            // Oracle's for update nowait locks the matched row until the transaction ends, and the
            // database returns an error at once, instead of waiting, when another session already
            // holds that lock.
            string sql = "select * from amortiza where " + getWhereCondition() + " for update nowait";
            return read(sql);
        }

        /// <summary>
        /// Joins the quoted, Converter.fixString-processed INMCOD and the two ints formatted by
        /// NumberUtil.toString with and, giving the key filter shared by read, exists, update,
        /// delete and Lock.
        /// </summary>
        public string getWhereCondition()
        {
            string whereCondition = "INMCOD = '" + Converter.fixString(INMCOD) + "' and INMCOML = " + NumberUtil.toString(INMCOML) + " and INMCACOD = " + NumberUtil.toString(INMCACOD);
            return whereCondition;
        }

        /// <summary>
        /// Setters only store values; nothing reaches the database until write or update runs, and
        /// setting a key field changes which row the key-based methods address.
        /// </summary>
        public void setINMCOD(string INMCOD)
        {
            this.INMCOD = INMCOD;
        }
        public void setINMCOML(int INMCOML)
        {
            this.INMCOML = INMCOML;
        }
        public void setINMCACOD(int INMCACOD)
        {
            this.INMCACOD = INMCACOD;
        }
        public void setINMCADFEC(DateTime INMCADFEC)
        {
            this.INMCADFEC = INMCADFEC;
        }
        public void setINMCAHFEC(DateTime INMCAHFEC)
        {
            this.INMCAHFEC = INMCAHFEC;
        }
        public void setINMCAIMP(decimal INMCAIMP)
        {
            this.INMCAIMP = INMCAIMP;
        }
        public void setINMCAESTA(string INMCAESTA)
        {
            this.INMCAESTA = INMCAESTA;
        }
        public void setINMCALUNID(decimal INMCALUNID)
        {
            this.INMCALUNID = INMCALUNID;
        }
        public void setINMNUMAMOR(int INMNUMAMOR)
        {
            this.INMNUMAMOR = INMNUMAMOR;
        }

        /// <summary>
        /// Getters return each field as last set or loaded, without querying the database.
        /// </summary>
        public string getINMCOD()
        {
            return INMCOD;
        }
        public int getINMCOML()
        {
            return INMCOML;
        }
        public int getINMCACOD()
        {
            return INMCACOD;
        }
        public DateTime getINMCADFEC()
        {
            return INMCADFEC;
        }
        public DateTime getINMCAHFEC()
        {
            return INMCAHFEC;
        }
        public decimal getINMCAIMP()
        {
            return INMCAIMP;
        }
        public string getINMCAESTA()
        {
            return INMCAESTA;
        }
        public decimal getINMCALUNID()
        {
            return INMCALUNID;
        }
        public int getINMNUMAMOR()
        {
            return INMNUMAMOR;
        }
    }
}
