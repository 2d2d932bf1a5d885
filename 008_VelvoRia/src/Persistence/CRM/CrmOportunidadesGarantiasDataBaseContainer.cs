/*
 * Loads sets of CRMOPORTUNIDADESGARANTIAS rows into this collection, creating one
 * CrmOportunidadesGarantiasDataBase per row in load. The search methods share one text filter over
 * the four text columns, so countByFilter gives the total behind the pages that
 * readByFilterAndPagination returns. readByOportunidad instead selects all guarantees of one
 * opportunity version, the same set the element's deleteByOportunidad removes.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
	public class CrmOportunidadesGarantiasDataBaseContainer: GenericDataBaseContainer
	{
		public CrmOportunidadesGarantiasDataBaseContainer(DataBaseAccess dataBaseAccess): base(dataBaseAccess){
		}
		
		public override void read(){
			string sql = "select * from CRMOPORTUNIDADESGARANTIAS";
			read(sql);
		}
		
		/// <summary>
		/// A row matches when IDMONEDAGARANTIA, RECUPERADA, REFERENCIA or COMENTARIO contains
		/// searchText, ignoring case and the accents translate maps. An empty searchText selects
		/// all rows, and a null one throws on Length.
		/// </summary>
		public void readByDesc(string searchText, int rows) {
			string sql = "select * from CRMOPORTUNIDADESGARANTIAS";
			if (searchText.Length > 0)
			{
				sql +=	" where translate(upper(IDMONEDAGARANTIA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
					 + " or translate(upper(RECUPERADA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
					 + " or translate(upper(REFERENCIA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
					 + " or translate(upper(COMENTARIO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			};
		
			// A rows value of zero or less returns every match. A positive value passes the query
			// through DBFormatter.selectTopRows.
			if (rows > 0)
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);
		}

		/// <summary>
		/// Builds the same filter as readByFilterAndPagination. The two must change together, or
		/// the total will not agree with the pages.
		/// </summary>
		public int countByFilter(string searchText) {
			string sql = "select count(*) as cantidad from CRMOPORTUNIDADESGARANTIAS";
			if (searchText.Length > 0)
			{
				sql +=	" where translate(upper(IDMONEDAGARANTIA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
					 + " or translate(upper(RECUPERADA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
					 + " or translate(upper(REFERENCIA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
					 + " or translate(upper(COMENTARIO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			return readInt(sql, "cantidad");
		}
		
		public void readByFilterAndPagination(string searchText, int begin, int end) {
			string sql = "select * from CRMOPORTUNIDADESGARANTIAS";
			if (searchText.Length > 0)
			{
				sql +=	" where translate(upper(IDMONEDAGARANTIA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
					 + " or translate(upper(RECUPERADA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
					 + " or translate(upper(REFERENCIA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
					 + " or translate(upper(COMENTARIO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			readPagination(sql, begin, end);
		}

		/// <summary>
		/// No order by is added, so rows come in whatever order the database returns. The notes
		/// container sorts its matching query, and this one does not.
		/// </summary>
		public void readByOportunidad(long idOportunidad, long idOportunidadVersion) {
			string sql = " select* from CRMOPORTUNIDADESGARANTIAS ";
			sql = sql + "where IDOPORTUNIDAD = " + NumberUtil.toString(idOportunidad) + 
				" and IDOPORTUNIDADVERSION = "+NumberUtil.toString(idOportunidadVersion);
			read(sql);
		}
		
		/// <summary>
		/// Advances the reader itself and calls the element's load on each row, so every row gets
		/// its own element holding this container's dataBaseAccess.
		/// </summary>
		internal override void load(NotNullDataReader reader){
			while (reader.Read()) {
				CrmOportunidadesGarantiasDataBase crmOportunidadesGarantiasDataBase = new CrmOportunidadesGarantiasDataBase(dataBaseAccess);
				crmOportunidadesGarantiasDataBase.load(reader);
				this.Add(crmOportunidadesGarantiasDataBase);
			}
		}
		
		/// <summary>
		/// Empties the whole table, including every opportunity's guarantees, not only those loaded
		/// here.
		/// </summary>
		public override void truncate(){
			string sql = "truncate table CRMOPORTUNIDADESGARANTIAS";
			truncate(sql);
		}
	}
}
