/*
 * Fills a collection with ZonasDataBase elements from the zonas table: all rows, or those whose
 * code or name contains a search text, in zoncod order and optionally capped.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Comunes
{

	public class ZonasDataBaseContainer : GenericDataBaseContainer
    {
		public ZonasDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public override void read()
		{
			string statement = "select * from zonas";
			read(statement);
		}

        public void readByDesc(string searchText, int rows)
        {
            string statement = "select * from zonas";
            // An empty searchText skips the filter; otherwise upper and translate on both sides
            // make the match ignore case, the accented vowels and Ñ, and the surrounding % makes
            // it a substring match.
            if (searchText.Length > 0)
            {
                statement = statement + " where translate(upper(zoncod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                statement = statement + " or translate(upper(zonden),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            statement += " order by zoncod ";

            // The cap is applied to the complete statement, ordering included; zero or less means
            // every matching row.
            if (rows > 0) statement = DBFormatter.selectTopRows(statement, rows);
            read(statement);
        }


		internal override void load(NotNullDataReader reader) 
		{
			while(reader.Read()) 
			{
				ZonasDataBase elem = new ZonasDataBase(dataBaseAccess);
				elem.load(reader);
				Add(elem);
			}
		}

		public override void truncate()
		{
			string statement = "truncate table zonas";
			truncate(statement);
		}
	}
}
