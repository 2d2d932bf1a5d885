using System;
using System.Collections.Generic;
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
			return selectPaginationRows(sql, begin, end, (name, number) => number.ToString());
		}

		/// <summary>
		/// The same rows, with the bounds as parameters: they are added to parameters under the
		/// names the returned statement gives them.
		/// </summary>
		public static String selectPaginationRows(String sql, int begin, int end, IDictionary<string, object> parameters)
		{
			return selectPaginationRows(sql, begin, end, (name, number) => { parameters[":" + name] = number; return ":" + name; });
		}

		/// <summary>value gives the text that stands in the statement for each bound.</summary>
		private static String selectPaginationRows(String sql, int begin, int end, Func<String, int, String> value)
		{
			switch (Configuration.SqlRepositoryType)
			{
				case "MySQL":
					return sql + " limit " + value("paginationOffset", Math.Max(begin - 1, 0)) + ", " + value("paginationRows", Math.Max(end - begin + 1, 0));
				case "SQLServer":
				case "Access":
					return "select * from (select row_number() over (order by (select 0)) rnum, a.* from (" + sql + ") a) b" +
						" where rnum >= " + value("paginationBegin", begin) + " and rnum <= " + value("paginationEnd", end);
				default:
					return "select * from (select rownum rnum, a.* from (" + sql + ") a where rownum <= " + value("paginationEnd", end) + ") b" +
						" where rnum >= " + value("paginationBegin", begin);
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
