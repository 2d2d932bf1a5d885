/*
 * Fills the container with bancos rows, one BancoDataBase per row. readByDesc runs a case- and
 * accent-insensitive contains search over Bancod and Banden, sorted by bancod, and truncate
 * empties the table.
 */
#region

using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

#endregion

namespace VelvoRia.Persistence.Comunes {
    // DataBase to handle the access of the information associated to the table Bancos
    public class BancoDataBaseContainer : GenericDataBaseContainer {
        public BancoDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {
        }

        // <method label="read">
        public override void read() {
            string sql = "select * from bancos";
            read(sql);
        } //</method>

        // <method label="readByDesc">
        public void readByDesc(string searchText, int rows) {
            string sql = "select * from bancos";
            // An empty searchText returns all banks, and a null one throws on Length. Otherwise
            // upper and translate fold both sides so Á, É, Í, Ó, Ú, Ü and Ñ compare as plain
            // letters, and the % on both ends matches the text anywhere.
            if (searchText.Length > 0) {
                //                <condition type="type" typeValues="Filtering,Starting on,Containing">
                sql = sql + " where translate(upper(Bancod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
                      Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(Banden),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
                      Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                //</condition>
            }
            // The order by is appended after the optional where and before selectTopRows, so
            // selectTopRows receives the already sorted statement as a whole.
            sql += " order by bancod ";
            if (rows > 0) {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        } //</method>

        // <method label="load">
        internal override void load(NotNullDataReader reader) {
            // One element per row, each sharing this container's dataBaseAccess and added in
            // reader order.
            while (reader.Read()) {
                BancoDataBase dataBase = new BancoDataBase(dataBaseAccess);
                dataBase.load(reader);
                this.Add(dataBase);
            }
        } //</method>

        // <method label="truncate">
        public override void truncate() {
            string sql = "truncate table bancos";
            truncate(sql);
        } //</method>
    }
}
