using System;
using VelvoRia.Config;

namespace VelvoRia.Persistence.Util
{
	/// <summary>
	/// Pieces of SQL that differ from one repository type (Configuration.SqlRepositoryType) to
	/// another: a row limit, a window of rows and the current date.
	/// </summary>
	public class DBFormatter
	{
		/// <summary>The first "rows" rows of the (ordered) query.</summary>
		public static String selectTopRows(String sql, int rows)
		{
			switch (Configuration.SqlRepositoryType)
			{
				case "MySQL":
					return sql + " limit " + rows;
				case "SQLServer":
				case "Access":
					return "select top " + rows + " * from (" + sql + ") toprows";
				default:
					return "select * from (" + sql + ") toprows where rownum <= " + rows;
			}
		}

		/// <summary>Rows begin to end (1-based, both included) of the (ordered) query.</summary>
		public static String selectPaginationRows(String sql, int begin, int end)
		{
			switch (Configuration.SqlRepositoryType)
			{
				case "MySQL":
					return sql + " limit " + Math.Max(begin - 1, 0) + ", " + Math.Max(end - begin + 1, 0);
				case "SQLServer":
				case "Access":
					return "select * from (select row_number() over (order by (select 0)) rnum, a.* from (" + sql + ") a) b" +
						" where rnum >= " + begin + " and rnum <= " + end;
				default:
					return "select * from (select rownum rnum, a.* from (" + sql + ") a where rownum <= " + end + ") b" +
						" where rnum >= " + begin;
			}
		}

		/// <summary>The database's function for the current date and time.</summary>
		public static String getNowFunction()
		{
			switch (Configuration.SqlRepositoryType)
			{
				case "MySQL":
				case "Access":
					return "now()";
				case "SQLServer":
					return "getdate()";
				default:
					return "sysdate";
			}
		}
	}
}
