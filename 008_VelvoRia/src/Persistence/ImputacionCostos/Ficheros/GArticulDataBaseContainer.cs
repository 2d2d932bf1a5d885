/*
 * Loads sets of GARTICUL rows into a collection of GArticulDataBase objects. Each read method
 * builds a select statement and hands it to the inherited read, which calls load to add one
 * element per row. The searches differ in two ways: a prefix match over many text columns, or an
 * accent- and case-insensitive contains match over a few. Some also take an optional row limit, an
 * active-only filter, or code and family ranges.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos.Ficheros
{
	public class GArticulDataBaseContainer : GenericDataBaseContainer
	{
		public GArticulDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public override void read()
		{
			string sql = "select * from garticul";
			read(sql);
		}
		
		/// <summary>
		/// Prefix search: the text followed by % is matched with OR across all text columns, so a
		/// row qualifies when any one of them starts with the text. Empty text selects every row.
		/// searchText must not be null, since its Length is read.
		/// </summary>
		public void readByDesc(string searchText, int rows) 
		{
			string sql = "select * from garticul";
			if (searchText.Length > 0) 
			{
				sql += " where EMIBCOD like '" + Converter.fixString(searchText) + "%'";
				sql += " or ARTCOD like '" + Converter.fixString(searchText) + "%'";
				sql += " or FAMCOD like '" + Converter.fixString(searchText) + "%'";
				sql += " or FAMSCOD like '" + Converter.fixString(searchText) + "%'";
				sql += " or ARTDES like '" + Converter.fixString(searchText) + "%'";
				sql += " or ARTTIVC like '" + Converter.fixString(searchText) + "%'";
				sql += " or ARTCOMSN like '" + Converter.fixString(searchText) + "%'";
				sql += " or ARTTFAC like '" + Converter.fixString(searchText) + "%'";
				sql += " or ARTCASILLE like '" + Converter.fixString(searchText) + "%'";
				sql += " or ARTCTAVTA like '" + Converter.fixString(searchText) + "%'";
				sql += " or ARTCTACOM like '" + Converter.fixString(searchText) + "%'";
				sql += " or ARTTARTI like '" + Converter.fixString(searchText) + "%'";
				sql += " or ARTEST like '" + Converter.fixString(searchText) + "%'";
			}
			// ORDER BY is appended before selectTopRows wraps the statement, so the row limit
			// applies to the ordered result. A rows value of 0 or less means no limit.
			sql += " ORDER BY ARTCOD";
			if (rows > 0)
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);
		}
		
		/// <summary>
		/// Contains search over EmibCod, artcod and artdes. Both sides pass through upper and then
		/// translate, which maps accented capitals to plain letters. For example, searching ñu
		/// becomes %ÑU% and then %NU%, so it matches a description containing NU.
		/// </summary>
		public void readByDesc(string searchText, bool activos, int rows)
		{
			string sql = "";
			sql += "select * from GArticul ";
			// With empty text only the activos filter and the ORDER BY are applied.
			if (searchText.Length > 0)
			{
				sql += "where ";
				
				if (activos)
				{
					// This filter is ANDed in front of the parenthesised OR group, so it applies
					// to all three alternatives, not only the first.
					sql += "ARTEST = 'Activo' and ";
				}
				
				sql += "(translate(upper(EmibCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
			    sql += "translate(upper(artcod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
				sql += "translate(upper(artdes),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
			}
			else if (activos)
			{
				sql += "where ARTEST = 'Activo'";
			}
			sql += " ORDER BY ARTCOD";
			if (rows > 0)
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);
		}

		/// <summary>
		/// Walks the reader to its end and creates one element per row, each sharing this
		/// container's dataBaseAccess.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			while (reader.Read())
			{
				GArticulDataBase element = new GArticulDataBase(dataBaseAccess);
				element.load(reader);

				Add(element);
			}
		}
		
		public override void truncate()
		{
			string sql = "truncate table garticul";
			truncate(sql);
		}
		
		/// <summary>
		/// Contains search on artcod and artdes, optionally narrowed to one company. An empty
		/// codEmpresa drops only the company filter, and the where clause still holds the
		/// parenthesised OR group. No ordering or row limit is applied.
		/// </summary>
		public void readByFilter(string codEmpresa, string searchText)
		{
			string sql = "";
			sql += "select * from GArticul where ";
			if (codEmpresa != String.Empty)
			{
				sql += "emibcod = '" + Converter.fixString(codEmpresa) + "' and ";
			}
			
			sql += "(translate(upper(artcod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
			sql += "translate(upper(artdes),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";

			read(sql);
		}

		/// <summary>
		/// Selects the company's active articles that have no row in Net03ArticulosDelegacion for
		/// the given client and delegation.
		/// </summary>
		public void readArticulosPerdidos(string sEmpresa, int iCliente, string sDelegacion, string sParametro1, string sParametro2, string sCondicion)
		{
			string sql = "SELECT a.* FROM GArticul a WHERE " + 
						"NOT EXISTS (SELECT b.EmibCod, b.ArtCod  " + 
									"FROM Net03ArticulosDelegacion b " + 
									"WHERE a.EmibCod=b.EmibCod AND " + 
										"a.ArtCod=b.ArtCod AND " + 
										"b.CltCod = " + NumberUtil.toString(iCliente) + " AND " + 
										"b.CltDiCod = '" + Converter.fixString(sDelegacion) + "') AND " + 
						"a.EmibCod = '" + Converter.fixString(sEmpresa) + "' AND a.ARTEST = ";

      sql += "'Activo'";
			
			        // A limits ArtCod and F limits FamCod to the inclusive range sParametro1 to
			        // sParametro2; any other value adds no range. These are string comparisons, so
			        // with A, 100 and 199, the code 1000 also falls inside.
			        if (sCondicion.Equals("A"))
			        {
			            sql += " and a.ArtCod >= '" + Converter.fixString(sParametro1) + "' and a.ArtCod <= '" + Converter.fixString(sParametro2) + "'";
			        }
			        else if (sCondicion.Equals("F"))
			        {
			            sql += " and a.FamCod >= '" + Converter.fixString(sParametro1) + "' and a.FamCod <= '" + Converter.fixString(sParametro2) + "'";
			        }
			        
			        read(sql);
		}
    }
}
