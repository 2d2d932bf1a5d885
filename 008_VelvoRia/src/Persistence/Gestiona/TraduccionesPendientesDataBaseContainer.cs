/*
 * Loads traduccionespendientes rows into TraduccionesPendientesDataBase elements: all of them, the
 * rows whose phrase or language code contains a search text with an optional cap, or one page of
 * such rows. Unlike the other containers' paging, readPagination builds the rownum window itself
 * and passes the result to the plain read. load turns each reader row into one element.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Gestiona
{

	public class TraduccionesPendientesDataBaseContainer : GenericDataBaseContainer
    {
		public TraduccionesPendientesDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public override void read()
		{
			string statement = "select * from traduccionespendientes";
			read(statement);
		}

        public void readPagination(string searchText, int begin, int end)
        {
            string statement = " select FRASE, CODIGOIDIOMA ";
            statement +=  " from ";
            statement +=  " ( ";
            // The innermost query filters and sorts, the middle one numbers the sorted rows and
            // stops at end, the outer one drops those below begin; rownum must be applied outside
            // the sorted subquery because it is assigned before order by. With begin 11 and end 20
            // the result is rows 11 to 20 inclusive, ordered by FRASE.
            statement +=  "       select rownum rnum, a.* ";
            statement +=  "       from ( ";
            statement += "       select FRASE, CODIGOIDIOMA  from TRADUCCIONESPENDIENTES "; 
            // There is no empty-text branch here: an empty searchText yields '%%', which matches
            // every non-null FRASE or CODIGOIDIOMA.
            statement  += "       where   (translate(upper(FRASE), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            statement += "       translate(upper(CODIGOIDIOMA), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            statement +=  "       order by 1 ";
            statement +=  "       ) a ";
            statement +=  " where rownum <= " + end +" ";
            statement +=  " ) ";
            statement +=  " where rnum >= " + begin;
            read(statement);
        }

	    public void readByDesc(string searchText, int rows)
		{
            string statement = "select * from traduccionespendientes";
            // An empty searchText adds no filter; rows of zero or less leaves the result uncapped.
            if (searchText.Length > 0)
            {
                statement = statement + " where translate(upper(FRASE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                statement = statement + " or translate(upper(CODIGOIDIOMA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

			if (rows > 0) statement = DBFormatter.selectTopRows(statement,rows);
			read(statement);
		}


		internal override void load(NotNullDataReader reader) 
		{
			while(reader.Read()) 
			{
				TraduccionesPendientesDataBase elem = new TraduccionesPendientesDataBase(dataBaseAccess);
				elem.load(reader);
				Add(elem);
			}
		}

		public override void truncate()
		{
			string statement = "truncate table traduccionespendientes";
			truncate(statement);
		}
	}
}
