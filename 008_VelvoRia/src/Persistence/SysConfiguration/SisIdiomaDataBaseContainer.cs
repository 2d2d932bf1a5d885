/*
 * Loads sets of sisidioma rows into a GenericDataBaseContainer. read takes the whole table,
 * readByDesc filters by a search text with an optional row cap, and readPagination filters, orders
 * by SI_Nombre and hands begin and end to the base paging method. load walks the reader, builds
 * one SisIdiomaDataBase per row with this container's dataBaseAccess, and adds each one to the
 * collection.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.SysConfiguration
{
    public class SisIdiomaDataBaseContainer:GenericDataBaseContainer
    {
        public SisIdiomaDataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
        { }

        public override void read()
        {
            string query="select * from sisidioma";
            base.read(query);
        }

        public void readByDesc(string searchText, int rows)
        {
            string query="select * from sisidioma";      
            
            // An empty searchText adds no filter, and a null one throws at Length. The six
            // conditions are joined only by OR. Each one uses the same upper-and-translate
            // comparison as SisIdiomaDataBase.count, so "espa" matches "Español".
            if ( searchText.Length > 0) {
                    query = query + " where translate(upper(SI_Idioma),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                    query = query + " or translate(upper(SI_Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                    query = query + " or translate(upper(SI_Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                    query = query + " or translate(upper(SI_FormatoFecha),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                    query = query + " or translate(upper(SI_PuntoDecimal),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                    query = query + " or translate(upper(SI_PuntoMillar),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            // The cap applies only when rows is positive; zero or a negative value returns every
            // matching row. It is applied by DBFormatter.selectTopRows after the where clause is
            // complete.
            if(rows>0)
            {
                query=DBFormatter.selectTopRows(query,rows);
            }
            
            base.read(query);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Loops until the reader has no more rows. SisIdiomaDataBase.load handles only the
            // current row, so this loop is what moves through the result.
            while(reader.Read())
            {
                SisIdiomaDataBase sisIdioma=new SisIdiomaDataBase(this.dataBaseAccess);
                sisIdioma.load(reader);
                this.Add(sisIdioma);
            }
        }

        public override void truncate()
        {
            // Removes every row of sisidioma through base.truncate; no condition is applied.
            String truncateSql = "truncate table " + "sisidioma";
            base.truncate(truncateSql);
        }

       	/// <summary>
       	/// Unlike readByDesc, the where clause is always added: an empty searchText gives the
       	/// pattern '%%', which matches any non-null value. The explicit column list feeds the same
       	/// names that SisIdiomaDataBase.load reads. Rows are ordered by SI_Nombre, and begin and
       	/// end are passed unchanged to base.readPagination.
       	/// </summary>
       	public void readPagination(string searchText, int begin, int end){
		string query="    select ";
        query+="    SI_IDIOMA,SI_NOMBRE,SI_DESCRIPCION,SI_FORMATOFECHA,SI_PUNTODECIMAL,SI_PUNTOMILLAR from sisidioma ";

        query=query+"    where (translate(upper(SI_Idioma),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        query=query+"    or translate(upper(SI_Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        query=query+"    or translate(upper(SI_Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        query=query+"    or translate(upper(SI_FormatoFecha),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        query=query+"    or translate(upper(SI_PuntoDecimal),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        query=query+"    or translate(upper(SI_PuntoMillar),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";

        query+="    order by SI_Nombre ";

		base.readPagination(query, begin, end);
	}

    }
}
