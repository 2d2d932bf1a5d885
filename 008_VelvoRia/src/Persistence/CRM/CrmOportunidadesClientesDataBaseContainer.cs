/*
 * Loads sets of CRMOPORTUNIDADESCLIENTES rows, wrapping each in a
 * CrmOportunidadesClientesDataBase. Rows can be loaded unfiltered, by free text over PRINCIPAL and
 * COMENTARIO, or by opportunity version, and text matches can be counted. Each text search
 * upper-cases and strips accents from both the column and the input before the like comparison.
 */
using System;
using System.Data.OracleClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM{
	public class CrmOportunidadesClientesDataBaseContainer : GenericDataBaseContainer 
	{
		public CrmOportunidadesClientesDataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess) {
		}

		public override void read(){
			string query="select * from CRMOPORTUNIDADESCLIENTES";
			read(query);
		}

		/// <summary>
		/// Empty searchText drops the WHERE. A rows value above zero wraps the query with
		/// DBFormatter.selectTopRows; otherwise all matches come back. A row matches if either
		/// PRINCIPAL or COMENTARIO contains the text.
		/// </summary>
		public void readByDesc(string searchText,int rows){
			string query="select * from CRMOPORTUNIDADESCLIENTES";
			if(searchText.Length>0){
				query=query+" where translate(upper(PRINCIPAL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query=query+" or translate(upper(COMENTARIO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			if(rows>0){
				query=DBFormatter.selectTopRows(query,rows);
			}
			read(query);
		}

		/// <summary>
		/// Keep this filter identical to the listing methods' filter so the count fits the rows
		/// they return.
		/// </summary>
		public int countByFilter(string searchText){
			string query="select count(*) as cantidad from CRMOPORTUNIDADESCLIENTES";
			if(searchText.Length>0){
				query=query+" where translate(upper(PRINCIPAL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query=query+" or translate(upper(COMENTARIO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			return readInt(query,"cantidad");
		}

		public void readByFilterAndPagination(string searchText,int begin,int end){
			string query="select * from CRMOPORTUNIDADESCLIENTES";
			if(searchText.Length>0){
				query=query+" where translate(upper(PRINCIPAL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query=query+" or translate(upper(COMENTARIO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			readPagination(query, begin,end);
		}
		
		/// <summary>
		/// Lists every client row of one opportunity version, for all IDCUENTA values.
		/// </summary>
		public void readByOportunidad(long idOportunidad, long idOportunidadVersion){
			string query=" select* from CRMOPORTUNIDADESCLIENTES ";
			query=query+"where IDOPORTUNIDAD = "+NumberUtil.toString(idOportunidad)+" and IDOPORTUNIDADVERSION = "+NumberUtil.toString(idOportunidadVersion);
			read(query);
		}

		/// <summary>
		/// Reads the reader to its end, adding one new element per row.
		/// </summary>
		internal override void load(NotNullDataReader reader){
			while(reader.Read()){
				CrmOportunidadesClientesDataBase crmOportunidadesClientesDataBase=new CrmOportunidadesClientesDataBase(dataBaseAccess);
				crmOportunidadesClientesDataBase.load(reader);
				Add(crmOportunidadesClientesDataBase);
			}
		}

		/// <summary>
		/// truncate table empties the whole table, not only the rows loaded into this container.
		/// </summary>
		public override void truncate(){
			string query="truncate table CRMOPORTUNIDADESCLIENTES";
			truncate(query);
		}
	}
}
