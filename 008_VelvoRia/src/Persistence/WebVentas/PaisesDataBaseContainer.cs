/*
 * Loads lists of paises rows into PaisesDataBase elements: all of them, all sorted by code, or
 * those matching a search text, either capped at a row count or cut to a page range. The filter
 * methods share one case- and accent-insensitive where clause, so countByFilter counts the same
 * rows that readByFilterAndPagination pages through. Each read ends in load, which makes one
 * element per reader row.
 */
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.WebVentas
{
	public class PaisesDataBaseContainer : GenericDataBaseContainer
	{		
		public PaisesDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{

		}
		
		public override void read()
		{
			string sql = "select * from paises";

            read(sql);			
		}
		
		public void readByDesc(string searchText, int rows)
		{
			string sql = "select * from paises";

			// An empty searchText leaves out the where clause and returns every country; a null
			// one throws on Length.
			if (searchText.Length > 0)
			{
				// upper followed by translate folds both sides to unaccented capitals, so
				// searching 'peru' becomes '%PERU%' and matches a stored 'Perú' (PERÚ, then PERU)
				// in code, name or zone.
				sql = sql + " where translate(upper(PaisCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(PaisNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(PaisZona),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			// The order by is appended before the row limit, so the cap keeps the first rows by
			// name; rows of 0 or less skip the limit entirely.
			sql += " order by PaisNombre";
			if (rows > 0)
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);			
		}

		public void readOrdByCodigo()
		{
			string sql = "select * from PAISES order by PaisCodigo";
			
			read(sql, false);
		}

		public int countByFilter(string searchText)
		{
			string sql = "select count(*) as cantidad from paises";

			if (searchText.Length > 0)
			{
				sql = sql + " where translate(upper(PaisCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(PaisNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(PaisZona),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}

			// The count is aliased cantidad so readInt can pick it out of the result by that name.
			return readInt(sql, "cantidad");
		}

		public void readByFilterAndPagination(string searchText, int begin, int end)
		{
			string sql = "select * from paises";

			if (searchText.Length > 0)
			{
				sql = sql + " where translate(upper(PaisCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(PaisNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(PaisZona),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			sql += " order by PaisNombre";

			// Sorting by name before paging keeps the begin and end positions stable between calls
			// with the same search text.
			readPagination(sql, begin, end);
		}

		internal override void load(NotNullDataReader reader)
		{
			while (reader.Read())
			{
				PaisesDataBase tempPaisesDataBase = new PaisesDataBase(dataBaseAccess);
				tempPaisesDataBase.load(reader);
				Add(tempPaisesDataBase);
			}
		}

		public override void truncate()
		{
			string sql = "truncate table paises";
			truncate(sql);
		}
	}
}
