/*
 * Loads sets of CRMOPORTUNIDADESCLASE5SUB rows into the container, one
 * CrmOportunidadesClase5SubDataBase per row, and counts rows under the same filters. Every text
 * search folds case and Spanish accents with upper plus translate, on both the column and the
 * search text. Each count method repeats the WHERE clause of its listing method, so totals agree
 * with the rows listed.
 */
using System;
using System.Data.OracleClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.CRM{
	public class CrmOportunidadesClase5SubDataBaseContainer : GenericDataBaseContainer 
	{
		public CrmOportunidadesClase5SubDataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess) {
		}

		public override void read(){
			string query="select * from CRMOPORTUNIDADESCLASE5SUB";
			read(query);
		}

		/// <summary>
		/// searchText must not be null, since its Length is read. Empty text skips the WHERE, and a
		/// rows value of zero or less returns every match with no top-rows limit. A row matches
		/// when either NOMBRE or ACTIVO contains the text; for example, NOMBRE 'Señal' folds to
		/// SENAL and matches the search 'senal'.
		/// </summary>
		public void readByDesc(string searchText,int rows){
			string query="select * from CRMOPORTUNIDADESCLASE5SUB";
			if(searchText.Length>0){
				query=query+" where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query=query+" or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			if(rows>0){
				query=DBFormatter.selectTopRows(query,rows);
			}
			read(query);
		}

		public int countByFilter(string searchText){
			string query="select count(*) as cantidad from CRMOPORTUNIDADESCLASE5SUB";
			if(searchText.Length>0){
				query=query+" where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query=query+" or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			return readInt(query,"cantidad");
		}

		public void readByFilterAndPagination(string searchText,int begin,int end){
			string query="select * from CRMOPORTUNIDADESCLASE5SUB";
			if(searchText.Length>0){
				query=query+" where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query=query+" or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			readPagination(query, begin,end);
		}

		internal override void load(NotNullDataReader reader){
			// Each pass builds a fresh element that shares this container's dataBaseAccess, so no
			// two rows share an object.
			while(reader.Read()){
				CrmOportunidadesClase5SubDataBase crmOportunidadesClase5SubDataBase=new CrmOportunidadesClase5SubDataBase(dataBaseAccess);
				crmOportunidadesClase5SubDataBase.load(reader);
				Add(crmOportunidadesClase5SubDataBase);
			}
		}

		public override void truncate(){
			string query="truncate table CRMOPORTUNIDADESCLASE5SUB";
			truncate(query);
		}

		/// <summary>
		/// An end of -1 reads every matching row; any other value pages through readPagination.
		/// With clase 4, activo true and empty text, the query selects rows WHERE
		/// IDOPORTUNIDADCLASE5 = 4 AND ACTIVO = 'S' ORDER BY NOMBRE. Active and inactive rows are
		/// never listed together.
		/// </summary>
		public void readClase5SubPagination(string searchText,long clase,bool activo,int begin,int end)
		{
			string query = " select * from CRMOPORTUNIDADESCLASE5SUB WHERE IDOPORTUNIDADCLASE5 = "+clase;
			if(activo) query += " AND ACTIVO = 'S' "; else query += " AND ACTIVO = 'N' ";
			if (searchText.Length > 0)
			{
				query = query + " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			
			// Ordering by NOMBRE gives the rows a fixed sequence, so each begin/end window follows
			// on from the previous one.
			query += " ORDER BY NOMBRE ";

			if (end == -1)
				{ read(query); return; }
			else
				{ readPagination(query, begin, end); }
		}

		/// <summary>
		/// Uses the same clase, ACTIVO and NOMBRE filters as readClase5SubPagination, without the
		/// ordering, so the total matches the pages it serves.
		/// </summary>
		public int countClase5SubFiltroAndEstado(string searchText, long clase, bool activo)
		{
			string query="select count(*) as total from CRMOPORTUNIDADESCLASE5SUB WHERE IDOPORTUNIDADCLASE5 = "+clase;
            if (activo) query += " AND ACTIVO = 'S' "; else query += " AND ACTIVO = 'N' ";
            if (searchText.Length > 0)
            {
                query = query + " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
			return readInt(query,"total");
		}
	}
}
