using System;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
	///<summary> Esta clase contendra los datos de la clase MunitariDataBase </summary>
	public class MunitariDataBaseContainer : GenericDataBaseContainer
	{
		/// <summary> Constructor del Objeto </summary>
		public MunitariDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		/// <summary> Lee de la base de datos todos los registros que existan en la tabla MUNITARI </summary>
		public override void read()
		{
			string searchQuery = "select * from munitari";
			read(searchQuery);
		}

		/// <summary> Lee los datos de la base de datos que respeten los criterios</summary>
		public void readByDesc(string searchText, int rows)
		{
			string searchQuery = "select * from munitari";

			// An empty search text returns the whole table.
			if (searchText.Length>0)
			{
				// This search is prefix-only and not case-folded, unlike readSearchUnitario, which
				// matches anywhere and ignores case.
				searchQuery = searchQuery + " where MaeUniBDat like '"+Converter.fixString(searchText)+"%'";
				searchQuery = searchQuery + " or MaeUniCod like '"+Converter.fixString(searchText)+"%'";
				searchQuery = searchQuery + " or MaeUniDes like '"+Converter.fixString(searchText)+"%'";
				searchQuery = searchQuery + " or MaeUniTip like '"+Converter.fixString(searchText)+"%'";
				searchQuery = searchQuery + " or FamUniCod like '"+Converter.fixString(searchText)+"%'";
				searchQuery = searchQuery + " or FamSUniCod like '"+Converter.fixString(searchText)+"%'";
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
			while(reader.Read())
			{
				MunitariDataBase munitariDataBase  = new MunitariDataBase(dataBaseAccess);
				munitariDataBase.load(reader);
				Add(munitariDataBase);
			}
		}

		/// <summary> Borra todos los registros de la tabla </summary>
		public override void truncate()
		{
			string sql = "truncate table munitari";
			truncate(sql);
		}

		/// <summary> Lee los registros según condiciones </summary>
		public void readSearchUnitario(string sBaseMaestra, string sParUniCod, string sParUniDes, string sParUniTip) 
		{

			// "1=1" lets each optional filter be appended with "and", whichever ones are present.
			string searchQuery = "select * from munitari where 1=1";
			// Filters are compared against string.Empty, so a null argument still adds a filter.
			if (sBaseMaestra != string.Empty) 
			{
				searchQuery = searchQuery + " and upper(MaeUniBDat) like upper('%" + Converter.fixString(sBaseMaestra) + "%')";
			}
			if (sParUniCod != string.Empty) 
			{
				searchQuery = searchQuery + " and upper(MaeUniCod) like upper('%" + Converter.fixString(sParUniCod) + "%')";
			}
			if (sParUniDes != string.Empty) 
			{
				searchQuery = searchQuery + " and upper(MaeUniDes) like upper('%" + Converter.fixString(sParUniDes) + "%')";
			}
			if (sParUniTip != string.Empty) 
			{
				searchQuery = searchQuery + " and upper(MaeUniTip) like upper('%" + Converter.fixString(sParUniTip) + "%')";
			}

			// The ordering follows the key columns, so results are grouped by master base.
			searchQuery += " order by MaeUniBDat, MaeUniCod";

			read(searchQuery);

		}
	
		/// <summary> Lee los registros según condiciones </summary>
		public void read(string sMaeUniBDat, string sMaeUniCod) 
		{
			// CONSTRUYO LA QUERY ====================
			string searchQuery = "select * from munitari where MaeUniBDat='" + Converter.fixString(sMaeUniBDat) + "' and MaeUniCod='" + Converter.fixString(sMaeUniCod) + "'";

			// The query reads from munitari, and its rows are loaded as munitari
			// elements.
			read(searchQuery);
		}
	}
}
