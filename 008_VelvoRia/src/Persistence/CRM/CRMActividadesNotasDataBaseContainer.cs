/*
 * Fills the container with CRMActividadesNotasDataBase objects, one per row of
 * crmactividadesnotas, through load. The search, count and paging methods share one filter that
 * matches the search text anywhere in Usuario or Nota. The filter ignores case and folds accented
 * capitals to plain letters on both sides. readByActividad and deleteByActividad work on all notes
 * of one activity.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
	
	public class CRMActividadesNotasDataBaseContainer:GenericDataBaseContainer
	{
		public CRMActividadesNotasDataBaseContainer(DataBaseAccess dataBaseAccess):
			base(dataBaseAccess)
		{
		}

		public override void read(){
			String sql = "select * from crmactividadesnotas";
			base.read(sql);
		}

		public void readByDesc (string searchText, int rows)
		{
			String sql ="select * from crmactividadesnotas";
			// Empty text means no filter. With "José", both sides become JOSE, so "jose" and
			// "JOSÉ" both match. A null searchText throws NullReferenceException here.
			if(searchText.Length > 0)
			{
				sql += " where translate(upper(Usuario),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(Nota),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			// A rows value of zero or less applies no row limit.
			if (rows > 0)
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			base.read(sql);
		}

		public void readByActividad(long idActividad)
		{
			// Returns an activity's notes with the highest IdNota first.
			String sql = "select * from CRMACTIVIDADESNOTAS where IdActividad = " + idActividad+" order by IdNota desc";
			base.read(sql);

		}

		/// <summary>
		/// Uses the same filter as readByFilterAndPagination, so the count matches the set being
		/// paged. Returns the "cantidad" column.
		/// </summary>
		public int countByFilter (string searchText){
			string sql ="select count(*) as cantidad from crmactividadesnotas";
			if(searchText.Length > 0)
			{
				sql += " where translate(upper(Usuario),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(Nota),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			return readInt(sql, "cantidad");
		}

		public void readByFilterAndPagination (string searchText, int begin, int end){
			string sql ="select * from crmactividadesnotas";
			if(searchText.Length > 0)
			{
				sql += " where translate(upper(Usuario),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(Nota),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			readPagination(sql, begin, end);

		}


		internal override void load(NotNullDataReader reader) {
			// Advances the reader itself and adds one element per remaining row. An empty result
			// leaves the container unchanged.
			while (reader.Read()){
				CRMActividadesNotasDataBase dataBase = new CRMActividadesNotasDataBase(dataBaseAccess);
				dataBase.load(reader);
				this.Add(dataBase);
			}
		}

		public override void truncate()
		{
			// Empties the whole table, not only the rows loaded here.
			String sql = "truncate table crmactividadesnotas";
			base.truncate(sql);
		}
		
		public void deleteByActividad(long idActividad)
		{
			// Removes every note of the given activity in one statement.
			String sql = "delete from CRMACTIVIDADESNOTAS where IdActividad = " + NumberUtil.toString(idActividad) ;
			delete(sql,false);
		}
	}
}
