/*
 * Builds SQL text against table usersg4 and fills this container with one UserSg4DataBase per row
 * returned. Each query method puts every caller value through Converter.fixString, places it
 * inside quotes, and hands the finished statement to the inherited read, readPagination or
 * truncate helpers. Rows are matched on two columns, usercod and usobracod. The match is exact,
 * prefix or contains depending on the method. Row limits come from DBFormatter.selectTopRows, from
 * an Oracle rownum window built here, or from readPagination.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Seguridad
{
    public class UserSg4DataBaseContainer : GenericDataBaseContainer
    {
        public UserSg4DataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Loads every usersg4 row, with no filter or limit.
        /// </summary>
        public override void read()
        {
            string sql = "select * from usersg4";
            read(sql);
        }

        /// <summary>
        /// Filters by exact user and/or obra code. A blank argument (empty or whitespace) drops its
        /// condition, and if both are blank every row is loaded. Neither argument may be null,
        /// because Trim is called on each.
        /// </summary>
        public void readByFilter(string usuario, string obra)
        {
            string sql = "select * from usersg4";
            // The else branch runs only when at least one argument is blank, so it appends at most
            // one where clause.
            if (!usuario.Trim().Equals(string.Empty) && !obra.Trim().Equals(string.Empty))
                sql += " where usercod = '" + Converter.fixString(usuario) + "' and usobracod = '" + Converter.fixString(obra) + "'";
            else
            {
                if (!usuario.Trim().Equals(string.Empty))
                    sql += " where usercod = '" + Converter.fixString(usuario) + "' ";
                if (!obra.Trim().Equals(string.Empty))
                    sql += " where usobracod = '" + Converter.fixString(obra) + "' ";
            }
                
            read(sql);
        }

        /// <summary>
        /// Runs a prefix search: "AB" gives usercod like 'AB%' or usobracod like 'AB%'. Empty text
        /// loads all rows, and rows of zero or less means no limit.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from usersg4";
            if (searchText.Length > 0)
            {
                sql += " where usercod like '" + Converter.fixString(searchText) + "%'";
                sql += " or usobracod like '" + Converter.fixString(searchText) + "%'";
            }
            if (rows > 0)
            {
                // The limit wraps the finished statement, so it must come after the where clause.
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        /// <summary>
        /// The parentheses keep the or inside the usercod restriction, so a usobracod match cannot
        /// return another user's rows.
        /// </summary>
        public void readByDesc(string usuario, string searchText, int rows)
        {
            string sql = "select * from usersg4 where usercod = '" + Converter.fixString(usuario) + "' ";
            if (searchText.Length > 0)
            {
                sql += " and (usercod like '" + Converter.fixString(searchText) + "%'";
                sql += " or usobracod like '" + Converter.fixString(searchText) + "%')";
            }
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        public void readByUsuario(string usuario)
        {
            string sql = "select * from usersg4 where usercod = '" + Converter.fixString(usuario) + "'";
            read(sql);
        }

        /// <summary>
        /// Runs a contains search with an Oracle rownum window. The inner query orders by usercod,
        /// the middle one numbers the rows as rnum up to end, and the outer one drops rnum below
        /// begin. Both bounds are inclusive: begin 11, end 20 returns matches 11 to 20.
        /// </summary>
        public void readPaginationFilter(String searchText, int begin, int end)
        {
            String sql = " select * ";
            sql += " from ";
            sql += " ( ";
            sql += "    select rownum rnum, a.* ";
            sql += "    from ";
            sql += "    ( ";
            sql += "    select ";
            sql += "    * from usersg4 ";
            // upper and then translate strip accents on both sides, so "jose" matches "JOSÉ".
            // Empty text becomes '%%' and matches every non-null value.
            sql += "    where (translate(upper(usercod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            sql += "    or translate(upper(usobracod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            sql += "    ORDER BY usercod ";
            sql += "    ) a ";
            sql += " where rownum <= " + end;
            sql += " ) ";
            sql += " where rnum >= " + begin;
            read(sql);
        }

        /// <summary>
        /// Makes one element per reader row, sharing this container's dataBaseAccess, and lets it
        /// read its own columns before it is added.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                UserSg4DataBase userSg4 = new UserSg4DataBase(dataBaseAccess);
                userSg4.load(reader);
                this.Add(userSg4);
            }
        }

        public override void truncate()
        {
            string sql = "truncate table usersg4";
            truncate(sql);
        }

        /// <summary>
        /// Adds a case-insensitive contains match to one user's rows, ordered by usercod and with
        /// no row limit.
        /// </summary>
        public void readByUser(String usuario, String searchText)
        {
            String sql = "select * from USERSG4";
            sql += " where usercod = '" + Converter.fixString(usuario) + "'";
            if (searchText.Length > 0)
            {
                sql += "    and (upper(usercod) like upper('%" + Converter.fixString(searchText) + "%') ";
                sql += "    or upper(usobracod) like upper('%" + Converter.fixString(searchText) + "%') )";
            }
            sql += "    ORDER BY usercod ";
            read(sql);
        }

        public void readPaginationFilter(String usuario, String searchText, int begin, int end)
        {
            String sql = "select * from USERSG4";
            sql += " where usercod = '" + Converter.fixString(usuario) + "'";
            if (searchText.Length > 0)
            {
                sql += "    and (upper(usercod) like upper('%" + Converter.fixString(searchText) + "%') ";
                sql += "    or upper(usobracod) like upper('%" + Converter.fixString(searchText) + "%') )";
            }
            sql += "    ORDER BY usercod ";
            // The window bounds go to the inherited readPagination rather than into a rownum query
            // built here.
            readPagination(sql, begin, end);
        }


        public void deleteByUsuario(string usuario)
        {
            string sql = "delete from usersg4 where UserCod = '" + Converter.fixString(usuario) + "'";
            // Sends the delete through the same inherited runner that truncate uses.
            truncate(sql);
        }
    }
}
