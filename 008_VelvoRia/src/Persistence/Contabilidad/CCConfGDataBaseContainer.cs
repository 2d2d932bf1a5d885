/*
 * Holds CCConfGDataBase objects read from ccconfg and can empty that table. Each read method
 * builds a select and hands it to the inherited read, and load turns each reader row into one
 * element.
 */
using System;
using System.Data.SqlClient;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Contabilidad
{
	public class CCConfGDataBaseContainer: GenericDataBaseContainer
	{
		public CCConfGDataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess){}

		public override void read()
		{               
			String query = "select * from ccconfg";
			read(query);
		}

		/// <summary>
		/// An empty searchText returns all rows; otherwise a row matches when any of its five
		/// columns starts with the text. A positive rows caps the result through
		/// DBFormatter.selectTopRows.
		/// </summary>
		public void readByDesc(String searchText, int rows){
			 String query = "select * from ccconfg";
			if(searchText.Length > 0)
			{
				query = query + " where ADCOD1 like '" + Converter.fixString(searchText) + "%'";
				query = query + " or ADCGAS like '" + Converter.fixString(searchText) + "%'";
				query = query + " or ADDGAS like '" + Converter.fixString(searchText) + "%'";
				query = query + " or ADCTAG like '" + Converter.fixString(searchText) + "%'";
				query = query + " or ADCTADG like '" + Converter.fixString(searchText) + "%'";
			}
			if(rows > 0)
			{
				query = DBFormatter.selectTopRows(query, rows);
			}
			read(query);
		}

		internal override void load(NotNullDataReader reader)
		{
		while(reader.Read())
			{
				CCConfGDataBase cCConfGDataBase = new CCConfGDataBase(dataBaseAccess);
				cCConfGDataBase.load(reader);
				Add(cCConfGDataBase);
			}
		}

		public override void truncate()
		{
			String query = "truncate table ccconfg";
			truncate(query);
		}

		public void readActualizarCtas(String codEmpresa)
		{
			// Only CCCONFG columns are selected, so load can fill CCConfGDataBase. A ccconfg row
			// appears once per ADMON1 row that shares its ADCOD1 and has ADEMP equal to
			// codEmpresa, so several such rows give duplicates.
			String query = "select CCCONFG.* from CCCONFG inner join ADMON1 ON (CCCONFG.ADCOD1 = ADMON1.ADCOD1)  where ADEMP = '" + Converter.fixString(codEmpresa) + "'";
			read(query);
		}
	}
}
