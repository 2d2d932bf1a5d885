/*
 * Fills a list of SegRolesDataBase elements from segroles in one of several ways: every row, a
 * text search, the roles of one user, that user's default role, a two-field filter, or one page of
 * a search. Each method only builds the query text and passes it to the inherited read or
 * readPagination. load then turns each result row into an element added to this container.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Seguridad {

	public class SegRolesDataBaseContainer : GenericDataBaseContainer {
		
		public SegRolesDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {}
		
		public override void read() {
			string query = "select * from segroles";
			read(query);
		}

		/// <summary>
		/// Matches searchText anywhere in the code or description, ignoring case and the mapped
		/// accents, and sorts by code. An empty searchText reads all rows; rows above zero limits
		/// the result through DBFormatter.selectTopRows, so 0 means no limit.
		/// </summary>
		public void readByDesc(string searchText, int rows) {
			string query = "select * from segroles";
	        if (searchText.Length > 0)
	        {
	        	query += " where translate(upper(SG_Codigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		        query += " or translate(upper(SG_Denominacion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
	        }
	        query += " order by SG_Codigo";
	        if (rows > 0) query = DBFormatter.selectTopRows(query,rows);
	        read(query); 
		}

        public void readByUser(string usuario)
        {
            // Joins segroles to usersgrol so that only roles assigned to usuario come back.
            string query = "select segroles.* from segroles, usersgrol where segroles.SG_Codigo = usersgrol.SG_RolCod and usersgrol.SG_UserCod = '" + Converter.fixString(usuario) + "'";
            read(query);
        }

        public void readByUserPredeterminado(string usuario)
        {
            // The same join, narrowed to assignments whose SG_Predeterminado is 'S'.
            string query = "select segroles.* from segroles, usersgrol where segroles.SG_Codigo = usersgrol.SG_RolCod and usersgrol.SG_UserCod = '" + Converter.fixString(usuario) + "' and usersgrol.SG_Predeterminado = 'S'";
            read(query);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Advances the reader itself and hands each row to a fresh element, whose load copies
            // only the current row.
            while (reader.Read())
            {
                SegRolesDataBase segRolesDataBase = new SegRolesDataBase(dataBaseAccess);
                segRolesDataBase.load(reader);
                Add(segRolesDataBase);
            }
        }

		public override void truncate() {
			string query = "truncate table segroles";
			truncate(query);
		}

		/// <summary>
		/// Both filters always apply, joined by and. An empty codigo or descripcion becomes '%%',
		/// which matches any non-null value, so two empty strings read every role whose code and
		/// description are non-null.
		/// </summary>
		public void readByFilter(string codigo, string descripcion, int rows) 
		{
			string query = "select segroles.* from segroles ";
			query += " where translate(upper(SG_Codigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(codigo) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			query += " and translate(upper(segroles.SG_Denominacion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(descripcion) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
	        if (rows > 0) query = DBFormatter.selectTopRows(query, rows);
			read(query);
		}

		/// <summary>
		/// Unlike readByDesc, searchText is not checked for emptiness, and an empty one also yields
		/// '%%'. Results are ordered by SG_Denominacion before the inherited readPagination takes
		/// the range from begin to end.
		/// </summary>
		public void readByFilterAndPagination(string searchText, int begin, int end) {
			string query = " select * from segroles";
	        query += " where (translate(upper(SG_Codigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
	        query += " or translate(upper(SG_Denominacion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            query += " order by SG_Denominacion";
	        readPagination(query, begin, end);
		}
	}
}
