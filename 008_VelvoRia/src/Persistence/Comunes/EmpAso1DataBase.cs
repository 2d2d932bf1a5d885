using System;
using System.Linq;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Comunes
{
    /// <summary>
    /// Knows how to save, read, and update EmpAso1DataBase. 
    /// </summary>
    public class EmpAso1DataBase : GenericDataBaseElement
    {
        /// <summary> </summary> 
        private string EMPASO;

        /// <summary> </summary> 
        private string EMPCTA;

        /// <summary> </summary> 
        private string CTAASO;

        /// <summary> </summary> 
        private string CTAECO;

        /// <summary> </summary> 
        private string CTAVTO;

        /// <summary> </summary> 
        private string CTAGCO;

        /// <summary> 
        /// Constructor. 
        /// </summary> 
        public EmpAso1DataBase(DataBaseAccess dataBaseAccess)
            :base(dataBaseAccess)
        {
        }

        /// <summary> 
        /// Reads if the query sentence return any row. 
        /// </summary> 
        /// <returns>if the existing EmpAso1DataBase</returns> 
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        public bool read() 
        {
            // EMPASO and EMPCTA must both be set before this call, since both form the key
            // condition.
            string query;
            query = "select * from empaso1";
            query = query + " where " + getWhereCondition();
            return read(query);
        } 

        /// <summary> 
        /// Checks if the query sentence return any row. 
        /// </summary> 
        /// <returns>if the existing EmpAso1DataBase</returns> 
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        public bool exists() 
        {
            // Reports whether a row matches the key pair and leaves the fields as they are.
            string query;
            query = "select * from empaso1";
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
            // Every column is read as text; the table must return these six column names.
            EMPASO = reader.GetString("EMPASO");
            EMPCTA = reader.GetString("EMPCTA");
            CTAASO = reader.GetString("CTAASO");
            CTAECO = reader.GetString("CTAECO");
            CTAVTO = reader.GetString("CTAVTO");
            CTAGCO = reader.GetString("CTAGCO");
        } 

        /// <summary> 
        /// Knows how to write in a persistence repository. So, it generates a SQL insert 
        /// statement. 
        /// </summary>         
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        public override void write()
        {
            // The column order must match the order of the values appended below; all six values
            // go in as quoted text.
            string SQLinsert = "insert into empaso1(EMPASO,EMPCTA,CTAASO,CTAECO,CTAVTO,CTAGCO) values (";
            SQLinsert += "'"+Converter.fixString(EMPASO)+"',"; 
            SQLinsert += "'"+Converter.fixString(EMPCTA)+"',"; 
            SQLinsert += "'"+Converter.fixString(CTAASO)+"',"; 
            SQLinsert += "'"+Converter.fixString(CTAECO)+"',"; 
            SQLinsert += "'"+Converter.fixString(CTAVTO)+"',"; 
            SQLinsert += "'"+Converter.fixString(CTAGCO)+"'";
            SQLinsert += ")";

            write(SQLinsert);
        } 

        /// <summary> 
        /// Knows how to update EmpAso1DataBase in a persistence repository. So, it generates a SQL update 
        /// statement. 
        /// </summary>         
        /// <exception cref="PersistenceException">If there is any unexpected condition.</exception> 
        public override void update()
        {
            string SQLupdate = "update empaso1 set";
            // The key fields are rewritten with their current values, and the where clause uses
            // the same values, so the row stays the same.
            SQLupdate += " EMPASO = '"+Converter.fixString(EMPASO)+"' "; 
            SQLupdate += ", EMPCTA = '"+Converter.fixString(EMPCTA)+"' "; 
            SQLupdate += ", CTAASO = '"+Converter.fixString(CTAASO)+"' "; 
            SQLupdate += ", CTAECO = '"+Converter.fixString(CTAECO)+"' "; 
            SQLupdate += ", CTAVTO = '"+Converter.fixString(CTAVTO)+"' "; 
            SQLupdate += ", CTAGCO = '"+Converter.fixString(CTAGCO)+"' "; 
            SQLupdate += " where " + getWhereCondition();
            update(SQLupdate);
        } 

        /// <summary> 
        /// Knows how to delete EmpAso1DataBase in a persistence repository. So, it generates a SQL delete 
        /// statement. 
        /// </summary>         
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        public override void delete()
        {
            // Deletes only the row matching both key fields.
            string SQLdelete = "delete from empaso1";
            SQLdelete = SQLdelete + " where " + getWhereCondition();
            delete(SQLdelete);
        }

        /// <summary> 
        /// Knows how to get a condition to search an exact match. For this purposes it gets 
        /// the key fields : <code>EMPASO</code>, <code>EMPCTA</code>, building a SQL condition. 
        /// </summary> 
        /// <returns>The SQL condition.</returns> 
        public string getWhereCondition()
        {
            string sql;
            // The key is the pair EMPASO and EMPCTA; both are compared as quoted text.
            sql= "EMPASO = '"+Converter.fixString(EMPASO)+"' and EMPCTA = '"+Converter.fixString(EMPCTA)+"'"; 
            return sql;
        } 

        /// <summary> Set property value</summary>
        public void setEMPASO(string EMPASO)
        {
            this.EMPASO = EMPASO;
        } 

        /// <summary> Set property value</summary>
        public void setEMPCTA(string EMPCTA)
        {
            this.EMPCTA = EMPCTA;
        } 

        /// <summary> Set property value</summary>
        public void setCTAASO(string CTAASO)
        {
            this.CTAASO = CTAASO;
        } 

        /// <summary> Set property value</summary>
        public void setCTAECO(string CTAECO)
        {
            this.CTAECO = CTAECO;
        } 

        /// <summary> Set property value</summary>
        public void setCTAVTO(string CTAVTO)
        {
            this.CTAVTO = CTAVTO;
        } 

        /// <summary> Set property value</summary>
        public void setCTAGCO(string CTAGCO)
        {
            this.CTAGCO = CTAGCO;
        } 

        /// <summary> Get property value</summary>
        public string getEMPASO()
        {
            return EMPASO;
        } 

        /// <summary> Get property value</summary>
        public string getEMPCTA()
        {
            return EMPCTA;
        } 

        /// <summary> Get property value</summary>
        public string getCTAASO()
        {
            return CTAASO;
        } 

        /// <summary> Get property value</summary>
        public string getCTAECO()
        {
            return CTAECO;
        } 

        /// <summary> Get property value</summary>
        public string getCTAVTO()
        {
            return CTAVTO;
        } 

        /// <summary> Get property value</summary>
        public string getCTAGCO()
        {
            return CTAGCO;
        } 
    } 
 
}
