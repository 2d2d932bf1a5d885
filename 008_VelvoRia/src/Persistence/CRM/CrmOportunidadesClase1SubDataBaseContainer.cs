/*
 * Loads lists of CRMOPORTUNIDADESCLASE1SUB rows into the inherited collection as
 * CrmOportunidadesClase1SubDataBase elements. The generic search methods cover the whole table and
 * match text in NOMBRE or ACTIVO. readClase1SubPagination and countClase1SubFiltroAndEstado
 * instead restrict rows to one parent id and one ACTIVO state, and match text only in NOMBRE.
 * Every query ends in the inherited read, readPagination or readInt, and rows come back through
 * load.
 */
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
namespace VelvoRia.Persistence.CRM
{
public class CrmOportunidadesClase1SubDataBaseContainer : GenericDataBaseContainer
{
	public CrmOportunidadesClase1SubDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
	{
	}

	public override void read()
	{
		string sqlString = "select * from CRMOPORTUNIDADESCLASE1SUB";
		read(sqlString);
	}
	
	public void readByDesc(string searchText, int rows)
	{
		string sqlString = "select * from CRMOPORTUNIDADESCLASE1SUB";
		// A null searchText throws on Length. An empty one leaves the query unfiltered.
		if (searchText.Length > 0)
		{
			// Both sides are upper-cased and accented capitals mapped to plain letters, so "niño"
			// and "NINO" compare equal.
			sqlString = sqlString + " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			sqlString = sqlString + " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		}
		// A rows value of zero or less means no limit.
		if (rows > 0)
		{
			sqlString = DBFormatter.selectTopRows(sqlString, rows);
		}
		read(sqlString);
	}

	public int countByFilter(string searchText)
	{
		string sqlString = "select count(*) as cantidad from CRMOPORTUNIDADESCLASE1SUB";
		if (searchText.Length > 0)
		{
			sqlString = sqlString + " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			sqlString = sqlString + " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		}
		return readInt(sqlString, "cantidad");
	}

	public void readByFilterAndPagination(string searchText, int begin, int end)
	{
		string sqlString = "select * from CRMOPORTUNIDADESCLASE1SUB";
		if (searchText.Length > 0)
		{
			sqlString = sqlString + " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			sqlString = sqlString + " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		}
		readPagination(sqlString, begin, end);
	}

	internal override void load(NotNullDataReader reader)
	{
		// One new element per row, each sharing this container's database access.
		while (reader.Read())
		{
			CrmOportunidadesClase1SubDataBase element = new CrmOportunidadesClase1SubDataBase(dataBaseAccess);
			element.load(reader);
			Add(element);
		}
	}

	public override void truncate()
	{
		string sqlString = "truncate table CRMOPORTUNIDADESCLASE1SUB";
		truncate(sqlString);
	}

	public void readClase1SubPagination(string searchText, long clase, bool activo, int begin, int end)
	{
		// clase is the parent IDOPORTUNIDADCLASE1, so only that parent's children are listed.
		string sqlString = " select * from CRMOPORTUNIDADESCLASE1SUB WHERE IDOPORTUNIDADCLASE1 = " + clase.ToString() ;

		// true keeps rows whose ACTIVO is 'S', and false keeps rows whose ACTIVO is 'N'.
		if (activo) { sqlString += " AND ACTIVO = 'S' "; } else { sqlString += " AND ACTIVO = 'N' "; }

		if (searchText.Length > 0)
		{
			sqlString = sqlString + " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		}
		// Sorting by NOMBRE gives the pages a defined order.
		sqlString += " ORDER BY NOMBRE ";
		// An end of -1 loads all matching rows, and begin is then ignored.
		if (end == -1)
		{
			read(sqlString);
			return;
		}
		readPagination(sqlString, begin, end);
	}
	
	public int countClase1SubFiltroAndEstado(string searchText, long clase, bool activo)
	{
		// Uses the same parent, state and text filter as readClase1SubPagination, so the total
		// matches the rows its pages cover.
		string sqlString = "select count(*) as total from CRMOPORTUNIDADESCLASE1SUB WHERE IDOPORTUNIDADCLASE1 = " + clase.ToString();
		
		if (activo) { sqlString += " AND ACTIVO = 'S' "; } else { sqlString += " AND ACTIVO = 'N' "; }

		if (searchText.Length > 0)
		{
			sqlString = sqlString + " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		}
		return readInt(sqlString, "total");
	}
}
}
