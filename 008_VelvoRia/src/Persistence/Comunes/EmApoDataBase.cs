using System;
using System.Linq;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Comunes
{
    /// <summary>
    /// Knows how to save, read, and update EmApoDataBase. 
    /// </summary>
    public class EmApoDataBase : GenericDataBaseElement
    {
        /// <summary> </summary> 
        private string EMIBCOD;

        /// <summary> </summary> 
        private string EMADNI;

        /// <summary> </summary> 
        private string EMANOM;

        /// <summary> </summary> 
        private string EMAAP1;

        /// <summary> </summary> 
        private string EMAAP2;

        /// <summary> </summary> 
        private string EMADI;

        /// <summary> </summary> 
        private long EMACP;

        /// <summary> </summary> 
        private DateTime EMAFDNI;

        /// <summary> </summary> 
        private string EMATIPDNI;

        /// <summary> </summary> 
        private long EMACPDNI;

        /// <summary> </summary> 
        private string EMANOT;

        /// <summary> </summary> 
        private DateTime EMAFPOD;

        /// <summary> </summary> 
        private string EMANESC;

        /// <summary> </summary> 
        private string EMANACI;

        /// <summary> </summary> 
        private string EMACA;

        /// <summary> 
        /// Constructor. 
        /// </summary> 
        public EmApoDataBase(DataBaseAccess dataBaseAccess)
            :base(dataBaseAccess)
        {
        }

        /// <summary> 
        /// Reads if the query sentence return any row. 
        /// </summary> 
        /// <returns>if the existing EmApoDataBase</returns> 
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        public bool read() 
        {
            string query;
            query = "select * from emapo";
            query = query + " where " + getWhereCondition();
            return read(query);
        } 

        /// <summary> 
        /// Checks if the query sentence return any row. 
        /// </summary> 
        /// <returns>if the existing EmApoDataBase</returns> 
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        public bool exists() 
        {
            string query;
            query = "select * from emapo";
            query = query + " where " + getWhereCondition();
            return exists(query);
        } 

        /// <summary> 
        /// Load the data from the Incoming NotNullDataReader. 
        /// </summary> 
        /// <param name="reader"> 
        ///  The Incoming NotNullDataReader object with the temp data read form the repository. 
        /// </param> 
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        internal override void load(NotNullDataReader reader)
        {
            // Column names must match emapo; the two date columns and the two long columns must
            // hold values GetDateTime and GetInt64 can read.
            EMIBCOD = reader.GetString("EMIBCOD");
            EMADNI = reader.GetString("EMADNI");
            EMANOM = reader.GetString("EMANOM");
            EMAAP1 = reader.GetString("EMAAP1");
            EMAAP2 = reader.GetString("EMAAP2");
            EMADI = reader.GetString("EMADI");
            EMACP = reader.GetInt64("EMACP");
            EMAFDNI = reader.GetDateTime("EMAFDNI");
            EMATIPDNI = reader.GetString("EMATIPDNI");
            EMACPDNI = reader.GetInt64("EMACPDNI");
            EMANOT = reader.GetString("EMANOT");
            EMAFPOD = reader.GetDateTime("EMAFPOD");
            EMANESC = reader.GetString("EMANESC");
            EMANACI = reader.GetString("EMANACI");
            EMACA = reader.GetString("EMACA");
        } 

        /// <summary> 
        /// Knows how to write in a persistence repository. So, it generates a SQL insert 
        /// statement. 
        /// </summary>         
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        public override void write()
        {
			// The column order must match the order of the values appended below.
			string SQLinsert = "insert into emapo(EMIBCOD,EMADNI,EMANOM,EMAAP1,EMAAP2,EMADI,EMACP,EMAFDNI,EMATIPDNI,EMACPDNI,EMANOT,EMAFPOD,EMANESC,EMANACI,EMACA) values (";
            SQLinsert += "'" + Converter.fixString(EMIBCOD) + "',";
            SQLinsert += "'" + Converter.fixString(EMADNI) + "',";
            SQLinsert += "'" + Converter.fixString(EMANOM) + "',";
            SQLinsert += "'" + Converter.fixString(EMAAP1) + "',";
            SQLinsert += "'" + Converter.fixString(EMAAP2) + "',";
            SQLinsert += "'" + Converter.fixString(EMADI) + "',";
            // The numeric fields go in unquoted through NumberUtil.toString.
            SQLinsert += "" + NumberUtil.toString(EMACP) + ",";
            // Dates are inserted through DateUtil.getDateRepresentation without added quotes, so
            // that helper must return a complete SQL literal or expression.
            SQLinsert += "" + DateUtil.getDateRepresentation(EMAFDNI) + ",";
            SQLinsert += "'" + Converter.fixString(EMATIPDNI) + "',";
            SQLinsert += "" + NumberUtil.toString(EMACPDNI) + ",";
            SQLinsert += "'" + Converter.fixString(EMANOT) + "',";
            SQLinsert += "" + DateUtil.getDateRepresentation(EMAFPOD) + ",";
            SQLinsert += "'" + Converter.fixString(EMANESC) + "',";
            SQLinsert += "'" + Converter.fixString(EMANACI) + "',";
            SQLinsert += "'" + Converter.fixString(EMACA) + "'";
            SQLinsert += ")";

            write(SQLinsert);
        } 

        /// <summary> 
        /// Knows how to update EmApoDataBase in a persistence repository. So, it generates a SQL update 
        /// statement. 
        /// </summary>         
        /// <exception cref="PersistenceException">If there is any unexpected condition.</exception> 
        public override void update()
        {
            string SQLupdate = "update emapo set";
            // Both key fields are also rewritten in the set list; the where clause uses the same
            // current values, so the same row is updated.
            SQLupdate += " EMIBCOD = '" + Converter.fixString(EMIBCOD) + "' ";
            SQLupdate += ", EMADNI = '" + Converter.fixString(EMADNI) + "' ";
            SQLupdate += ", EMANOM = '" + Converter.fixString(EMANOM) + "' ";
            SQLupdate += ", EMAAP1 = '" + Converter.fixString(EMAAP1) + "' ";
            SQLupdate += ", EMAAP2 = '" + Converter.fixString(EMAAP2) + "' ";
            SQLupdate += ", EMADI = '" + Converter.fixString(EMADI) + "' ";
            SQLupdate += ", EMACP = " + NumberUtil.toString(EMACP) + " ";
            // The date fields are written with the same representation as in write, so a default
            // DateTime is stored as whatever that helper makes of it.
            SQLupdate += ", EMAFDNI = " + DateUtil.getDateRepresentation(EMAFDNI) + " ";
            SQLupdate += ", EMATIPDNI = '" + Converter.fixString(EMATIPDNI) + "' ";
            SQLupdate += ", EMACPDNI = " + NumberUtil.toString(EMACPDNI) + " ";
            SQLupdate += ", EMANOT = '" + Converter.fixString(EMANOT) + "' ";
            SQLupdate += ", EMAFPOD = " + DateUtil.getDateRepresentation(EMAFPOD) + " ";
            SQLupdate += ", EMANESC = '" + Converter.fixString(EMANESC) + "' ";
            SQLupdate += ", EMANACI = '" + Converter.fixString(EMANACI) + "' ";
            SQLupdate += ", EMACA = '" + Converter.fixString(EMACA) + "' ";

            // The key is the pair EMIBCOD and EMADNI, so an update touches one row for each pair.
            SQLupdate += " where " + getWhereCondition();
            update(SQLupdate);
        } 

        /// <summary> 
        /// Knows how to delete EmApoDataBase in a persistence repository. So, it generates a SQL delete 
        /// statement. 
        /// </summary>         
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        public override void delete()
        {
            string SQLdelete = "delete from emapo";
            SQLdelete = SQLdelete + " where " + getWhereCondition();
            // Deletes only the row matching both key fields.
            delete(SQLdelete);
        }

        /// <summary> 
        /// Knows how to get a condition to search an exact match. For this purposes it gets 
        /// the key fields : <code>EMIBCOD</code>, <code>EMADNI</code>, building a SQL condition. 
        /// </summary> 
        /// <returns>The SQL condition.</returns> 
        public string getWhereCondition()
        {
            string sql;
            // Both key fields are needed; a record with only one of them set matches on the other
            // against its null value as converted by fixString.
            sql = "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "' and EMADNI = '" + Converter.fixString(EMADNI) + "'";
            return sql;
        } 

        /// <summary> Set property value</summary>
        public void setEMIBCOD(string EMIBCOD)
        {
            this.EMIBCOD = EMIBCOD;
        } 

        /// <summary> Set property value</summary>
        public void setEMADNI(string EMADNI)
        {
            this.EMADNI = EMADNI;
        } 

        /// <summary> Set property value</summary>
        public void setEMANOM(string EMANOM)
        {
            this.EMANOM = EMANOM;
        } 

        /// <summary> Set property value</summary>
        public void setEMAAP1(string EMAAP1)
        {
            this.EMAAP1 = EMAAP1;
        } 

        /// <summary> Set property value</summary>
        public void setEMAAP2(string EMAAP2)
        {
            this.EMAAP2 = EMAAP2;
        } 

        /// <summary> Set property value</summary>
        public void setEMADI(string EMADI)
        {
            this.EMADI = EMADI;
        } 

        /// <summary> Set property value</summary>
        public void setEMACP(long EMACP)
        {
            this.EMACP = EMACP;
        } 

        /// <summary> Set property value</summary>
        public void setEMAFDNI(DateTime EMAFDNI)
        {
            this.EMAFDNI = EMAFDNI;
        } 

        /// <summary> Set property value</summary>
        public void setEMATIPDNI(string EMATIPDNI)
        {
            this.EMATIPDNI = EMATIPDNI;
        } 

        /// <summary> Set property value</summary>
        public void setEMACPDNI(long EMACPDNI)
        {
            this.EMACPDNI = EMACPDNI;
        } 

        /// <summary> Set property value</summary>
        public void setEMANOT(string EMANOT)
        {
            this.EMANOT = EMANOT;
        } 

        /// <summary> Set property value</summary>
        public void setEMAFPOD(DateTime EMAFPOD)
        {
            this.EMAFPOD = EMAFPOD;
        } 

        /// <summary> Set property value</summary>
        public void setEMANESC(string EMANESC)
        {
            this.EMANESC = EMANESC;
        } 

        /// <summary> Set property value</summary>
        public void setEMANACI(string EMANACI)
        {
            this.EMANACI = EMANACI;
        } 

        /// <summary> Set property value</summary>
        public void setEMACA(string EMACA)
        {
            this.EMACA = EMACA;
        } 

        /// <summary> Get property value</summary>
        public string getEMIBCOD()
        {
            return EMIBCOD;
        } 

        /// <summary> Get property value</summary>
        public string getEMADNI()
        {
            return EMADNI;
        } 

        /// <summary> Get property value</summary>
        public string getEMANOM()
        {
            return EMANOM;
        } 

        /// <summary> Get property value</summary>
        public string getEMAAP1()
        {
            return EMAAP1;
        } 

        /// <summary> Get property value</summary>
        public string getEMAAP2()
        {
            return EMAAP2;
        } 

        /// <summary> Get property value</summary>
        public string getEMADI()
        {
            return EMADI;
        } 

        /// <summary> Get property value</summary>
        public long getEMACP()
        {
            return EMACP;
        } 

        /// <summary> Get property value</summary>
        public DateTime getEMAFDNI()
        {
            return EMAFDNI;
        } 

        /// <summary> Get property value</summary>
        public string getEMATIPDNI()
        {
            return EMATIPDNI;
        } 

        /// <summary> Get property value</summary>
        public long getEMACPDNI()
        {
            return EMACPDNI;
        } 

        /// <summary> Get property value</summary>
        public string getEMANOT()
        {
            return EMANOT;
        } 

        /// <summary> Get property value</summary>
        public DateTime getEMAFPOD()
        {
            return EMAFPOD;
        } 

        /// <summary> Get property value</summary>
        public string getEMANESC()
        {
            return EMANESC;
        } 

        /// <summary> Get property value</summary>
        public string getEMANACI()
        {
            return EMANACI;
        } 

        /// <summary> Get property value</summary>
        public string getEMACA()
        {
            return EMACA;
        } 
    } 
 
}
