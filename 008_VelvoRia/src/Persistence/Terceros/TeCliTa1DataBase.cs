/*
 * Maps one row of the teclita1 table, including two DateTime values and a decimal, to fields
 * filled by load or the setters. Each method concatenates the fields into SQL and calls the
 * inherited method of the same purpose. All methods except write find their row through
 * getWhereCondition, which uses cltCod, cltArtEm and cltArtCod, so those three must be set before
 * read, exists, update, delete or Lock.
 */
namespace VelvoRia.Persistence.Terceros {

  using System;
  using VelvoRia.Persistence.Access;
  using VelvoRia.Persistence.Util;
  using NumberUtil = VelvoRia.Utils.NumberUtil;

  public class TeCliTa1DataBase : GenericDataBaseElement {

    private int cltCod;
    private string cltArtEm;
    private string cltArtCod;
    private DateTime cltArtFIni;
    private DateTime cltArtFFin;
    private decimal cltArtPVP;

    public TeCliTa1DataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {}

    public bool read() {
      string sql = "select * from teclita1 where " + this.getWhereCondition();
      return this.read(sql);
    }

    public bool exists() {
      string sql = "select * from teclita1 where " + this.getWhereCondition();
      return this.exists(sql);
    }

    internal override void load(NotNullDataReader reader) {
      this.cltCod = reader.GetInt32("cltCod");
      this.cltArtEm = reader.GetString("cltArtEm");
      this.cltArtCod = reader.GetString("cltArtCod");
      // The DateTime fields hold DateTime.MinValue until load or a setter assigns them, and write
      // sends whatever they hold at that moment.
      this.cltArtFIni = reader.GetDateTime("cltArtFIni");
      this.cltArtFFin = reader.GetDateTime("cltArtFFin");
      this.cltArtPVP = reader.GetDecimal("cltArtPVP");
    }

    public override void write() {
      // Dates go through DateUtil.getCompleteDateRepresentation and are inserted without
      // surrounding quotes, unlike the text fields, so that helper's output is placed into the
      // statement exactly as it comes back.
      string sql = "insert into teclita1(cltCod,cltArtEm,cltArtCod,cltArtFIni,cltArtFFin,cltArtPVP) values (" + NumberUtil.toString(this.cltCod) + ",'" + Converter.fixString(this.cltArtEm) + "','" + Converter.fixString(this.cltArtCod) + "'," + DateUtil.getCompleteDateRepresentation(this.cltArtFIni) + "," + DateUtil.getCompleteDateRepresentation(this.cltArtFFin) + "," + NumberUtil.toString(this.cltArtPVP) + ")";
      this.write(sql);
    }

    public override void update() {
      // The two dates and the amount are the only columns this can change in the matched row. The
      // three key columns are written back with the values the WHERE clause already requires.
      string sql = "update teclita1 set cltCod = " + NumberUtil.toString(this.cltCod) + ", cltArtEm = '" + Converter.fixString(this.cltArtEm) + "', cltArtCod = '" + Converter.fixString(this.cltArtCod) + "', cltArtFIni = " + DateUtil.getCompleteDateRepresentation(this.cltArtFIni) + ", cltArtFFin = " + DateUtil.getCompleteDateRepresentation(this.cltArtFFin) + ", cltArtPVP = " + NumberUtil.toString(this.cltArtPVP) + " where " + this.getWhereCondition();
      this.update(sql);
    }

    public override void delete() {
      string sql = "delete from teclita1 where " + this.getWhereCondition();
      this.delete(sql);
    }

    public bool Lock() {
      string sql = "select * from teclita1 where " + this.getWhereCondition() + " for update nowait";
      return this.read(sql);
    }

    // WHERE INTEGRITY CLAUSES

    public string getWhereCondition() {
      // cltArtFIni, cltArtFFin and cltArtPVP are left out of the match. If several rows share the
      // same three key values, update, delete and Lock act on all of them.
      string sql = "cltCod = " + NumberUtil.toString(this.cltCod) + " and cltArtEm = '" + Converter.fixString(this.cltArtEm) + "' and cltArtCod = '" + Converter.fixString(this.cltArtCod) + "'";
      return sql;
    }

    // getters and setters

    public void setcltCod(int cltCod) {
      this.cltCod = cltCod;
    }

    public void setcltArtEm(string cltArtEm) {
      this.cltArtEm = cltArtEm;
    }

    public void setcltArtCod(string cltArtCod) {
      this.cltArtCod = cltArtCod;
    }

    public void setcltArtFIni(DateTime cltArtFIni) {
      this.cltArtFIni = cltArtFIni;
    }

    public void setcltArtFFin(DateTime cltArtFFin) {
      this.cltArtFFin = cltArtFFin;
    }

    public void setcltArtPVP(decimal cltArtPVP) {
      this.cltArtPVP = cltArtPVP;
    }

    public int getcltCod() {
      return this.cltCod;
    }

    public string getcltArtEm() {
      return this.cltArtEm;
    }

    public string getcltArtCod() {
      return this.cltArtCod;
    }

    public DateTime getcltArtFIni() {
      return this.cltArtFIni;
    }

    public DateTime getcltArtFFin() {
      return this.cltArtFFin;
    }

    public decimal getcltArtPVP() {
      return this.cltArtPVP;
    }

  }

}
