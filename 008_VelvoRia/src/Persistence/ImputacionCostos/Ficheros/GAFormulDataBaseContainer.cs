/*
 * Builds SQL text for the GAFORMUL table and passes it to the inherited read, truncate and delete
 * helpers. The load override turns each row into a GAFormulDataBase added to the container.
 * readByDesc matches code prefixes as stored, while readByFilter matches ARTCOD anywhere and
 * ignores case and accents.
 */
using System;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.ImputacionCostos.Ficheros
{
	public class GAFormulDataBaseContainer: GenericDataBaseContainer
	{
		public GAFormulDataBaseContainer (DataBaseAccess dataBaseAccess) 
			:base (dataBaseAccess) {
		}

		public override void read () {
			string sql = "select * from GAFORMUL";	
			read(sql);
		}
		
		/// <summary>
		/// Each column matches when it starts with searchText. ORDER BY ARTCOD is appended before
		/// selectTopRows, so a limit keeps the first rows by article code.
		/// </summary>
		public void readByDesc(String searchText, int rows) {
			string sql = "select * from GAFORMUL";
			if(searchText.Length > 0) {
				sql += " where EMIBCOD like '"+Converter.fixString(searchText)+"%'";
				sql += " or ARTCOD like '"+Converter.fixString(searchText)+"%'";
				sql += " or ARTCODF like '"+Converter.fixString(searchText)+"%'";
				sql += " or ARTCONS like '"+Converter.fixString(searchText)+"%'";
			}
			sql += " ORDER BY ARTCOD";
			if(rows > 0) {
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);
		}
		
		internal override void load(NotNullDataReader reader) {
			while (reader.Read()) {
				GAFormulDataBase gaFormulDataBase = new GAFormulDataBase(dataBaseAccess);
				gaFormulDataBase.load(reader);
				Add(gaFormulDataBase);	
			}
		}
		
		public override void truncate () {
			string sql = "truncate table GAFORMUL";
			truncate(sql);
		}
		
		/// <summary>
		/// "where 1 = 1" lets each optional condition begin with "and". An empty argument skips its
		/// filter, so two empty arguments read the whole table.
		/// </summary>
		public void readByFilter(string codEmpresa, String codArt) {
			string sql = "";
			sql += "select * from GAFORMUL where 1 = 1 ";
			if (codEmpresa != string.Empty) {
				sql += " and EMIBCOD = '" + Converter.fixString(codEmpresa) + "' "; 
			}
			if (codArt != string.Empty) {
				sql += " and translate(upper(ARTCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(codArt)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN') ";
			}
			read(sql);		
		}
		
		/// <summary>
		/// Both codes are required and matched exactly, unlike in readByFilter.
		/// </summary>
		public void deleteByArt(string codEmpresa, string codArt) {
			string sql = "delete from GAFORMUL where ";
			sql +="EMIBCOD = '"+Converter.fixString(codEmpresa)+"' and ";
			sql +=" ARTCOD = '"+Converter.fixString(codArt)+"' ";			
			delete(sql);
		}
	}
}
