/*
 * Loads sets of bdnivelesunitarios rows into BDNivelesUnitariosDataBase elements, either by a full
 * read or by a text search on IdBaseDatos. Rows can also be removed in bulk, with truncate or by
 * IdBaseDatos. load creates one element per reader row, in reader order, and adds it to the
 * container.
 */
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using System;

//Este BDNivelesUnitariosDataBase fue generado por código 
//Si usted lo modifica las actualizaciones no se verán reflejadas
namespace VelvoRia.Persistence.PresupuestosObra.Precios
{
	internal class BDNivelesUnitariosDataBaseContainer : GenericDataBaseContainer {

    	public BDNivelesUnitariosDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }
	
        public override void read()
        {
		    string queryString="select * from BDNIVELESUNITARIOS";
            read(queryString);
        }
					
		/// <summary>
		/// Only IdBaseDatos is searched, as a substring match with both sides upper-cased and Á, É,
		/// Í, Ó, Ú, Ü and Ñ mapped to plain letters. An empty searchText selects every row, and a
		/// rows value of zero or less sets no cap.
		/// </summary>
		public void readByDesc(string searchText,int rows)
		{
			string queryString="select * from BDNIVELESUNITARIOS";
			
			if(searchText.Length>0)
			{
				queryString+=" where translate(upper(IdBaseDatos),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			
			if(rows>0)
			{				
				queryString=DBFormatter.selectTopRows(queryString,rows);				
			}
			
			read(queryString);
		}

        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                BDNivelesUnitariosDataBase bdnivelesunitariosDataBase=new BDNivelesUnitariosDataBase(dataBaseAccess);
                bdnivelesunitariosDataBase.load(reader);
                Add(bdnivelesunitariosDataBase);
            }
        }
        
        public override void truncate()
        {
            string queryString="truncate table BDNIVELESUNITARIOS";
            truncate(queryString);
        }
		
		//Elimina los unitarios para una baseDatos
		public void deleteByBaseDatos(string sIdBaseDatos)
		{
            // Deletes every row sharing this IdBaseDatos in one statement, whatever its IdNivel
            // and IdUnitario.
            string queryString="delete from BDNIVELESUNITARIOS where IdBaseDatos='" + Converter.fixString(sIdBaseDatos) + "'";
            delete(queryString);
		}	
	}
}
