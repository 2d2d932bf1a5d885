/*
 * Holds AsientosDataBase objects read from the asientos table and can empty that table. read and
 * readByDesc build a select and hand it to the inherited read, and load turns each reader row into
 * one element.
 */
using System;
using System.Data.SqlClient;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Contabilidad
{
	public class AsientosDataBaseContainer: GenericDataBaseContainer
	{
		public AsientosDataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess){}

		public override void read()
		{               
			String query = "select * from asientos";
			read(query);
		}

		/// <summary>
		/// A non-empty searchText keeps rows where any of the nine columns starts with it, the
		/// numeric and date columns included. A positive rows limits the result through
		/// DBFormatter.selectTopRows, and zero or less leaves it unlimited.
		/// </summary>
		public void readByDesc(String searchText, int rows){
			 String query = "select * from asientos";
			if(searchText.Length > 0)
			{
				query = query + " where AsiEmp like '" + Converter.fixString(searchText) + "%'";
				query = query + " or AsiEje like '" + Converter.fixString(searchText) + "%'";
				query = query + " or AsiNro like '" + Converter.fixString(searchText) + "%'";
				query = query + " or AsiFec like '" + Converter.fixString(searchText) + "%'";
				query = query + " or AsiAut like '" + Converter.fixString(searchText) + "%'";
				query = query + " or AsiNroAux like '" + Converter.fixString(searchText) + "%'";
				query = query + " or AsiDiPer like '" + Converter.fixString(searchText) + "%'";
				query = query + " or AsiDiTip like '" + Converter.fixString(searchText) + "%'";
				query = query + " or AsiDiEje like '" + Converter.fixString(searchText) + "%'";
			}
			if(rows > 0)
			{
				query = DBFormatter.selectTopRows(query, rows);
			}
			read(query);
		}

		internal override void load(NotNullDataReader reader)
		{
		// Consumes every remaining reader row, creating one AsientosDataBase per row that loads
		// itself from the current row.
		while(reader.Read())
			{
				AsientosDataBase asientosDataBase = new AsientosDataBase(dataBaseAccess);
				asientosDataBase.load(reader);
				Add(asientosDataBase);
			}
		}

		public override void truncate()
		{
			String query = "truncate table asientos";
			truncate(query);
		}
	}
}
