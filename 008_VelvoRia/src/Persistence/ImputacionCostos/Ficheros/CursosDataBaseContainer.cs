/*
 * Loads lists of cursos rows into the inherited collection. Each read method builds a select, and
 * the base read passes the reader to load. load turns every row into a CursosDataBase that shares
 * this container's database access.
 */
using System ;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.SqlClient ;
using System.Data.Common ;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;


namespace VelvoRia.Persistence.ImputacionCostos.Ficheros
{
	/// <summary>
	/// Description resumed for Cursos.
	/// </summary>
	public class CursosDataBaseContainer : GenericDataBaseContainer
	{
        public CursosDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
		{
		}

		public override void read()
		{
			String query = "select * from cursos";
			read(query);
		}

        public void readByDesc(String searchText, int rows)
        {
            String query = "select * from cursos";
            if (searchText.Length > 0)
            {
                // The code column is upper-cased and matched with like as well. A search text can
                // therefore hit a fragment of the code or an accent-insensitive fragment of the
                // description.
                query = query
                    + " where upper(CURCOD) like upper('%"
                       + Converter.fixString(searchText) + "%')";

                query = query
                    + " or translate(upper(CURDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                       + "translate(upper('%"
                        + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            // A rows value of zero or less leaves the query unlimited. A positive value has
            // DBFormatter wrap the query so that only the first rows come back.
            if (rows > 0)
            {
                query = DBFormatter.selectTopRows(query, rows);
            }

            read(query);
        }

        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                CursosDataBase o = new CursosDataBase(dataBaseAccess);
                o.load(reader);
                Add(o);
            }
        }

		public override void truncate()
		{
			String query = "truncate table cursos";
			
			truncate(query);
		}

        public void readPagination(String searchText, int begin, int end)
        {
            // Unlike readByDesc, this method always adds the filter. An empty searchText gives
            // '%%', which matches every row that has a description. ORDER BY CURDES keeps the rows
            // between begin and end in a stable order from page to page.
            String query = " select CURCOD, CURDES from cursos ";

            query = query +
            "    where translate(upper(CURDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                + "translate(upper('%"
                    + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

            query += "    ORDER BY CURDES ";

            base.readPagination(query, begin, end);
        }
	}
}
