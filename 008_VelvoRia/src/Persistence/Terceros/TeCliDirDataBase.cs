/*
 * Maps one row of the teclidir table to an object. Fields are filled by load from a reader row or
 * through the setters, and each method builds its SQL as a string from those fields and hands it
 * to the inherited method of the same purpose. read, exists, update, delete and Lock all target
 * the row chosen by getWhereCondition, so cltCod and cltDiCod must be set before any of them is
 * called; write inserts all five fields.
 */
namespace VelvoRia.Persistence.Terceros {

  using System;
  using VelvoRia.Persistence.Access;
  using VelvoRia.Persistence.Util;
  using NumberUtil = VelvoRia.Utils.NumberUtil;

  public class TeCliDirDataBase : GenericDataBaseElement {

    private int cltCod;
    private string cltDiCod;
    private string cltDiDes;
    private string cltDiDir;
    private long cltDiCpC;

    public TeCliDirDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {}

    public bool read() {
      // Returns the inherited read's result for the row that matches the two key fields; exists
      // below sends the same query to the inherited exists.
      string sql = "select * from teclidir where " + this.getWhereCondition();
      return this.read(sql);
    }

    public bool exists() {
      string sql = "select * from teclidir where " + this.getWhereCondition();
      return this.exists(sql);
    }

    internal override void load(NotNullDataReader reader) {
      this.cltCod = reader.GetInt32("cltCod");
      this.cltDiCod = reader.GetString("cltDiCod");
      this.cltDiDes = reader.GetString("cltDiDes");
      this.cltDiDir = reader.GetString("cltDiDir");
      this.cltDiCpC = reader.GetInt64("cltDiCpC");
    }

    public override void write() {
      // Text fields go through Converter.fixString inside single quotes, and numbers go through
      // NumberUtil.toString without quotes; the column list and the value list must stay in the
      // same order.
      string sql = "insert into teclidir(cltCod,cltDiCod,cltDiDes,cltDiDir,cltDiCpC) values (" + NumberUtil.toString(this.cltCod) + ",'" + Converter.fixString(this.cltDiCod) + "','" + Converter.fixString(this.cltDiDes) + "','" + Converter.fixString(this.cltDiDir) + "'," + NumberUtil.toString(this.cltDiCpC) + ")";
      this.write(sql);
    }

    public override void update() {
      // The SET clause writes the key columns back with the same values the WHERE clause matches.
      // Changing cltCod or cltDiCod before this call therefore targets a different row; it does
      // not rename the current one.
      string sql = "update teclidir set cltCod = " + NumberUtil.toString(this.cltCod) + ", cltDiCod = '" + Converter.fixString(this.cltDiCod) + "', cltDiDes = '" + Converter.fixString(this.cltDiDes) + "', cltDiDir = '" + Converter.fixString(this.cltDiDir) + "', cltDiCpC = " + NumberUtil.toString(this.cltDiCpC) + " where " + this.getWhereCondition();
      this.update(sql);
    }

    public override void delete() {
      string sql = "delete from teclidir where " + this.getWhereCondition();
      this.delete(sql);
    }

    public bool Lock() {
      // Appending for update nowait asks the database to lock the matched row and to fail at once,
      // rather than wait, if another session already holds it. The outcome comes back through the
      // same read path.
      string sql = "select * from teclidir where " + this.getWhereCondition() + " for update nowait";
      return this.read(sql);
    }

    // WHERE INTEGRITY CLAUSES

    public string getWhereCondition() {
      string sql = "cltCod = " + NumberUtil.toString(this.cltCod) + " and cltDiCod = '" + Converter.fixString(this.cltDiCod) + "'";
      return sql;
    }

    // getters and setters

    public void setcltCod(int cltCod) {
      this.cltCod = cltCod;
    }

    public void setcltDiCod(string cltDiCod) {
      this.cltDiCod = cltDiCod;
    }

    public void setcltDiDes(string cltDiDes) {
      this.cltDiDes = cltDiDes;
    }

    public void setcltDiDir(string cltDiDir) {
      this.cltDiDir = cltDiDir;
    }

    public void setcltDiCpC(long cltDiCpC) {
      this.cltDiCpC = cltDiCpC;
    }

    public int getcltCod() {
      return this.cltCod;
    }

    public string getcltDiCod() {
      return this.cltDiCod;
    }

    public string getcltDiDes() {
      return this.cltDiDes;
    }

    public string getcltDiDir() {
      return this.cltDiDir;
    }

    public long getcltDiCpC() {
      return this.cltDiCpC;
    }

  }

}
