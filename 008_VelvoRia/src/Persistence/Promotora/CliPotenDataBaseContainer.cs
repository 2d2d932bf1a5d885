/*
 * Loads, counts and clears rows of the clipoten table, keeping them as a list of CliPotenDataBase
 * elements. Each read method builds a select string and may append a where clause that ORs case-
 * and accent-insensitive contains matches across several columns. It then hands the string to the
 * inherited read, readInt or readPagination. Rows come in through load, which builds one element
 * per row with this container's dataBaseAccess. countByFilter and readByFilterAndPagination build
 * the same where clause, so a count taken first describes the rows that the paged read walks
 * through.
 */
using System;
using VelvoRia.Persistence.Access;
using System.Data.SqlClient;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Promotora
{
	public class CliPotenDataBaseContainer : GenericDataBaseContainer
 	{
		public CliPotenDataBaseContainer(DataBaseAccess dataBaseAccess): base(dataBaseAccess) {}

		/// <summary>
		/// Reads every row with no filter and no row limit.
		/// </summary>
		public override void read()
		{
			String sql = "select * from clipoten";
			read(sql);
		}

		/// <summary>
		/// Searches only the name, both surname columns and CLIEMPR. An empty searchText skips the
		/// where clause and returns every row, and a null one throws on Length before any SQL is
		/// built.
		/// </summary>
		public void readByDesc(String searchText, int rows) 
		{
			String sql = "select * from clipoten";
			if(searchText.Length > 0)
			{
				// upper folds case first, then translate maps each character of the second list to
				// the one at the same position in the third. So a row holding 'Muñoz' becomes
				// 'MUNOZ' and matches searchText 'munoz', which becomes '%MUNOZ%'. The % on both
				// sides makes this a contains match, not a prefix match.
				sql += " where translate(upper(CLINOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIAPE1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIAPE2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIEMPR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			// A zero or negative rows value leaves the result unlimited. A positive one has
			// DBFormatter.selectTopRows rewrite the finished statement, so the limit is applied
			// after the where clause is complete.
			if(rows > 0) 
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);
		}

		/// <summary>
		/// Returns how many rows match the 24-column filter that readByFilterAndPagination uses. An
		/// empty searchText counts the whole table.
		/// </summary>
		public int countByFilter(String searchText) 
		{
			// The alias cantidad is the column name readInt is told to read below, so the two must
			// stay the same.
			String sql = "select count(*) as cantidad from clipoten";
			if(searchText.Length > 0)
			{
				// These 24 OR terms must match the list in readByFilterAndPagination one for one.
				// Otherwise a page count worked out from this number will not fit the rows that
				// are paged through.
				sql += " where translate(upper(CLIEMANO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIEMAA1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIEMAA2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIEMADI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIEMADNI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIEMACA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLITIP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIDNI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLINOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIAPE1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIAPE2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIEMPR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIDIR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLITELPAR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLITELTRA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIPROF),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIESTC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(NECLITIP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(NECLIDTIP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(NECLIMCT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(NECLILLA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(NEZONCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(NECLILAC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(NECLIOAC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}

			// The cast narrows whatever readInt returns to int.
			return (int)readInt(sql, "cantidad");
		}

		/// <summary>
		/// Reads one window of the filtered rows, passing begin and end unchanged to the inherited
		/// readPagination. With an empty searchText the window is taken over the whole table.
		/// </summary>
		public void readByFilterAndPagination(String searchText, int begin, int end) 
		{
			String sql = "select * from clipoten";
			if(searchText.Length > 0)
			{
				sql += " where translate(upper(CLIEMANO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIEMAA1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIEMAA2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIEMADI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIEMADNI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIEMACA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLITIP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIDNI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLINOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIAPE1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIAPE2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIEMPR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIDIR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLITELPAR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLITELTRA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIPROF),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(CLIESTC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(NECLITIP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(NECLIDTIP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(NECLIMCT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(NECLILLA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(NEZONCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(NECLILAC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(NECLIOAC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}

			readPagination(sql, begin, end);
		}

		/// <summary>
		/// Walks the reader to its end, loading each new element from the current row before adding
		/// it. An empty result adds nothing. Each element is built with this container's
		/// dataBaseAccess.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			while(reader.Read())
			{
				CliPotenDataBase element = new CliPotenDataBase(dataBaseAccess);
				element.load(reader);
				
				Add(element);
			}
		}

		/// <summary>
		/// Empties the clipoten table in the database through the inherited truncate. Nothing here
		/// removes the elements already held in this list.
		/// </summary>
		public override void truncate()
		{
			String sql = "truncate table clipoten";
			truncate(sql);
		}
	}
}
