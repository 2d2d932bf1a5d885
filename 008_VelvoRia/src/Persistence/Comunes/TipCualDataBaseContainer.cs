/*
 * Fills a collection with TipCualDataBase elements from the tipcual table, either every row or
 * those whose code or description contains a search text, in code order and optionally capped.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Comunes
{

	public class TipCualDataBaseContainer : GenericDataBaseContainer
    {
		public TipCualDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public override void read()
		{
			string statement = "select * from tipcual";
			read(statement);
		}

		public void readByDesc(string searchText, int rows)
		{
			string statement = "select * from tipcual";
			// Both sides go through upper and translate, which maps the accented capitals and Ñ to
			// plain letters, so "nino" matches "NIÑO"; the % on each side makes it a substring
			// match.
			if (searchText.Length > 0)
			{
				statement = statement + " where translate(upper(PRRCUACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				statement = statement + " or translate(upper(PRRCUADES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}

			statement += " order by PRRCUACOD ";

			// The cap is added to the finished statement, order by included; rows of zero or less
			// means no cap.
			if (rows > 0) statement = DBFormatter.selectTopRows(statement,rows);
			read(statement);
		}


		internal override void load(NotNullDataReader reader) 
		{
			while(reader.Read()) 
			{
				TipCualDataBase elem = new TipCualDataBase(dataBaseAccess);
				elem.load(reader);
				Add(elem);
			}
		}

		public override void truncate()
		{
			string statement = "truncate table tipcual";
			truncate(statement);
		}
	}
}
