/*
 * Fills a container with Obras1DataBase elements from the obras1 table: each read builds a SELECT,
 * and the inherited read hands the reader to load, which adds one element per row.
 */
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.PresupuestosObra.Obras
{	

    public class Obras1DataBaseContainer:GenericDataBaseContainer 
    {

	    public Obras1DataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess) {
           
	    }

        public override void read()
        {
            string sql = "select * from obras1";
            read(sql);
	    }

        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from obras1";
        
            // A non-empty text is matched as a prefix of either ObrCod or ObrLDes, with no accent
            // folding. A positive rows value then caps the query through
            // DBFormatter.selectTopRows.
            if (searchText.Length > 0)
            {
                sql = sql + " where ObrCod like '" + Converter.fixString(searchText)  + "%'";
                sql = sql + " or ObrLDes like '" + Converter.fixString(searchText)  + "%'";
            }

            if(rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql,rows);
            }

            read(sql);
        }


        internal override void load(NotNullDataReader reader){
		    while( reader.Read() ){
                Obras1DataBase objeto = new Obras1DataBase(dataBaseAccess);
			    objeto.load(reader);
			    Add(objeto);
		    }
	    }

	    public override void truncate(){
            string sql = "truncate table obras1";
            truncate(sql);
	    }

	
    }
}
