/*
 * Loads tiposdocumentoscartera rows into TiposDocumentosCarteraDataBase elements. Besides the full
 * read, it offers a filter with separate texts for type and description, a paged search ordered by
 * id whose filter matches the element's count, and a capped search. Every variant sends its
 * statement to an inherited read method, and load turns each row into one element.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Gestiona
{

	public class TiposDocumentosCarteraDataBaseContainer : GenericDataBaseContainer
    {
		public TiposDocumentosCarteraDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public override void read()
		{
			string statement = "select * from tiposdocumentoscartera";
			read(statement);
		}

		public void readByFilter(string tipo, string descripcion)
        {
            string statement = "select * from TiposDocumentosCartera ";
            // The two conditions are joined by OR, so a row matches if either text is found; an
            // empty tipo becomes '%%', which matches every non-null TIPOFIJO, and then descripcion
            // no longer narrows the result.
            statement = statement + " where translate(upper(TIPOFIJO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(tipo) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            statement = statement + " or translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(descripcion) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            read(statement);
        }
        public void readPagination(string searchText, int begin, int end)
        {
            string statement = "select IDTIPODOCUMENTO, DESCRIPCION, TIPOFIJO  from TiposDocumentosCartera ";
            // An empty searchText drops the WHERE, so the pages span the whole table.
            if (searchText.Length > 0)
            {
                statement = statement + " where (translate(upper(TIPOFIJO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                statement = statement + " or translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }

            statement += " order by IDTIPODOCUMENTO ";
            // base. is needed: this method has the same parameter types as the inherited one, so
            // an unqualified call would bind to itself and recurse.
            base.readPagination(statement, begin, end);
        }
        public void readByDesc(string searchText, int rows)
		{
            string statement = "select * from tiposdocumentoscartera";
            if (searchText.Length > 0)
            {
                // Same accent- and case-insensitive substring match as readPagination, but without
                // ordering and with an optional row cap instead of a page window.
                statement = statement + " where translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                statement = statement + " or translate(upper(TIPOFIJO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

			if (rows > 0) statement = DBFormatter.selectTopRows(statement,rows);
			read(statement);
		}


		internal override void load(NotNullDataReader reader) 
		{
			while(reader.Read()) 
			{
				TiposDocumentosCarteraDataBase elem = new TiposDocumentosCarteraDataBase(dataBaseAccess);
				elem.load(reader);
				Add(elem);
			}
		}

		public override void truncate()
		{
			string statement = "truncate table tiposdocumentoscartera";
			truncate(statement);
		}
	}
}
