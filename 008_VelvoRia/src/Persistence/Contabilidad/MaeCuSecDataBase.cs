/*
 * Maps the maecusec table, a code and description pair keyed by MaCuCod, to objects through
 * concatenated SQL. The element reads, writes, updates, deletes and locks one row by its code. The
 * container lists rows with an accent- and case-insensitive text search.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;


namespace VelvoRia.Persistence.Contabilidad
{ 
  public class MaeCuSecDataBase : GenericDataBaseElement
  {

    private string MaCuCod;
    private string MaCuDsc;

    public MaeCuSecDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
    {
    }

    public bool read()
    {
      string sql = "select * from maecusec where " + getWhereCondition();
      return read(sql);
    }

    public bool exists()
    {
      string sql = "select * from maecusec where " + getWhereCondition();
      return exists(sql);
    }

    internal override void load(NotNullDataReader reader)
    {
      MaCuCod = reader.GetString("MaCuCod");
      MaCuDsc = reader.GetString("MaCuDsc");
    }

    public override void write()
    {
      string sql = "insert into maecusec(MaCuCod,MaCuDsc) values ('" + Converter.fixString(MaCuCod) + "','" + Converter.fixString(MaCuDsc) + "')";
      write(sql);
    }

    /// <summary>
    /// The where clause uses the current MaCuCod field, so changing the code with setMaCuCod before
    /// update targets a row with the new code.
    /// </summary>
    public override void update()
    {
      string sql = "update maecusec set MaCuCod = '" + Converter.fixString(MaCuCod) + "', MaCuDsc = '" + Converter.fixString(MaCuDsc) + "' where " + getWhereCondition();
      update(sql);
    }
    public override void delete()
    {
      string sql = "delete from maecusec where " + getWhereCondition();
      delete(sql);
    }

    /// <summary>
    /// Adds "for update nowait" so the database locks the row at once or refuses rather than
    /// waiting. The result is whatever read returns.
    /// </summary>
    public bool Lock()
    {
      string sql = "select * from maecusec where " + getWhereCondition() + " for update nowait";
      return read(sql);
    }

    public string getWhereCondition()
    {
      string sWhere = "MaCuCod = '" + Converter.fixString(MaCuCod) + "'";
      return sWhere;
    }

    public void setMaCuCod(string MaCuCod)
    {
      this.MaCuCod = MaCuCod;
    }

    public void setMaCuDsc(string MaCuDsc)
    {
      this.MaCuDsc = MaCuDsc;
    }

    public string getMaCuCod()
    {
      return MaCuCod;
    }

    public string getMaCuDsc()
    {
      return MaCuDsc;
    }
  }

	public class MaeCuSecDataBaseContainer : GenericDataBaseContainer
	{
    public MaeCuSecDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
    {
    }

    public override void read()
    {
      string sql = "select * from maecusec";
      read(sql);
    }

    /// <summary>
    /// Text is wrapped as "%text%", so it matches anywhere in the code or description. Both sides
    /// are upper-cased and then translated so that Á É Í Ó Ú Ü Ñ compare as A E I O U U N. For
    /// example, searching "camión" becomes "%CAMION%" and matches a stored "Camion".
    /// </summary>
    public void readByDesc(string searchText, int rows)
    {
      string sql = "select * from maecusec";
      if (searchText.Length > 0)
      {
        sql = sql + " where translate(upper(MaCuCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+ Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        sql = sql + " or translate(upper(MaCuDsc),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
      }
      // The ordering is appended before selectTopRows wraps the statement, so any row limit
      // applies to the ordered result.
      sql += " order by MaCuCod";
      if (rows > 0)
      {
        sql = DBFormatter.selectTopRows(sql, rows);
      }
      read(sql);
    }

    internal override void load(NotNullDataReader reader)
    {
      while ( reader.Read() )
      {
        MaeCuSecDataBase element = new MaeCuSecDataBase(dataBaseAccess);
        element.load(reader);
        Add(element);
      }
    }

    public override void truncate()
    {
      string sql = "truncate table maecusec";
      truncate(sql);
    }
	}
}
