/*
 * Loads unimed rows as UniMedDataBase elements: all of them, those whose code or description
 * contains a search text ignoring case and the accented vowels and Ñ, with an optional cap, or one
 * page of such matches. load turns each reader row into one element.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Comunes
{

	public class UniMedDataBaseContainer : GenericDataBaseContainer
    {
		public UniMedDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public override void read()
		{
			string statement = "select * from unimed";
			read(statement);
		}

	    public void readByDesc(string searchText, int rows)
		{
            string statement = "select * from unimed";
            // Both sides are upper-cased and translated, so "metro" matches "METRO" and "métro"
            // alike; an empty text selects every row.
            if (searchText.Length > 0)
            {
                statement = statement + " where translate(upper(UmCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                statement = statement + " or translate(upper(UmDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

			if (rows > 0) statement = DBFormatter.selectTopRows(statement,rows);
			read(statement);
		}


		internal override void load(NotNullDataReader reader) 
		{
			while(reader.Read()) 
			{
				UniMedDataBase elem = new UniMedDataBase(dataBaseAccess);
				elem.load(reader);
				Add(elem);
			}
		}

		public override void truncate()
		{
			string statement = "truncate table unimed";
			truncate(statement);
		}
        /// <summary>
        /// Selects only the two columns load reads and hands begin and end to the inherited
        /// readPagination; the order by UMDES fixes which rows fall in each page.
        /// </summary>
        public void readPaginationByFilter(string searchText, int begin, int end)
        {
            string statement = "    select ";
            statement += "    UMCOD,UMDES from unimed ";
            // An empty searchText leaves out the WHERE, so the pages run over every row.
            if (searchText.Length > 0)
            {
                statement = statement + "    where (translate(upper(UmCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                statement = statement + "    or translate(upper(UmDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }
            statement += "    order by UMDES ";
            readPagination(statement,begin,end );


        }

	}
}
