/*
 * Loads Net03ArticulosDelegacion rows into Net03ArticulosDelegacionDataBase elements. The
 * selection can be all rows, a text search, one client and delegation, or the articles assigned to
 * one client and delegation within an optional code or family range. Each method passes its SQL to
 * the inherited read, which calls load to add one element per row.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos.Ficheros
{
	public class Net03ArticulosDelegacionDataBaseContainer : GenericDataBaseContainer
	{
		public Net03ArticulosDelegacionDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public override void read()
		{
			string sql = "select * from net03articulosdelegacion";
			read(sql);
		}
		
		/// <summary>
		/// Contains match on the three text columns, ignoring case and accented capitals; CLTCOD is
		/// not searched. No ORDER BY is added before the optional row limit.
		/// </summary>
		public void readByDesc(string searchText, int rows) 
		{
			string sql = "select * from net03articulosdelegacion";
			if (searchText.Length > 0) 
			{
				sql += " where translate(upper(EMIBCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(ARTCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLTDICOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			if (rows > 0)
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);
		}

		public void readByClienteDeleg(int codCliente, string codDeleg)
		{
			string sql = "select * from net03articulosdelegacion WHERE CltCod = '" + NumberUtil.toString(codCliente) + "' and CltDiCod = '" + Converter.fixString(codDeleg) + "'";
			read(sql);
		}

		/// <summary>
		/// Each row becomes its own element that shares this container's dataBaseAccess.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			while (reader.Read())
			{
				Net03ArticulosDelegacionDataBase element = new Net03ArticulosDelegacionDataBase(dataBaseAccess);
				element.load(reader);

				Add(element);
			}
		}
		
		public override void truncate()
		{
			string sql = "truncate table net03articulosdelegacion";
			truncate(sql);
		}

		/// <summary>
		/// Returns the delegation rows for the given company, client and delegation whose article
		/// also exists in GArticul, with no filter on the article's state. Only a.* is selected, so
		/// the columns match what the element's load reads.
		/// </summary>
		public void readArticulosPerdidos(string sEmpresa, int iCliente, string sDelegacion, string sParametro1, string sParametro2, string sCondicion)
		{
		            string sql = "SELECT a.* FROM Net03ArticulosDelegacion a INNER JOIN GArticul b ON a.EmibCod=b.EmibCod AND a.ArtCod=b.ArtCod WHERE " + 
		                         "a.EmibCod = '" + Converter.fixString(sEmpresa) + "' and a.CltCod = '" + NumberUtil.toString(iCliente) + "' and a.CltDiCod = '" + Converter.fixString(sDelegacion) + "'";
		
		            // A bounds the article code, and F bounds the family code taken from the
		            // joined GArticul row. Both ranges are inclusive string ranges, and any other
		            // value leaves the range open.
		            if (sCondicion.Equals("A"))
		            {
		                sql += " and a.ArtCod >= '" + Converter.fixString(sParametro1) + "' and a.ArtCod <= '" + Converter.fixString(sParametro2) + "'";
		            }
		            else if (sCondicion.Equals("F"))
		            {
		                sql += " and b.FamCod >= '" + Converter.fixString(sParametro1) + "' and b.FamCod <= '" + Converter.fixString(sParametro2) + "'";
		            }
		
		            read(sql);
		}
	}
}
