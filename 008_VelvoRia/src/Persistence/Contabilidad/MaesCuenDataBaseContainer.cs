/*
 * Reads sets of maescuen rows and turns each reader row into a MaesCuenDataBase that shares this
 * container's database access.
 */
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
namespace VelvoRia.Persistence.Contabilidad{
	public class MaesCuenDataBaseContainer:GenericDataBaseContainer{
		public MaesCuenDataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess){
		}

		public override void read(){
			String sql = "select * from maescuen";
			read(sql);
		}

		public void readByDesc(String searchText, int rows){
			String sql = "select * from maescuen";
			// An empty searchText adds no filter; otherwise a row matches when its code or its
			// description starts with the text. rows of zero or less leaves the query unlimited.
			if (searchText.Length > 0){
				sql += " where MaesCod like '" + Converter.fixString(searchText) + "%'";
				sql += " or MaesDes like '" + Converter.fixString(searchText) + "%'";
			}

			if (rows > 0) sql = DBFormatter.selectTopRows(sql, rows);

			read(sql);
		}


		internal override void load(NotNullDataReader reader){
			while(reader.Read()){
				MaesCuenDataBase gccEleDataBase = new MaesCuenDataBase(dataBaseAccess);

				gccEleDataBase.load(reader);

				this.Add(gccEleDataBase);
			}
		}

		public override void truncate(){
			String sql = "truncate table maescuen";
			truncate(sql);
		}
	}
}
