/*
 * Loads rows of vl_costo_descompuestos into Vl_Costo_DescompuestosDataBase elements, either all
 * rows or those matching a text search. load builds one element per reader row, in the order the
 * reader returns them.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra
{
	public class Vl_Costo_DescompuestosDataBaseContainer : GenericDataBaseContainer {

        public Vl_Costo_DescompuestosDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string queryString = "select * from vl_costo_descompuestos";
            read(queryString);
        }

		/// <summary>
		/// A row matches when OBRA, PRESUPUESTO or DESCOMPUESTO contains the text, ignoring case
		/// and the accents on Á, É, Í, Ó, Ú, Ü and Ñ. COSTO is not searched. An empty searchText
		/// reads all rows, and a rows value of zero or less leaves the result uncapped.
		/// </summary>
		public void readByDesc(string searchText,int rows)
		{
			string queryString="select * from vl_costo_descompuestos";
			if(searchText.Length>0)
			{
				queryString+=" where translate(upper(OBRA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(PRESUPUESTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(DESCOMPUESTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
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
                Vl_Costo_DescompuestosDataBase vl_costo_descompuestosDataBase=new Vl_Costo_DescompuestosDataBase(dataBaseAccess);
                vl_costo_descompuestosDataBase.load(reader);
                Add(vl_costo_descompuestosDataBase);
            }
        }
	}
}
