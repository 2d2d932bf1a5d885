/*
 * Loads imfra11 rows into a collection of Imfa11DataBase elements: all of them, those found by a
 * folded text search, or those of one invoice. It can also delete one invoice's rows or empty the
 * table.
 */
using System;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Facturacion
{
	public class Imfa11DataBaseContainer : GenericDataBaseContainer
	{

		public Imfa11DataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public override void read()
		{
			string SQL = "select * from imfra11";
			read(SQL);
		}

		/// <summary>
		/// Uses the same upper-case and translate folding on both sides for a contains-search over
		/// the three text columns. NROFIM and the amounts are not searched. An empty searchText
		/// returns all rows, and rows of zero or less sets no limit.
		/// </summary>
		public void readByDesc(string searchText, int rows)
		{
			string SQL = "select * from imfra11";
			if ( searchText.Length > 0 )
			{
			    SQL = SQL + " where translate(upper(EMIBCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			SQL = SQL + " or translate(upper(SERFIM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			SQL = SQL + " or translate(upper(IVAIIM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			if ( rows > 0 )
			{
			    SQL = DBFormatter.selectTopRows(SQL, rows);
			}
			read(SQL);
		}

		/// <summary>
		/// Filters on three of the four key columns and leaves IVAIIM free, so it returns every
		/// IVAIIM row for the given empresa, serie and nrofactura, or nothing when none exist.
		/// </summary>
		public void readBasesImponiblesByFactura(string empresa, string serie, long nrofactura)
		{
			string SQL = "select * from imfra11 where EMIBCOD = '" + Converter.fixString(empresa) + "' and SERFIM = '" +
			Converter.fixString(serie) + "' and NROFIM = " + NumberUtil.toString(nrofactura);
			read(SQL);
		}

		/// <summary>
		/// Uses the same three-column filter as the read above, so one statement removes all of
		/// that invoice's rows whatever their IVAIIM.
		/// </summary>
		public void deleteBasesImponiblesByFactura(string empresa, string serie, long nrofactura)
		{
			string SQL = "delete from imfra11 where EMIBCOD = '" + Converter.fixString(empresa) + "' and SERFIM = '" +
			Converter.fixString(serie) + "' and NROFIM = " + NumberUtil.toString(nrofactura);
			delete(SQL);
		}

		internal override void load(NotNullDataReader reader)
		{
			while(reader.Read())
			{
				Imfa11DataBase imfa11DataBase = new Imfa11DataBase(this.dataBaseAccess);
				imfa11DataBase.load(reader);
				this.Add(imfa11DataBase);
			}
		}

		public override void truncate()
		{
			string SQL = "truncate table imfra11";
			truncate(SQL);
		}
	}
}
