/*
 * Loads sets of usersgrol rows into UserSgRolDataBase elements, each one built in load from a
 * single reader row with the shared dataBaseAccess. The methods differ only in the SQL they build:
 * prefix searches, per-user searches joined to SEGROLES, lookups by role or user, and a ROWNUM
 * page. Deletion by user and truncation of the table both go through the inherited truncate.
 */
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.Seguridad
{
    public class UserSgRolDataBaseContainer : GenericDataBaseContainer
    {
        public UserSgRolDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        public override void read()
        {
            String sql = "select * from usersgrol";
            read(sql);
        }

        public void readByDesc(String searchText, int rows)
        {
            String sql = "select * from usersgrol";
            // Prefix match (text%) on any of the three columns, with case as stored; an empty
            // searchText returns every row, capped by rows when rows is positive.
            if (searchText.Length > 0)
            {
                sql += " where SG_UserCod like '" + Converter.fixString(searchText) + "%'";
                sql += " or SG_RolCod like '" + Converter.fixString(searchText) + "%'";
                sql += " or SG_Predeterminado like '" + Converter.fixString(searchText) + "%'";
            }
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        public void readByDesc(string usuario, String searchText, int rows)
        {
            String sql = "select * from usersgrol where SG_UserCod ='" + Converter.fixString(usuario) + "'";

            if (searchText.Length > 0)
            {
                // The OR pair is wrapped in parentheses so it stays inside the SG_UserCod
                // condition. Without them, A and B or C would also return other users' rows whose
                // SG_Predeterminado matches.
                sql += " and (SG_RolCod like '" + Converter.fixString(searchText) + "%'";
                sql += " or SG_Predeterminado like '" + Converter.fixString(searchText) + "%')";
            }
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        public void readPaginationByFilter(string usuario, String searchText, int begin, int end)
        {
            // Joins each of the user's rows to its SEGROLES entry through SG_RolCod = SG_Codigo
            // and searches code or denomination as a case-insensitive substring. The page is cut
            // from the list ordered by SG_Denominacion, while readByFilter returns the whole list
            // ordered by SG_RolCod.
            String sql = "select * from USERSGROL , SEGROLES  where ";

            sql += " SG_UserCod ='" + Converter.fixString(usuario) + "' ";
            sql += " and SG_RolCod = SG_Codigo ";

            if (searchText.Length > 0)
            {
                sql += "    and (upper(SG_Codigo) like upper('%" + Converter.fixString(searchText) + "%') ";
                sql += "    or upper(SG_Denominacion) like upper('%" + Converter.fixString(searchText) + "%') )";
            }

            sql += "    ORDER BY SG_Denominacion ";

            readPagination(sql,begin,end,false);
        }

        public void readByFilter(string usuario, String searchText)
        {
            String sql = "select * from usersgrol , segroles  where ";

            sql += " SG_UserCod ='" + Converter.fixString(usuario) + "' ";
            sql += " and SG_RolCod = SG_Codigo ";

            if (searchText.Length > 0)
            {
                sql += "    and (upper(SG_Codigo) like upper('%" + Converter.fixString(searchText) + "%') ";
                sql += "    or upper(SG_Denominacion) like upper('%" + Converter.fixString(searchText) + "%') )";
            }

            sql += "    ORDER BY SG_RolCod ";

            read(sql, false);
        }


        public void readByRol(String rolCod)
        {
            String sql = "select * from usersgrol where SG_RolCod = '" + Converter.fixString(rolCod) + "'";
            read(sql);
        }

        public void readByUser(String usuario)
        {
            String sql = "select * from usersgrol where SG_UserCod = '" + Converter.fixString(usuario) + "'";
            read(sql);
        }


        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                UserSgRolDataBase userSgRolDataBase = new UserSgRolDataBase(dataBaseAccess);
                userSgRolDataBase.load(reader);
                Add(userSgRolDataBase);
            }
        }

        public override void truncate()
        {
            String sql = "truncate table usersgrol";
            truncate(sql);
        }

        public void readPagination(String searchText, int begin, int end)
        {
            // Three-level ROWNUM page: the innermost query orders the rows, the middle one numbers
            // them and keeps those up to end, and the outer one keeps rnum from begin, with both
            // bounds inclusive. For example, begin 11 and end 20 give rows 11 to 20. The nesting
            // is needed because ROWNUM is assigned before ORDER BY within a single query. An empty
            // searchText becomes %% and matches every row with non-null codes.
            String sql = " select * ";
            sql += " from ";
            sql += " ( ";
            sql += "    select rownum rnum, a.* ";
            sql += "    from ";
            sql += "    ( ";
            sql += "    select ";
            sql += "    * from usersgrol ";
            sql += "    where (translate(upper(SG_UserCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            sql += "    or translate(upper(SG_RolCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            sql += "    ORDER BY SG_UserCod ";
            sql += "    ) a ";
            sql += " where rownum <= " + end;
            sql += " ) ";
            sql += " where rnum >= " + begin;
            read(sql);
        }
        /// <summary>
        /// Borra todas las filas coincidentes con el usuario que se le pasa por parámetro.
        /// </summary>
        public void deleteByUsuario(String usuario)
        {
            String sql = "delete from usersgrol where SG_UserCod = '" + Converter.fixString(usuario) + "'";
                      
            truncate(sql);
        }
    }
}
