/*
 * Loads sets of cosexis1 rows into a list of CosExis1DataBase elements: each read variant builds a
 * select and passes it to the base read, which hands the reader to load, where one element is made
 * and added per row. readCostoExistenciasObra instead runs its own aggregate query and returns a
 * single number without filling the list.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra
{
	/// <summary> Creado para gestionar las lineas de las existencias de obra de la tabla COSEXIS1
	///</summary>
	public class CosExis1DataBaseContainer:GenericDataBaseContainer
	{

		/// <summary> Constructor
		///</summary>
		public CosExis1DataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{

		}

		public override void read()
		{
			string sql = "select * from cosexis1";
			base.read(sql);
		}

		public void readByDesc(string searchText, int rows)
		{
			string query = "select * from cosexis1";
			// A null searchText throws here; an empty one skips the filter and lists every row.
			if (searchText.Length > 0)
			{
				// upper runs before translate, so lower-case accented letters end up plain too;
				// with the same mapping on both sides a search for "pena" matches "PEÑA". The
				// three conditions are joined by or, so a match in any one column is enough.
				query = query + " where translate(upper(COSEOBR),'ÁÉÍÓÚÜÑ','AEIOUUN') like " + "translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query = query + " or translate(upper(COSEARTCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like " + "translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query = query + " or translate(upper(COSEDESCRI),'ÁÉÍÓÚÜÑ','AEIOUUN') like " + "translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			// Zero or a negative count leaves the query without a row limit.
			if (rows > 0)
			{
				query = DBFormatter.selectTopRows(query, rows);
			}
			read(query);
		}

        public void readByFecha(string sObrCod, System.DateTime fecha)
        {
            string sql = "SELECT * FROM COSEXIS1 WHERE COSEOBR = '" + Converter.fixString(sObrCod) + "' and COSEFECH = " + DateUtil.getCompleteDateRepresentation(fecha) + " and COSEUNIDAD IS NOT NULL AND COSEPRECIO IS NOT NULL";
            read(sql);
        }

        public decimal readCostoExistenciasObra(string sObrCod, System.DateTime fecha)
        {
            NotNullDataReader reader = null;
            decimal dCoste = 0;

            string sql = "SELECT SUM(COSEUNIDAD * COSEPRECIO) AS COSTO FROM COSEXIS1 WHERE COSEOBR = '" + Converter.fixString(sObrCod) + "' and COSEFECH = " + DateUtil.getCompleteDateRepresentation(fecha) + " and COSEUNIDAD IS NOT NULL AND COSEPRECIO IS NOT NULL";
            reader = dataBaseAccess.executeQuery(sql, false);
            if (reader.Read())
            {
                dCoste = reader.GetDecimal("COSTO");
            }
            if (reader != null)
                reader.Close();

            return dCoste;
        }

		// CosExis1
		internal override void load(NotNullDataReader reader)
		{
			// Each row gets its own element sharing this container's dataBaseAccess.
			while (reader.Read())
			{
				CosExis1DataBase element = new CosExis1DataBase(dataBaseAccess);
                element.load(reader);
				Add(element);
			}
		}

		public override void truncate()
		{
			string sSql = "truncate table cosexis1";
			base.truncate(sSql);
		}
	}
}
