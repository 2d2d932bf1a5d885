/*
 * Maps one row of the teclirep table to three fields filled by load or the setters. Each method
 * builds SQL text from them and passes it to the inherited method of the same purpose. All three
 * columns form the WHERE condition, so read, exists, update, delete and Lock need every field set.
 */
namespace VelvoRia.Persistence.Terceros {

  using System;
  using VelvoRia.Persistence.Access;
  using VelvoRia.Persistence.Util;
  using NumberUtil = VelvoRia.Utils.NumberUtil;

  public class TeCliRepDataBase : GenericDataBaseElement {

    private int cltCod;
    private string clEmRep;
    private int clCoRep;

    public TeCliRepDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {}

    public bool read() {
      string sql = "select * from teclirep where " + this.getWhereCondition();
      return this.read(sql);
    }

    public bool exists() {
      string sql = "select * from teclirep where " + this.getWhereCondition();
      return this.exists(sql);
    }

    internal override void load(NotNullDataReader reader) {
      this.cltCod = reader.GetInt32("cltCod");
      this.clEmRep = reader.GetString("clEmRep");
      this.clCoRep = reader.GetInt32("clCoRep");
    }

    public override void write() {
      string sql = "insert into teclirep(cltCod,clEmRep,clCoRep) values (" + NumberUtil.toString(this.cltCod) + ",'" + Converter.fixString(this.clEmRep) + "'," + NumberUtil.toString(this.clCoRep) + ")";
      this.write(sql);
    }

    public override void update() {
      // Every column is both set and matched with the current field values, so the matched row
      // ends up holding the values it already had. Changing a field beforehand only makes the
      // statement match a different row.
      string sql = "update teclirep set cltCod = " + NumberUtil.toString(this.cltCod) + ", clEmRep = '" + Converter.fixString(this.clEmRep) + "', clCoRep = " + NumberUtil.toString(this.clCoRep) + " where " + this.getWhereCondition();
      this.update(sql);
    }

    public override void delete() {
      string sql = "delete from teclirep where " + this.getWhereCondition();
      this.delete(sql);
    }

    public bool Lock() {
      string sql = "select * from teclirep where " + this.getWhereCondition() + " for update nowait";
      return this.read(sql);
    }

    // WHERE INTEGRITY CLAUSES

    public string getWhereCondition() {
      // clCoRep is numeric and left unquoted, while clEmRep is quoted. For example, with cltCod 7,
      // clEmRep A and clCoRep 3 passing through the helpers unchanged, the result is: cltCod = 7
      // and clEmRep = 'A' and clCoRep = 3.
      string sql = "cltCod = " + NumberUtil.toString(this.cltCod) + " and clEmRep = '" + Converter.fixString(this.clEmRep) + "' and clCoRep = " + NumberUtil.toString(this.clCoRep);
      return sql;
    }

    // getters and setters

    public void setcltCod(int cltCod) {
      this.cltCod = cltCod;
    }

    public void setclEmRep(string clEmRep) {
      this.clEmRep = clEmRep;
    }

    public void setclCoRep(int clCoRep) {
      this.clCoRep = clCoRep;
    }

    public int getcltCod() {
      return this.cltCod;
    }

    public string getclEmRep() {
      return this.clEmRep;
    }

    public int getclCoRep() {
      return this.clCoRep;
    }

  }

}
