/*
 * Loads sets of CRMOPORTUNIDADESESTADOS rows into this collection, and load turns each row into a
 * CrmOportunidadesEstadosDataBase. Each query method builds a select, optionally adds a text or
 * state filter, then hands the SQL to the inherited read, readPagination or readInt. Each count
 * method builds the same filter as its paging partner, so a total matches the pages it describes.
 * Text matching ignores case and the accents that translate maps, so searching "acción" finds a
 * NOMBRE stored as "ACCION" and the reverse.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.CRM
{
	public class CrmOportunidadesEstadosDataBaseContainer: GenericDataBaseContainer
	{
		public CrmOportunidadesEstadosDataBaseContainer(DataBaseAccess dataBaseAccess): base(dataBaseAccess){
		}
		
		public override void read(){
			string sql = "select * from CRMOPORTUNIDADESESTADOS";
			read(sql);
		}
		
		/// <summary>
		/// An empty searchText selects every row. Otherwise a row matches when NOMBRE or ACTIVO
		/// contains the text. A null searchText throws on Length.
		/// </summary>
		public void readByDesc(string searchText, int rows) {
			string sql = "select * from CRMOPORTUNIDADESESTADOS";
			if (searchText.Length > 0)
			{
				// Both sides are upper-cased and have Á, É, Í, Ó, Ú, Ü and Ñ replaced by plain
				// letters. The surrounding % marks make the test a substring match.
				sql +=	" where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
						" or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			};

			// A rows value of zero or less leaves the query unlimited. A positive value passes it
			// through DBFormatter.selectTopRows.
			if (rows > 0)
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);
		}

		/// <summary>
		/// Uses the same filter as readByDesc and readByFilterAndPagination, so the count agrees
		/// with the rows they select before any limit or paging.
		/// </summary>
		public int countByFilter(string searchText) {
			string sql = "select count(*) as cantidad from CRMOPORTUNIDADESESTADOS";
			if (searchText.Length > 0)
			{
				sql +=	" where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
						" or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			return readInt(sql, "cantidad");
		}
		
		public void readByFilterAndPagination(string searchText, int begin, int end) {
			string sql = "select * from CRMOPORTUNIDADESESTADOS";
			if (searchText.Length > 0)
			{
				sql +=	" where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
						" or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			readPagination(sql, begin, end);
		}

		/// <summary>
		/// Reads the reader to its end, creating one element per row that shares this container's
		/// dataBaseAccess.
		/// </summary>
		internal override void load(NotNullDataReader reader){
			while (reader.Read()) {
				CrmOportunidadesEstadosDataBase crmOportunidadesEstadosDataBase = new CrmOportunidadesEstadosDataBase(dataBaseAccess);
				crmOportunidadesEstadosDataBase.load(reader);
				this.Add(crmOportunidadesEstadosDataBase);
			}
		}
		
		public override void truncate(){
			string sql = "truncate table CRMOPORTUNIDADESESTADOS";
			truncate(sql);
		}
		/// <summary>
		/// When activo is true it counts rows with ACTIVO 'S', and when false those with 'N', so
		/// any other ACTIVO value is never counted. Here the text filter is joined with AND and
		/// checks NOMBRE only.
		/// </summary>
		public int countByFilterAndEstado(string searchText,bool activo)
		{
			string sql = " select count(*) as total from CRMOPORTUNIDADESESTADOS ";
			if (activo)
            {
				sql += "WHERE ACTIVO = 'S' ";
            }
            else
            {
				sql += "WHERE ACTIVO = 'N' ";

			}
			if (searchText.Length > 0)
			{
				sql += " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			return readInt(sql, "total");

		}
		/// <summary>
		/// Uses the same filter as countByFilterAndEstado and orders by NOMBRE, so pages follow
		/// name order. An end of -1 reads every matching row and ignores begin. Any other end goes
		/// to readPagination.
		/// </summary>
		public void readByFilterAndEstadoPagination(string searchText, bool activo, int begin, int end)
		{
			string sql = " select * from CRMOPORTUNIDADESESTADOS ";
			if (activo)
			{
				sql += "WHERE ACTIVO = 'S' ";
			}
			else
			{
				sql += "WHERE ACTIVO = 'N' ";

			}
			if (searchText.Length > 0)
			{
				sql += " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			sql += " ORDER BY NOMBRE ";
			if (end == -1)
            {
				read(sql);

			}
			else
            {
				readPagination(sql, begin, end);

			}
		}

	}
}
