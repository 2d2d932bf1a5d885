/*
 * Builds SELECT and TRUNCATE text for the usersg table and passes it to inherited helpers, and
 * load turns each reader row into a UserSgDataBase that shares this container's dataBaseAccess.
 * Caller text goes through Converter.fixString before it is placed inside quoted LIKE patterns.
 * The two filter methods build one nested query: a derived table USERS joins USERSG to role,
 * USERSG4 and USERSG1 rows as requested. The outer query then keeps the USERSG rows whose usercod
 * appears in USERS, once for counting and once for a page.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.Seguridad
{
    public class UserSgDataBaseContainer : GenericDataBaseContainer
    {
        public UserSgDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        public override void read()
        {
            String sql = "select * from usersg";
            read(sql);
        }

        /// <summary>
        /// Contains-search over twelve columns joined by OR inside one pair of parentheses. upper
        /// runs before translate because the translate list holds only capital accented letters.
        /// Searching jose therefore matches JOSÉ: the pattern becomes %JOSE% and the column value
        /// becomes JOSE. SusId is only upper-cased, not translated. An empty searchText adds no
        /// WHERE.
        /// </summary>
        public void readByDesc(String searchText, int rows)
        {
            String sql = "select * from usersg";
            if (searchText.Length > 0)
            {
                sql += " where ( translate(upper(UserCod),'ÁÉÍÓÚÜÑ','AEIOUUN')  like  translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or  translate(upper(UserNom),'ÁÉÍÓÚÜÑ','AEIOUUN')  like  translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or  translate(upper(GrupCod),'ÁÉÍÓÚÜÑ','AEIOUUN')  like  translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or  translate(upper(Version),'ÁÉÍÓÚÜÑ','AEIOUUN')  like  translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or  translate(upper(UserLogin),'ÁÉÍÓÚÜÑ','AEIOUUN')  like  translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or  translate(upper(UserMail),'ÁÉÍÓÚÜÑ','AEIOUUN')  like  translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or  translate(upper(UserSmtp),'ÁÉÍÓÚÜÑ','AEIOUUN')  like  translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or  translate(upper(UserEstado),'ÁÉÍÓÚÜÑ','AEIOUUN')  like  translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or  translate(upper(UserSegCRM),'ÁÉÍÓÚÜÑ','AEIOUUN')  like  translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or  translate(upper(UserIdioma),'ÁÉÍÓÚÜÑ','AEIOUUN')  like  translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or  translate(upper(UserCargarDatosGrid),'ÁÉÍÓÚÜÑ','AEIOUUN')  like  translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or  upper(SusId) like  translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }
            sql += " order by UserCod";
            // ORDER BY is already part of the text handed to DBFormatter.selectTopRows, and a rows
            // value of zero or less leaves the query uncapped.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        public void readOrderedByUltimoLogin()
        {
            String sql = "select * from usersg order by UserUltimoLogin";

            read(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                UserSgDataBase userSgDataBase = new UserSgDataBase(dataBaseAccess);
                userSgDataBase.load(reader);
                Add(userSgDataBase);
            }
        }

        public override void truncate()
        {
            String sql = "truncate table usersg";
            truncate(sql);
        }

        /// <summary>
        /// Searches only UserCod and UserNom, with the same upper and accent folding, then pages
        /// the UserCod-ordered result from begin to end.
        /// </summary>
        public void readPaginationByFilter(String searchText, int begin, int end)
        {
            String sql = " SELECT  ";
            sql += " * FROM USERSG ";


            if (searchText.Length > 0)
            {
                sql += " where(translate(upper(UserCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sql += " or translate(upper(UserNom),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') )";
            }


            sql += " ORDER BY UserCod ";

            readPagination(sql, begin, end);
        }

        /// <summary>
        /// Renders a comma-separated string as the body of an SQL IN list; input holding only
        /// spaces and commas yields an empty string.
        /// </summary>
        private static String toSqlList(String values)
        {
            List<String> items = new List<String>();
            // Each match is either a single-quoted string, which may hold commas and doubled
            // quotes, or a run from a non-space, non-comma character up to the next comma; Trim
            // drops the trailing spaces that such a run can include. Example: 'A,B', 12 ,X gives
            // the quoted text A,B, the bare 12 and the quoted X, joined by commas.
            foreach (Match match in Regex.Matches(values, "'(?:[^']|'')*'|[^,\\s][^,]*"))
            {
                String token = match.Value.Trim();
                Decimal number;
                // Length >= 2 keeps a lone quote out of this branch. Inner doubled quotes are
                // collapsed before Converter.fixString, and the result is wrapped in quotes again.
                if (token.Length >= 2 && token.StartsWith("'") && token.EndsWith("'"))
                {
                    items.Add("'" + Converter.fixString(token.Substring(1, token.Length - 2).Replace("''", "'")) + "'");
                }
                else if (Decimal.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                {
                    items.Add(token);
                }
                else
                {
                    items.Add("'" + Converter.fixString(token) + "'");
                }
            }
            return String.Join(",", items);
        }

        /// <summary>
        /// Counts users passing the codRol, codObras and codEmpresas filters, and an empty argument
        /// drops its part. The joins can give several rows per user, but the outer IN over USERS
        /// counts each USERSG row once. With only codObras 1,2, the WHERE keeps users whose
        /// USOBRACOD is 1 or 2 and users who have no USERSG4 row.
        /// </summary>
        public Int32 countByFiltro(String codEmpresas, String codObras, String codRol)
        {
            String sql = "select count(*) as CANTIDAD from USERSG where USERSG.usercod in (select USERS.usercod from ( ";

            String sqlFields = "select USERSG.*  ";
            String sqlInnerJoin = "";
            String sqlWhere = "";

            // INNER JOIN: only users with a USERSGROL row whose role code or SEGROLES denomination
            // contains codRol survive, and this LIKE applies no upper.
            if (codRol.Length > 0)
            {
                sqlInnerJoin += " INNER JOIN (SELECT USERSGROL.sg_usercod, USERSGROL.SG_ROLCOD, SEGROLES.sg_DENOMINACION " +
                                            " FROM USERSGROL, SEGROLES WHERE USERSGROL.SG_ROLCOD = SEGROLES.SG_CODIGO " +
                                            " AND ( USERSGROL.SG_ROLCOD like '%" + Converter.fixString(codRol) + "%'" +
                                            "  OR SEGROLES.sg_DENOMINACION like '%" + Converter.fixString(codRol) + "%') ) AS ROLES " +
                                            " ON USERSG.USERCOD = ROLES.SG_USERCOD ";
            }

            if (codObras.Length > 0)
            {
                // The derived table must expose USOBRACOD because the outer WHERE reads it through
                // the USERS alias; USEMPCOD below follows the same rule.
                sqlFields += ", USERSG4.USOBRACOD ";
                sqlInnerJoin += " LEFT JOIN USERSG4 on USERSG.usercod = USERSG4.usercod ";

                sqlWhere += " where (USERS.USOBRACOD IN (" + toSqlList(codObras) + ") or USERS.USOBRACOD IS NULL) ";
            }

            if (codEmpresas.Length > 0)
            {
                sqlFields += ", USERSG1.usempcod ";
                sqlInnerJoin += " LEFT JOIN USERSG1 on USERSG.usercod = USERSG1.usercod ";

                // Opens the WHERE when codObras added none and otherwise joins with and, which
                // relies on the codObras block running first.
                if (sqlWhere.Equals(string.Empty))
                {
                    sqlWhere = " where (USERS.USEMPCOD IN (" + toSqlList(codEmpresas) + ") or USERS.USEMPCOD IS NULL) ";
                }
                else
                {
                    sqlWhere += " and (USERS.USEMPCOD IN (" + toSqlList(codEmpresas) + ") or USERS.USEMPCOD IS NULL) ";
                }
            }

            sql += sqlFields + " from USERSG " + sqlInnerJoin+" ) as USERS " + sqlWhere + ")";

            return readInt(sql, "CANTIDAD", false);
        }

        /// <summary>
        /// Same construction as countByFiltro, but it returns the matching USERSG rows ordered by
        /// usercod for the begin to end page; a filter change must be made in both methods so that
        /// counts and pages agree.
        /// </summary>
        public void readByFiltroAndPagination(String codEmpresas, String codObras, String codRol, Int32 begin, Int32 end)
        {
            String sql = "Select USERSG.* from USERSG where USERSG.usercod in (select USERS.usercod from ( ";

            String sqlFields = "select USERSG.*  ";
            String sqlInnerJoin = "";
            String sqlWhere = "";

            if (codRol.Length > 0)
            {
                sqlInnerJoin += " INNER JOIN (SELECT USERSGROL.sg_usercod, USERSGROL.SG_ROLCOD, SEGROLES.sg_DENOMINACION " +
                                            " FROM USERSGROL, SEGROLES WHERE USERSGROL.SG_ROLCOD = SEGROLES.SG_CODIGO " +
                                            " AND ( USERSGROL.SG_ROLCOD like '%" + Converter.fixString(codRol) + "%'" +
                                            "  OR SEGROLES.sg_DENOMINACION like '%" + Converter.fixString(codRol) + "%') ) AS ROLES " +
                                            " ON USERSG.USERCOD = ROLES.SG_USERCOD ";
            }

            if (codObras.Length > 0)
            {
                sqlFields += ", USERSG4.USOBRACOD ";
                sqlInnerJoin += " LEFT JOIN USERSG4 on USERSG.usercod = USERSG4.usercod ";

                sqlWhere += " where (USERS.USOBRACOD IN (" + toSqlList(codObras) + ") or USERS.USOBRACOD IS NULL) ";
            }

            if (codEmpresas.Length > 0)
            {
                sqlFields += ", USERSG1.usempcod ";
                sqlInnerJoin += " LEFT JOIN USERSG1 on USERSG.usercod = USERSG1.usercod ";

                if (sqlWhere.Equals(string.Empty))
                {
                    sqlWhere = " where (USERS.USEMPCOD IN (" + toSqlList(codEmpresas) + ") or USERS.USEMPCOD IS NULL) ";
                }
                else
                {
                    sqlWhere += " and (USERS.USEMPCOD IN (" + toSqlList(codEmpresas) + ") or USERS.USEMPCOD IS NULL) ";
                }
            }

            sql += sqlFields + " from USERSG " + sqlInnerJoin + " ) as USERS "+sqlWhere+") order by USERSG.usercod";

            readPagination(sql, begin, end, false);
        }

        /// <summary>
        /// SusId is compared with the number's ToString text inside quotes, and the result is
        /// ordered by UserCod before the optional row cap.
        /// </summary>
        public void readBySusId(Int64 susID, Int32 rows)
        {
            String sql = " select * from usersg ";
            sql += " where SusId ='" + Converter.fixString(susID.ToString()) + "'";

            sql += " ORDER BY UserCod ";
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }

            read(sql);

        }

        /// <summary>
        /// Keeps rows whose UserEstado is exactly A1 or A, with no ordering.
        /// </summary>
        public void readByActive()
        {
            String sql = "select * from usersg";
            sql += " where (UserEstado='A1' or UserEstado='A')";

            read(sql);
        }

    }
}
