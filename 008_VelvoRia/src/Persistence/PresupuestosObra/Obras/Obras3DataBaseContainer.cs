/*
 * Loads obras3 rows into a container of Obras3DataBase elements: each read method builds a SELECT,
 * and the inherited read passes the reader to load, which appends one element per row.
 */
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.PresupuestosObra.Obras
{	

    public class Obras3DataBaseContainer:GenericDataBaseContainer 
    {

	    public Obras3DataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess) {
           
	    }

        public override void read()
        {
            string sql = "select * from obras3";
            read(sql);
	    }

        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from obras3";
        
            // Otherwise the text is matched anywhere inside OBRCOD or OBRDLDES, after upper-casing
            // both sides and folding Á, É, Í, Ó, Ú, Ü and Ñ to plain letters. For example, 'peña'
            // finds 'PENA'.
            if (searchText.Length > 0)
            {                
                sql = sql + " where translate(upper(OBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)  + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(OBRDLDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)  + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            if(rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql,rows);
            }

            read(sql);
        }

        public void readByObra(string codObra)
        {
            // Ordering by obrdlnum keeps the container's lines for one work in their numbered
            // sequence.
            string sql = "select * from obras3 where obrcod = '" + Converter.fixString(codObra)
                + "' order by obrdlnum";
            read(sql);
        }


        internal override void load(NotNullDataReader reader){
		    while( reader.Read() ){
                Obras3DataBase objeto = new Obras3DataBase(dataBaseAccess);
			    objeto.load(reader);
			    Add(objeto);
		    }
	    }

	    public override void truncate(){
            string sql = "truncate table obras3";
            truncate(sql);
	    }

	
    }
}
