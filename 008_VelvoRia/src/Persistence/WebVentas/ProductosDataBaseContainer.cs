/*
 * Loads lists of productos rows into ProductosDataBase elements: all rows, only those flagged
 * active, or those whose code or name matches a search text, either capped at a number of rows or
 * cut into a page. countByFilter builds the same where clause as readByFilterAndPagination, so its
 * count matches what the pages cover. load makes one element per reader row.
 */
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.WebVentas
{
	public class ProductosDataBaseContainer : GenericDataBaseContainer
	{		
		public ProductosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{

		}
		
		public override void read()
		{
			string sql = "select * from productos";

            read(sql);			
		}
		
		public void readByDesc(string searchText, int rows)
		{
			string sql = "select * from productos";

			// An empty searchText means no filter; otherwise upper and translate make the match
			// ignore case and the listed accented letters, so 'cafe' finds a stored 'Café'.
			if (searchText.Length > 0)
			{
				sql = sql + " where translate(upper(ProductoCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(ProductoNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			// rows of 0 or less leave the query unlimited.
			if (rows > 0)
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);			
		}

		public int countByFilter(string searchText)
		{
			string sql = "select count(*) as cantidad from productos";

			if (searchText.Length > 0)
			{
				sql = sql + " where translate(upper(ProductoCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(ProductoNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}

			return readInt(sql, "cantidad");
		}

		public void readByFilterAndPagination(string searchText, int begin, int end)
		{
			string sql = "select * from productos";

			if (searchText.Length > 0)
			{
				sql = sql + " where translate(upper(ProductoCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(ProductoNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}

			readPagination(sql, begin, end);
		}

		internal override void load(NotNullDataReader reader)
		{
			while (reader.Read())
			{
				ProductosDataBase tempProductosDataBase = new ProductosDataBase(dataBaseAccess);
				tempProductosDataBase.load(reader);
				Add(tempProductosDataBase);
			}
		}

		public override void truncate()
		{
			string sql = "truncate table productos";
			truncate(sql);
		}

        public void readProductosActivos()
		{
			// Matches only the flag value 'S'; any other value, null included, is left out.
			string sql = "select * from productos where ProductoActivo = 'S'";

            read(sql);
		}
	}
}
