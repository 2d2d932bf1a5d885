/*
 * Loads rows of the planningcalendarios table into this container, one PlanningCalendariosDataBase
 * element per row, and can also count, page or empty that table. read, readByDesc and
 * readByFilterAndPagination each build a SELECT and pass it to an inherited reader, which calls
 * load with a data reader to turn each row into an element. countByFilter builds the same filter
 * as a count query, so its result can size the pages that readByFilterAndPagination then fetches.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
namespace VelvoRia.Persistence.PlanificacionObra.Gantt
{
	[Serializable]
	public class PlanningCalendariosDataBaseContainer:GenericDataBaseContainer
	{
		public PlanningCalendariosDataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess){
		}
		/// <summary>
		/// Reads every row of the table, with no filter and no limit.
		/// </summary>
		public override void read(){
			String sql="select * from planningcalendarios";
			read(sql);
		}
		/// <summary>
		/// Searches ten columns, NOMBRE through DOMINGO, for searchText as a substring, ignoring
		/// case and the accents listed in translate, and can cap the result. An empty searchText
		/// adds no where clause, so every row is read. A null searchText throws
		/// NullReferenceException at the Length check before any query runs. A rows value of zero
		/// or less leaves the query unlimited.
		/// </summary>
		public void readByDesc(String searchText, int rows){
			String sql="select * from planningcalendarios";
			if (searchText.Length>0){
				// Each column and the pattern are upper-cased and then passed through translate,
				// which maps Á,É,Í,Ó,Ú,Ü,Ñ to A,E,I,O,U,U,N by position, so both sides are
				// compared without accents. For example, if Converter.fixString leaves "peña"
				// unchanged, the pattern becomes '%PEÑA%' and then '%PENA%', which matches a
				// NOMBRE of "Peña Norte" folded to "PENA NORTE". The conditions are joined with
				// or, so a match in any one column keeps the row.
				sql+=" where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(DESCRIPCIÓN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PRINCIPAL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(LUNES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(MARTES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(MIERCOLES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(JUEVES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(VIERNES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(SABADO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(DOMINGO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			if (rows>0){
				// The limit is applied by rewriting the finished query, so this step must come
				// after the where clause has been appended.
				sql=DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);
		}
		/// <summary>
		/// Returns how many rows the readByDesc filter would match, read from the column aliased
		/// cantidad. This where text must stay identical to the one in readByFilterAndPagination,
		/// or the count and the pages will disagree.
		/// </summary>
		public int countByFilter(String searchText){
			String sql="select count(*) as cantidad from planningcalendarios";
			if (searchText.Length>0){
				sql+=" where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(DESCRIPCIÓN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PRINCIPAL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(LUNES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(MARTES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(MIERCOLES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(JUEVES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(VIERNES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(SABADO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(DOMINGO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			return readInt(sql, "cantidad");
		}
		/// <summary>
		/// Reads the part of the matching rows that lies between begin and end. How those bounds
		/// are applied is decided by readPagination. An empty searchText pages through the whole
		/// table.
		/// </summary>
		public void readByFilterAndPagination(String searchText, int begin, int end){
			String sql="select * from planningcalendarios";
			if (searchText.Length>0){
				sql+=" where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(DESCRIPCIÓN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PRINCIPAL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(LUNES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(MARTES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(MIERCOLES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(JUEVES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(VIERNES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(SABADO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(DOMINGO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			readPagination(sql, begin, end);
		}
		/// <summary>
		/// Advances through every row the reader returns. Each new element gets the container's
		/// dataBaseAccess and fills its fields from the current row before it is added, so the
		/// elements keep the order in which the reader returned the rows.
		/// </summary>
		internal override void load(NotNullDataReader reader){
			while(reader.Read()){
				PlanningCalendariosDataBase planningCalendariosDataBase=new PlanningCalendariosDataBase(dataBaseAccess);
				planningCalendariosDataBase.load(reader);
				Add(planningCalendariosDataBase);
			}
		}
		/// <summary>
		/// Empties the whole planningcalendarios table, not only the rows loaded into this
		/// container.
		/// </summary>
		public override void truncate(){
			String sql="truncate table planningcalendarios";
			truncate(sql);
		}
	}
}
