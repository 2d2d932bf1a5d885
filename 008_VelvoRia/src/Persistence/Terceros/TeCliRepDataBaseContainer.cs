/*
 * Collects teclirep rows as TeCliRepDataBase objects. The read variants differ only in the select
 * they build, and load creates, fills and adds one element per reader row.
 */
namespace VelvoRia.Persistence.Terceros{

  using System;
  using VelvoRia.Persistence.Access;
  using VelvoRia.Persistence.Util;
  using NumberUtil = VelvoRia.Utils.NumberUtil;

  public class TeCliRepDataBaseContainer : GenericDataBaseContainer {

    public TeCliRepDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess){}
    public override void read(){
      string sql = "select * from teclirep";
      this.read(sql);
    }
    public void readByDesc(String searchText, int rows){
      string sql = "select * from teclirep";
      // Only clEmRep is searched, as a substring that ignores case and accents. An empty
      // searchText skips the filter, and a null one throws.
      if(searchText.Length>0){
        sql += " where translate(upper(clEmRep),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
      }
      if(rows>0){
        sql = DBFormatter.selectTopRows(sql, rows);
      }
      this.read(sql);
    }
    public void readByCliente(int icodCliente){
      string sql = "select * from teclirep where CLTCOD="+NumberUtil.toString(icodCliente);
      this.read(sql);
    }

    internal override void load(NotNullDataReader reader){
      while(reader.Read()){
        TeCliRepDataBase teCliRepDataBase = new TeCliRepDataBase(this.dataBaseAccess);
        teCliRepDataBase.load(reader);
        this.Add(teCliRepDataBase);
      }
    }
    /// <summary>
    /// Empties the whole table, not only the rows held in this container.
    /// </summary>
    public override void truncate(){
      string sql = "truncate table teclirep";
      this.truncate(sql);
    }

  }
}
