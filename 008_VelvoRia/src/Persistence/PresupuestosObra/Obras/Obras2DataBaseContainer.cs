/*
 * Collects Obras2DataBase elements from OBRAS2: each read method builds a SELECT, and the
 * inherited read hands the reader to load, which appends one element per row. getNiveles reuses
 * that path on the container itself and then copies the loaded elements into an array.
 * deleteNiveles removes all levels of a work directly.
 */
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.PresupuestosObra.Obras
{	

    public class Obras2DataBaseContainer:GenericDataBaseContainer 
    {

	    public Obras2DataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess) {
           
	    }

        public override void read()
        {
            string sql = "select * from OBRAS2";
            read(sql);
	    }

        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from OBRAS2";
        
            // A non-empty text is matched as a prefix of OBRCOD or OBRDESCAP, and a positive rows
            // value caps the query through DBFormatter.selectTopRows.
            if (searchText.Length > 0)
            {
                sql = sql + " where OBRCOD like '" + Converter.fixString(searchText)  + "%'";
                sql = sql + " or OBRDESCAP like '" + Converter.fixString(searchText)  + "%'";
            }

            if(rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql,rows);
            }

            read(sql);
        }


        public void readByObra(string codObra)
        {
            string sql = "select * from OBRAS2 where OBRCOD = '" + Converter.fixString(codObra)
                + "' order by OBR2NUM";
            read(sql);
        }


        internal override void load(NotNullDataReader reader){
		    while( reader.Read() ){
                Obras2DataBase objeto = new Obras2DataBase(dataBaseAccess);
			    objeto.load(reader);
			    Add(objeto);
		    }
	    }

	    public override void truncate(){
            string sql = "truncate table OBRAS2";
            truncate(sql);
	    }

        /*
         * Funcion que devuelve un array con los numeros de niveles
         * 
         * sObrCod - codigo de obra
         * 
         */
        public int[] getNiveles(String sObrCod)
        {
            String strSql = "select * from OBRAS2 where OBRCOD='" + Converter.fixString(sObrCod)
                    + "' order by OBR2NUM";
            
            // The array is sized from this container's Count after the read and filled from every
            // element it then holds. Each slot gets the level's OBRNUMDIG digit count, not its
            // OBR2NUM, in OBR2NUM order; levels with 1, 2 and 3 digits give {1, 2, 3}.
            read(strSql);
            int[] niveles = new int[this.Count];
            int j = 0;
		    System.Collections.IEnumerator enumerator = GetEnumerator();
            while( enumerator.MoveNext() ){
                Obras2DataBase objeto = (Obras2DataBase)enumerator.Current;              
                niveles[j++] = objeto.getObrNumDig();
			}           
           

            return niveles;
        }

        public void deleteNiveles(String sObrCod)
        {
            string sql = "delete from OBRAS2 where OBRCOD='" + Converter.fixString(sObrCod) + "'";
            delete(sql);
        }
    }
}
