/*
 * Loads sets of DOCCC rows into this container, one DocCCDataBase per row, by building a full
 * SELECT from caller values and handing it to the inherited read. Text values go through
 * Converter.fixString before being quoted, and dates go through DateUtil.getDateRepresentation.
 * The load override then turns the reader's rows into elements. The work-code queries filter on an
 * inclusive date range and treat the literal date '01/01/0001' as a separate case next to NULL.
 */
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.Cartera.Cobros
{
    public class DocCCDataBaseContainer : GenericDataBaseContainer
    {
        public DocCCDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            String sSQL = "select * from doccc";
            read(sSQL);
        }

        /// <summary>
        /// Prefix search over eighteen text columns joined by or: with searchText "B1" each
        /// condition reads column like 'B1%' (after fixString), so a row matches if any one column
        /// starts with the text. Empty text selects the whole table; searchText must not be null
        /// because its Length is read.
        /// </summary>
        public void readByDesc(String searchText, int rows)
        {
            String sSQL = "select * from doccc";
            if (searchText.Length > 0)
            {
                sSQL += " where DCCEmp like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or DCCNro like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or DCCBan like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or DCCAge like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or DCCdc like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or DCCCta like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or DCCTipo like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or DCCCtaRec like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or DCCEmpDto like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or DCCEmpPig like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or DCCEmpAPi like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or DCCComImp like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or DCCSerNew like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or DCCEst like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or DCCEmpADto like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or DCCCtaDto like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or DCCCtaOri like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or DCCObrCod like '" + Converter.fixString(searchText) + "%'";
            }
            // The row limit is applied only for a positive count; zero or a negative value leaves
            // the statement as built.
            if (rows > 0)
            {
                sSQL = DBFormatter.selectTopRows(sSQL, rows);
            }
            read(sSQL);
        }
        /// <summary>
        /// Consumes the reader to its end, creating one DocCCDataBase per row with this container's
        /// dataBaseAccess and letting the element read its own columns before it is added.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                DocCCDataBase tcl = new DocCCDataBase(dataBaseAccess);
                tcl.load(reader);
                Add(tcl);
            }
        }

        /// <summary>
        /// Empties the whole doccc table, not just the rows held by this container.
        /// </summary>
        public override void truncate()
        {
            String sSQL = "truncate table doccc";
            truncate(sSQL);
        }

        /// <summary>
        /// The outer parentheses keep the company filter on both branches: a row qualifies when
        /// DCCFecPag is the literal '01/01/0001' and both DCCNroRP and DCCNroRD are 0, or when
        /// DCCNroRD is nonzero and DCCFecImp is not that literal.
        /// </summary>
        public void readActualizarCtas(string codEmpresa)
        {
            String sSQL = "select * from DOCCC where DCCEMP = '" + Converter.fixString(codEmpresa) + "' and (((DCCFecPag = '01/01/0001') and (DCCNroRP = 0) and (DCCNroRD = 0)) OR ((DCCNroRD <> 0) AND (DCCFecImp <> '01/01/0001')))";
            read(sSQL);
        }

        /// <summary>
        /// BETWEEN includes both ends. The IS NULL test is needed because in SQL NULL &lt;&gt; 'A'
        /// is unknown, so rows with no DCCEST would otherwise drop out. A DCCFECPAG equal to
        /// '01/01/0001' is excluded explicitly, so it never counts even when the range reaches back
        /// that far.
        /// </summary>
        public void readCobrosDocumentos(String sCodObra, DateTime dtDesde, DateTime dtHasta)
        {
            String sSQL = "select * from DOCCC where DCCOBRCOD = '" + Converter.fixString(sCodObra) + "' " +
                          "AND (DCCEST <> 'A' OR DCCEST IS NULL)  " +
                          "AND DCCFECPAG BETWEEN " + DateUtil.getDateRepresentation(dtDesde) + " AND " + DateUtil.getDateRepresentation(dtHasta) + " " +
                          "AND (DCCFECPAG <> to_date('01/01/0001','dd/mm/YYYY'))";
            read(sSQL);
        }

        /// <summary>
        /// Selects rows of one work whose DCCFECVTO falls in the range and whose DCCFECPAG is the
        /// literal '01/01/0001', NULL, or strictly later than dtHasta. A row paid the day after
        /// dtHasta qualifies, but one paid on dtHasta itself does not.
        /// </summary>
        public void readEfectosGenerados(String sCodObra, DateTime dtDesde, DateTime dtHasta)
        {
            String sSQL = "select * " +
                          "from DOCCC " +
                          "where DOCCC.DCCOBRCOD = '" + Converter.fixString(sCodObra) + "' " +
                          "AND (DCCEST <> 'A' OR DCCEST IS NULL)  " +
                          "AND ((DCCFECPAG = to_date('01/01/0001','dd/mm/YYYY') OR DCCFECPAG IS NULL) OR (DOCCC.DCCFECPAG > " + DateUtil.getDateRepresentation(dtHasta) + ")) " +
                          "AND DCCFECVTO BETWEEN " + DateUtil.getDateRepresentation(dtDesde) + " AND " + DateUtil.getDateRepresentation(dtHasta);
            read(sSQL);
        }

        /// <summary>
        /// The inner join keeps only DOCCC rows with a CARCOBRO row matching on company and
        /// DCCCONT, and a document with several matching CARCOBRO rows comes back once per match.
        /// Here the date range applies to CARCOBRO.CCFACFEC. DCCFECPAG follows the same
        /// literal-or-NULL-or-after-dtHasta rule as readEfectosGenerados.
        /// </summary>
        public void readRetencionesGenerados(String sCodObra, DateTime dtDesde, DateTime dtHasta)
        {
            String sSQL = "select * " +
                          "from DOCCC " +
                          "INNER JOIN CARCOBRO ON (CARCOBRO.CCEMPDCC = DOCCC.DCCEMP AND CARCOBRO.CCNRODCC = DOCCC.DCCCONT) " +
                          "where DOCCC.DCCOBRCOD = '" + Converter.fixString(sCodObra) + "' " +
                          "AND  ((DOCCC.DCCFECPAG = '01/01/0001' OR DCCFECPAG IS NULL) OR (DOCCC.DCCFECPAG > " + DateUtil.getDateRepresentation(dtHasta) + ")) " +
                          "AND CARCOBRO.CCRETEN = 'S' " +
                          "AND CARCOBRO.CCFACFEC  BETWEEN " + DateUtil.getDateRepresentation(dtDesde)+ " AND "+DateUtil.getDateRepresentation(dtHasta);
            read(sSQL);
        }
    }
}
