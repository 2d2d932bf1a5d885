using System;

using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
	/// <summary>
	/// Clase para la tabla PARUNIT1
	/// </summary>
	public class Parunit1DataBaseContainer : GenericDataBaseContainer
	{

		/// <summary>
		/// Constructor
		/// </summary>
		public Parunit1DataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}


		/// <summary>
		/// Consulta de todos los datos disponibles.
		/// </summary>
		public override void read()
		{
			String sql = "select * from parunit1";
			read(sql);
		}

		/// <summary>
		/// Carga los datos que filtran por la descripción pasada por parámetros.
		/// </summary>
		public void readByDesc(String searchText, int rows)
		{
			String sql = "select * from parunit1";

			// A null searchText throws here. An empty one skips the filter and returns every row,
			// up to the row limit.
			if (searchText.Length > 0)
			{
				// Both sides are upper-cased and stripped of Spanish accents and Ñ, so "ñandú" and
				// "NANDU" match. Example: 'Ñandú' becomes 'NANDU'.
				sql += " where translate(upper(ObrCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

				sql += " or translate(upper(TPreCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

				sql += " or translate(upper(ParUniCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

				// The four conditions are joined only by OR. A row matches if any code or the
				// description contains the text.
				sql += " or translate(upper(ParUniLDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

            }

			// A zero or negative rows value means no limit. The limit is applied to the whole
			// statement after the filter is built.
			if (rows > 0)
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}

			read(sql);
		}


		/// <summary>
		/// Carga los elementos en el contenedor a partir del resultado de la consulta
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			while(reader.Read())
			{
				Parunit1DataBase parunit1DataBase = new Parunit1DataBase(dataBaseAccess);
				parunit1DataBase.load(reader);
				this.Add(parunit1DataBase);
			}
		}


		/// <summary>
		/// Vacía la tabla
		/// </summary>
		public override void truncate()
		{
			String sql = "truncate table parunit1";
			truncate(sql);
		}


		/// <summary>
		/// Lee los datos cuando cumples ciertas condiciones.
		/// </summary>
		public void read(String sObrCod, String sTPreCod , String sParUniCod)		{
			// This returns all description lines of one unit-price item, because ParUniLNum is
			// left out of the filter.
			String sql = "select * from parunit1 where ";

			sql = sql + "ObrCod='" + Converter.fixString(sObrCod) + "' and ";
			sql = sql + "TPreCod='" + Converter.fixString(sTPreCod) + "' and ";
			sql = sql + "ParUniCod='" + Converter.fixString(sParUniCod) + "'";

			read(sql);
		}


		/// <summary>
		/// Borra un registro por su clave
		/// </summary>
		public void delete(String sObrCod, String sTPreCod , String sParUniCod)		{
			// This removes every description line of the item at once.
			String sql = "delete from parunit1 where ";

			sql = sql + "ObrCod='" + Converter.fixString(sObrCod) + "' and ";
			sql = sql + "TPreCod='" + Converter.fixString(sTPreCod) + "' and ";
			sql = sql + "ParUniCod='" + Converter.fixString(sParUniCod) + "'";

			delete(sql);
		}



		//delete del unitario sin el PARUNILNUM
		public void delete(string sObrCod, string sTpreCod)
		{
			string sql;
			
			// This removes the lines of every item with this ObrCod and TPreCod.
			sql = "DELETE FROM parunit1 WHERE ObrCod = '" + Converter.fixString(sObrCod) + "' AND TPreCod = '" + Converter.fixString(sTpreCod) + "'";
			
			delete(sql);
			
		}
	}
}
