/*
 * Maps one row of the doccp table onto thirteen private fields and builds the SQL that moves that
 * row in and out of the database. The key is the pair DCPEMP and DCPCONT. getWhereCondition turns
 * the current values of those two fields into the filter that read, exists, update and delete use,
 * so the caller sets them first through the setters. load copies a reader row into the fields, and
 * write and update render every field as literal SQL text for the inherited executors.
 * getMaxDcpCont queries the highest DCPCONT stored for the current DCPEMP with its own reader.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

#endregion

namespace VelvoRia.Persistence.Cartera.Pagos {
    // DataBase to handle the access of data associated to the table DocCp

    public class DocCpDataBase : GenericDataBaseElement {
        public DocCpDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {
        }

        // <method label="read">
        public bool read() {
            // Selects by the key pair only, and the bool comes straight from the inherited
            // read(string).
            string sql = "select * from doccp where " + getWhereCondition();
            return read(sql);
        } //</method>


        // <method label="exists">
        public bool exists() {
            // Uses the same key filter as read, and the answer comes from the inherited
            // exists(string).
            string sql = "select * from doccp where " + getWhereCondition();
            return exists(sql);
        } //</method>


        // <method label="load">
        internal override void load(NotNullDataReader reader) {
            DCPEMP = reader.GetString("DCPEMP");
            // The numeric columns DCPCONT and DCPPRO come back as decimal and are cast to int. A
            // fractional part is dropped, so 12.7 becomes 12, and a value outside the int range
            // throws OverflowException.
            DCPCONT = (int) reader.GetDecimal("DCPCONT");
            DCPNRO = reader.GetString("DCPNRO");
            DCPPRO = (int) reader.GetDecimal("DCPPRO");
            DCPTIP = reader.GetString("DCPTIP");
            DCPFECVTO = reader.GetDateTime("DCPFECVTO");
            DCPIMP = reader.GetDecimal("DCPIMP");
            // Whatever the row holds here replaces the field's DateUtil.NullValueGenexus default.
            DCPFECPAG = reader.GetDateTime("DCPFECPAG");
            DCPDOM = reader.GetString("DCPDOM");
            DCPFECEMI = reader.GetDateTime("DCPFECEMI");
            DCPCTAORI = reader.GetString("DCPCTAORI");
            DCPCTAREC = reader.GetString("DCPCTAREC");
            DCPOBRCOD = reader.GetString("DCPOBRCOD");
        } //</method>


        // <method label="write">
        public override void write() {
            // The column list and the value list must stay in the same order. Text fields are
            // wrapped in quotes after Converter.fixString, while numbers go through
            // NumberUtil.toString and dates through DateUtil.getDateRepresentation with no added
            // quotes, so each helper's output must already be valid SQL for its type.
            string sql = "insert into doccp(DCPEMP,DCPCONT,DCPNRO,DCPPRO,DCPTIP,DCPFECVTO,DCPIMP,DCPFECPAG,DCPDOM,DCPFECEMI,DCPCTAORI,DCPCTAREC,DCPOBRCOD) values ('" +
                         Converter.fixString(DCPEMP) +
                         "'," +
                         NumberUtil.toString(DCPCONT) +
                         ",'" + Converter.fixString(DCPNRO) +
                         "'," +
                         NumberUtil.toString(DCPPRO) +
                         ",'" + Converter.fixString(DCPTIP) +
                         "'," +
                         DateUtil.getDateRepresentation(DCPFECVTO) +
                         "," +
                         NumberUtil.toString(DCPIMP) +
                         "," +
                         DateUtil.getDateRepresentation(DCPFECPAG) +
                         ",'" + Converter.fixString(DCPDOM) +
                         "'," +
                         DateUtil.getDateRepresentation(DCPFECEMI) +
                         ",'" + Converter.fixString(DCPCTAORI) +
                         "','" + Converter.fixString(DCPCTAREC) +
                         "','" + Converter.fixString(DCPOBRCOD) + "')";
            write(sql);
        } //</method>


        // <method label="update">
        public override void update() {
            // Every column is rewritten, the key included, and the where clause is built from the
            // same current field values. If DCPEMP or DCPCONT is changed before update, the
            // statement targets the row with the new key, not the one first read.
            string sql = "update doccp set " +
                         "DCPEMP = '" + Converter.fixString(DCPEMP) +
                         "', DCPCONT = " + NumberUtil.toString(DCPCONT) +
                         ", DCPNRO = '" + Converter.fixString(DCPNRO) +
                         "', DCPPRO = " + NumberUtil.toString(DCPPRO) +
                         ", DCPTIP = '" + Converter.fixString(DCPTIP) +
                         "', DCPFECVTO = " + DateUtil.getDateRepresentation(DCPFECVTO) +
                         ", DCPIMP = " + NumberUtil.toString(DCPIMP) +
                         ", DCPFECPAG = " + DateUtil.getDateRepresentation(DCPFECPAG) +
                         ", DCPDOM = '" + Converter.fixString(DCPDOM) +
                         "', DCPFECEMI = " + DateUtil.getDateRepresentation(DCPFECEMI) +
                         ", DCPCTAORI = '" + Converter.fixString(DCPCTAORI) +
                         "', DCPCTAREC = '" + Converter.fixString(DCPCTAREC) +
                         "', DCPOBRCOD = '" + Converter.fixString(DCPOBRCOD) +
                         "' where " + getWhereCondition();
            update(sql);
        } //</method>


        // <method label="delete">
        public override void delete() {
            // Removes every row matching the current DCPEMP and DCPCONT pair, through the
            // inherited delete.
            string sql = "delete from doccp where " + getWhereCondition();
            delete(sql);
        } //</method>


        // <method label="getWhereCondition">
        public string getWhereCondition() {
            // For DCPEMP 01 and DCPCONT 42 the text has the shape DCPEMP = '01' and DCPCONT = 42.
            // Only the string part is quoted, after Converter.fixString, and the number is
            // rendered by NumberUtil.toString.
            string sql = "DCPEMP = '" +
                         Converter.fixString(DCPEMP) +
                         "' and DCPCONT = " + NumberUtil.toString(DCPCONT);
            return sql;
        } //</method>

        //<method label="setters">
        public void setDCPEMP(string DCPEMP) {
            // setDCPEMP and setDCPCONT feed getWhereCondition, so they decide which row read,
            // exists, update and delete act on. The other setters only change the values that
            // write and update send.
            this.DCPEMP = DCPEMP;
        }

        public void setDCPCONT(int DCPCONT) {
            this.DCPCONT = DCPCONT;
        }

        public void setDCPNRO(string DCPNRO) {
            this.DCPNRO = DCPNRO;
        }

        public void setDCPPRO(int DCPPRO) {
            this.DCPPRO = DCPPRO;
        }

        public void setDCPTIP(string DCPTIP) {
            this.DCPTIP = DCPTIP;
        }

        public void setDCPFECVTO(DateTime DCPFECVTO) {
            this.DCPFECVTO = DCPFECVTO;
        }

        public void setDCPIMP(decimal DCPIMP) {
            this.DCPIMP = DCPIMP;
        }

        public void setDCPFECPAG(DateTime DCPFECPAG) {
            this.DCPFECPAG = DCPFECPAG;
        }

        public void setDCPDOM(string DCPDOM) {
            this.DCPDOM = DCPDOM;
        }

        public void setDCPFECEMI(DateTime DCPFECEMI) {
            this.DCPFECEMI = DCPFECEMI;
        }

        public void setDCPCTAORI(string DCPCTAORI) {
            this.DCPCTAORI = DCPCTAORI;
        }

        public void setDCPCTAREC(string DCPCTAREC) {
            this.DCPCTAREC = DCPCTAREC;
        }

        public void setDCPOBRCOD(string DCPOBRCOD) {
            this.DCPOBRCOD = DCPOBRCOD;
        } //</method>

        //<method label="getters">
        public string getDCPEMP() {
            return DCPEMP;
        }

        public int getDCPCONT() {
            return DCPCONT;
        }

        public string getDCPNRO() {
            return DCPNRO;
        }

        public int getDCPPRO() {
            return DCPPRO;
        }

        public string getDCPTIP() {
            return DCPTIP;
        }

        public DateTime getDCPFECVTO() {
            return DCPFECVTO;
        }

        public decimal getDCPIMP() {
            return DCPIMP;
        }

        /// <summary>
        /// Returns DateUtil.NullValueGenexus until load or setDCPFECPAG assigns another value.
        /// </summary>
        public DateTime getDCPFECPAG() {
            return DCPFECPAG;
        }

        public string getDCPDOM() {
            return DCPDOM;
        }

        public DateTime getDCPFECEMI() {
            return DCPFECEMI;
        }

        public string getDCPCTAORI() {
            return DCPCTAORI;
        }

        public string getDCPCTAREC() {
            return DCPCTAREC;
        }

        public string getDCPOBRCOD() {
            return DCPOBRCOD;
        } //</method>

        //<method label="max">
        public long getMaxDcpCont() {
            // The filter uses only DCPEMP, so the result is the highest counter across all rows of
            // that DCPEMP, not a value tied to the current row.
            string empresa = getDCPEMP();
            string sql = "SELECT MAX(DCPCONT) FROM DocCp WHERE DCPEMP = '" + Converter.fixString(empresa) + "'";
            NotNullDataReader reader = null;
            // Stays -1 only if the query yields no row at all.
            long max = -1;
            try {
                reader = dataBaseAccess.executeQuery(sql);
                if (reader.Read()) {
                    decimal dmax = reader.GetDecimal(0);
                    // Convert.ToInt64 turns the decimal aggregate into a long. A value beyond the
                    // long range throws and is wrapped in PersistenceException below.
                    max = Convert.ToInt64(dmax);
                }
            }
            catch (SqlException e) {
                // Every failure is rethrown as a PersistenceException whose message names the
                // runtime class and getMaxDcpCont and keeps the original as the inner exception.
                // The two specific catches must stay before the general one, which C# would
                // otherwise reject as unreachable.
                throw new PersistenceException("Error in class " + GetType().Name + " <getMaxDcpCont> : " + e.Message, e);
            }
            catch (DataException de) {
                throw new PersistenceException("Error in class " + GetType().Name + " <getMaxDcpCont> : " + de.Message, de);
            }
            catch (Exception e) {
                //this exception is general and catch any other posible exceptions of the try, communicating the error to the container or the logic
                throw new PersistenceException("Error in class " + GetType().Name + "<getMaxDcpCont> : " + e.Message, e);
            }
            finally {
                // The reader is closed whether the query succeeds or throws.
                if (reader != null)
                    reader.Close();
            }
            return max;
        } //</method>

        private string DCPEMP;
        private int DCPCONT;
        private string DCPNRO;
        private int DCPPRO;
        private string DCPTIP;
        private DateTime DCPFECVTO;
        private decimal DCPIMP;
        /// <summary>
        /// DCPFECPAG alone starts at DateUtil.NullValueGenexus instead of the DateTime default, so
        /// a new object written without setting it sends that value.
        /// </summary>
        private DateTime DCPFECPAG = DateUtil.NullValueGenexus;
        private string DCPDOM;
        private DateTime DCPFECEMI;
        private string DCPCTAORI;
        private string DCPCTAREC;
        private string DCPOBRCOD;
    }
}
