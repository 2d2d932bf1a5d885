/*
 * Fills a collection of CrmOportunidadesClase3DataBase elements from CRMOPORTUNIDADESCLASE3. It
 * can read all rows, the first N rows matching a search, one page of matches, or only the active
 * or inactive rows filtered by name. Each method writes its SELECT as text and hands it to the
 * base read, readPagination or readInt helper, and load turns every returned row into an element.
 * Each count method uses the same conditions as its read partner, so callers can size a page list.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.CRM 
{
	public class CrmOportunidadesClase3DataBaseContainer : GenericDataBaseContainer
	{
		
		public CrmOportunidadesClase3DataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
		{
		}

		public override void read()
		{
			string sql = "select * from CRMOPORTUNIDADESCLASE3";

			read(sql);
		}
		// READ BY DES 
		public void readByDesc(string searchText, int rows)
		{
			string sql = "select * from CRMOPORTUNIDADESCLASE3";

			if (searchText.Length > 0)
			{
				// Matches the search text anywhere in NOMBRE or in ACTIVO after both sides are
				// upper-cased and stripped of accents, so 'Ía' finds 'MARIA'.
				sql += " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			} 

			// DBFormatter.selectTopRows rewrites the query to cap it at rows; a count of zero or
			// less skips that step.
			if (rows > 0)
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}

			read(sql);
		}
		// COUNT BY FILTER
		public int countByFilter(string searchText)
		{
			string sql = "select count(*) as cantidad from CRMOPORTUNIDADESCLASE3";

			if (searchText.Length > 0)
			{
				sql += " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			} 

			// The count column is aliased cantidad, and readInt reads it back by that name.
			return readInt(sql, "cantidad");
		}

		// READ BY FILTER AND PAGINATION
		public void readByFilterAndPagination(string searchText, int begin, int end)
		{
			string sql = "select * from CRMOPORTUNIDADESCLASE3";

			if (searchText.Length > 0)
			{
				sql += " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			} 

			// begin and end go to readPagination unchanged. No ORDER BY is added here, so the page
			// order is whatever the database returns.
			readPagination(sql, begin, end);
		}
		
		
	

		internal override void load(NotNullDataReader reader)
		{
			// Loops until the reader runs out and adds one element per row, in the order the query
			// returned them.
			while (reader.Read())
			{
				CrmOportunidadesClase3DataBase line = new CrmOportunidadesClase3DataBase(dataBaseAccess);
				line.load(reader);

				Add(line);
			}
		}

		public override void truncate()
		{
			string sql = "truncate table CRMOPORTUNIDADESCLASE3";

			truncate(sql);
		}


		// INSERTED BY USER
        // READ COUNT CLASSE3 BY FILTRO AND ESTADO
        public int countClase3byFiltroAndEstado(string searchText, bool activo)
        {
            string sql = "select count(*) as total from CRMOPORTUNIDADESCLASE3 ";

            // activo picks 'S' or 'N', so the WHERE clause is always present and the name
            // condition can start with AND.
            if (activo)
            {
                sql += "WHERE ACTIVO = 'S' ";
            }
            else
            {
                sql += "WHERE ACTIVO = 'N' ";
            }

            if (searchText.Length > 0)
            {
                sql += " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            return readInt(sql, "total");
        }
        // READ CLASSE3 BY FILTRO AND ESTADO
        public void readClase3byFiltroAndEstadoPagination(string searchText, bool activo, int begin, int end)
        {
            string sql = " select * from CRMOPORTUNIDADESCLASE3 ";

            if (activo)
            {
                sql += "WHERE ACTIVO = 'S' ";
            }
            else
            {
                sql += "WHERE ACTIVO = 'N' ";
            }

            if (searchText.Length > 0)
            {
                sql += " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            sql += " ORDER BY NOMBRE ";

            // An end equal to -1 reads every matching row sorted by NOMBRE. Any other value pages
            // through the sorted result with readPagination.
            if (end == -1)
			{
				read(sql);
			}
			else
			{
				readPagination(sql, begin, end);
			}
        }

	} // End class

} // End namespace
