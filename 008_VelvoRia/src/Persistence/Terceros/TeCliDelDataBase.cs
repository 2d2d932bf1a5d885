/*
 * Maps rows of table teclidel, keyed by client code, the clEmDel string and clCoDel, to
 * TeCliDelDataBase elements, and reads sets of them with TeCliDelDataBaseContainer. Each element
 * builds its own insert, update, delete and select statements. Rows are found by a where condition
 * made from all three current field values, so all three setters must be called before read,
 * exists, update, delete or Lock. The container reads all rows, rows for one client, or rows whose
 * clEmDel contains a search text.
 */
using System;
using System.Linq;
using System.Text;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;
namespace VelvoRia.Persistence.Terceros{
	public class TeCliDelDataBase : GenericDataBaseElement {
		private int cltCod;
		private String clEmDel;
		private int clCoDel;
		public TeCliDelDataBase(DataBaseAccess dataBaseAccess) : base (dataBaseAccess) {
		}
		public bool read() {
			String strSQL = "select * from teclidel where " + getWhereCondition();
			return read(strSQL);
		}
		public bool exists() {
			String strSQL = "select * from teclidel where " + getWhereCondition();
			return exists(strSQL);
		}
		internal override void load(NotNullDataReader reader) {
			// Columns are read by name, so the order of columns in the result does not matter.
			this.cltCod = reader.GetInt32("cltCod");
			this.clEmDel = reader.GetString("clEmDel");
			this.clCoDel = reader.GetInt32("clCoDel");
		}
		public override void write(){
			String strSQL = "insert into teclidel(cltCod,clEmDel,clCoDel) values (" + NumberUtil.toString(this.cltCod) + ",'" + Converter.fixString(this.clEmDel) + "'," + NumberUtil.toString(this.clCoDel) + ")";
			write(strSQL);
		}
		public override void update(){
			// The where clause is built from the same fields as the set clause, so the row matched
			// is the one that already holds these three values.
			String strSQL = "update teclidel set cltCod = " + NumberUtil.toString(this.cltCod) + ", clEmDel = '" + Converter.fixString(this.clEmDel) + "', clCoDel = " + NumberUtil.toString(this.clCoDel) + " where " + getWhereCondition();
			update(strSQL);
		}
		public override void delete(){
			String strSQL = "delete from teclidel where " + getWhereCondition();
			delete(strSQL);
		}
		public bool Lock() {
			// With nowait, the select fails at once instead of waiting if another session holds a
			// lock on the row.
			String strSQL = "select * from teclidel where " + getWhereCondition() + " for update nowait";
			return read(strSQL);
		}
	    public String getWhereCondition(){
			String strWhere = "cltCod = " + NumberUtil.toString(this.cltCod) + " and clEmDel = '" + Converter.fixString(this.clEmDel) + "' and clCoDel = " + NumberUtil.toString(this.clCoDel);
		    return strWhere;
		}
		public void setcltCod(int cltCod) {
			this.cltCod=cltCod;
		}
		public void setclEmDel(String clEmDel) {
			this.clEmDel=clEmDel;
		}
		public void setclCoDel(int clCoDel) {
			this.clCoDel=clCoDel;
		}
		public int getcltCod() {
			return this.cltCod;
		}
		public String getclEmDel() {
			return this.clEmDel;
		}
		public int getclCoDel() {
			return this.clCoDel;
		}
	}
	public class TeCliDelDataBaseContainer : GenericDataBaseContainer {
		public TeCliDelDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess){}
		public override void read() {
			String strSQL = "select * from teclidel";
			read(strSQL);
		}
		/// <summary>
		/// An empty searchText reads all rows; rows caps the result when it is above zero.
		/// </summary>
		public void readByDesc(String searchText,int rows) {
			String strSQL = "select * from teclidel";
			if(searchText.Length > 0){
				strSQL += " where translate(upper(clEmDel),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			if (rows > 0) {
				strSQL = DBFormatter.selectTopRows(strSQL, rows);
			}
			read(strSQL);
		}
		public void readByCliente(int icodCliente) {
			String strSQL = "select * from teclidel where CLTCOD=" + NumberUtil.toString(icodCliente) ;
			read(strSQL);
		}
		internal override void load(NotNullDataReader reader){
			while(reader.Read()){
				TeCliDelDataBase teCliDel = new TeCliDelDataBase(dataBaseAccess);
				teCliDel.load(reader);
				base.Add(teCliDel);
			}
		}
		public override void truncate(){
			// Removes every row of teclidel, not only the ones loaded into this container.
			String strSQL = "truncate table teclidel";
			truncate(strSQL);
		}
	}
}
