/*
 * Maps one row of the agencias table onto five private fields, keyed by the pair Bancod and
 * Agecod. getWhereCondition renders that pair into the filter for read, exists, update, delete and
 * Lock, so both key fields are set before those calls. load fills the fields from a reader row,
 * and write and update turn every field back into SQL text for the inherited executors.
 */
#region

using System;
using System.Data.SqlClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

#endregion

namespace VelvoRia.Persistence.Comunes {
    // DataBase to handle the access of data associated to the table Agencias

    public class AgenciaDataBase : GenericDataBaseElement {
        public AgenciaDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {
        }

        // <method label="read">
        public bool read() {
            string sql = "select * from agencias where " + getWhereCondition();
            return read(sql);
        } //</method>


        // <method label="exists">
        public bool exists() {
            string sql = "select * from agencias where " + getWhereCondition();
            return exists(sql);
        } //</method>


        // <method label="load">
        internal override void load(NotNullDataReader reader) {
            // Agepostalc is read as a 64-bit integer to match the long field and its setter.
            Bancod = reader.GetString("Bancod");
            Agecod = reader.GetString("Agecod");
            Ageden = reader.GetString("Ageden");
            Agedir = reader.GetString("Agedir");
            Agepostalc = reader.GetInt64("Agepostalc");
        } //</method>


        // <method label="write">
        public override void write() {
            // Column order and value order must match. The four text fields are quoted after
            // Converter.fixString, and Agepostalc goes unquoted through NumberUtil.toString.
            string sql = "insert into agencias(Bancod,Agecod,Ageden,Agedir,Agepostalc) values ('" +
                         Converter.fixString(Bancod) +
                         "','" + Converter.fixString(Agecod) +
                         "','" + Converter.fixString(Ageden) +
                         "','" + Converter.fixString(Agedir) +
                         "'," +
                         NumberUtil.toString(Agepostalc) + ")";
            write(sql);
        } //</method>


        // <method label="update">
        public override void update() {
            // Bancod and Agecod are rewritten too, and the where clause uses their current values,
            // so changing either before update targets the row with the new key.
            string sql = "update agencias set " +
                         "Bancod = '" + Converter.fixString(Bancod) + "', Agecod = '" + Converter.fixString(Agecod) +
                         "', Ageden = '" + Converter.fixString(Ageden) + "', Agedir = '" + Converter.fixString(Agedir) +
                         "', Agepostalc = " + NumberUtil.toString(Agepostalc) + " where " + getWhereCondition();
            update(sql);
        } //</method>


        // <method label="delete">
        public override void delete() {
            string sql = "delete from agencias where " + getWhereCondition();
            delete(sql);
        } //</method>

        // <method label="lock">
        public bool Lock() {
            // for update nowait locks the matching row. Where the database supports this syntax, a
            // row already locked by another session makes the statement fail at once instead of
            // waiting. The bool is the inherited read's result.
            string sql = "select * from agencias where " + getWhereCondition() + " for update nowait";
            return read(sql);
        } //</method>


        // <method label="getWhereCondition">
        public string getWhereCondition() {
            // Bancod "0049" with Agecod "0001" gives Bancod = '0049' and Agecod = '0001', with
            // fixString applied to both values before quoting.
            string sql = "Bancod = '" + Converter.fixString(Bancod) + "' and Agecod = '" + Converter.fixString(Agecod) +
                         "'";
            return sql;
        } //</method>

        //<method label="setters">
        public void setBancod(string Bancod) {
            // setBancod and setAgecod choose the row that the key-based methods act on.
            this.Bancod = Bancod;
        }

        public void setAgecod(string Agecod) {
            this.Agecod = Agecod;
        }

        public void setAgeden(string Ageden) {
            this.Ageden = Ageden;
        }

        public void setAgedir(string Agedir) {
            this.Agedir = Agedir;
        }

        public void setAgepostalc(long Agepostalc) {
            this.Agepostalc = Agepostalc;
        } //</method>

        //<method label="getters">
        public string getBancod() {
            return Bancod;
        }

        public string getAgecod() {
            return Agecod;
        }

        public string getAgeden() {
            return Ageden;
        }

        public string getAgedir() {
            return Agedir;
        }

        public long getAgepostalc() {
            return Agepostalc;
        } //</method>

        private string Bancod;
        private string Agecod;
        private string Ageden;
        private string Agedir;
        private long Agepostalc;
    }
}
