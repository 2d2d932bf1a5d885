/*
 * Loads sets of CRMOPORTUNIDADESNOTAS rows into this collection, one CrmOportunidadesNotasDataBase
 * per row. The search, count and page methods share one filter on USUARIO, so countByFilter agrees
 * with readByFilterAndPagination. readByOportunidad lists a single version's notes.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
	public class CrmOportunidadesNotasDataBaseContainer: GenericDataBaseContainer
	{
		public CrmOportunidadesNotasDataBaseContainer(DataBaseAccess dataBaseAccess): base(dataBaseAccess){
		}
		
		public override void read(){
			string sql = "select * from CRMOPORTUNIDADESNOTAS";
			read(sql);
		}
		
		/// <summary>
		/// searchText matches USUARIO only, ignoring case and the accents translate maps. An empty
		/// searchText selects every row, and a rows value above zero limits the result through
		/// DBFormatter.selectTopRows.
		/// </summary>
		public void readByDesc(string searchText, int rows) {
			string sql = "select * from CRMOPORTUNIDADESNOTAS";
			if (searchText.Length > 0)
			{
				sql +=	" where translate(upper(USUARIO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			};
		
			if (rows > 0)
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);
		}

		public int countByFilter(string searchText) {
			string sql = "select count(*) as cantidad from CRMOPORTUNIDADESNOTAS";
			if (searchText.Length > 0)
			{
				sql +=	" where translate(upper(USUARIO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			return readInt(sql, "cantidad");
		}
		
		public void readByFilterAndPagination(string searchText, int begin, int end) {
			string sql = "select * from CRMOPORTUNIDADESNOTAS";
			if (searchText.Length > 0)
			{
				sql +=	" where translate(upper(USUARIO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			readPagination(sql, begin, end);
		}

		/// <summary>
		/// Sorted by IDNOTA descending. Because the element's write gives each new note the
		/// version's highest id, the most recently inserted note comes first.
		/// </summary>
		public void readByOportunidad(long idOportunidad, long idOportunidadVersion) {
			string sql = " select * from CRMOPORTUNIDADESNOTAS ";
			sql = sql + "where IDOPORTUNIDAD = " + NumberUtil.toString(idOportunidad) + 
				" and IDOPORTUNIDADVERSION = "+NumberUtil.toString(idOportunidadVersion);
			sql += " order by IDNOTA DESC";
			read(sql);
		}
		
		/// <summary>
		/// Reads the reader to its end, adding one element per row that shares this container's
		/// dataBaseAccess.
		/// </summary>
		internal override void load(NotNullDataReader reader){
			while (reader.Read()) {
				CrmOportunidadesNotasDataBase crmOportunidadesNotasDataBase = new CrmOportunidadesNotasDataBase(dataBaseAccess);
				crmOportunidadesNotasDataBase.load(reader);
				this.Add(crmOportunidadesNotasDataBase);
			}
		}
		
		/// <summary>
		/// Empties the entire table, covering the notes of every opportunity.
		/// </summary>
		public override void truncate(){
			string sql = "truncate table CRMOPORTUNIDADESNOTAS";
			truncate(sql);
		}
	}
}
