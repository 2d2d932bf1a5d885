/*
 * Loads lists of CRMOPORTUNIDADESCLASE2 rows into the inherited collection, one
 * CrmOportunidadesClase2DataBase per row. Each public method assembles a select and passes it to
 * the inherited read, readPagination or readInt. The select may be narrowed by a case- and
 * accent-insensitive text search, or by ACTIVO state plus a search on NOMBRE. load turns the
 * reader's rows into elements. Each counting method shares its filter with the matching paginated
 * read, so totals line up with pages.
 */
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
namespace VelvoRia.Persistence.CRM
{
public class CrmOportunidadesClase2DataBaseContainer : GenericDataBaseContainer
{
	public CrmOportunidadesClase2DataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
	{
	}

	public override void read()
	{
		string sqlString = "select * from CRMOPORTUNIDADESCLASE2";
		read(sqlString);
	}
	
	public void readByDesc(string searchText, int rows)
	{
		string sqlString = "select * from CRMOPORTUNIDADESCLASE2";
		// Reading Length requires a non-null searchText. An empty value returns the whole table.
		if (searchText.Length > 0)
		{
			// Both sides are upper-cased and their accented capitals and Ñ translated to plain
			// letters before the contains test. A row qualifies when either NOMBRE or ACTIVO
			// matches.
			sqlString = sqlString + " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			sqlString = sqlString + " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		}
		// Zero or a negative rows value applies no limit.
		if (rows > 0)
		{
			sqlString = DBFormatter.selectTopRows(sqlString, rows);
		}
		read(sqlString);
	}

	public int countByFilter(string searchText)
	{
		string sqlString = "select count(*) as cantidad from CRMOPORTUNIDADESCLASE2";
		if (searchText.Length > 0)
		{
			sqlString = sqlString + " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			sqlString = sqlString + " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		}
		return readInt(sqlString, "cantidad");
	}

	public void readByFilterAndPagination(string searchText, int begin, int end)
	{
		string sqlString = "select * from CRMOPORTUNIDADESCLASE2";
		if (searchText.Length > 0)
		{
			sqlString = sqlString + " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			sqlString = sqlString + " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		}
		readPagination(sqlString, begin, end);
	}

	internal override void load(NotNullDataReader reader)
	{
		// Drains the reader, creating one element per row that shares this container's database
		// access.
		while (reader.Read())
		{
			CrmOportunidadesClase2DataBase element = new CrmOportunidadesClase2DataBase(dataBaseAccess);
			element.load(reader);
			Add(element);
		}
	}

	public override void truncate()
	{
		string sqlString = "truncate table CRMOPORTUNIDADESCLASE2";
		truncate(sqlString);
	}

	public int countClase2byFiltroAndEstado(string searchText, bool activo)
	{
		string sqlString = "select count(*) as total from CRMOPORTUNIDADESCLASE2 ";
		
		// true filters on 'S' and false on 'N'. The WHERE is always present, so the optional text
		// search is appended with AND and checks NOMBRE only.
		if (activo) { sqlString += "WHERE ACTIVO = 'S' "; } else { sqlString += "WHERE ACTIVO = 'N' "; }

		if (searchText.Length > 0)
		{
			sqlString = sqlString + " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		}
		return readInt(sqlString, "total");
	}

	public void readClase2byFiltroAndEstadoPagination(string searchText, bool activo, int begin, int end)
	{
		string sqlString = " select * from CRMOPORTUNIDADESCLASE2 ";

		if (activo) { sqlString += "WHERE ACTIVO = 'S' "; } else { sqlString += "WHERE ACTIVO = 'N' "; }

		if (searchText.Length > 0)
		{
			sqlString = sqlString + " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		}
		// The NOMBRE ordering gives the pages a defined sequence.
		sqlString += " ORDER BY NOMBRE ";
		// -1 as end reads every matching row without pagination, and begin is then unused.
		if (end == -1)
		{
			read(sqlString);
			return;
		}
		readPagination(sqlString, begin, end);
	}
}
}
