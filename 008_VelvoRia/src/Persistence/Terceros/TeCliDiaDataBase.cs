/*
 * Maps rows of table teclidia to TeCliDiaDataBase elements, each pairing a client code with a
 * clrDPag value, and reads sets of them with TeCliDiaDataBaseContainer. An element finds its row
 * by both fields, so both setters must be called before read, exists, update, delete or Lock.
 * Insert, update and delete are built as SQL strings and passed to the inherited helpers. The
 * container reads all rows, a capped number of rows, or the rows of one client.
 */
using System;
using System.Linq;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;
namespace VelvoRia.Persistence.Terceros{
	public class TeCliDiaDataBase : GenericDataBaseElement {
		private int cltCod;
		private int clrDPag;
		public TeCliDiaDataBase(DataBaseAccess dataBaseAccess) : base (dataBaseAccess) {
		}
		public bool read() {
			String strSQL = "select * from teclidia where " + getWhereCondition();
			return read(strSQL);
		}
		public bool exists() {
			String strSQL = "select * from teclidia where " + getWhereCondition();
			return exists(strSQL);
		}
		internal override void load(NotNullDataReader reader) {
			this.cltCod = reader.GetInt32("cltCod");
			this.clrDPag = reader.GetInt32("clrDPag");
		}
		public override void write(){
			String strSQL = "insert into teclidia(cltCod,clrDPag) values (" + NumberUtil.toString(this.cltCod) + "," + NumberUtil.toString(this.clrDPag) + ")";
			write(strSQL);
		}
		public override void update(){
			// The where clause uses the current field values, so the update matches the row that
			// already holds both of them.
			String strSQL = "update teclidia set cltCod = " + NumberUtil.toString(this.cltCod) + ", clrDPag = " + NumberUtil.toString(this.clrDPag) + " where " + getWhereCondition();
			update(strSQL);
		}
		public override void delete(){
			String strSQL = "delete from teclidia where " + getWhereCondition();
			delete(strSQL);
		}
		public bool Lock() {
			// With nowait, the lock attempt fails at once instead of waiting when another session
			// already has the row locked.
			String strSQL = "select * from teclidia where " + getWhereCondition() + " for update nowait";
			return read(strSQL);
		}
	    public String getWhereCondition(){
			String strWhere = "cltCod = " + NumberUtil.toString(this.cltCod) + " and clrDPag = " + NumberUtil.toString(this.clrDPag);
		    return strWhere;
		}
		public void setcltCod(int cltCod) {
			this.cltCod=cltCod;
		}
		public void setclrDPag(int clrDPag) {
			this.clrDPag=clrDPag;
		}
		public int getcltCod() {
			return this.cltCod;
		}
		public int getclrDPag() {
			return this.clrDPag;
		}
	}
	public class TeCliDiaDataBaseContainer : GenericDataBaseContainer {
		public TeCliDiaDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess){}
		public override void read() {
			String strSQL = "select * from teclidia";
			read(strSQL);
		}
		public void readByDesc(String searchText,int rows) {
			String strSQL = "select * from teclidia";
			// A rows value of zero or less reads every row of teclidia.
			if (rows > 0) {
				strSQL = DBFormatter.selectTopRows(strSQL, rows);
			}
			read(strSQL);
		}
		/// <summary>
		/// Loads every clrDPag row of the given client code.
		/// </summary>
		public void readByCliente(int icodCliente) {
			String strSQL = "select * from teclidia where CLTCOD=" + NumberUtil.toString(icodCliente) ;
			read(strSQL);
		}
		internal override void load(NotNullDataReader reader){
			while(reader.Read()){
				TeCliDiaDataBase teCliDia = new TeCliDiaDataBase(dataBaseAccess);
				teCliDia.load(reader);
				base.Add(teCliDia);
			}
		}
		public override void truncate(){
			// Removes every row of teclidia, not only the ones loaded into this container.
			String strSQL = "truncate table teclidia";
			truncate(strSQL);
		}
	}
}
