using System;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
	///<summary> Esta clase contendra los datos de la clase MunidesDataBase </summary>
	public class MunidesDataBaseContainer : GenericDataBaseContainer
	{
		/// <summary> Constructor del Objeto </summary>
		public MunidesDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		/// <summary> Lee de la base de datos todos los registros que existan en la tabla MUNIDES </summary>
		public override void read()
		{
			string searchQuery = "select * from munides";
			read(searchQuery);
		}

		/// <summary> Lee los datos de la base de datos que respeten los criterios</summary>
		public void readByDesc(string searchText, int rows)
		{
			string searchQuery = "select * from munides";

			// An empty search text leaves the query without a filter, so every row is returned.
			if (searchText.Length>0)
			{
                // translate strips accents and upper folds case on both sides, so "camión" matches
                // "CAMION"; the text may appear anywhere in the value.
                searchQuery = searchQuery + " where translate(upper(MaeUniBDat),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                searchQuery = searchQuery + " or translate(upper(MaeDesCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                searchQuery = searchQuery + " or translate(upper(MaeUniCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}

			// A row count of zero or less means no limit.
			if (rows > 0)
			{	
				searchQuery = DBFormatter.selectTopRows(searchQuery, rows);
			}

			read(searchQuery);
		}

		/// <summary> Carga los datos en el objeto a partir de un no nulo data reader </summary>
		internal override void load(NotNullDataReader reader)
		{
			// One element is created per row, each sharing this container's dataBaseAccess.
			while(reader.Read())
			{
				MunidesDataBase munidesDataBase  = new MunidesDataBase(dataBaseAccess);
				munidesDataBase.load(reader);
				Add(munidesDataBase);
			}
		}

		/// <summary> Borra todos los registros de la tabla </summary>
		public override void truncate()
		{
			string sql = "truncate table munides";
			truncate(sql);
		}

		/// <summary> Lee los registros según condiciones </summary>
		public void read(string sMaeUniBDat, string sMaeDesCod)
		{
			// This filters on only two of the three key columns, so it can return several rows for
			// one master base and breakdown code.
			string searchQuery = "select * from munides where MaeUniBDat='" + Converter.fixString(sMaeUniBDat) + "' and MaeDesCod='" + Converter.fixString(sMaeDesCod) + "'";
			read(searchQuery);
		}
	}
}
