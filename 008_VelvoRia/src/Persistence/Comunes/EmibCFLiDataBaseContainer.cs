/*
 * Loads sets of emibcfli rows into the collection held by GenericDataBaseContainer, one
 * EmibCFLiDataBase per row, and runs the table-wide truncate and the per-company delete. Each read
 * method only builds a select and passes it to an inherited read, which feeds the resulting reader
 * to load.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Comunes
{
    public class EmibCFLiDataBaseContainer : GenericDataBaseContainer 
	{
		public EmibCFLiDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public override void read() 
		{
			string sql = "select * from emibcfli";
			read(sql);
		}

		/// <summary>
		/// With a non-empty searchText, a row matches if any of the eight string columns starts
		/// with it, so "AB" matches "ABC" but not "XAB"; EMIBCONL is not searched. searchText must
		/// not be null because its Length is read. A rows value of zero or less means no limit;
		/// otherwise DBFormatter.selectTopRows rewrites the query to cap the count.
		/// </summary>
		public void readByDesc(string searchText, int rows) 
		{
			string sql = "select * from emibcfli";
			if (searchText.Length > 0) 
			{
				sql = sql + " where EMIBCOD like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or EMIBSERL like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or EMIBPROM like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or EMIBPRE like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or EMIBPAR like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or EMIBSUBP like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or EMIBCTAL like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or EMIBGING like '" + Converter.fixString(searchText) + "%'";
			}

			if (rows > 0) 
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}

			read(sql);
		}

        /// <summary>
        /// Metodo para buscar en la tabla EmibCFLi filtrando por codigo o nombre de empresa y codigo de serie
        /// </summary>
        /// <param name="filterEmpresa"></param>
        /// <param name="filterCodSerie"></param>
        /// <param name="usuario"></param>
        /// <param name="tieneEmpresas"></param>
        public void readByFilterEmpSerie(string filterEmpresa,string filterCodSerie, string usuario, bool tieneEmpresas)
        {
            // The WHERE clause is built step by step, and the variable named and holds the text to
            // put before the next condition, which becomes " where" when no earlier condition was
            // written. filterEmpresa matches an exact EMIBCOD, or any company whose EMIBDEN in
            // EMPRESAS contains it. filterCodSerie is a contains match on EMIBSERL. Null or empty
            // filters are skipped, and tieneEmpresas adds the same USERSG1 restriction as the
            // single-row version.
            string sql = "select * from EMIBCFLI";
            string and = "and";

            if (!String.IsNullOrEmpty(filterEmpresa))
            {
                sql = sql + " where ( EMIBCOD = '" + Converter.fixString(filterEmpresa) + "' OR "+
                " EMIBCOD IN (select EMIBCOD from EMPRESAS where EMIBDEN LIKE '%" + Converter.fixString(filterEmpresa) + "%')) ";            
            }
            else
            {
                and = " where";
            }
            if (!String.IsNullOrEmpty(filterCodSerie))
            {
                sql = sql + and+ "  EMIBSERL like '%"+ Converter.fixString(filterCodSerie) + "%'";
                and = "and";
            }
            if (tieneEmpresas)
            {
                sql = sql + and + "  EMIBCOD in (select  USEMPCOD from USERSG1 where USERCOD = '" + Converter.fixString(usuario) + "') ";
            }
            read(sql, false);
        }

        /// <summary>
        /// Advances the reader itself and creates a new element for each row, sharing this
        /// container's dataBaseAccess; an empty result adds nothing.
        /// </summary>
        internal override void load(NotNullDataReader reader) 
		{
			while (reader.Read()) {
				EmibCFLiDataBase dataBaseElement = new EmibCFLiDataBase(dataBaseAccess);
				dataBaseElement.load(reader);
				Add(dataBaseElement);
			}
		}

		public override void truncate() 
		{
			string sql = "truncate table emibcfli";
			truncate(sql);
		}

		public  void readByEmpresa(string codEmpresa)
		{
			string sql="select * from emibcfli  where EMIBCOD ='" +Converter.fixString(codEmpresa) +"'";
			read(sql);
		}

		/// <summary>
		/// Removes every row of the company, whatever its EMIBSERL.
		/// </summary>
		public void deleteByEmpresa(string codEmpresa)
		{
			string sql = "delete from emibcfli where EmibCod = '"+ Converter.fixString(codEmpresa) +"'";
			delete(sql);
		}

	}
}
