/*
 * Reads and clears rows of the carcobro table, keeping each row as a CarCobroDataBase element in
 * this container. Each read method only builds a SQL select string and passes it to the inherited
 * read(sql). The load override turns reader rows into elements that share this container's
 * dataBaseAccess. readByDesc runs a prefix search over many columns and can cap the number of rows
 * returned. The other readers apply fixed filters on blank, zero, NULL and 01/01/0001 values,
 * selecting by EMIBCOD, or by CCOBRCOD plus a date range. Text arguments are quoted after
 * Converter.fixString, and dates are inserted through DateUtil.getDateRepresentation.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Cartera.Cobros
{
    public class CarCobroDataBaseContainer : GenericDataBaseContainer
    {
        public CarCobroDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {

        }
        /// <summary>
        /// Loads every carcobro row, with no filter and no row cap.
        /// </summary>
        public override void read()
        {
            string sql = "select * from carcobro";
            read(sql);
        }

        /// <summary>
        /// An empty searchText selects all rows. searchText must not be null, because its Length is
        /// read. A rows value above zero caps the result through DBFormatter.selectTopRows, while
        /// zero or a negative value leaves it uncapped.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from carcobro";

            if (searchText.Length > 0)
            {
                // Each clause compares one column using LIKE with fixString's output followed by
                // %, so this is a starts-with test. Because the clauses are joined by OR, a row
                // matches as soon as any one listed column starts with the text.
                sql += " where EMIBCOD like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCSer like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCFacSer like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCFacNro like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCBanCli like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCAgeCli like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCDCCli like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCCtaCli like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCCtaOri like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCEmpDto like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCTip like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCFacEmp like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCEjeImp like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCCtaImp like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCComImp like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCEst like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCSerNew like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCBloqueo like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCEjeAcep like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCCtaAcep like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCSerAgru like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCAcepSN like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCAnuSN like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCEmpDCC like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCEmpPig like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCEmpAPi like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCNroTal like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCEmpADto like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCCtaDto like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCObrCod like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";
                sql += " or CCReten like '" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'";

            }

            if (rows > 0)
            {
                // The cap is applied after the where clause has been appended, so selectTopRows
                // receives the complete statement.
                sql = DBFormatter.selectTopRows(sql, rows);
            }

            read(sql);
        }

        internal override void load(VelvoRia.Persistence.Access.NotNullDataReader reader)
        {
            // Read advances one row per call and returns false after the last row, so an empty
            // result adds nothing. Each row becomes a new CarCobroDataBase that loads its own
            // columns from the reader's current row and is then added.
            while (reader.Read())
            {
                CarCobroDataBase carCobro = new CarCobroDataBase(dataBaseAccess);
                carCobro.load(reader);
                Add(carCobro);
            }
        }

        /// <summary>
        /// Empties the whole carcobro table through the inherited truncate(sql); no filter is
        /// possible.
        /// </summary>
        public override void truncate()
        {
            string sql = "truncate table carcobro";
            truncate(sql);
        }
        /// <summary>
        /// Selects rows for one EMIBCOD value where CCEmpDCC, CCAnuSN and CCSerAgru are a single
        /// space, CCNroDCC and CCRecAgru are zero, and CCFPag is the 01/01/0001 literal. CCNRemDto
        /// must be zero, or nonzero with CCCtaImp not a single space. No IS NULL alternatives are
        /// tested here, so a NULL in any of these columns excludes the row.
        /// </summary>
        public void readActulizarCtas(String codEmpresa)
        {
            string sql = "select * from carcobro where EMIBCOD = '" + VelvoRia.Persistence.Util.Converter.fixString(codEmpresa) + "' and  (CCNroDCC = 0) and (CCEmpDCC = ' ') and  (CCFPag = '01/01/0001') and (CCAnuSN = ' ') and  (CCRecAgru = 0) and (CCSerAgru = ' ') and  ((CCNRemDto = 0) OR ((CCNRemDto <> 0) AND (CCCtaImp <> ' '))) ";
            read(sql);
        }

        /// <summary>
        /// Selects rows for one CCOBRCOD whose CCFPAG falls from dtDesde to dtHasta, with both ends
        /// included by BETWEEN. Each flag column may hold its blank or zero value or be NULL, and
        /// CCANUSN may be anything except 'S'. The last condition drops rows whose CCFPAG is
        /// 01/01/0001, which is parsed with to_date in day/month/year order.
        /// </summary>
        public void readCobrosFacturasVenta(String sCodObra, DateTime dtDesde, DateTime dtHasta)
        {
            string sql = "select * " +
                         "from carcobro " +
                         "where CCOBRCOD = '" + VelvoRia.Persistence.Util.Converter.fixString(sCodObra) + "' " +
                         "AND (CCANUSN <> 'S' OR CCANUSN IS NULL) " +
                         "AND (CCEMPDCC = ' ' OR CCEMPDCC IS NULL) " +
                         "AND (CCRECAGRU = 0 OR CCRECAGRU IS NULL) " +
                         "AND (CCSERAGRU = ' ' OR CCSERAGRU IS NULL) " +
                         "AND CCFPAG " +
                         "BETWEEN " + DateUtil.getDateRepresentation(dtDesde) +
                         " AND " + DateUtil.getDateRepresentation(dtHasta) + " " +
                         "AND (CCFPAG <> to_date('01/01/0001','dd/mm/YYYY'))";

            read(sql);
        }

        /// <summary>
        /// Selects rows for one CCOBRCOD with CCFVTO in the range and CCRETEN not 'S'. A row is
        /// kept only while still unpaid at dtHasta: CCFPAG must be 01/01/0001, NULL, or later than
        /// dtHasta. For example, with dtHasta on 31 March, a row paid on 15 April is returned, and
        /// one paid on 20 March is not.
        /// </summary>
        public void readEfectosFacturasVenta(String sCodObra, DateTime dtDesde, DateTime dtHasta)
        {
            string sql = "select * " +
            "from carcobro " +
            "where CCOBRCOD = '" + VelvoRia.Persistence.Util.Converter.fixString(sCodObra) + "' " +
            "AND (CCANUSN <> 'S' OR CCANUSN IS NULL) " +
            "AND (CCEMPDCC = ' ' OR CCEMPDCC IS NULL) " +
            "AND (CCNRODCC = 0 OR CCNRODCC IS NULL) " +
            "AND (CCRETEN <> 'S' OR CCRETEN IS NULL) " +
            "AND(CCRECAGRU = 0 OR CCRECAGRU IS NULL) " +
            "AND (CCSERAGRU = ' ' OR CCSERAGRU IS NULL) " +
            "AND CCFVTO " +
            "BETWEEN " + DateUtil.getDateRepresentation(dtDesde) +
            " AND " + DateUtil.getDateRepresentation(dtHasta) +
            "AND ((CCFPAG = '01/01/0001' OR CCFPAG IS NULL) " +
            "OR (CCFPAG > " + DateUtil.getDateRepresentation(dtHasta) + "))";

            read(sql);


        }

        /// <summary>
        /// Uses the same filters as readEfectosFacturasVenta with two differences. CCRETEN must be
        /// exactly 'S', so NULL does not match. The range is tested on CCFACFEC instead of CCFVTO.
        /// </summary>
        public void readRetencionesFacturasVenta(String sCodObra, DateTime dtDesde, DateTime dtHasta)
        {
            string sql = "select * " +
            "from carcobro " +
            "where CCOBRCOD = '" + VelvoRia.Persistence.Util.Converter.fixString(sCodObra) + "' " +
            "AND (CCANUSN <> 'S' OR CCANUSN IS NULL) " +
            "AND (CCEMPDCC = ' ' OR CCEMPDCC IS NULL) " +
            "AND (CCNRODCC = 0 OR CCNRODCC IS NULL) " +
            "AND CCRETEN = 'S' " +
            "AND(CCRECAGRU = 0 OR CCRECAGRU IS NULL) " +
            "AND (CCSERAGRU = ' ' OR CCSERAGRU IS NULL) " +
            "AND CCFACFEC " +
            "BETWEEN " + DateUtil.getDateRepresentation(dtDesde) +
            " AND " + DateUtil.getDateRepresentation(dtHasta) +
            "AND ((CCFPAG = '01/01/0001' OR CCFPAG IS NULL) " +
            "OR (CCFPAG > " + DateUtil.getDateRepresentation(dtHasta) + "))";

            read(sql);


        }
    }
}
