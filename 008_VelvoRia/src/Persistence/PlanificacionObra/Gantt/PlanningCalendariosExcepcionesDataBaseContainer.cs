/*
 * Loads rows of planningcalendariosexcepciones into this container as
 * PlanningCalendariosExcepcionesDataBase elements. It follows the same read, search, count, page
 * and truncate pattern as the calendar container but filters on MOTIVO only, and an empty
 * searchText means no filter.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
namespace VelvoRia.Persistence.PlanificacionObra.Gantt
{
	[Serializable]
	public class PlanningCalendariosExcepcionesDataBaseContainer:GenericDataBaseContainer
	{
		public PlanningCalendariosExcepcionesDataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess){
		}
		public override void read(){
			String sql="select * from planningcalendariosexcepciones";
			read(sql);
		}
		public void readByDesc(String searchText, int rows){
			String sql="select * from planningcalendariosexcepciones";
			if (searchText.Length>0){
				// MOTIVO and the pattern are both upper-cased and accent-folded by translate
				// before the like. For example, a searchText of "ano" becomes '%ANO%' and matches
				// a MOTIVO of "Año nuevo", folded to "ANO NUEVO".
				sql+=" where translate(upper(MOTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			if (rows>0){
				sql=DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);
		}
		public int countByFilter(String searchText){
			String sql="select count(*) as cantidad from planningcalendariosexcepciones";
			if (searchText.Length>0){
				// This must stay the same filter as in readByFilterAndPagination so that the count
				// matches the rows that are paged.
				sql+=" where translate(upper(MOTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			return readInt(sql, "cantidad");
		}
		public void readByFilterAndPagination(String searchText, int begin, int end){
			String sql="select * from planningcalendariosexcepciones";
			if (searchText.Length>0){
				sql+=" where translate(upper(MOTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			readPagination(sql, begin, end);
		}
		internal override void load(NotNullDataReader reader){
			// Creates one element per row and adds it in the order the reader returns the rows.
			while(reader.Read()){
				PlanningCalendariosExcepcionesDataBase planningCalendariosExcepcionesDataBase=new PlanningCalendariosExcepcionesDataBase(dataBaseAccess);
				planningCalendariosExcepcionesDataBase.load(reader);
				Add(planningCalendariosExcepcionesDataBase);
			}
		}
		/// <summary>
		/// Empties the whole table, not only the loaded rows.
		/// </summary>
		public override void truncate(){
			String sql="truncate table planningcalendariosexcepciones";
			truncate(sql);
		}
	}
}
