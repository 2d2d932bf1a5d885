/*
 * Maps the maecusel table, the accounts of an account master, to objects through concatenated SQL.
 * Rows are keyed by MACUCOD, the master, plus MACUCTA, the account. Several queries narrow rows by
 * MaCuTip according to a report type code. "BS" keeps types A and P, while "PG" and "CP" keep G
 * and I. The container adds accent-insensitive searches within a master, a variant for untyped
 * rows, and a query for one-character accounts of type G or I.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;


namespace VelvoRia.Persistence.Contabilidad
{ 
  public class MaeCuSelDataBase : GenericDataBaseElement
  {

    private string MACUCOD;
    private string MACUCTA;
    private string MACUCDS;
    private string MACUBOR;
    private string MACUTIP;

    public MaeCuSelDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
    {
    }

    public bool read()
    {
      string sql = "select * from maecusel where " + getWhereCondition();
      return read(sql);
    }

    public bool exists()
    {
      string sql = "select * from maecusel where " + getWhereCondition();
      return exists(sql);
    }

    internal override void load(NotNullDataReader reader)
    {
      MACUCOD = reader.GetString("MACUCOD");
      MACUCTA = reader.GetString("MACUCTA");
      MACUCDS = reader.GetString("MACUCDS");
      MACUBOR = reader.GetString("MACUBOR");
      MACUTIP = reader.GetString("MACUTIP");
    }

    public override void write()
    {
      string sql = "insert into maecusel(MACUCOD,MACUCTA,MACUCDS,MACUBOR,MACUTIP) values ('" + Converter.fixString(MACUCOD) + "','" + Converter.fixString(MACUCTA) + "','" + Converter.fixString(MACUCDS) + "','" + Converter.fixString(MACUBOR) + "','" + Converter.fixString(MACUTIP) + "')";
      write(sql);
    }

    public override void update()
    {
      string sql = "update maecusel set MACUCOD = '" + Converter.fixString(MACUCOD) + "', MACUCTA = '" + Converter.fixString(MACUCTA) + "', MACUCDS = '" + Converter.fixString(MACUCDS) + "', MACUBOR = '" + Converter.fixString(MACUBOR) + "', MACUTIP = '" + Converter.fixString(MACUTIP) + "' where " + getWhereCondition();
      update(sql);
    }
    public override void delete()
    {
      string sql = "delete from maecusel where " + getWhereCondition();
      delete(sql);
    }

    /// <summary>
    /// The key is the master code plus the account, both taken from the current fields, so set both
    /// before read, exists, update or delete.
    /// </summary>
    public string getWhereCondition()
    {
      string sWhere = "MACUCOD = '" + Converter.fixString(MACUCOD) + "' and MACUCTA = '" + Converter.fixString(MACUCTA) + "'";
      return sWhere;
    }

    /// <summary>
    /// Counts rows in that master with that exact account whose MaCuTip fits the report type. A
    /// result of 0 means no such account. An sTipoInforme other than "BS", "PG" or "CP" adds no
    /// type filter, so any type is counted.
    /// </summary>
    public int getCantidadCuentas(string sMaestroCuentas, string sTipoInforme, string sCuentaContable)
    {
      string sql = "select count(*) as CUENTA from maecusel where MacuCod = '" + Converter.fixString(sMaestroCuentas) + "' and MacuCta = '" + Converter.fixString(sCuentaContable) + "'";
     
      switch (sTipoInforme)
      {
        case "BS":
          sql += " and MaCuTip in ('A','P')";
          break;
        case "PG":
          sql += " and MaCuTip in ('G','I')";
          break;
        case "CP":          
          sql += " and MaCuTip in ('G','I')";
          break;
      }
      return readInt(sql, "CUENTA");
    }

    public void setMACUCOD(string MACUCOD)
    {
      this.MACUCOD = MACUCOD;
    }

    public void setMACUCTA(string MACUCTA)
    {
      this.MACUCTA = MACUCTA;
    }

    public void setMACUCDS(string MACUCDS)
    {
      this.MACUCDS = MACUCDS;
    }

    public void setMACUBOR(string MACUBOR)
    {
      this.MACUBOR = MACUBOR;
    }

    public void setMACUTIP(string MACUTIP)
    {
      this.MACUTIP = MACUTIP;
    }

    public string getMACUCOD()
    {
      return MACUCOD;
    }

    public string getMACUCTA()
    {
      return MACUCTA;
    }

    public string getMACUCDS()
    {
      return MACUCDS;
    }

    public string getMACUBOR()
    {
      return MACUBOR;
    }

    public string getMACUTIP()
    {
      return MACUTIP;
    }
  }

	public class MaeCuSelDataBaseContainer : GenericDataBaseContainer
	{
    public MaeCuSelDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
    {
    }

    public override void read()
    {
      string sql = "select * from maecusel";
      read(sql);
    }

    /// <summary>
    /// An empty searchText returns every row. Otherwise the text is a prefix match, with no case or
    /// accent folding, on the master code, account, MACUCDS or MACUBOR. A rows value of 0 or less
    /// means no limit.
    /// </summary>
    public void readByDesc(string searchText, int rows)
    {
      string sql = "select * from maecusel";
      if (searchText.Length > 0)
      {
        sql = sql + " where MACUCOD like '" + Converter.fixString(searchText) + "%'";
        sql = sql + " or MACUCTA like '" + Converter.fixString(searchText) + "%'";
        sql = sql + " or MACUCDS like '" + Converter.fixString(searchText) + "%'";
        sql = sql + " or MACUBOR like '" + Converter.fixString(searchText) + "%'";
      }
      if (rows > 0)
      {
        sql = DBFormatter.selectTopRows(sql, rows);
      }
      read(sql);
    }

    /// <summary>
    /// Starts from one master and adds the same MaCuTip filter per report type as
    /// getCantidadCuentas. Results are sorted by account, and any row limit wraps the sorted
    /// statement.
    /// </summary>
    public void readByMaestroCtaAndInforme(string sMaestroCuentas, string sTipoInforme, string searchText, int rows)
    {
      string sql = "select * from maecusel where MACUCOD = '" + Converter.fixString(sMaestroCuentas) + "'";
      switch (sTipoInforme)
      {
        case "BS":
          sql = sql + " and MaCuTip in ('A','P')";
          break;
        case "PG":
          sql = sql + " and MaCuTip in ('G','I')";
          break;
        case "CP":          
          sql = sql + " and MaCuTip in ('G','I')";
          break;
      }
      // The opening parenthesis here and the closing one on the next line group the two OR tests.
      // Without them, a description match could return rows from other masters or types.
      if (searchText.Length > 0)
      {
        sql = sql + " and ( translate(upper(MACUCTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        sql = sql + " or translate(upper(MACUCDS),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
      }
      sql += " order by MaCuCta";
      if (rows > 0)
      {
        sql = DBFormatter.selectTopRows(sql, rows);
      }
      read(sql);
    }

    /// <summary>
    /// Lists the master's accounts that the typed queries leave out. For "BS" these are rows whose
    /// MaCuTip is 'N', null or a single space, and any other report type adds no type filter. The
    /// same accent-insensitive search and sorting follow.
    /// </summary>
    public void readByMaestroCtaAndInformeEspeciales(string sMaestroCuentas, string sTipoInforme, string searchText, int rows)
    {
      string sql = "select * from maecusel where MACUCOD = '" + Converter.fixString(sMaestroCuentas) + "'";
      switch (sTipoInforme)
      {
        case "BS":
          sql = sql + " and (MaCuTip = 'N' or MaCuTip is null or MaCuTip = ' ')";
          break;
      }
      if (searchText.Length > 0)
      {
        sql = sql + " and ( translate(upper(MACUCTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        sql = sql + " or translate(upper(MACUCDS),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
      }
      sql += " order by MaCuCta";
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
        MaeCuSelDataBase element = new MaeCuSelDataBase(dataBaseAccess);
        element.load(reader);
        Add(element);
      }
    }

    public override void truncate()
    {
      string sql = "truncate table maecusel";
      truncate(sql);
    }

    /// <summary>
    /// Accounts of the given master whose code, once trimmed, is a single character and whose type
    /// is G or I. For example, an account "6 " qualifies but "60" does not.
    /// </summary>
    public void readCuentasResultados(string sMacuCod)
    {
      string sql = "SELECT * FROM MAECUSEL WHERE MACUCOD = '" + Converter.fixString(sMacuCod) + "' AND LENGTH(TRIM(MACUCTA)) = 1 AND MACUTIP IN ('G','I')";
      read(sql);
    }
	}
}
