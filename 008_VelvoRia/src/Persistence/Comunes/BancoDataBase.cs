/*
 * Maps one row of the bancos table onto four text fields, with Bancod alone as the key.
 * getWhereCondition turns the current Bancod into the filter for read, exists, update, delete and
 * Lock, so setBancod is called before those. load fills the fields from a reader row, and write
 * and update render them back into SQL text for the inherited executors.
 */
#region

using System;
using System.Data.SqlClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

#endregion

namespace VelvoRia.Persistence.Comunes {
    // DataBase to handle the access of data associated to the table Bancos

    public class BancoDataBase : GenericDataBaseElement {
        public BancoDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {
        }

        // <method label="read">
        public bool read() {
            string sql = "select * from bancos where " + getWhereCondition();
            return read(sql);
        } //</method>


        // <method label="exists">
        public bool exists() {
            string sql = "select * from bancos where " + getWhereCondition();
            return exists(sql);
        } //</method>


        // <method label="load">
        internal override void load(NotNullDataReader reader) {
            // All four columns are read as strings, since no field here is numeric or a date.
            Bancod = reader.GetString("Bancod");
            Banden = reader.GetString("Banden");
            Banpais = reader.GetString("Banpais");
            Banbic = reader.GetString("Banbic");
        } //</method>


        // <method label="write">
        public override void write() {
            // Column order and value order must match, and each value is quoted after
            // Converter.fixString.
            string sql = "insert into bancos(Bancod,Banden,Banpais,Banbic) values ('" + Converter.fixString(Bancod) +
                         "','" + Converter.fixString(Banden) +
                         "','" + Converter.fixString(Banpais) +
                         "','" + Converter.fixString(Banbic) + "')";
            write(sql);
        } //</method>


        // <method label="update">
        public override void update() {
            // Bancod is rewritten with its current value and also used in the where clause, so
            // changing it before update targets the row with the new code.
            string sql = "update bancos set " +
                         "Bancod = '" + Converter.fixString(Bancod) + "', Banden = '" + Converter.fixString(Banden) +
                         "', Banpais = '" + Converter.fixString(Banpais) + "', Banbic = '" + Converter.fixString(Banbic) +
                         "' where " + getWhereCondition();
            update(sql);
        } //</method>


        // <method label="delete">
        public override void delete() {
            string sql = "delete from bancos where " + getWhereCondition();
            delete(sql);
        } //</method>

        // <method label="lock">
        public bool Lock() {
            // Locks the row with the current Bancod without waiting, so if another session holds
            // it the statement fails at once instead of blocking. The bool is the inherited read's
            // result.
            string sql = "select * from bancos where " + getWhereCondition() + " for update nowait";
            return read(sql);
        } //</method>


        // <method label="getWhereCondition">
        public string getWhereCondition() {
            // Bancod "0049" gives Bancod = '0049', after Converter.fixString.
            string sql = "Bancod = '" + Converter.fixString(Bancod) + "'";
            return sql;
        } //</method>

        //<method label="setters">
        public void setBancod(string Bancod) {
            // setBancod picks the row the key-based methods act on, while the other setters only
            // change what write and update send.
            this.Bancod = Bancod;
        }

        public void setBanden(string Banden) {
            this.Banden = Banden;
        }

        public void setBanpais(string Banpais) {
            this.Banpais = Banpais;
        }

        public void setBanbic(string Banbic) {
            this.Banbic = Banbic;
        } //</method>

        //<method label="getters">
        public string getBancod() {
            return Bancod;
        }

        public string getBanden() {
            return Banden;
        }

        public string getBanpais() {
            return Banpais;
        }

        public string getBanbic() {
            return Banbic;
        } //</method>

        private string Bancod;
        private string Banden;
        private string Banpais;
        private string Banbic;
    }
}
