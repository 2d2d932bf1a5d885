/*
 * Maps rows of the net04informesestructura table, the node tree of a report layout, to objects and
 * back through SQL text built by string concatenation. The element class holds one node. Its
 * setters fill the fields, and those fields then drive the key used by read, exists, Lock, update
 * and delete. The container loads sets of nodes: all of them, one report's nodes, its 'TOT' nodes,
 * or the children of one parent in Orden order. It can delete or truncate them in bulk, and its
 * update writes every loaded node back one by one. Both classes pass the statements to the
 * inherited GenericDataBaseElement and GenericDataBaseContainer helpers.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.Contabilidad.InformesContables.CuentasAnuales
{
  /// <summary>
  /// One node of a report layout, keyed by IdInforme plus IdNodo. IdNodoPadre links it to its
  /// parent node, and Orden places it among its siblings.
  /// </summary>
  public class Net04InformesEstructuraDataBase : GenericDataBaseElement
  {
    private long IdInforme;
    private long IdNodo;
    private long IdNodoPadre;
    private string TipoNodo;
    private int Orden;
    private string Codigo;
    private string Descripcion;
    private string Negrita;
    private string Cursiva;
    private string Subrayado;
    private int TamañoLetra;
    private int SaltoLineas;
    private string SaltoPagina;
    /// <summary>
    /// Held as Totales in code but read from and written to the column named Total.
    /// </summary>
    private string Totales;

    public Net04InformesEstructuraDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
    {
    }

    /// <summary>
    /// Finds the row by the current IdInforme and IdNodo, so setIdInforme and setIdNodo must be
    /// called first. The boolean comes straight from the inherited read.
    /// </summary>
    public bool read()
    {
      string sql = "select * from net04informesestructura where " + getWhereCondition();
      return read(sql);
    }

    public bool exists()
    {
      string sql = "select * from net04informesestructura where " + getWhereCondition();
      return exists(sql);
    }

    /// <summary>
    /// Copies one reader row into the fields by column name. The container calls it once per row
    /// while iterating its own reader.
    /// </summary>
    internal override void load(NotNullDataReader reader)
    {
      IdInforme = reader.GetInt64("IdInforme");
      IdNodo = reader.GetInt64("IdNodo");
      IdNodoPadre = reader.GetInt64("IdNodoPadre");
      TipoNodo = reader.GetString("TipoNodo");
      Orden = reader.GetInt32("Orden");
      Codigo = reader.GetString("Codigo");
      Descripcion = reader.GetString("Descripcion");
      Negrita = reader.GetString("Negrita");
      Cursiva = reader.GetString("Cursiva");
      Subrayado = reader.GetString("Subrayado");
      TamañoLetra = reader.GetInt32("TamañoLetra");
      SaltoLineas = reader.GetInt32("SaltoLineas");
      SaltoPagina = reader.GetString("SaltoPagina");
      Totales = reader.GetString("Total");
    }

    /// <summary>
    /// Inserts all fourteen columns from the current fields. Numbers are formatted with
    /// NumberUtil.toString, and each string goes through Converter.fixString and is placed between
    /// single quotes.
    /// </summary>
    public override void write()
    {
      string sql = "insert into net04informesestructura(IdInforme,IdNodo,IdNodoPadre,TipoNodo,Orden,Codigo,Descripcion,Negrita,Cursiva,Subrayado,TamañoLetra,SaltoLineas,SaltoPagina,Total) values (" + NumberUtil.toString(IdInforme) + "," + NumberUtil.toString(IdNodo) + "," + NumberUtil.toString(IdNodoPadre) + ",'" + Converter.fixString(TipoNodo) + "'," + NumberUtil.toString(Orden) + ",'" + Converter.fixString(Codigo) + "','" + Converter.fixString(Descripcion) + "','" + Converter.fixString(Negrita) + "','" + Converter.fixString(Cursiva) + "','" + Converter.fixString(Subrayado) + "'," + NumberUtil.toString(TamañoLetra) + "," + NumberUtil.toString(SaltoLineas) + ",'" + Converter.fixString(SaltoPagina) + "','" + Converter.fixString(Totales) + "')";
      write(sql);
    }

    /// <summary>
    /// Rewrites every column, key columns included. The where clause is built from the same current
    /// fields, so calling setIdInforme or setIdNodo before update changes which row is matched
    /// rather than re-keying the row that was read.
    /// </summary>
    public override void update()
    {
      string sql = "update net04informesestructura set IdInforme = " + NumberUtil.toString(IdInforme) + ", IdNodo = " + NumberUtil.toString(IdNodo) + ", IdNodoPadre = " + NumberUtil.toString(IdNodoPadre) + ", TipoNodo = '" + Converter.fixString(TipoNodo) + "', Orden = " + NumberUtil.toString(Orden) + ", Codigo = '" + Converter.fixString(Codigo) + "', Descripcion = '" + Converter.fixString(Descripcion) + "', Negrita = '" + Converter.fixString(Negrita) + "', Cursiva = '" + Converter.fixString(Cursiva) + "', Subrayado = '" + Converter.fixString(Subrayado) + "', TamañoLetra = " + NumberUtil.toString(TamañoLetra) + ", SaltoLineas = " + NumberUtil.toString(SaltoLineas) + ", SaltoPagina = '" + Converter.fixString(SaltoPagina) + "', Total = '" + Converter.fixString(Totales) + "' where " + getWhereCondition();
      update(sql);
    }

    public override void delete()
    {
      string sql = "delete from net04informesestructura where " + getWhereCondition();
      delete(sql);
    }

    /// <summary>
    /// Reads the same keyed row with "for update nowait", asking the database to lock it for the
    /// current transaction instead of waiting on another holder. The result is whatever read
    /// returns.
    /// </summary>
    public bool Lock()
    {
      string sql = "select * from net04informesestructura where " + getWhereCondition() + " for update nowait";
      return read(sql);
    }

    public string getWhereCondition()
    {
      string sWhere = "IdInforme = " + NumberUtil.toString(IdInforme) + " and IdNodo = " + NumberUtil.toString(IdNodo);
      return sWhere;
    }

    /// <summary>
    /// Highest IdNodo within one report, read from column alias MAXIMO; for nodes 1, 2 and 5 it
    /// gives 5. The argument shadows the field, so the field's value is not used here.
    /// </summary>
    public long getMaxIdNodoInforme(long IdInforme)
    {
      string sql = "SELECT max(IdNodo) AS MAXIMO FROM Net04InformesEstructura where IdInforme = " + NumberUtil.toString(IdInforme);
      long maximo = readLong(sql, "MAXIMO");
      return maximo;
    }

    /// <summary>
    /// Lowest Orden among the direct children of idNodo in that report; for children with Orden 3,
    /// 1 and 4 it gives 1.
    /// </summary>
    public int getMinOrdenInternoNodoInforme(long IdInforme, long idNodo)
    {
      string sql = "SELECT min(Orden) AS MINIMO FROM Net04InformesEstructura where IdInforme = " + NumberUtil.toString(IdInforme) + " and IdNodoPadre=" + NumberUtil.toString(idNodo);
      int minimo = readInt(sql, "MINIMO");
      return minimo;
    }

    /// <summary>
    /// Highest Orden among the direct children of idNodo; for the same children 3, 1 and 4 it gives
    /// 4.
    /// </summary>
    public int getMaxOrdenInternoNodoInforme(long IdInforme, long idNodo)
    {
      string sql = "SELECT max(Orden) AS MAXIMO FROM Net04InformesEstructura where IdInforme = " + NumberUtil.toString(IdInforme) + " and IdNodoPadre=" + NumberUtil.toString(idNodo);
      int maximo = readInt(sql, "MAXIMO");
      return maximo;
    }

    public void setIdInforme(long IdInforme)
    {
      this.IdInforme = IdInforme;
    }

    public void setIdNodo(long IdNodo)
    {
      this.IdNodo = IdNodo;
    }

    public void setIdNodoPadre(long IdNodoPadre)
    {
      this.IdNodoPadre = IdNodoPadre;
    }

    public void setTipoNodo(string TipoNodo)
    {
      this.TipoNodo = TipoNodo;
    }

    public void setOrden(int Orden)
    {
      this.Orden = Orden;
    }

    public void setCodigo(string Codigo)
    {
      this.Codigo = Codigo;
    }

    public void setDescripcion(string Descripcion)
    {
      this.Descripcion = Descripcion;
    }

    public void setNegrita(string Negrita)
    {
      this.Negrita = Negrita;
    }

    public void setCursiva(string Cursiva)
    {
      this.Cursiva = Cursiva;
    }

    public void setSubrayado(string Subrayado)
    {
      this.Subrayado = Subrayado;
    }

    public void setTamañoLetra(int TamañoLetra)
    {
      this.TamañoLetra = TamañoLetra;
    }

    public void setSaltoLineas(int SaltoLineas)
    {
      this.SaltoLineas = SaltoLineas;
    }

    public void setSaltoPagina(string SaltoPagina)
    {
      this.SaltoPagina = SaltoPagina;
    }

    public void setTotales(string Totales)
    {
      this.Totales = Totales;
    }

    public long getIdInforme()
    {
      return IdInforme;
    }

    public long getIdNodo()
    {
      return IdNodo;
    }

    public long getIdNodoPadre()
    {
      return IdNodoPadre;
    }

    public string getTipoNodo()
    {
      return TipoNodo;
    }

    public int getOrden()
    {
      return Orden;
    }

    public string getCodigo()
    {
      return Codigo;
    }

    public string getDescripcion()
    {
      return Descripcion;
    }

    public string getNegrita()
    {
      return Negrita;
    }

    public string getCursiva()
    {
      return Cursiva;
    }

    public string getSubrayado()
    {
      return Subrayado;
    }

    public int getTamañoLetra()
    {
      return TamañoLetra;
    }

    public int getSaltoLineas()
    {
      return SaltoLineas;
    }

    public string getSaltoPagina()
    {
      return SaltoPagina;
    }

    public string getTotales()
    {
      return Totales;
    }
  }
  /// <summary>
  /// A list of structure nodes filled by the read variants below. Each row becomes its own element
  /// that shares this container's dataBaseAccess.
  /// </summary>
  public class Net04InformesEstructuraDataBaseContainer : GenericDataBaseContainer
  {
    public Net04InformesEstructuraDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
    {
    }

    public override void read()
    {
      string sql = "select * from net04informesestructura";
      read(sql);
    }

    /// <summary>
    /// An empty searchText returns every row. Otherwise the text is a prefix match on Descripcion,
    /// TipoNodo or Codigo. Any rows value of 1 or more wraps the statement with
    /// DBFormatter.selectTopRows, and 0 or less leaves it unlimited.
    /// </summary>
    public void readByDesc(string searchText, int rows)
    {
      string sql = "select * from net04informesestructura";
      if (searchText.Length > 0)
      {
        sql = sql + " where Descripcion like '" + Converter.fixString(searchText) + "%'";
        sql = sql + " or TipoNodo like '" + Converter.fixString(searchText) + "%'";
        sql = sql + " or Codigo like '" + Converter.fixString(searchText) + "%'";
      }
      if (rows > 0)
      {
        sql = DBFormatter.selectTopRows(sql, rows);
      }
      read(sql);
    }

    /// <summary>
    /// Adds elements in the order the reader yields rows, so an "order by" in the query is kept in
    /// the list.
    /// </summary>
    internal override void load(NotNullDataReader reader)
    {
      while (reader.Read())
      {
        Net04InformesEstructuraDataBase element = new Net04InformesEstructuraDataBase(dataBaseAccess);
        element.load(reader);
        Add(element);
      }
    }

    /// <summary>
    /// Empties the whole table, covering every report and not just one.
    /// </summary>
    public override void truncate()
    {
      string sql = "truncate table net04informesestructura";
      truncate(sql);
    }

    public void readNodos(long idInforme)
    {
      string sql = "select * from net04informesestructura";
      sql = sql + " where idInforme = " + NumberUtil.toString(idInforme);
      read(sql);
    }

    /// <summary>
    /// Only nodes whose tipoNodo is exactly 'TOT' within the given report.
    /// </summary>
    public void readNodosTotales(long idInforme)
    {
      string sql = "select * from net04informesestructura";
      sql = sql + " where idInforme = " + NumberUtil.toString(idInforme);
      sql += " and tipoNodo = 'TOT'";
      read(sql);
    }

    /// <summary>
    /// Direct children of one parent, sorted by Orden, so the list comes back in display order.
    /// </summary>
    public void readNodosHijos(long idInforme, long idodoPadre)
    {
      string sql = "select * from net04informesestructura";
      sql = sql + " where idInforme = " + NumberUtil.toString(idInforme);
      sql = sql + " and idNodoPadre = " + NumberUtil.toString(idodoPadre);
      sql += " order by Orden";
      read(sql);
    }

    /// <summary>
    /// Removes the structure rows of one report from this table only. Rows in net04informestotales
    /// for that report need that container's own deleteAll.
    /// </summary>
    public void deleteAll(long idInforme)
    {
      string sql = "delete from net04informesestructura";
      sql = sql + " where idInforme = " + NumberUtil.toString(idInforme);
      delete(sql);
    }

    /// <summary>
    /// Writes back every node held, e.g. after renumbering their Orden.
    /// </summary>
    public void update()
    {
      // Each node builds its own where clause from its key, so one update statement runs per
      // loaded node.
      foreach (Net04InformesEstructuraDataBase nodo in this)
      {
        nodo.update();
      }
    }
  }
}
