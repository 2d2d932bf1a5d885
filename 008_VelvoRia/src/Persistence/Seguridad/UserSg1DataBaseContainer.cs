/*
 * Fills a list of UserSg1DataBase elements from USERSG1, alone or joined with EMPRESAS where
 * USEMPCOD equals EMIBCOD, filtered by user, search text, row limit or page. It also deletes all
 * rows of one user. Query methods only build SQL text and pass it to the inherited read,
 * readPagination or truncate, and load turns each result row into an element added to this
 * container.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Seguridad {

    public class UserSg1DataBaseContainer : GenericDataBaseContainer
    {


		public UserSg1DataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {}
		
		public override void read() {
			string query = "select * from USERSG1";
			read(query);
		}

		/// <summary>
		/// Searches both code columns, ignoring case and the mapped accents. An empty searchText
		/// reads everything, and rows of 0 or less means no limit.
		/// </summary>
		public void readByDesc(string searchText, int rows) {
			string query = "select * from USERSG1";
	        if (searchText.Length > 0)
	        {
	        	query += " where translate(upper(USERCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
	        	query += " or translate(upper(USEMPCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
	        }
	        if (rows > 0) query = DBFormatter.selectTopRows(query,rows);
	        read(query); 
		}

        /// <summary>
        /// Always restricted to one user; searchText then narrows the match on USEMPCOD only.
        /// </summary>
        public void readByDesc(string usuario, string searchText, int rows)
        {
            string query = "select * from USERSG1 where USERCOD = '" + Converter.fixString(usuario) + "'";
            if (searchText.Length > 0)
            {
                query += " and translate(upper(USEMPCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            if (rows > 0) query = DBFormatter.selectTopRows(query, rows);
            read(query);
        }

		/// <summary>
		/// Builds the page itself with rownum. The inner query orders matches by USERCOD, the
		/// middle one numbers them as rnum and keeps those up to end, and the outer one keeps rnum
		/// from begin. With begin 11 and end 20 it returns the 11th to 20th matches, both ends
		/// included. Each row also carries the extra rnum column.
		/// </summary>
		public void readPagination(string searchText, int begin, int end) {
	        string query = " select * ";
	        query += " from ";
	        query += " ( ";
	        query += "    select rownum rnum, a.* ";
	        query += "    from ";
	        query += "    ( ";
	        query += "    select ";
	        query += "    * from USERSG1 ";
	        query += "    where (translate(upper(USERCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            query += "    or translate(upper(USEMPCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
	        query += "    ORDER BY USERCOD ";
	        query += "    ) a ";
	        query += " where rownum <= "+end;
	        query += " ) ";
	        query += " where rnum >= "+begin;
	        read(query);	
		}

        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                UserSg1DataBase userSg1DataBase = new UserSg1DataBase(dataBaseAccess);
                userSg1DataBase.load(reader);
                Add(userSg1DataBase);
            }
        }

		public override void truncate() {
			string query = "truncate table USERSG1";
			truncate(query);
		}

        /// <summary>
        /// Keeps only rows of usuario whose USEMPCOD exists as EMIBCOD in EMPRESAS. searchText
        /// matches EMIBCOD or EMIBDEN after upper-casing only, so accents must match, since no
        /// translate is applied.
        /// </summary>
        public void readByFilter(string usuario, string searchText)
        {
            string query = "select * from USERSG1, EMPRESAS ";
            query += "  where USERCOD ='" + Converter.fixString(usuario) + "' ";
            query += " and USEMPCOD = EMIBCOD ";
            if (searchText.Length > 0)
            {
                query += "    and ( upper(EMIBCOD) like upper('%" + Converter.fixString(searchText) + "%') ";
                query += "    or upper(EMIBDEN) like upper('%" + Converter.fixString(searchText) + "%') )";
            }

            read(query, false); 
        }

        /// <summary>
        /// Same filter as readByFilter, ordered by EMIBDEN. The four-argument call reaches the
        /// inherited readPagination, not the three-argument one declared in this class.
        /// </summary>
        public void readPaginationByUser(string usuario, string searchText, int begin, int end)
        {
            string query = "select * from USERSG1, EMPRESAS ";
            query += "  where USERCOD ='" + Converter.fixString(usuario) + "' ";
            query += " and USEMPCOD = EMIBCOD ";
            if (searchText.Length > 0)
            {
                query += "    and ( upper(EMIBCOD) like upper('%" + Converter.fixString(searchText) + "%') ";
                query += "    or upper(EMIBDEN) like upper('%" + Converter.fixString(searchText) + "%') )";
            }
            query += " order by EMIBDEN";

            readPagination(query, begin, end, false); 
        }

        public void readByUsuario(string usuario)
        {
            string query = "select * from USERSG1";
            query += " where USERCOD = '" + Converter.fixString(usuario) + "'";
            read(query);
        }

        /// <summary>
        /// Removes every USERSG1 row of usuario, whatever its USEMPCOD, by passing the delete
        /// statement to the inherited truncate helper.
        /// </summary>
        public void deleteByUsuario(string usuario)
        {
            string query = "delete from usersg1 where UserCod = '" + Converter.fixString(usuario) + "'";
            truncate(query);
        }
	}
}
