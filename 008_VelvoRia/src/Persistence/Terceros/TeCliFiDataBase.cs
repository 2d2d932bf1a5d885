/*
 * Maps one row of the teclifi table. load or the setters fill three fields, and each method
 * concatenates them into SQL that goes to the inherited method of the same purpose. Every
 * statement except write is restricted by getWhereCondition, so cltCod and clrCFEm must be set
 * first; clrCIFPC is written and updated but is not part of the row key.
 */
namespace VelvoRia.Persistence.Terceros {

  using System;
  using VelvoRia.Persistence.Access;
  using VelvoRia.Persistence.Util;
  using NumberUtil = VelvoRia.Utils.NumberUtil;

  public class TeCliFiDataBase : GenericDataBaseElement {

    private int cltCod;
    private string clrCFEm;
    private string clrCIFPC;

    public TeCliFiDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {}

    public bool read() {
      string sql = "select * from teclifi where " + this.getWhereCondition();
      return this.read(sql);
    }

    public bool exists() {
      string sql = "select * from teclifi where " + this.getWhereCondition();
      return this.exists(sql);
    }

    internal override void load(NotNullDataReader reader) {
      this.cltCod = reader.GetInt32("cltCod");
      this.clrCFEm = reader.GetString("clrCFEm");
      this.clrCIFPC = reader.GetString("clrCIFPC");
    }

    public override void write() {
      string sql = "insert into teclifi(cltCod,clrCFEm,clrCIFPC) values (" + NumberUtil.toString(this.cltCod) + ",'" + Converter.fixString(this.clrCFEm) + "','" + Converter.fixString(this.clrCIFPC) + "')";
      this.write(sql);
    }

    public override void update() {
      // cltCod and clrCFEm appear in both the SET and the WHERE clause with the same values, so in
      // effect only clrCIFPC changes. Setting a new key beforehand updates whichever row has that
      // key.
      string sql = "update teclifi set cltCod = " + NumberUtil.toString(this.cltCod) + ", clrCFEm = '" + Converter.fixString(this.clrCFEm) + "', clrCIFPC = '" + Converter.fixString(this.clrCIFPC) + "' where " + this.getWhereCondition();
      this.update(sql);
    }

    public override void delete() {
      string sql = "delete from teclifi where " + this.getWhereCondition();
      this.delete(sql);
    }

    public bool Lock() {
      // Uses the same lookup as read and adds a no-wait row lock; if the row is already locked
      // elsewhere, the database fails the call instead of blocking.
      string sql = "select * from teclifi where " + this.getWhereCondition() + " for update nowait";
      return this.read(sql);
    }

    // WHERE INTEGRITY CLAUSES

    public string getWhereCondition() {
      string sql = "cltCod = " + NumberUtil.toString(this.cltCod) + " and clrCFEm = '" + Converter.fixString(this.clrCFEm) + "'";
      return sql;
    }

    // getters and setters

    public void setcltCod(int cltCod) {
      this.cltCod = cltCod;
    }

    public void setclrCFEm(string clrCFEm) {
      this.clrCFEm = clrCFEm;
    }

    public void setclrCIFPC(string clrCIFPC) {
      this.clrCIFPC = clrCIFPC;
    }

    public int getcltCod() {
      return this.cltCod;
    }

    public string getclrCFEm() {
      return this.clrCFEm;
    }

    public string getclrCIFPC() {
      return this.clrCIFPC;
    }

  }

}
