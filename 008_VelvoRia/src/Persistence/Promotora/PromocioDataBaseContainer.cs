/*
 * Loads sets of promocio rows into this collection, one PromocioDataBase element per row, and can
 * also empty the table. The read variants differ only in the SQL they build: all rows, a text
 * search over 73 columns cut to a numbered page, or a search over two columns with an optional row
 * limit. Each variant passes its query to the inherited read helper, and the rows returned are
 * consumed through load. That loop advances the reader and hands each row to a new element sharing
 * this container's dataBaseAccess. The SQL uses Oracle features (rownum, translate) and depends on
 * Oracle.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Promotora
{
    public class PromocioDataBaseContainer : GenericDataBaseContainer
    {
        public PromocioDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// No where clause and no order by, so every row is loaded and the row order is whatever
        /// the database returns.
        /// </summary>
        public override void read()
        {
            String query = "select * from promocio";
            read(query);
        }

        /// <summary>
        /// begin and end are 1-based row positions, and both ends are inclusive. begin 11 with end
        /// 20 returns rows 11 to 20 of the filtered list sorted by PromCod, so 10 rows. begin
        /// greater than end returns nothing. Each of the 73 selected columns is tested against
        /// searchText, and a row matches if any one column contains it.
        /// </summary>
        public void readPagination(String searchText, int begin, int end)
        {            
            // The outer select names the columns again instead of using *, so the rnum helper
            // column used for paging is not part of the result handed to load.
            String query = " select PromCod, PromNCli, PromDen, PromConNom, PromConDir, PromEPNom, PromEPCP, PromEPFec, PromEPNPro, PromPobJu, PromNLin, PromParc, PromSist, PromPer1, PromPer2, PromLog, PromEmIBC, PromDir, PromCPCod, PromTlf, ZonCod, FasCod, PromFec, PromBanCod, PromAgeCod, PromNPres, PromInt, PromSeg, PromPol, PromFecEn, PromTip, PromPveG, PromPveT, PromFLOb, PromFCPr, PromNExCP, PromFFinO, PromDRON, PromPluAn, PromMaes, PNotNom, PNotPer, PNotDir, PNotCPC, PNotTlf, PNotDomC, SCVPSot, SCLPSot, SCOPSot, SCGPSot, SCTPSot, SCVPBaj, SCLPBaj, SCOPBaj, SCGPBaj, SCTPBaj, SCVPEle, SCLPEle, SCOPEle, SCGPEle, SCTPEle, SCVPCub, SCLPCub, SCOPCub, SCGPCub, SCTPCub, UltCPSup, PromLL80, PromCL80, PromFecCRE, ComboDistritoCodigo, ComboBarrioCodigo, ComboPlusvaliaCodigo ";
            query += " from ";
            query += " ( ";
            // rownum is numbered here, one level above the ordered query, so the numbers follow
            // PromCod order. Inside the same select as the order by, rownum would be assigned
            // before sorting.
            query += "       select rownum rnum, a.* ";
            query += "       from ( ";
            // The column list here must match the outer list, because the outer select reads these
            // names through a.*.
            query += "       "+
"select PromCod, PromNCli, PromDen, PromConNom, PromConDir, PromEPNom, PromEPCP, PromEPFec, PromEPNPro, PromPobJu, PromNLin, PromParc, PromSist, PromPer1, PromPer2, PromLog, PromEmIBC, PromDir, PromCPCod, PromTlf, ZonCod, FasCod, PromFec, PromBanCod, PromAgeCod, PromNPres, PromInt, PromSeg, PromPol, PromFecEn, PromTip, PromPveG, PromPveT, PromFLOb, PromFCPr, PromNExCP, PromFFinO, PromDRON, PromPluAn, PromMaes, PNotNom, PNotPer, PNotDir, PNotCPC, PNotTlf, PNotDomC, SCVPSot, SCLPSot, SCOPSot, SCGPSot, SCTPSot, SCVPBaj, SCLPBaj, SCOPBaj, SCGPBaj, SCTPBaj, SCVPEle, SCLPEle, SCOPEle, SCGPEle, SCTPEle, SCVPCub, SCLPCub, SCOPCub, SCGPCub, SCTPCub, UltCPSup, PromLL80, PromCL80, PromFecCRE, ComboDistritoCodigo, ComboBarrioCodigo, ComboPlusvaliaCodigo "+  
               " from promocio ";
            // Both the column and the search pattern are uppercased and then have Á É Í Ó Ú Ü Ñ
            // mapped to A E I O U U N, so accents and case are ignored. For example, "camion"
            // matches CAMIÓN, because both sides become CAMION. The pattern is wrapped in % so the
            // text can appear anywhere in the value. An empty searchText gives '%%', which matches
            // every row with at least one non-null searched column.
            query +=       "where   (translate(upper(PromCod), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
 	        // Each condition line opens one extra parenthesis before translate that it does not
 	        // close itself. The closing parentheses for all of them are added together at the end
 	        // of the filter.
 	        query +=       "(translate(upper(PromNCli), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
	        query +=       "(translate(upper(PromDen), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
	        query +=       "(translate(upper(PromConNom), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
	        query +=       "(translate(upper(PromConDir), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
	        query +=       "(translate(upper(PromEPNom), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
	        query +=       "(translate(upper(PromEPCP), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
	        query +=       "(translate(upper(PromEPFec), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
	        query +=       "(translate(upper(PromEPNPro), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
	        query +=       "(translate(upper(PromPobJu), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
	        query +=       "(translate(upper(PromNLin), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
	        query +=       "(translate(upper(PromParc), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromSist), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromPer1), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromPer2), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromLog), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromEmIBC), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromDir), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromCPCod), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromTlf), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(ZonCod), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(FasCod), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromFec), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromBanCod), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromAgeCod), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromNPres), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromInt), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromSeg), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromPol), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromFecEn), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromTip), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromPveG), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromPveT), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromFLOb), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromFCPr), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromNExCP), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromFFinO), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromDRON), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromPluAn), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromMaes), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PNotNom), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PNotPer), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PNotDir), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PNotCPC), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PNotTlf), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PNotDomC), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(SCVPSot), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(SCLPSot), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(SCOPSot), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(SCGPSot), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(SCTPSot), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(SCVPBaj), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(SCLPBaj), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(SCOPBaj), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(SCGPBaj), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(SCTPBaj), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(SCVPEle), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(SCLPEle), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(SCOPEle), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(SCGPEle), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(SCTPEle), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(SCVPCub), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(SCLPCub), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(SCOPCub), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(SCGPCub), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(SCTPCub), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(UltCPSup), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromLL80), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromCL80), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(PromFecCRE), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(ComboDistritoCodigo), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        query +=       "(translate(upper(ComboBarrioCodigo), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or  ";
	        // One condition line per searched column, from the PromCod line through this one,
	        // makes 73 unclosed parentheses, and this appends exactly 73 ')'. Adding or removing a
	        // condition line means changing this count to match, or the SQL will not parse.
	        query +=       "(translate(upper(ComboPlusvaliaCodigo), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') " + new String(')', 73) + " ";
            // Sorts by the first selected column, PromCod, before rownum is assigned one level up.
            query +=       "order by 1 ";
            query += "       ) a ";
            // The upper bound is applied while rownum is still being assigned. A lower bound such
            // as rownum >= 11 cannot be used at this level, because the first candidate row would
            // get rownum 1, fail the test, and no row would ever reach 11. The lower bound is
            // therefore checked one level up, on the saved rnum.
            query +=        " where rownum <= "+end;
            query += " ) ";
            // Filters on rnum, the stored copy of rownum, so the rows before begin can be
            // discarded after numbering.
            query += " where rnum >= "+begin;

            read(query);
        }

        /// <summary>
        /// Searches only PromCod and PromDen, using the same accent- and case-insensitive matching
        /// as readPagination. rows limits how many matches are loaded.
        /// </summary>
        public void readByDesc(String searchText, int rows)
        {
            String query = "select * from promocio";
            // An empty searchText adds no where clause, so every row qualifies. A null searchText
            // throws NullReferenceException here, before any SQL is built.
            if (searchText.Length > 0)
            {
                // Only one OR joins the two conditions and nothing else is combined with them, so
                // no grouping parentheses are needed.
                query += " where translate(upper(PromCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query += " or translate(upper(PromDen),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // A value of 0 or less applies no row limit. The limit is added after the where clause
            // is complete, so DBFormatter.selectTopRows receives the already filtered query.
            if (rows > 0)
            {
                query = DBFormatter.selectTopRows(query, rows);
            }
            read(query);
        }



        /// <summary>
        /// Creates one element per row, and the loop here is what moves the reader forward. Each
        /// element's load reads only the current row, so an empty result adds nothing.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                // Each element receives this container's dataBaseAccess, so it can later run its
                // own queries through the same access object.
                PromocioDataBase promocioDataBase = new PromocioDataBase(dataBaseAccess);
                promocioDataBase.load(reader);
                Add(promocioDataBase);
            }
        }

        /// <summary>
        /// In Oracle, TRUNCATE is a DDL statement that removes every row of promocio and cannot be
        /// rolled back, unlike a delete.
        /// </summary>
        public override void truncate()
        {
            String query = "truncate table promocio";
            truncate(query);
        }

    }
}
