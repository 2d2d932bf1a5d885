/*
 * Fills a list with TeCliFiDataBase objects, one for each row returned by the select that read,
 * readByDesc or readByCliente builds. load walks the reader and adds one element per row.
 */
namespace VelvoRia.Persistence.Terceros{

  using System;
  using VelvoRia.Persistence.Access;
  using VelvoRia.Persistence.Util;
  using NumberUtil = VelvoRia.Utils.NumberUtil;

  public class TeCliFiDataBaseContainer : GenericDataBaseContainer {

    public TeCliFiDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess){}
    public override void read(){
      string sql = "select * from teclifi";
      this.read(sql);
    }
    public void readByDesc(String searchText, int rows){
      string sql = "select * from teclifi";
      // A non-empty searchText matches rows whose clrCFEm or clrCIFPC contains it, ignoring case
      // and mapping accented vowels and Ñ on both sides. Empty text returns all rows, subject to
      // the limit below.
      if(searchText.Length>0){
        sql += " where translate(upper(clrCFEm),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        sql += " or translate(upper(clrCIFPC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
      }
      if(rows>0){
        sql = DBFormatter.selectTopRows(sql, rows);
      }
      this.read(sql);
    }
    public void readByCliente(int icodCliente){
      string sql = "select * from teclifi where CLTCOD="+NumberUtil.toString(icodCliente);
      this.read(sql);
    }

    internal override void load(NotNullDataReader reader){
      while(reader.Read()){
        // Each element shares this container's dataBaseAccess, so it can later read, update or
        // delete its own row.
        TeCliFiDataBase teCliFiDataBase = new TeCliFiDataBase(this.dataBaseAccess);
        teCliFiDataBase.load(reader);
        this.Add(teCliFiDataBase);
      }
    }
    public override void truncate(){
      string sql = "truncate table teclifi";
      this.truncate(sql);
    }

  }
}
