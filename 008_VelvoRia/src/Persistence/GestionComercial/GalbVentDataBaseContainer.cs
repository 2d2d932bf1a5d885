/*
 * Reads rows of the galbvent table into a container, one GalbVentDataBase element per row. Each
 * public read variant only builds a SQL string and passes it to the inherited read, and the
 * overridden load turns the result rows into elements added to the container. Text searches
 * uppercase both the column and the search text and replace accented capitals with plain letters,
 * so input typed without accents still matches. truncate empties the whole table, whatever has
 * been loaded.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.GestionComercial {
	public class GalbVentDataBaseContainer : GenericDataBaseContainer {
		public GalbVentDataBaseContainer(DataBaseAccess dataBaseAccess) : base (dataBaseAccess) {}

		public override void read() {
			string sql = "select * from galbvent";
			read(sql);
		}
		
		/// <summary>
		/// Returns one page of rows, numbered from 1, whose searched columns contain searchText,
		/// using the nested rownum pattern. The innermost query filters and sorts, the middle one
		/// numbers rows and keeps those up to end, and the outer one drops those before begin. Both
		/// bounds are inclusive.
		/// </summary>
		public void readPagination(string searchText, int begin, int end) {
			string sql = " select GAVEMP, GAVNRO, GLAVNROL, GLAVARTCOD, GLAVEMIBCO, GLAVFEC, GLAVCTAV, GLAVCLI, GLAVDTO, GLAVPCMO, GLAVPCPT, GLAVENV, GLAVUNI, GLAVULTD, GLAVULTDES ";
			sql += " from ";
			sql += " ( ";
			sql += "       select rownum rnum, a.* ";
			sql += "       from ( ";
			sql += "       select GAVEMP, GAVNRO, GLAVNROL, GLAVARTCOD, GLAVEMIBCO, GLAVFEC, GLAVCTAV, GLAVCLI, GLAVDTO, GLAVPCMO, GLAVPCPT, GLAVENV, GLAVUNI, GLAVULTD, GLAVULTDES  from GalbVent ";
			// Each column is compared through its uppercased text form with accented capitals
			// replaced, so "camión" matches a stored "CAMION". An empty searchText gives the
			// pattern '%%', which matches any row with at least one non-null searched column.
			sql += "       where   (translate(upper(GAVEMP), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
			sql += "       (translate(upper(GAVNRO), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
			sql += "       (translate(upper(GLAVNROL), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
			sql += "       (translate(upper(GLAVARTCOD), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
			sql += "       (translate(upper(GLAVEMIBCO), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
			sql += "       (translate(upper(GLAVFEC), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
			sql += "       (translate(upper(GLAVCTAV), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
			sql += "       (translate(upper(GLAVCLI), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
			sql += "       (translate(upper(GLAVDTO), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
			sql += "       (translate(upper(GLAVPCMO), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
			sql += "       (translate(upper(GLAVPCPT), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
			sql += "       (translate(upper(GLAVENV), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
			sql += "       (translate(upper(GLAVUNI), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
			sql += "       (translate(upper(GLAVULTD), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
			sql += "       (translate(upper(GLAVULTDES), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')))))))))))))))) ";
			// Sorts by the first selected column, GAVEMP, so rownum numbers an ordered list before
			// the page is cut out of it.
			sql += "       order by 1 ";
			sql += "       ) a ";
			// rownum is filtered here and its value is carried out as rnum, so the lower bound can
			// be applied one level further out. For begin 11 and end 20, rows 1 to 20 pass here
			// and rows 11 to 20 remain.
			sql += " where rownum <= " + end;
			sql += " ) ";
			// The outer select lists the table columns by name, so rnum is not passed on to load.
			sql += " where rnum >= " + begin;
			read(sql);
		}

		/// <summary>
		/// Searches four columns only, and skips the where clause entirely when searchText is
		/// empty, which returns every row. searchText must not be null, because its Length is read.
		/// </summary>
		public void readByDesc(string searchText, int rows) {
			string sql = "select * from galbvent";

			if (searchText.Length > 0) {
				sql += " where translate(upper(GAVEMP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(GLAVARTCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(GLAVEMIBCO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(GLAVCTAV),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}

			// A rows value of zero or less leaves the query unlimited. Only a positive value is
			// passed to DBFormatter.selectTopRows.
			if (rows > 0) {
				sql = DBFormatter.selectTopRows(sql, rows);
			}

			read(sql);
		}
		
		/// <summary>
		/// Loads the galbvent rows whose GAVEMP and GAVNRO equal the given values. The text is
		/// quoted after Converter.fixString, and the number is inlined with NumberUtil.toString.
		/// </summary>
		public void readLineasByAlbaran(string empresa, long numero) {
			string sql = "select * from galbvent";
			sql += " where GAVEMP = '" + Converter.fixString(empresa) + "'";
			sql += " and GAVNRO = " + NumberUtil.toString(numero);

			read(sql);
		}

		/// <summary>
		/// Advances the reader one row at a time. Each row gets its own element sharing this
		/// container's dataBaseAccess, and that element reads its columns from the current row
		/// before it is added.
		/// </summary>
		internal override void load(NotNullDataReader reader) {
			while(reader.Read()) {
				GalbVentDataBase galbVentDataBase = new GalbVentDataBase(dataBaseAccess);
				galbVentDataBase.load(reader);

				Add(galbVentDataBase);
			}
		}

		/// <summary>
		/// Removes every row of galbvent, not only the rows this container holds.
		/// </summary>
		public override void truncate() {
			string sql = "truncate table galbvent";
			truncate(sql);
		}
	}
}
