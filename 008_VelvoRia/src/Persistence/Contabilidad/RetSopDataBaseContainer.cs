/*
 * Loads retsop rows into a collection of RetSopDataBase elements: all of them, those found by a
 * prefix search over its columns, or those joined under FACSOP rows for one EMIBCOD and date
 * range. Each read builds a SQL string and may limit it through DBFormatter.selectTopRows. load or
 * loadCompras then turns every result row into one element that shares this container's
 * DataBaseAccess.
 */
using System;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Contabilidad
{
	public class RetSopDataBaseContainer : GenericDataBaseContainer
	{

		public RetSopDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public override void read()
		{
			string SQL = "select * from retsop";
			read(SQL);
		}

		/// <summary>
		/// Keeps rows where any listed column starts with searchText, so "12" finds "123" but not
		/// "412", and no case or accent folding is applied. An empty searchText returns every row,
		/// a null one throws on Length, and rows of zero or less sets no limit.
		/// </summary>
		public void readByDesc(string searchText, int rows)
		{
			string SQL = "select * from retsop";
			if ( searchText.Length > 0 )
			{
			    SQL = SQL + " where EMIBCOD like '" + Converter.fixString(searchText) + "%'";
			SQL = SQL + " or RCNRO like '" + Converter.fixString(searchText) + "%'";
			SQL = SQL + " or RCSUSTRIB like '" + Converter.fixString(searchText) + "%'";
			SQL = SQL + " or RCDEVIVA like '" + Converter.fixString(searchText) + "%'";
			SQL = SQL + " or RCTIPOPR like '" + Converter.fixString(searchText) + "%'";
			SQL = SQL + " or RCIDPR like '" + Converter.fixString(searchText) + "%'";
			SQL = SQL + " or RCCODTC like '" + Converter.fixString(searchText) + "%'";
			SQL = SQL + " or RCCVESTNRO like '" + Converter.fixString(searchText) + "%'";
			SQL = SQL + " or RCCVPENRO like '" + Converter.fixString(searchText) + "%'";
			SQL = SQL + " or RCCVSEC like '" + Converter.fixString(searchText) + "%'";
			SQL = SQL + " or RCCVAUT like '" + Converter.fixString(searchText) + "%'";
			SQL = SQL + " or RCCVFCAD like '" + Converter.fixString(searchText) + "%'";
			SQL = SQL + " or RCRENTANRORET like '" + Converter.fixString(searchText) + "%'";
			SQL = SQL + " or RCRENTASEC like '" + Converter.fixString(searchText) + "%'";
			SQL = SQL + " or RCCOMPRETAUT like '" + Converter.fixString(searchText) + "%'";
			SQL = SQL + " or RCCOMPMODTIPO like '" + Converter.fixString(searchText) + "%'";
			SQL = SQL + " or RCCOMPMODNRO like '" + Converter.fixString(searchText) + "%'";
			SQL = SQL + " or RCCOMPMODSEC like '" + Converter.fixString(searchText) + "%'";
			SQL = SQL + " or RCCOMPMODAUT like '" + Converter.fixString(searchText) + "%'";
			SQL = SQL + " or RSEJERIVA like '" + Converter.fixString(searchText) + "%'";
			SQL = SQL + " or RSEJERIRPF like '" + Converter.fixString(searchText) + "%'";
			SQL = SQL + " or RCRENTAEST like '" + Converter.fixString(searchText) + "%'";
			SQL = SQL + " or RCCOMPMODEST like '" + Converter.fixString(searchText) + "%'";
			SQL = SQL + " or RCINFORMARSRI like '" + Converter.fixString(searchText) + "%'";
			}
			if ( rows > 0 )
			{
			    SQL = DBFormatter.selectTopRows(SQL, rows);
			}
			read(SQL);
		}

		/// <summary>
		/// Builds one element per row until Read returns false, so an empty result adds nothing.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			while(reader.Read())
			{
				RetSopDataBase retSopDataBase = new RetSopDataBase(this.dataBaseAccess);
				retSopDataBase.load(reader);
				this.Add(retSopDataBase);
			}
		}


		/// <summary>
		/// Works like load, but each element also runs loadCompras on the same row, for the FACSOP
		/// columns that readComprasByFilter selects beside RETSOP.*.
		/// </summary>
		internal void loadCompras(NotNullDataReader reader)
		{
			while(reader.Read())
			{
				RetSopDataBase retSopDataBase = new RetSopDataBase(this.dataBaseAccess);
				retSopDataBase.load(reader);
				retSopDataBase.loadCompras(reader);
				this.Add(retSopDataBase);
			}
		}


		public override void truncate()
		{
			string SQL = "truncate table retsop";
			truncate(SQL);
		}




		public void readComprasByFilter(string sCodEmpresa, DateTime fechaIni,DateTime fechaFin, bool bSoloSRI, int rows)
		{

			// The left join keeps FACSOP rows that have no retsop match, and their RETSOP columns
			// come back null. FACSOP.EMIBCOD is renamed FSEMIBCOD so it does not clash with
			// RETSOP.EMIBCOD. BETWEEN includes both end dates. The string ends in AND, so one of
			// the branches below must append a condition.
			string SQL = "SELECT " +
			"FACSOP.EMIBCOD AS FSEMIBCOD,FSORDEN,FSFEC,RETSOP.*,FACSOP.FSEJE,FACSOP.FSASI,FACSOP.FSMOV,FACSOP.FSFECAST " +
			"FROM FACSOP " +
			"LEFT JOIN RETSOP ON " +
			"( FACSOP.EMIBCOD = RETSOP.EMIBCOD AND " +
			"FACSOP.FSORDEN = RETSOP.RCORDEN AND " +
			"FACSOP.FSFEC = RETSOP.RCFEC) " +
			"WHERE FACSOP.EMIBCOD = '" + Converter.fixString(sCodEmpresa) + "' " +
			"AND FACSOP.FSFECAST BETWEEN " + DateUtil.getDateRepresentation(fechaIni) + " AND " + DateUtil.getDateRepresentation(fechaFin) + " AND";

			// With bSoloSRI only rows flagged 'S' pass, which also drops unmatched FACSOP rows
			// because null never equals 'S'. Otherwise every row but 'X' passes, and the IS NULL
			// test keeps the unmatched rows.
			if ( bSoloSRI )
			{
				SQL += " RETSOP.RCINFORMARSRI = 'S'";
			}
			else
			{
				SQL += " (RETSOP.RCINFORMARSRI <> 'X' OR RETSOP.RCINFORMARSRI IS NULL)";
			}

			if ( rows > 0 )
			{
				SQL = DBFormatter.selectTopRows(SQL, rows);
			}

			// Declared outside the try so that finally can close it whichever step fails.
			NotNullDataReader reader = null;
			try
			{
				reader = this.dataBaseAccess.executeQuery(SQL);
				this.loadCompras(reader);
			}
			catch(System.Data.SqlClient.SqlException  ex)
			{
				throw new PersistenceException("Error in class " + this.GetType().Name + "<readComprasByFilter> : " + ex.Message, ex);
			}
			catch (System.Data.DataException ex)
			{
				throw new PersistenceException("Error in class " + this.GetType().Name + "<readComprasByFilterreadComprasByFilter>  : " + ex.Message, ex);
			}
			catch(Exception  ex)
			{
				throw new PersistenceException("Error in class " + this.GetType().Name + "<readComprasByFilter> : " + ex.Message, ex);
			}
			finally
			{
				if ( reader != null )
				{
					reader.Close();
				}
			}
		}
	}
}
