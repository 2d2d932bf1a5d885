/*
 * Maps one row of the maescuen table, keyed by MaesCod alone, to an object. Setters fill the
 * fields, and read, exists, write, update and delete each build SQL text and pass it to the
 * matching base method. read, exists, update and delete filter on getWhereCondition, so MaesCod
 * must be set before calling them.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
namespace VelvoRia.Persistence.Contabilidad{
	public class MaesCuenDataBase:GenericDataBaseElement{
		private String MaesCod;
		private String MaesDes;

		public MaesCuenDataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess){
		}

		public Boolean read(){
			String sql = "select * from maescuen where " + getWhereCondition();
			return base.read(sql);
		}

		public Boolean exists(){
			String sql = "select * from maescuen where " + getWhereCondition();
			return base.exists(sql);
		}

		internal override void load(NotNullDataReader reader){
			MaesCod = reader.GetString("MaesCod");
			MaesDes = reader.GetString("MaesDes");
		}


		public override void write(){
			String sql = "insert into maescuen(MaesCod,MaesDes)" + " values ('" + Converter.fixString(MaesCod) + "','" + Converter.fixString(MaesDes) + "')";
			base.write(sql);
		}

		public override void update(){
			// The where clause is built from the same MaesCod that is written, so update cannot
			// change a row's code; it only rewrites MaesDes.
			String sql = "update maescuen set " + "MaesCod = '" + Converter.fixString(MaesCod) + "', " + "MaesDes = '" + Converter.fixString(MaesDes) + "' where " + getWhereCondition();
			base.update(sql);
		}

		public override void delete(){
			String sql = "delete from maescuen where " + getWhereCondition();
			base.delete(sql);
		}


		public String getWhereCondition(){
			String sqlWhere = "MaesCod = '" + Converter.fixString(MaesCod) + "'";
			return sqlWhere;
		}


		public void setMaesCod(String MaesCod){
			this.MaesCod = MaesCod;
		}

		public void setMaesDes(String MaesDes){
			this.MaesDes = MaesDes;
		}


		public String getMaesCod(){
			return this.MaesCod;
		}

		public String getMaesDes(){
			return this.MaesDes;
		}

	}
}
