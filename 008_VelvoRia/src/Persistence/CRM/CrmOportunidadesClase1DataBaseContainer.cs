/*
 * Loads lists of CRMOPORTUNIDADESCLASE1 rows into the inherited collection, one
 * CrmOportunidadesClase1DataBase per row. Each public method builds a select and passes it to the
 * inherited read, readPagination or readInt. The select may be narrowed by a case- and
 * accent-insensitive text search or by the ACTIVO state. Rows come back through load, which drains
 * the reader. Each count method uses the same filter as its paginated counterpart, so the totals
 * agree with the pages.
 */
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
namespace VelvoRia.Persistence.CRM
{
public class CrmOportunidadesClase1DataBaseContainer : GenericDataBaseContainer
{
	public CrmOportunidadesClase1DataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
	{
	}

	public override void read()
	{
		string sqlString = "select * from CRMOPORTUNIDADESCLASE1";
		read(sqlString);
	}
	
	public void readByDesc(string searchText, int rows)
	{
		string sqlString = "select * from CRMOPORTUNIDADESCLASE1";
		// searchText must not be null because Length is read. An empty string skips the filter and
		// selects every row.
		if (searchText.Length > 0)
		{
			// upper and translate fold both sides to plain capitals, so a search for "acción"
			// becomes ACCION and matches a stored "Accion". A row matches when NOMBRE or ACTIVO
			// contains the text.
			sqlString = sqlString + " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			sqlString = sqlString + " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		}
		// A count of zero or less leaves the result unlimited.
		if (rows > 0)
		{
			sqlString = DBFormatter.selectTopRows(sqlString, rows);
		}
		read(sqlString);
	}

	public int countByFilter(string searchText)
	{
		string sqlString = "select count(*) as cantidad from CRMOPORTUNIDADESCLASE1";
		if (searchText.Length > 0)
		{
			sqlString = sqlString + " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			sqlString = sqlString + " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		}
		return readInt(sqlString, "cantidad");
	}

	public void readByFilterAndPagination(string searchText, int begin, int end)
	{
		string sqlString = "select * from CRMOPORTUNIDADESCLASE1";
		if (searchText.Length > 0)
		{
			sqlString = sqlString + " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			sqlString = sqlString + " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		}
		readPagination(sqlString, begin, end);
	}

	internal override void load(NotNullDataReader reader)
	{
		// Each row becomes a new element sharing this container's database access. element.load
		// copies the current row's columns into it.
		while (reader.Read())
		{
			CrmOportunidadesClase1DataBase element = new CrmOportunidadesClase1DataBase(dataBaseAccess);
			element.load(reader);
			Add(element);
		}
	}

	public override void truncate()
	{
		string sqlString = "truncate table CRMOPORTUNIDADESCLASE1";
		truncate(sqlString);
	}

	public int countClase1byFiltroAndEstado(string searchText, bool activo)
	{
		string sqlString = "select count(*) as total from CRMOPORTUNIDADESCLASE1 ";

		// true selects rows with 'S' and false rows with 'N'. Because this WHERE is always
		// present, the text search is joined with AND and looks only at NOMBRE, unlike
		// countByFilter.
		if (activo) { sqlString += "WHERE ACTIVO = 'S' "; } else { sqlString += "WHERE ACTIVO = 'N' "; }

		if (searchText.Length > 0)
		{
			sqlString = sqlString + " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		}
		return readInt(sqlString, "total");
	}

	public void readClase1byFiltroAndEstadoPagination(string searchText, bool activo, int begin, int end)
	{
		string sqlString = " select * from CRMOPORTUNIDADESCLASE1 ";

		if (activo) { sqlString += "WHERE ACTIVO = 'S' "; } else { sqlString += "WHERE ACTIVO = 'N' "; }

		if (searchText.Length > 0)
		{
			sqlString = sqlString + " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		}
		// Ordering by NOMBRE gives the paged rows a defined order between calls.
		sqlString += " ORDER BY NOMBRE ";
		// An end of -1 loads every matching row and ignores begin.
		if (end == -1)
		{
			read(sqlString);
			return;
		}
		readPagination(sqlString, begin, end);
	}
}
}
