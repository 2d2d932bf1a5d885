/*
 * Fills the inherited container with one Descomf1DataBase per descomf1 row, from the whole table,
 * a prefix search over all three columns, or a search within one family.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
	public class Descomf1DataBaseContainer : GenericDataBaseContainer
	{
		public Descomf1DataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{

		}

		public override void read()
		{
            string sql = "select * from descomf1";            
			read(sql);
		}

		//Lee por Descripcion
		public void readByDesc(string searchText, int rows)
		{			
			string sql = "select * from descomf1";

			// With empty searchText every row qualifies. Otherwise a row matches when any of its
			// three columns starts with the text, and a positive rows value caps the result.
			if (searchText.Length>0)
				{	sql = sql + " where FamDesCod like '" + Converter.fixString(searchText) + "%'";
					sql = sql + " or FamSDesCod like '" + Converter.fixString(searchText) + "%'";
					sql = sql + " or FamSDesDes like '" + Converter.fixString(searchText) + "%'";
				}

			//Limita el número de filas
			if (rows > 0) sql = DBFormatter.selectTopRows(sql,rows);

			read(sql);
		}		
        //Lee Buscando un literal por Famila descomposición y Nombre
        public void readBySearchForm(string sFamDesCod, string searchText, int rows)
        {
            string sql = "select * from descomf1";

            sql = sql + " where FamDesCod = '" + Converter.fixString(sFamDesCod) + "'";
            // The family filter always applies, and the parentheses keep the OR inside it. Both
            // sides go through upper and then translate, so case and accents are ignored: "camion"
            // becomes "CAMION%" and matches "CAMIÓN GRÚA".
            if (searchText.Length > 0)
            {
                sql = sql + " and (translate(upper(FamSDesCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(FamSDesDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }

            //Limita el número de filas
            if (rows > 0) sql = DBFormatter.selectTopRows(sql, rows);

            read(sql);
        }		

		//Carga en un contenedor el resultado de una sentencia realizada sobre la Base de Datos
		internal override void load(NotNullDataReader reader)
		{
            // Each row becomes a record that shares this container's dataBaseAccess and is
            // appended in reader order.
            while (reader.Read())
            {
                Descomf1DataBase record = new Descomf1DataBase(dataBaseAccess);
				record.load(reader);

                Add(record);
            }
        }

        public override void truncate()
        {
            string sql = "truncate table descomf1";
            truncate(sql);
        }
	}
}
