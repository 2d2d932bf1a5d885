/*
 * Loads lists of CRMOPORTUNIDADESCLASE4SUB rows, one CrmOportunidadesClase4SubDataBase per row,
 * and counts them under the same filters. The reading methods build a select and hand it to the
 * inherited read or readPagination, which call load. countByFilter and
 * countClase4SubFiltroAndEstado return one number through readInt. Text filters compare
 * upper-cased values with accented vowels and Ñ mapped to plain letters. The last two methods keep
 * only children of one parent id and one ACTIVO state.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.CRM
{
    public class CrmOportunidadesClase4SubDataBaseContainer : GenericDataBaseContainer
    {

        public CrmOportunidadesClase4SubDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        public override void read()
        {
            String query = "select * from CRMOPORTUNIDADESCLASE4SUB";
            read(query);
        }

        public void readByDesc(String searchText, int rows)
        {
            String query = "select * from CRMOPORTUNIDADESCLASE4SUB";
            // An empty searchText reads every row of every parent; otherwise NOMBRE or ACTIVO must
            // contain the text. A null searchText throws when Length is read.
            if (searchText.Length > 0)
            {
                query = query + " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // A positive rows value wraps the query through DBFormatter.selectTopRows to cap the
            // result; zero or less reads all.
            if (rows > 0)
            {
                query = DBFormatter.selectTopRows(query, rows);
            }
            read(query);
        }

        public int countByFilter(String searchText)
        {
            String query = "select count(*) as cantidad from CRMOPORTUNIDADESCLASE4SUB";
            if (searchText.Length > 0)
            {
                query = query + " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return readInt(query, "cantidad");
        }

        public void readByFilterAndPagination(String searchText, int begin, int end)
        {
            String query = "select * from CRMOPORTUNIDADESCLASE4SUB";
            if (searchText.Length > 0)
            {
                query = query + " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            readPagination(query, begin, end);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Each new element shares this container's dataBaseAccess and copies the row the
            // reader is on before the next Read advances it.
            while (reader.Read())
            {
                CrmOportunidadesClase4SubDataBase crmOportunidadesClase4SubDataBase = new CrmOportunidadesClase4SubDataBase(dataBaseAccess);
                crmOportunidadesClase4SubDataBase.load(reader);
                Add(crmOportunidadesClase4SubDataBase);
            }
        }

        public override void truncate()
        {
            String query = "truncate table CRMOPORTUNIDADESCLASE4SUB";
            truncate(query);
        }
    
	public void readClase4SubPagination(String searchText,Int64 clase,bool activo, int begin, int end)
	{
		String query = " select * from CRMOPORTUNIDADESCLASE4SUB ";

		// clase is an Int64 turned into text with ToString and always opens the WHERE clause, so
		// the ACTIVO test and the text filter follow with AND.
		query += "WHERE IDOPORTUNIDADCLASE4 = " +clase.ToString();
		// true keeps rows with ACTIVO 'S', false rows with 'N'; both states cannot be read in one
		// call.
		if (activo)
		{
			query += " AND ACTIVO = 'S' ";
		}
		else
		{
			query += " AND ACTIVO = 'N' ";
		}

		if (searchText.Length > 0)
		{
			 query = query + " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		}

		query += " ORDER BY NOMBRE ";

		// An end of -1 returns all matching children in NOMBRE order without paging, ignoring
		// begin.
		if (end == -1)
		{
			read(query);
			return;
		}
		readPagination(query,begin,end);
	}

	public int countClase4SubFiltroAndEstado(String searchText,Int64 clase,bool activo)
	{
		// Applies the same parent, ACTIVO and NOMBRE filters as readClase4SubPagination, so it
		// gives the total its pages are drawn from.
		String query = "select count(*) as total from CRMOPORTUNIDADESCLASE4SUB WHERE IDOPORTUNIDADCLASE4 = " +clase.ToString();

		if (activo)
		{
			query += " AND ACTIVO = 'S' ";
		}
		else
		{
			query += " AND ACTIVO = 'N' ";
		}
		if (searchText.Length > 0)
		{
			 query = query + " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		}

		return readInt(query,"total");
	}



    }
}
