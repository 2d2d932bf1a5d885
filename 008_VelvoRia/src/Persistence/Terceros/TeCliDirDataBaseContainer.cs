/*
 * Loads sets of teclidir rows as TeCliDirDataBase objects. Each read method only builds a select
 * statement and passes it to the inherited read, and load turns the returned rows into elements.
 */
namespace VelvoRia.Persistence.Terceros{

  using System;
  using VelvoRia.Persistence.Access;
  using VelvoRia.Persistence.Util;
  using NumberUtil = VelvoRia.Utils.NumberUtil;

  public class TeCliDirDataBaseContainer : GenericDataBaseContainer {

    public TeCliDirDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess){}
    public override void read(){
      string sql = "select * from teclidir";
      this.read(sql);
    }
    public void readByDesc(String searchText, int rows){
      string sql = "select * from teclidir";
      // An empty searchText leaves the query unfiltered. Otherwise a row matches when any of the
      // three text columns contains the text, after both sides are upper-cased and accented vowels
      // and Ñ are mapped to plain letters, so "jose" finds "JOSÉ". A null searchText throws here.
      if(searchText.Length>0){
        sql += " where translate(upper(cltDiCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        sql += " or translate(upper(cltDiDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        sql += " or translate(upper(cltDiDir),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
      }
      // A rows value of zero or less means no limit.
      if(rows>0){
        sql = DBFormatter.selectTopRows(sql, rows);
      }
      this.read(sql);
    }
    public void readByCliente(int icodCliente){
      string sql = "select * from teclidir where CLTCOD="+NumberUtil.toString(icodCliente);
      this.read(sql);
    }

    internal override void load(NotNullDataReader reader){
      while(reader.Read()){
        TeCliDirDataBase teCliDirDataBase = new TeCliDirDataBase(this.dataBaseAccess);
        teCliDirDataBase.load(reader);
        this.Add(teCliDirDataBase);
      }
    }
    public override void truncate(){
      string sql = "truncate table teclidir";
      this.truncate(sql);
    }

  }
}
