/*
 * Loads gfamilia rows into GFamiliaDataBase elements, either all of them or those matching a
 * search.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.ImputacionCostos.Ficheros
{
	public class GFamiliaDataBaseContainer : GenericDataBaseContainer
	{
		public GFamiliaDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public override void read()
		{
			string sql = "select * from gfamilia";
			read(sql);
		}
		
		/// <summary>
		/// Matches the text anywhere in FAMCOD or FAMDES, ignoring case and accented capitals.
		/// Unlike the article prefix search, no ORDER BY is added before the optional row limit.
		/// </summary>
		public void readByDesc(string searchText, int rows) 
		{
			string sql = "select * from gfamilia";
			if (searchText.Length > 0) 
			{
				sql += " where translate(upper(FAMCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(FAMDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			if (rows > 0)
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);
		}

		/// <summary>
		/// Adds one element per remaining reader row, each built on the shared dataBaseAccess.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			while (reader.Read())
			{
				GFamiliaDataBase element = new GFamiliaDataBase(dataBaseAccess);
				element.load(reader);

				Add(element);
			}
		}
		
		public override void truncate()
		{
			string sql = "truncate table gfamilia";
			truncate(sql);
		}
	}
}
