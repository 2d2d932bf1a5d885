/*
 * Fills the container with agencias rows, one AgenciaDataBase per row, from select statements that
 * each read method builds. readByDesc is an OR-ed prefix search over four columns.
 * readBySearchForm stays within one Bancod and matches Agecod or Ageden anywhere, ignoring case
 * and accents. readByBanco returns the rows of one Bancod in key order, and deleteByBanco and
 * truncate remove rows in bulk.
 */
#region

using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

#endregion

namespace VelvoRia.Persistence.Comunes {
    // DataBase to handle the access of the information associated to the table Agencias
    public class AgenciaDataBaseContainer : GenericDataBaseContainer {
        public AgenciaDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {
        }

        // <method label="read">
        public override void read() {
            string sql = "select * from agencias";
            read(sql);
        } //</method>

        // <method label="readByDesc">
        public void readByDesc(string searchText, int rows) {
            string sql = "select * from agencias";
            // An empty searchText returns every row, and a null one throws on Length. Otherwise a
            // row matches when any of the four columns starts with the text.
            if (searchText.Length > 0) {
                //                <condition type="type" typeValues="Filtering,Starting on,Containing">
                sql = sql + " where Bancod like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or Agecod like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or Ageden like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or Agedir like '" + Converter.fixString(searchText) + "%'";
                //</condition>
            }
            if (rows > 0) {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        } //</method>


        // <method label="readBySearchForm">
        public void readBySearchForm(string sBanco, string searchText, int rows) {
            string sql = "select * from agencias";
            sql = sql + " where Bancod = '" + Converter.fixString(sBanco) + "'";
            if (searchText.Length > 0) {
                // Both sides are upper-cased, then translate maps Á, É, Í, Ó, Ú, Ü and Ñ to A, E,
                // I, O, U, U and N, so "año" matches "ANO". The % on both ends makes it a contains
                // match, and the parentheses group the OR so the Bancod condition still covers
                // both alternatives.
                sql = sql +
                      " and ( translate(upper(Agecod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
                      Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql +
                      " or translate(upper(Ageden),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
                      Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }
            // A rows value of zero or less means no limit, and otherwise the whole statement goes
            // through DBFormatter.selectTopRows.
            if (rows > 0) {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        } //</method>

        // <method label="readByBanco">
        public void readByBanco(string sBancod) {
            // Sorting by bancod then agecod gives key order, which with a single bancod is agecod
            // order.
            string sql =
                "select * from agencias where bancod='" + Converter.fixString(sBancod) + "' order by bancod, agecod";
            read(sql);
        } //</method>


        // <method label="deleteByBanco">
        public void deleteByBanco(string sBancod) {
            // Removes every agency of the given bancod in one statement through the inherited
            // delete.
            string sql = "delete from agencias where bancod='" + Converter.fixString(sBancod) + "'";
            delete(sql);
        } //</method>


        // <method label="load">
        internal override void load(NotNullDataReader reader) {
            // Reads to the end, creating one element per row that shares this container's
            // dataBaseAccess.
            while (reader.Read()) {
                AgenciaDataBase dataBase = new AgenciaDataBase(dataBaseAccess);
                dataBase.load(reader);
                this.Add(dataBase);
            }
        } //</method>

        // <method label="truncate">
        public override void truncate() {
            string sql = "truncate table agencias";
            truncate(sql);
        } //</method>
    }
}
