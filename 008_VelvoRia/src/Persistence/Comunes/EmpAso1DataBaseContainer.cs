/*
 * Reads and clears rows of the empaso1 table through SQL statements handed to the inherited read
 * and truncate helpers. The read variants differ only in the statement they build: all rows, rows
 * for one EMPCTA value, or a prefix search with an optional row cap. load consumes a data reader,
 * creating and adding one EmpAso1DataBase per row.
 */
using System;
using System.Data.OracleClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Comunes
{
    public class EmpAso1DataBaseContainer : GenericDataBaseContainer
    {
        public EmpAso1DataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}
		public override void read()
		{
            string sql = "select * from empaso1";

			read(sql);
		}

        public void readByEmpresa(string empresa)
        {
            // The value is passed through Converter.fixString before being quoted, and EMPCTA must
            // match it exactly.
            string sql = "select * from empaso1 where EMPCTA = '" + Converter.fixString(empresa) + "'";

            read(sql);
        }

		public void readByDesc(string searchText, int rows)
		{
            string sql = "select * from empaso1";

			// An empty searchText leaves the query unfiltered. Otherwise a row matches if any of
			// the six columns starts with the text; for example, "12" matches "120" or "12A". A
			// null searchText throws on Length.
			if(searchText.Length > 0)
			{
                sql = sql + " where EMPASO like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or EMPCTA like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or CTAASO like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or CTAECO like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or CTAVTO like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or CTAGCO like '" + Converter.fixString(searchText) + "%'";
			}

			// A rows value of zero or less means no limit. A positive value has
			// DBFormatter.selectTopRows rewrite the statement.
			if(rows > 0)
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}

			read(sql);
		}
		internal override void load(VelvoRia.Persistence.Access.NotNullDataReader reader)
		{
			while(reader.Read())
			{
                // Each row gets its own object, which shares the container's dataBaseAccess.
                EmpAso1DataBase obj = new EmpAso1DataBase(dataBaseAccess);

				obj.load(reader);

				Add(obj);
			}
		}

		public override void truncate()
		{
            string sql = "truncate table empaso1";

			truncate(sql);
		}
    }
}
