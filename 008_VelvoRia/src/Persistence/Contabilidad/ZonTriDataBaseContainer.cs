/*
 * Loads zontri rows into a collection of ZonTriDataBase elements, either all of them or those
 * matching a text search, and can also empty the table.
 */
using System;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Contabilidad
{
	public class ZonTriDataBaseContainer : GenericDataBaseContainer
	{

		public ZonTriDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public override void read()
		{
			string SQL = "select * from zontri";
			read(SQL);
		}

		/// <summary>
		/// Matches searchText anywhere in ZTCOD or ZTDES. Both sides are upper-cased, and translate
		/// maps Á, É, Í, Ó, Ú, Ü and Ñ to plain letters, so "peña" becomes PENA and finds "Pena".
		/// An empty searchText returns all rows, and rows of zero or less sets no limit.
		/// </summary>
		public void readByDesc(string searchText, int rows)
		{
			string SQL = "select * from zontri";
			if ( searchText.Length > 0 )
			{
			    SQL = SQL + " where translate(upper(ZTCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			SQL = SQL + " or translate(upper(ZTDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			if ( rows > 0 )
			{
			    SQL = DBFormatter.selectTopRows(SQL, rows);
			}
			read(SQL);
		}

		internal override void load(NotNullDataReader reader)
		{
			while(reader.Read())
			{
				ZonTriDataBase zonTriDataBase = new ZonTriDataBase(this.dataBaseAccess);
				zonTriDataBase.load(reader);
				this.Add(zonTriDataBase);
			}
		}

		public override void truncate()
		{
			string SQL = "truncate table zontri";
			truncate(SQL);
		}
	}
}
