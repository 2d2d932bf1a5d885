/*
 * Loads unimedce rows into a list of UniMedCeDataBase elements: every read variant builds a select
 * and passes it to the base read, which calls load to make and add one element per row.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;
 
namespace VelvoRia.Persistence.PresupuestosObra.Mediciones
{
	/// <summary> Creado para gestionar las lineas de las certificaciones de la tabla UNIMEDCE
	///</summary>
	public class UniMedCeDataBaseContainer:GenericDataBaseContainer
	{

		/// <summary> Constructor
		///</summary>
		public UniMedCeDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{

		}

		public override void read()
		{
			string sql = "select * from unimedce";
			base.read(sql);
		}

		public void readByDesc(string searchText, int rows)
		{
			string query = "select * from unimedce";
			// A null searchText throws here; an empty one lists every row, and otherwise a match
			// in any of the three columns is enough.
			if (searchText.Length > 0)
			{
				query = query + " where translate(upper(ObrCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like " + "translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query = query + " or translate(upper(TPreCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like " + "translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query = query + " or translate(upper(MedCerDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like " + "translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			// Zero or a negative count leaves the query without a row limit.
			if (rows > 0)
			{
				query = DBFormatter.selectTopRows(query, rows);
			}
			read(query);
		}

		internal override void load(NotNullDataReader reader)
		{
			while (reader.Read())
			{
                UniMedCeDataBase element = new UniMedCeDataBase(dataBaseAccess);
                element.load(reader);
				Add(element);
			}
		}

		public override void truncate()
		{
			string sSql = "truncate table unimedce";
			base.truncate(sSql);
		}
		
		public void readLineasMedicionCertificacion(string sObra, string sPresupuesto, int codigo, int iNumeroMedicion)
		{
			// Filtering on the first four key columns returns every MedCLNum line of one
			// MedCerLNum, the same rows UniMedCeDataBase.deleteLineas removes.
			string sql = "select * from UniMedCe where ObrCod = '" + Converter.fixString(sObra) + "' and TpreCod = '" + Converter.fixString(sPresupuesto) + "' and MedCerCod = " + NumberUtil.toString(codigo) + " and MedCerLNum = " + NumberUtil.toString(iNumeroMedicion); 
			read(sql);
		}
	}
}
