/*
 * Loads sets of planningtareaspredecesoras rows into a list of row objects and runs statements
 * that affect many rows at once. Each read method only builds SQL and hands it to the base class:
 * the whole table, one version, one task within a version, or a text search with a row limit or a
 * page range. The load override turns every reader row into a PlanningTareasPredecesorasDataBase
 * that shares this container's dataBaseAccess. countByFilter uses the same search condition as
 * readByDesc and readByFilterAndPagination, so its count refers to the same rows.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PlanificacionObra.Gantt
{
	 public class PlanningTareasPredecesorasDataBaseContainer : GenericDataBaseContainer{

		public PlanningTareasPredecesorasDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess){
		}
		
		public override void read(){
			String sql = "select * from planningtareaspredecesoras";
			read(sql);
		}

		public void readByVersion( string OBRCOD, string TPRECOD, long IDVERSION ){
			string sql = "select * from PLANNINGTAREASPREDECESORAS where OBRCOD = '"+Converter.fixString(OBRCOD)+"' AND TPRECOD = '"+Converter.fixString(TPRECOD)+"' and IDVERSION = "+NumberUtil.toString(IDVERSION);
			read(sql);
		}

		public void readByTarea( string OBRCOD, string TPRECOD, long IDVERSION, long IDTAREA ){
			// Narrower than readByVersion: it keeps only the rows whose IDTAREA matches, across
			// all their predecessors.
			string sql = "select * from PLANNINGTAREASPREDECESORAS where OBRCOD = '"+Converter.fixString(OBRCOD)+"' AND TPRECOD = '"+Converter.fixString(TPRECOD)+"' and IDVERSION = "+NumberUtil.toString(IDVERSION)+" and IDTAREA = "+NumberUtil.toString(IDTAREA);
			read(sql);
		}

		public void readByDesc(String searchText,int rows){
			String sql = "select * from planningtareaspredecesoras";
			// searchText must not be null, since Length is read directly; an empty string adds no
			// WHERE clause and returns every row.
			if( searchText.Length > 0 ){
				// Matching is case-insensitive and ignores the listed accents and Ñ on both sides.
				// For example, a search for "línea" becomes "LINEA" and matches "Linea" in OBRCOD,
				// TPRECOD or TIPO.
				sql += " where translate(upper(OBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(TPRECOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(TIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			// A value of zero or less leaves the query unlimited.
			if( rows > 0 ){
				sql = DBFormatter.selectTopRows(sql,rows);
			}
			read(sql);
		}
		
		public int countByFilter(String searchText){
			String sql = "select count(*) as cantidad from planningtareaspredecesoras";
			if( searchText.Length > 0 ){
				sql += " where translate(upper(OBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(TPRECOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(TIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			// The count is read through the "cantidad" alias given in the select.
			return readInt(sql,"cantidad");
		}

		public void readByFilterAndPagination(String searchText,int begin,int end){
			string sql = "select * from planningtareaspredecesoras";
			if( searchText.Length > 0 ){
				sql += " where translate(upper(OBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(TPRECOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(TIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			// begin and end reach readPagination unchanged; the filter matches the one used in
			// countByFilter.
			readPagination(sql,begin,end);
		}

		public void deleteByVersion( string OBRCOD, string TPRECOD, long IDVERSION ){
			string sql = "DELETE from PLANNINGTAREASPREDECESORAS WHERE OBRCOD = '"+Converter.fixString(OBRCOD)+"' and TPRECOD = '"+Converter.fixString(TPRECOD)+"' and IDVERSION = "+NumberUtil.toString(IDVERSION);
			// Removes every predecessor row of that version, whatever its IDTAREA.
			delete(sql,false);
		}
		
		internal override void load(NotNullDataReader reader){
			// Each Read advances to the next row before the new element copies it, and each
			// element is added in reader order.
			while( reader.Read()){
				PlanningTareasPredecesorasDataBase planningtareaspredecesoras = new PlanningTareasPredecesorasDataBase(dataBaseAccess);
				planningtareaspredecesoras.load( reader );
				Add(planningtareaspredecesoras);
			}
		}
		
		public override void truncate(){
			// Empties the whole table, for all works and versions, not only the rows loaded here.
			String sql = "truncate table planningtareaspredecesoras";
			truncate(sql);
		}
	}
}
