/*
 * Loads lists of CRMOPORTUNIDADESCLASE4 rows into the inherited GenericDataBaseContainer, one
 * CrmOportunidadesClase4DataBase per row, and counts rows under the same filters. Each reading
 * method builds a select and passes it to read or readPagination, which feed the reader to load.
 * The count methods return a single number through readInt. Text search compares upper-cased
 * values with Á, É, Í, Ó, Ú, Ü and Ñ mapped to plain letters, so it ignores case and those
 * accents.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.CRM
{
    public class CrmOportunidadesClase4DataBaseContainer : GenericDataBaseContainer
    {

        public CrmOportunidadesClase4DataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        public override void read()
        {
            String query = "select * from CRMOPORTUNIDADESCLASE4";
            read(query);
        }

        public void readByDesc(String searchText, int rows)
        {
            String query = "select * from CRMOPORTUNIDADESCLASE4";
            // An empty searchText leaves out the WHERE clause and reads every row; otherwise
            // NOMBRE or ACTIVO must contain the text. A null searchText throws when Length is
            // read.
            if (searchText.Length > 0)
            {
                query = query + " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // rows of 0 or less means no limit; a positive value is applied through
            // DBFormatter.selectTopRows.
            if (rows > 0)
            {
                query = DBFormatter.selectTopRows(query, rows);
            }
            read(query);
        }

        public int countByFilter(String searchText)
        {
            String query = "select count(*) as cantidad from CRMOPORTUNIDADESCLASE4";
            if (searchText.Length > 0)
            {
                query = query + " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // Uses the same filter as readByDesc and readByFilterAndPagination, so the count
            // matches what they return without a limit.
            return readInt(query, "cantidad");
        }

        public void readByFilterAndPagination(String searchText, int begin, int end)
        {
            String query = "select * from CRMOPORTUNIDADESCLASE4";
            if (searchText.Length > 0)
            {
                query = query + " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            readPagination(query, begin, end);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Each row gets a new element sharing this container's dataBaseAccess, and that
            // element's load reads the row the reader is currently on.
            while (reader.Read())
            {
                CrmOportunidadesClase4DataBase crmOportunidadesClase4DataBase = new CrmOportunidadesClase4DataBase(dataBaseAccess);
                crmOportunidadesClase4DataBase.load(reader);
                Add(crmOportunidadesClase4DataBase);
            }
        }

        public override void truncate()
        {
            String query = "truncate table CRMOPORTUNIDADESCLASE4";
            truncate(query);
        }
    
	public int countClase4byFiltroAndEstado(String searchText,bool activo)
	{
		String query = "select count(*) as total from CRMOPORTUNIDADESCLASE4 ";

		// true counts rows with ACTIVO 'S', false rows with 'N'; the text filter is then joined
		// with AND and looks only at NOMBRE.
		if (activo)
		{
			query += "WHERE ACTIVO = 'S' ";
		}
		else
		{
			query += "WHERE ACTIVO = 'N' ";
		}
		if (searchText.Length > 0)
		{
			 query = query + " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		}

		return readInt(query,"total");
	}

	public void readClase4byFiltroAndEstadoPagination(String searchText,bool activo, int begin, int end)
	{
		String query = " select * from CRMOPORTUNIDADESCLASE4 ";

		if (activo)
		{
			query += "WHERE ACTIVO = 'S' ";
		}
		else
		{
			query += "WHERE ACTIVO = 'N' ";
		}
		if (searchText.Length > 0)
		{
			 query = query + " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		}

		// Sorting by NOMBRE gives consecutive pages a consistent order.
		query += " ORDER BY NOMBRE ";

		// An end of -1 skips paging and reads every matching row, ignoring begin.
		if (end == -1)
		{
			read(query);
			return;
		}
		readPagination(query,begin,end);
	}



    }
}
