/*
 * Maps rows of net04informestotales to objects and back. Each row links a node (IdNodo) and
 * another node (IdNodoTotal) within one report (IdInforme). All three columns make up the
 * element's where condition. The container reads the links of a report or a node, searches them
 * with a bound parameter, and deletes them by report or by report and node. One query also joins
 * net04informesestructura to pick only top-level 'TOT' nodes.
 */
using System;
using System.Data;
using System.Data.Common;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.Contabilidad.InformesContables.CuentasAnuales
{
  public class Net04InformesTotalesDataBase : GenericDataBaseElement
  {
    private long IdInforme;
    private long IdNodo;
    /// <summary>
    /// The second node of the link. It is stored and compared like IdNodo.
    /// </summary>
    private long IdNodoTotal;

    public Net04InformesTotalesDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
    {
    }

    public bool read()
    {
      string sql = "select * from net04informestotales where " + getWhereCondition();
      return read(sql);
    }

    public bool exists()
    {
      string sql = "select * from net04informestotales where " + getWhereCondition();
      return exists(sql);
    }

    internal override void load(NotNullDataReader reader)
    {
      IdInforme = reader.GetInt64("IdInforme");
      IdNodo = reader.GetInt64("IdNodo");
      IdNodoTotal = reader.GetInt64("IdNodoTotal");
    }

    public override void write()
    {
      string sql = "insert into net04informestotales(IdInforme,IdNodo,IdNodoTotal) values (" + NumberUtil.toString(IdInforme) + "," + NumberUtil.toString(IdNodo) + "," + NumberUtil.toString(IdNodoTotal) + ")";
      write(sql);
    }

    /// <summary>
    /// Every column is also in the where clause, so the set clause writes back the same values the
    /// row is found by.
    /// </summary>
    public override void update()
    {
      string sql = "update net04informestotales set IdInforme = " + NumberUtil.toString(IdInforme) + ", IdNodo = " + NumberUtil.toString(IdNodo) + ", IdNodoTotal = " + NumberUtil.toString(IdNodoTotal) + " where " + getWhereCondition();
      update(sql);
    }

    public override void delete()
    {
      string sql = "delete from net04informestotales where " + getWhereCondition();
      delete(sql);
    }

    public bool Lock()
    {
      string sql = "select * from net04informestotales where " + getWhereCondition() + " for update nowait";
      return read(sql);
    }

    /// <summary>
    /// All three fields must be set before read, exists, Lock, update or delete, because each one
    /// filters on the full triple.
    /// </summary>
    public string getWhereCondition()
    {
      string sWhere = "IdInforme = " + NumberUtil.toString(IdInforme) + " and IdNodo = " + NumberUtil.toString(IdNodo) + " and IdNodoTotal = " + NumberUtil.toString(IdNodoTotal);
      return sWhere;
    }

    public void setIdInforme(long IdInforme)
    {
      this.IdInforme = IdInforme;
    }

    public void setIdNodo(long IdNodo)
    {
      this.IdNodo = IdNodo;
    }

    public void setIdNodoTotal(long IdNodoTotal)
    {
      this.IdNodoTotal = IdNodoTotal;
    }

    public long getIdInforme()
    {
      return IdInforme;
    }

    public long getIdNodo()
    {
      return IdNodo;
    }

    public long getIdNodoTotal()
    {
      return IdNodoTotal;
    }
  }
  public class Net04InformesTotalesDataBaseContainer : GenericDataBaseContainer
  {
    public Net04InformesTotalesDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
    {
    }

    public override void read()
    {
      string sql = "select * from net04informestotales";
      read(sql);
    }

    /// <summary>
    /// Unlike the other searches, the text is bound as the named parameter :Texto with "%"
    /// appended, and that one parameter serves all three like tests on the id columns. When
    /// searchText is empty, the dictionary is passed to read with no entries.
    /// </summary>
    public void readByDesc(string searchText, int rows)
    {
      string sql = "select * from net04informestotales";
      System.Collections.Generic.Dictionary<string, object> parameters = new System.Collections.Generic.Dictionary<string, object>();
      if (searchText.Length > 0)
      {
        sql = sql + " where IdInforme like :Texto";
        sql = sql + " or IdNodo like :Texto";
        sql = sql + " or IdNodoTotal like :Texto";
        parameters.Add(":Texto", searchText + "%");
      }
      if (rows > 0)
      {
        sql = DBFormatter.selectTopRows(sql, rows);
      }
      read(sql, parameters);
    }

    internal override void load(NotNullDataReader reader)
    {
      while (reader.Read())
      {
        Net04InformesTotalesDataBase element = new Net04InformesTotalesDataBase(dataBaseAccess);
        element.load(reader);
        Add(element);
      }
    }

    public override void truncate()
    {
      string sql = "truncate table net04informestotales";
      truncate(sql);
    }

    /// <summary>
    /// Every link row whose IdNodo is the given node within the report.
    /// </summary>
    internal void readTotales(long idInforme, long idNodo)
    {
      string sql = "select * from net04informestotales where";
      sql = sql + " IdInforme = " + NumberUtil.toString(idInforme);
      sql = sql + " and IdNodo = " + NumberUtil.toString(idNodo);
      read(sql);
    }

    /// <summary>
    /// Links whose IdNodo equals the idNodoTotal argument and whose IdNodoTotal is a 'TOT' node
    /// hanging directly under node 1 of the same report in net04informesestructura. For example,
    /// with children 4 (TOT) and 6 (not TOT) under node 1, only links to 4 are read.
    /// </summary>
    public void readTotalesNivel1AsignadosTotal(long idInforme, long idNodoTotal)
    {
      string sql = "select * from net04informestotales A1";
      sql = sql + " where A1.IdInforme=" + NumberUtil.toString(idInforme);
      sql = sql + " and A1.IdNodo=" + NumberUtil.toString(idNodoTotal) + " and A1.IdNodoTotal in";
      sql += " (select B1.IdNodo from net04informesestructura B1";
      sql = sql + " where B1.idInforme=" + NumberUtil.toString(idInforme) + " and B1.idNodoPadre=1 and TipoNodo='TOT')";
      read(sql);
    }

    public void deleteAll(long idInforme)
    {
      string sql = "delete from net04informestotales";
      sql = sql + " where idInforme = " + NumberUtil.toString(idInforme);
      delete(sql);
    }

    /// <summary>
    /// A narrower variant that drops only the links of one node, leaving the rest of the report
    /// untouched.
    /// </summary>
    public void deleteAll(long idInforme, long idNodo)
    {
      string sql = "delete from net04informestotales";
      sql = sql + " where idInforme = " + NumberUtil.toString(idInforme);
      sql = sql + " and idNodo = " + NumberUtil.toString(idNodo);
      delete(sql);
    }
  }
}
