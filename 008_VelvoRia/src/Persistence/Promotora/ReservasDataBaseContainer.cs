/*
 * Loads rows of the reservas table into this container as ReservasDataBase objects. It offers a
 * whole-table read, a text search, a count of search matches, a paged search and a table truncate.
 * Each search method builds the same WHERE clause by hand: an upper-cased, accent-folded substring
 * of the search text is compared against a fixed list of 46 columns joined with OR, so a row
 * matches when any one of those columns contains the text. The finished statement goes to an
 * inherited helper (read, readInt, readPagination or truncate) that runs it through the
 * DataBaseAccess given to the constructor. The load override turns a data reader's rows into
 * elements, and each element shares that same DataBaseAccess.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Promotora{
	/// <summary>
	/// Holds ReservasDataBase elements, which load appends with the inherited Add. This subclass
	/// supplies only the table-specific SQL and the mapping of rows to elements.
	/// </summary>
	public class ReservasDataBaseContainer : GenericDataBaseContainer{

		/// <summary>
		/// Passes the access object to the base, which keeps it as the dataBaseAccess field that
		/// load later hands to every new element.
		/// </summary>
		public ReservasDataBaseContainer( DataBaseAccess dataBaseAccess ) : base( dataBaseAccess ){

		}

		/// <summary>
		/// Reads every row of the table, with no filter and no row limit, in whatever order the
		/// database returns them.
		/// </summary>
		public override void read(){
			// Uses the same select-all statement that readByDesc and readByFilterAndPagination
			// start from when their search text is empty.
			String sql = "select * from reservas";
			read( sql );
		}

		/// <summary>
		/// Searches the table for searchText and reads at most rows matches. An empty searchText
		/// skips the filter, so the call reads the whole table, limited only by rows. A null
		/// searchText throws NullReferenceException at the Length check before any SQL is built.
		/// </summary>
		public void readByDesc( String searchText, int rows ){
			String sql = "select * from reservas";
			// The clause is added only for non-empty text. Only the first condition carries the
			// where keyword and every later one begins with or, so the filter is a single flat OR
			// over the columns. Removing or reordering the first line would leave the statement
			// without its where.
			if ( searchText.Length > 0 ){ 
				// Each condition applies upper and then translate to both sides. Translate maps Á,
				// É, Í, Ó, Ú, Ü and Ñ by position to A, E, I, O, U, U and N, and the % wildcards
				// make it a substring match. With peña reaching the query, the right side becomes
				// %PEÑA% and then %PENA%; a column holding Peña becomes PENA, so that row matches.
				// Accented letters outside the list, such as À, are not folded.
				sql = sql + " where translate(upper(EMIBCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				// Converter.fixString runs on the search text once per column, so the same
				// processed text is embedded in every one of the 46 conditions. Any change to how
				// the text is prepared must keep every copy identical for the OR to behave as one
				// search.
				sql = sql + " or translate(upper(REPRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REIVA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF2BANC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF2AGEC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF2CTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF2DC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REEST),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF4BANC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF4AGEC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF4CTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF4DC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REVCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RESCR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RECDIR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RESERFCON),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RETIPCON),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RESERFHI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RESERFF4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF5BANC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF5AGEC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF5CTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF5DC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RETIP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RECOTIP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RECILUG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REOBS),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RETIPRET),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RECGIBI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RECGCOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RECGOTR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RESUBALQ),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REFACT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RETCALC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RETCOB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RECOBMEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REFPALQ),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REIVAIBI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REIVACOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REIVAOTR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REIPCULTM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REALBAN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REALAGE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REALDC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REALCTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				// This column list must stay the same as the ones in countByFilter and
				// readByFilterAndPagination, or the count and the pages will disagree with this
				// search.
				sql = sql + " or translate(upper(REGRUVEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";	
			}		
			// A rows value of zero or less leaves the statement unlimited. Only a positive count
			// makes DBFormatter.selectTopRows rewrite the statement, and it does so only after the
			// whole WHERE clause has been built, so the limit covers the complete filtered query.
			if( rows > 0 ){
				// The rewritten statement returned by selectTopRows replaces sql, so from here on
				// only the limited form is run.
				sql = DBFormatter.selectTopRows( sql, rows );
			}
			// Hands the completed statement to the inherited read, the same helper the
			// parameterless read uses.
			read( sql );
		}

		/// <summary>
		/// Returns how many rows the readByDesc filter matches for the same text, ignoring any row
		/// limit; an empty text counts the whole table. The filter is built the same way as in the
		/// two read methods.
		/// </summary>
		public int countByFilter( String searchText ){
			// The alias cantidad is the name passed to readInt at the end, so renaming it here
			// means changing that argument too.
			String sql = "select count(*) as cantidad from reservas";
			// The same rule as the search applies: empty text means no WHERE clause, and null text
			// throws at Length.
			if ( searchText.Length > 0 ){ 
				sql = sql + " where translate(upper(EMIBCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REPRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REIVA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF2BANC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF2AGEC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF2CTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF2DC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REEST),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF4BANC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF4AGEC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF4CTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF4DC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REVCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RESCR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RECDIR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RESERFCON),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RETIPCON),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RESERFHI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RESERFF4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF5BANC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF5AGEC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF5CTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF5DC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RETIP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RECOTIP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RECILUG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REOBS),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RETIPRET),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RECGIBI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RECGCOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RECGOTR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RESUBALQ),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REFACT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RETCALC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RETCOB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RECOBMEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REFPALQ),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REIVAIBI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REIVACOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REIVAOTR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REIPCULTM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REALBAN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REALAGE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REALDC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REALCTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				// The last condition ends the clause with no trailing or, so the count query is
				// complete after this line.
				sql = sql + " or translate(upper(REGRUVEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";	
			}		
			// readInt takes the integer from the cantidad column of the result. With count(*) and
			// no GROUP BY, the query returns exactly one row, even when nothing matches, and the
			// count is then zero.
			return readInt( sql, "cantidad" );
		}


		/// <summary>
		/// Reads one page of the rows that match searchText. begin and end go unchanged to the
		/// inherited readPagination, which decides how they bound the page. Unlike readByDesc,
		/// there is no separate row limit here.
		/// </summary>
		public void readByFilterAndPagination( String searchText, int begin, int end ){
			String sql = "select * from reservas";
			// Builds the same 46-column OR filter as readByDesc and countByFilter; an empty text
			// pages through the whole table.
			if ( searchText.Length > 0 ){ 
				sql = sql + " where translate(upper(EMIBCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REPRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REIVA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF2BANC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF2AGEC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF2CTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF2DC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REEST),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF4BANC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF4AGEC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF4CTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF4DC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REVCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RESCR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RECDIR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RESERFCON),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RETIPCON),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RESERFHI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RESERFF4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF5BANC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF5AGEC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF5CTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REF5DC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RETIP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RECOTIP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RECILUG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REOBS),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RETIPRET),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RECGIBI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RECGCOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RECGOTR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RESUBALQ),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REFACT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RETCALC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RETCOB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(RECOBMEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REFPALQ),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REIVAIBI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REIVACOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REIVAOTR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REIPCULTM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REALBAN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REALAGE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REALDC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REALCTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(REGRUVEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";	
			}		
			// readPagination receives the filtered statement with no limit applied, and the paging
			// is left wholly to that helper.
			readPagination( sql, begin, end );
		}

		/// <summary>
		/// Maps each row of the reader to one ReservasDataBase and appends it. An empty reader adds
		/// nothing. This method removes no existing elements, so anything already in the collection
		/// stays.
		/// </summary>
		internal override void load( NotNullDataReader reader){
			// Read moves to the next row and returns false after the last one, so the loop body
			// runs once per row.
			while ( reader.Read() ){
				// Every element gets the container's dataBaseAccess, so the elements and the
				// container work through the same access object.
				ReservasDataBase reservasDataBase = new ReservasDataBase( dataBaseAccess );
				// The element reads its fields from the reader's current row, so this call must
				// come before the next Read moves the reader on.
				reservasDataBase.load( reader );
				// Add comes after load, so each element enters the collection already filled from
				// its row.
				Add( reservasDataBase );
			}
		}

		/// <summary>
		/// Removes all rows from the reservas table by passing a truncate statement to the
		/// inherited truncate helper. The table name here must match the one used in the select
		/// statements above.
		/// </summary>
		public override void truncate(){
			String sql = "truncate table reservas";
			truncate(sql);
		}

	}

}
