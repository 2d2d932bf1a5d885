/*
 * Loads sets of CRMOPORTUNIDADESCLASE2SUB rows into this collection, one
 * CrmOportunidadesClase2SubDataBase element per row. Each read variant builds a SELECT as text and
 * can add an accent- and case-insensitive name filter. It then passes the query to a base helper
 * (read, readPagination or readInt), and load walks the reader and adds the elements. Each count
 * method shares its filter with a read method, so a paged view can get the total and then a page
 * for the same search text.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.CRM 
{
	public class CrmOportunidadesClase2SubDataBaseContainer : GenericDataBaseContainer
	{
		
		public CrmOportunidadesClase2SubDataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
		{
		}

		public override void read()
		{
			string sql = "select * from CRMOPORTUNIDADESCLASE2SUB";

			read(sql);
		}
		// READ BY DES 
		public void readByDesc(string searchText, int rows)
		{
			string sql = "select * from CRMOPORTUNIDADESCLASE2SUB";

			// An empty searchText adds no WHERE clause, so every row is returned. A null
			// searchText throws on .Length.
			if (searchText.Length > 0)
			{
				// upper and translate turn Á É Í Ó Ú Ü Ñ into plain letters on both sides, so
				// 'ñandú' matches 'NANDU'. The second condition also matches on ACTIVO, so a
				// search for s returns every row whose ACTIVO contains an S, whatever its name.
				sql += " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			} 

			// A rows value of zero or less leaves the query without a limit.
			if (rows > 0)
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}

			read(sql);
		}
		// COUNT BY FILTER
		public int countByFilter(string searchText)
		{
			string sql = "select count(*) as cantidad from CRMOPORTUNIDADESCLASE2SUB";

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
			string sql = "select * from CRMOPORTUNIDADESCLASE2SUB";

			if (searchText.Length > 0)
			{
				sql += " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			} 

			readPagination(sql, begin, end);
		}
		
		
	

		internal override void load(NotNullDataReader reader)
		{
			// Each element is built with the container's DataBaseAccess and reads the reader's
			// current row, so Read must position the reader before each load.
			while (reader.Read())
			{
				CrmOportunidadesClase2SubDataBase line = new CrmOportunidadesClase2SubDataBase(dataBaseAccess);
				line.load(reader);

				Add(line);
			}
		}

		public override void truncate()
		{
			string sql = "truncate table CRMOPORTUNIDADESCLASE2SUB";

			truncate(sql);
		}



		// INSERTED BY USER
        // READ  CLASE2 SUB BY FILTER
        public void readClase2SubPagination(string searchText, long clase, bool activo, int begin, int end)
        {
            // Returns only the subrows of the given IDOPORTUNIDADCLASE2. Here the key is printed
            // with long.ToString, not NumberUtil.toString.
            string sql = " select * from CRMOPORTUNIDADESCLASE2SUB WHERE IDOPORTUNIDADCLASE2 = " + clase.ToString();

            // activo picks 'S' or 'N', so rows with any other ACTIVO value never appear in this
            // result.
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

            // An end of -1 turns paging off: every matching row is read in NOMBRE order. Any other
            // end value sends begin and end to readPagination.
            if (end == -1)
			{
				read(sql);
			}
			else
			{
				readPagination(sql, begin, end);
			}
        }

        // READ COUNT CLASSE2SUB
        public int countClase2SubFiltroAndEstado(string searchText, long clase, bool activo)
        {
            // Uses the same class, ACTIVO and name conditions as readClase2SubPagination but has
            // no ORDER BY, so the total covers the rows that method pages through.
            string sql = "select count(*) as total from CRMOPORTUNIDADESCLASE2SUB WHERE IDOPORTUNIDADCLASE2 = " + clase.ToString();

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
