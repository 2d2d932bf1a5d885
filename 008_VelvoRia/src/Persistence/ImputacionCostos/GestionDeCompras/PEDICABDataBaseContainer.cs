/*
 * Builds SQL text against the pedicab table and hands it to the inherited read, readInt,
 * readPagination and truncate helpers, which fill this container through load with one
 * PEDICABDataBase per row. readByDesc, countByFilter and readByFilterAndPagination share one
 * search filter, so a count and a page fetched with the same text agree. readByFilter selects by
 * company codes and order number instead.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.ImputacionCostos.GestionDeCompras
{
    public class PEDICABDataBaseContainer : GenericDataBaseContainer
	{
		public PEDICABDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{ 
		}

		public override void read()
        {
			string sql = "select * from pedicab";
		    read(sql);

		}

        /// <summary>
        /// Matches rows where any of six columns contains searchText, with the conditions joined by
        /// OR. Empty text adds no where clause and returns every row, and null text throws on
        /// Length.
        /// </summary>
        public void readByDesc(string searchText, int rows)
		{
			string sql = "select * from pedicab";
            if (searchText.Length > 0)
            {
                // Upper-casing plus translate of ÁÉÍÓÚÜÑ to AEIOUUN on both sides makes the match
                // ignore case and accents, so "nuñez" finds "NUNEZ".
                sql += " where translate(upper(PEEMP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PEFP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PENIF),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PENOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PEDIR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PETEL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
		    // With rows of zero or less no limit is applied; otherwise DBFormatter.selectTopRows
		    // caps the result at that many rows.
		    if (rows > 0)
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);
		}

        /// <summary>
        /// The count comes back in the column aliased cantidad.
        /// </summary>
        public int countByFilter(string searchText)
		{
			string sql = "select count(*) as cantidad from pedicab";
            if (searchText.Length > 0)
            {
                sql += " where translate(upper(PEEMP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PEFP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PENIF),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PENOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PEDIR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PETEL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
			return readInt(sql, "cantidad");
		}

        /// <summary>
        /// The row window from begin to end is applied by the inherited readPagination.
        /// </summary>
        public void readByFilterAndPagination(string searchText, int begin, int end)
		{
			string sql = "select * from pedicab";
            if (searchText.Length > 0)
            {
                sql += " where translate(upper(PEEMP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PEFP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PENIF),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PENOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PEDIR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PETEL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
			readPagination(sql, begin, end);
		}

        public void readByFilter(string empresas, long numeroDesde, long numeroHasta) {
            string sql = "select * from pedicab WHERE PEEMP in ('" + toInList(empresas) + "') ";
            // (100, 0) gives PECONT = 100, and (100, 200) keeps 100 through 200 inclusive. A
            // numeroDesde of zero or less adds no number condition.
            if (numeroDesde > 0 && numeroHasta == 0)
                sql += " AND PECONT = " + numeroDesde;
            else if (numeroDesde > 0 && numeroHasta > 0)
                sql += " AND (PECONT >= " + numeroDesde + " AND PECONT <= "+ numeroHasta +")";

            sql += " ORDER BY PECONT ";
            read(sql);
        }

        /// <summary>
        /// "01, '02'" is split on commas, and each code is trimmed of spaces, then of quotes, and
        /// passed through Converter.fixString. The codes are joined to 01','02, which the caller
        /// wraps into ('01','02'); null or empty input yields ('').
        /// </summary>
        private static string toInList(string empresas)
        {
            if (string.IsNullOrEmpty(empresas))
                return "";
            string[] codigos = empresas.Split(',');
            for (int i = 0; i < codigos.Length; i++)
                codigos[i] = Converter.fixString(codigos[i].Trim().Trim('\''));
            return string.Join("','", codigos);
        }

        /// <summary>
        /// Each row gets its own PEDICABDataBase, filled by that element's load while the reader
        /// sits on the row.
        /// </summary>
        internal override void load(NotNullDataReader reader)
		{
			while (reader.Read()) 
			{
				PEDICABDataBase pedicabDataBase = new PEDICABDataBase(dataBaseAccess);
				pedicabDataBase.load(reader);
				Add(pedicabDataBase);
			}
		}

		/// <summary>
		/// Removes every row of pedicab.
		/// </summary>
		public override void truncate()
		{
			string sql = "truncate table pedicab";
			truncate(sql);
		}

	}
}
