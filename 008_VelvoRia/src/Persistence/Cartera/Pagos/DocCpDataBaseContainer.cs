/*
 * Fills the container with doccp rows, one DocCpDataBase per row, using select statements that
 * each read method builds and passes to the inherited read(string). readByDesc runs an OR-ed
 * prefix search over the text columns. readByFilter and readByFilterVto narrow by trimmed DCPEMP,
 * DCPDOM, type 'P' and a fixed DCPFECPAG literal, with optional DCPPRO and DCPFECVTO conditions.
 * readActualizarCtas selects by DCPEMP and the same pay date, and truncate empties the table.
 */
#region

using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

#endregion

namespace VelvoRia.Persistence.Cartera.Pagos {
    // DataBase to handle the access of the information associated to the table DocCp
    public class DocCpDataBaseContainer : GenericDataBaseContainer {
        public DocCpDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {
        }

        // <method label="read">
        public override void read() {
            string sql = "select * from doccp";
            read(sql);
        } //</method>

        // <method label="readByDesc">
        public void readByDesc(string searchText, int rows) {
            string sql = "select * from doccp";
            // A null searchText throws on Length, and an empty one leaves the query unfiltered.
            // The conditions are OR-ed, so a row matches when any listed column starts with the
            // text: "AB" matches DCPNRO "AB12" or DCPDOM "ABC".
            if (searchText.Length > 0) {
                //                <condition type="type" typeValues="Filtering,Starting on,Containing">
                sql = sql + " where DCPEMP like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or DCPNRO like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or DCPTIP like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or DCPDOM like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or DCPCTAORI like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or DCPCTAREC like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or DCPOBRCOD like '" + Converter.fixString(searchText) + "%'";
                //</condition>
            }
            // A rows value of zero or less means no limit. Otherwise DBFormatter.selectTopRows
            // rewrites the finished statement, filters included.
            if (rows > 0) {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        } //</method>


        // <method label="readByFilter">
        public void readByFilter
            (string empresa,
                string domiciliacion,
                int proveedor,
                DateTime vencimiento) {
            string sql = "select * from doccp";
//                <condition type="type">
            sql = sql + " where trim(DCPEMP) = '" + Converter.fixString(empresa) + "'";
            sql += " and DCPTIP = 'P'";
            sql = sql + " and DCPDOM = '" + Converter.fixString(domiciliacion) + "'";
            sql += " and DCPFECPAG = to_date('01/01/0001')";
            // A proveedor of 0 and a vencimiento equal to DateUtil.MinValue each switch their
            // condition off. With both at those values, the method returns every matching
            // DCPEMP/DCPDOM row of type P.
            if (proveedor != 0)
                sql = sql + " and DCPPRO = " + NumberUtil.toString(proveedor);
            if (!vencimiento.Equals(DateUtil.MinValue))
                sql = sql + " and DCPFECVTO = " + DateUtil.getDateRepresentation(vencimiento);
//                </condition>
            read(sql);
        } //</method>

        // <method label="readByFilterVto">
        public void readByFilterVto
            (string empresa,
                string domiciliacion,
                int proveedor,
                DateTime vencimiento) {
            string sql = "select * from doccp";
//                <condition type="type">
            sql = sql + " where trim(DCPEMP) = '" + Converter.fixString(empresa) + "'";
            sql += " and DCPTIP = 'P'";
            sql = sql + " and DCPDOM = '" + Converter.fixString(domiciliacion) + "'";
            sql += " and DCPFECPAG = to_date('01/01/0001')";
            if (proveedor != 0)
                sql = sql + " and DCPPRO = " + NumberUtil.toString(proveedor);
            // This is the only difference from readByFilter: DCPFECVTO <= vencimiento takes every
            // due date up to and including the given one, instead of that date exactly.
            if (!vencimiento.Equals(DateUtil.MinValue))
                sql = sql + " and DCPFECVTO <= " + DateUtil.getDateRepresentation(vencimiento);
//                </condition>
            read(sql);
        } //</method>

        // <method label="load">
        internal override void load(NotNullDataReader reader) {
            // Consumes the reader to its end. Each row gets a fresh element bound to the same
            // dataBaseAccess and is added in reader order.
            while (reader.Read()) {
                DocCpDataBase dataBase = new DocCpDataBase(dataBaseAccess);
                dataBase.load(reader);
                this.Add(dataBase);
            }
        } //</method>

        // <method label="truncate">
        public override void truncate() {
            string sql = "truncate table doccp";
            truncate(sql);
        } //</method>

        //<method label="readActualizarCtas">
        public void readActualizarCtas(string codEmpresa) {
            // Unlike readByFilter, DCPEMP is not trimmed, and the pay-date comparison uses a plain
            // string literal instead of to_date, which leaves the conversion to the database.
            string sql = "select * " +
                         "from doccp " +
                         "where DCPEMP = '" + Converter.fixString(codEmpresa) + "' and " +
                         " DCPFecPag = '01/01/0001' ";

            read(sql);
        }
        //</method>
    }
}
