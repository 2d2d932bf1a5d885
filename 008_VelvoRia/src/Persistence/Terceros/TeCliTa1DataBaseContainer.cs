/*
 * Reads teclita1 rows into a list of TeCliTa1DataBase objects. read takes the whole table,
 * readByCliente takes the rows of one cltCod, and readByDesc runs a text search with an optional
 * row limit.
 */
namespace VelvoRia.Persistence.Terceros{

  using System;
  using VelvoRia.Persistence.Access;
  using VelvoRia.Persistence.Util;
  using NumberUtil = VelvoRia.Utils.NumberUtil;

  public class TeCliTa1DataBaseContainer : GenericDataBaseContainer {

    public TeCliTa1DataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess){}
    public override void read(){
      string sql = "select * from teclita1";
      this.read(sql);
    }
    public void readByDesc(String searchText, int rows){
      string sql = "select * from teclita1";
      // With non-empty text, a row matches when cltArtEm or cltArtCod contains it after
      // upper-casing and mapping accented vowels and Ñ to plain letters. The dates and the amount
      // are never searched, and a null searchText throws.
      if(searchText.Length>0){
        sql += " where translate(upper(cltArtEm),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        sql += " or translate(upper(cltArtCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
      }
      // A positive rows value is passed to DBFormatter.selectTopRows, which rewrites the finished
      // query; zero or less returns every match.
      if(rows>0){
        sql = DBFormatter.selectTopRows(sql, rows);
      }
      this.read(sql);
    }
    public void readByCliente(int icodCliente){
      string sql = "select * from teclita1 where CLTCOD="+NumberUtil.toString(icodCliente);
      this.read(sql);
    }

    internal override void load(NotNullDataReader reader){
      while(reader.Read()){
        TeCliTa1DataBase teCliTa1DataBase = new TeCliTa1DataBase(this.dataBaseAccess);
        teCliTa1DataBase.load(reader);
        this.Add(teCliTa1DataBase);
      }
    }
    public override void truncate(){
      string sql = "truncate table teclita1";
      this.truncate(sql);
    }

  }
}
