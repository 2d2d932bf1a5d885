/*
 * Builds SQL text for the planningversiones table and runs it through the inherited
 * GenericDataBaseContainer helpers (read, readInt, readPagination, update, truncate). Reads return
 * every row, the rows of one OBRCOD/TPRECOD pair, or rows matching a free-text filter with an
 * optional row cap or page range. Whenever rows come back, load turns each one into a
 * PlanningVersionesDataBase element held by the container. The update methods manage the ACTIVA
 * and LINEABASE flags within one OBRCOD/TPRECOD pair by first clearing them on all its versions
 * and then setting them on the chosen IDVERSION. String values pass through Converter.fixString
 * before being placed between quotes.
 */
namespace VelvoRia.Persistence.PlanificacionObra.Gantt {
	using System;
	using System.Data.Common;
	using VelvoRia.Persistence.Util;
	using VelvoRia.Persistence.Access;
	using NumberUtil = VelvoRia.Utils.NumberUtil;
	
	public class PlanningVersionesDataBaseContainer : GenericDataBaseContainer {
		
		#region Constructor
		
		public PlanningVersionesDataBaseContainer (DataBaseAccess dataBaseAccess) : base (dataBaseAccess) {
		}
		
		#endregion
		#region Read
		
		public override void read() {
			string sql = "select * from planningversiones";
			read(sql);
		}
		
		/// <summary>
		/// Both codes must match, so the container receives every version of one OBRCOD/TPRECOD
		/// pair.
		/// </summary>
		public void readByObra(string  OBRCOD, string  TPRECOD) {
			string sql = "select * from planningversiones where OBRCOD = '" + Converter.fixString(OBRCOD) + "' AND TPRECOD = '" + Converter.fixString(TPRECOD) + "'";
			read(sql);
		}
		
		
		
		/// <summary>
		/// searchText must not be null, since its Length is read. An empty string adds no where
		/// clause and selects all rows. Otherwise a row matches when any of the seven listed
		/// columns contains the text. Both sides go through upper and then translate, which removes
		/// case and the listed accents: "peña" becomes '%PEÑA%' and then '%PENA%', and it matches a
		/// stored "Peña", which also becomes "PENA". If rows is zero or negative, the query is not
		/// capped.
		/// </summary>
		public void readByDesc(string searchText, int rows) {
			string sql = "select * from planningversiones";
			if(searchText.Length>0){
				sql += " where translate(upper(OBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(TPRECOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(LINEABASE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(BLOQUEADA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(ACTIVA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(USUARIOALTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(USUARIOMODIFICACIÓN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			if(rows > 0){
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);
		}
		
		/// <summary>
		/// Uses the same seven-column filter as readByDesc and readByFilterAndPagination, so the
		/// count agrees with the rows those methods can return. The value is read from the
		/// "cantidad" alias.
		/// </summary>
		public int countByFilter(string searchText) {
			string sql = "select count(*) as cantidad from planningversiones";
			if(searchText.Length>0){
				sql += " where translate(upper(OBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(TPRECOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(LINEABASE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(BLOQUEADA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(ACTIVA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(USUARIOALTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(USUARIOMODIFICACIÓN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			return readInt(sql, "cantidad");
		}
		
		/// <summary>
		/// Builds the same filter as countByFilter and passes begin and end unchanged to
		/// readPagination, which selects the page.
		/// </summary>
		public void readByFilterAndPagination(string searchText, int begin, int end) {
			string sql = "select * from planningversiones";
			if(searchText.Length>0){
				sql += " where translate(upper(OBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(TPRECOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(LINEABASE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(BLOQUEADA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(ACTIVA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(USUARIOALTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(USUARIOMODIFICACIÓN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			readPagination(sql, begin, end);
		}
		
		#endregion
		#region Update
		
		/// <summary>
		/// The order matters. The first statement sets all three flags to 'N' on every version of
		/// the pair. The second sets ACTIVA and ACTUALIZARAVANCE to 'S' only on the rows with the
		/// given IDVERSION. Swapping the two statements would clear the flags that were just set.
		/// ACTUALIZARFECHAINICIO ends as 'N' on every version of the pair.
		/// </summary>
		public void updateVersionActivada(string  OBRCOD, string  TPRECOD, long  IDVERSION) {
			string sql =  "update planningversiones set ACTIVA = 'N', ACTUALIZARAVANCE = 'N', ACTUALIZARFECHAINICIO = 'N' WHERE OBRCOD = '" + Converter.fixString(OBRCOD) + "' AND TPRECOD = '" + Converter.fixString(TPRECOD) + "'";
			update(sql);
			sql =  "update planningversiones set ACTIVA = 'S', ACTUALIZARAVANCE = 'S', ACTUALIZARFECHAINICIO = 'N' WHERE OBRCOD = '" + Converter.fixString(OBRCOD) + "' AND TPRECOD = '" + Converter.fixString(TPRECOD) + "' AND IDVERSION = " + NumberUtil.toString(IDVERSION);
			update(sql);
		}
		/// <summary>
		/// Runs only the clearing step, so afterwards no version of the pair has ACTIVA = 'S'.
		/// </summary>
		public void updateVersionActivada(string  OBRCOD, string  TPRECOD) {
			string sql =  "update planningversiones set ACTIVA = 'N', ACTUALIZARAVANCE = 'N', ACTUALIZARFECHAINICIO = 'N' WHERE OBRCOD = '" + Converter.fixString(OBRCOD) + "' AND TPRECOD = '" + Converter.fixString(TPRECOD) + "'";
			update(sql);
		}
		
		/// <summary>
		/// Uses the same clear-then-set order as updateVersionActivada, but only for LINEABASE.
		/// Only rows with the given IDVERSION keep 'S'.
		/// </summary>
		public void updateLineaBase(string  OBRCOD, string  TPRECOD, long  IDVERSION) {
			string sql =  "update planningversiones set LINEABASE = 'N' WHERE OBRCOD = '" + Converter.fixString(OBRCOD) + "' AND TPRECOD = '" + Converter.fixString(TPRECOD) + "'";
			update(sql);
			sql =  "update planningversiones set LINEABASE = 'S' WHERE OBRCOD = '" + Converter.fixString(OBRCOD) + "' AND TPRECOD = '" + Converter.fixString(TPRECOD) + "' AND IDVERSION = " + NumberUtil.toString(IDVERSION);
			update(sql);
		}
		#endregion
		
		#region Load
		
		/// <summary>
		/// Each row gets its own element built on the container's dataBaseAccess. The element reads
		/// its own columns, and the loop ends when the reader has no more rows.
		/// </summary>
		internal override void load(NotNullDataReader reader) {
			while (reader.Read()) {
				PlanningVersionesDataBase actual = new PlanningVersionesDataBase(dataBaseAccess);
				actual.load(reader);
				Add(actual);
			}
		}
		#endregion
		#region Truncate
		
		/// <summary>
		/// Removes every row of planningversiones, not just those loaded into this container.
		/// </summary>
		public override void truncate() {
			string sql = "truncate table planningversiones";
			truncate(sql);
		}
		#endregion
	}
}
