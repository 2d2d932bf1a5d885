/*
 * Loads lists of CRMOPORTUNIDADESCLASE3SUB rows as CrmOportunidadesClase3SubDataBase elements. It
 * can read them unfiltered, by free-text search over NOMBRE and ACTIVO, or as the active or
 * inactive subrows of one IDOPORTUNIDADCLASE3 ordered by name. Every method builds a SELECT string
 * and hands it to a base helper. read and readPagination fill the collection through load, which
 * turns each reader row into an element, while readInt returns a single count. Each count method
 * repeats the conditions of its read partner, so totals and pages agree.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.CRM 
{
	public class CrmOportunidadesClase3SubDataBaseContainer : GenericDataBaseContainer
	{
		
		public CrmOportunidadesClase3SubDataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
		{
		}

		public override void read()
		{
			string sql = "select * from CRMOPORTUNIDADESCLASE3SUB";

			read(sql);
		}
		// READ BY DES 
		public void readByDesc(string searchText, int rows)
		{
			string sql = "select * from CRMOPORTUNIDADESCLASE3SUB";

			// An empty searchText skips the search and returns every row. A null searchText throws
			// at .Length.
			if (searchText.Length > 0)
			{
				// The column and the search text are both upper-cased, and Á É Í Ó Ú Ü Ñ become
				// plain letters. The % on each side makes it a substring match, so 'jose' matches
				// 'JOSÉ LUIS'.
				sql += " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			} 

			if (rows > 0)
			{
				// The query is capped at rows only for a positive count; otherwise every match is
				// read.
				sql = DBFormatter.selectTopRows(sql, rows);
			}

			read(sql);
		}
		// COUNT BY FILTER
		public int countByFilter(string searchText)
		{
			string sql = "select count(*) as cantidad from CRMOPORTUNIDADESCLASE3SUB";

			if (searchText.Length > 0)
			{
				sql += " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			} 

			return readInt(sql, "cantidad");
		}

		// READ BY FILTER AND PAGINATION
		public void readByFilterAndPagination(string searchText, int begin, int end)
		{
			string sql = "select * from CRMOPORTUNIDADESCLASE3SUB";

			if (searchText.Length > 0)
			{
				sql += " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			} 

			// No ORDER BY is added, so the rows in a page follow whatever order the database
			// returns.
			readPagination(sql, begin, end);
		}
		
		
	

		internal override void load(NotNullDataReader reader)
		{
			// Each pass creates a new element that shares this container's DataBaseAccess and
			// copies the current row into it.
			while (reader.Read())
			{
				CrmOportunidadesClase3SubDataBase line = new CrmOportunidadesClase3SubDataBase(dataBaseAccess);
				line.load(reader);

				Add(line);
			}
		}

		public override void truncate()
		{
			// truncate table empties the whole table in one statement, not just the rows loaded
			// into this collection.
			string sql = "truncate table CRMOPORTUNIDADESCLASE3SUB";

			truncate(sql);
		}


	
        // INSERTED BY USER
        //    READ BY FILTER
        public void readClase3SubPagination(string searchText, long clase, bool activo, int begin, int end)
        {
            // Limits the result to subrows of class clase, then joins the activo choice and the
            // optional name search with AND.
            string sql = " select * from CRMOPORTUNIDADESCLASE3SUB WHERE IDOPORTUNIDADCLASE3 = " + clase.ToString();

            if (activo)
            {
                sql += " AND ACTIVO = 'S' ";
            }
            else
            {
                sql += " AND ACTIVO = 'N' ";
            }

            if (searchText.Length > 0)
            {
                sql += " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            sql += " ORDER BY NOMBRE ";

            // An end of -1 reads every match sorted by NOMBRE. Otherwise begin and end are passed
            // to readPagination.
            if (end == -1)
            {
                read(sql);
            }
            else
            {
                readPagination(sql, begin, end);
            }
        }

        //     READ COUNT CLASSE3SUB
        public int countClase3SubFiltroAndEstado(string searchText, long clase, bool activo)
        {
            // Uses the same filters as readClase3SubPagination without the ORDER BY and returns
            // the count under the alias total.
            string sql = "select count(*) as total from CRMOPORTUNIDADESCLASE3SUB WHERE IDOPORTUNIDADCLASE3 = " + clase.ToString();

            if (activo)
            {
                sql += " AND ACTIVO = 'S' ";
            }
            else
            {
                sql += " AND ACTIVO = 'N' ";
            }

            if (searchText.Length > 0)
            {
                sql += " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return readInt(sql, "total");
        }

	} // End class

} // End namespace
