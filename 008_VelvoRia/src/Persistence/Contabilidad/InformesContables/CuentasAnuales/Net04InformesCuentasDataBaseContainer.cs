/*
 * Reads, deletes and truncates net04informescuentas rows and holds them as
 * Net04InformesCuentasDataBase elements. Each method builds a SQL string from its arguments. Reads
 * go through the inherited read, which this class's load override serves by building one element
 * per row. Deletes go through the inherited delete. The queries differ only in their where clause:
 * they filter by report and node, by exact account, by account prefix, by trimmed equality, or by
 * the CtaResultado flag.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Contabilidad.InformesContables.CuentasAnuales
{

/*
		File:			Net04InformesCuentasDataBaseContainer.cs
		Description:	Net04InformesCuentas Data Base Container
		Generated on (date):	Monday. June 20, 2005  19:27:12     
*/

  public class Net04InformesCuentasDataBaseContainer : GenericDataBaseContainer
  {
  
    public Net04InformesCuentasDataBaseContainer(DataBaseAccess dataBaseAccess) : base (dataBaseAccess)
    {
    }

    public override void read()
    {
      string sqlStatement="select * from net04informescuentas";
      this.read(sqlStatement);
    }
 
    /// <summary>
    /// The search is a prefix match on the account code, CuentaContable.
    /// </summary>
    public void readByDesc(string searchText,int rows)
    {
      string sqlStatement="select * from net04informescuentas";
      // searchText must not be null, because its Length is read. When it is empty, no filter is
      // added.
      if (searchText.Length>0)
      {
        sqlStatement = sqlStatement + " where CuentaContable like '" + Converter.fixString(searchText)   +"%'";    
      }  
      // A zero or negative rows value leaves the statement without a row limit.
      if (rows>0)
      {
        sqlStatement = DBFormatter.selectTopRows(sqlStatement,rows);
      }
      this.read(sqlStatement);
    }
 
    internal override void load(NotNullDataReader reader)
    {
      // Adds one element per row, each sharing this container's dataBaseAccess, until Read returns
      // false.
      while (reader.Read())
      {
        Net04InformesCuentasDataBase bc = new Net04InformesCuentasDataBase(this.dataBaseAccess);
        bc.load(reader);
        Add(bc);
      }
    }

    public override void truncate()
    {
      string sqlStatement = "truncate table net04informescuentas";
      this.truncate(sqlStatement);
    }
    
    /* Methods */
    
    public void readCuentas(long idInforme,long idNodo)
    {
      // The where keyword needs the leading space of the next fragment. Both conditions are joined
      // with and.
      string sqlStatement = "select * from net04informescuentas where";
      sqlStatement = sqlStatement +" IdInforme = "+ NumberUtil.toString(idInforme);
      sqlStatement = sqlStatement +" and IdNodo = "+ NumberUtil.toString(idNodo);
       read(sqlStatement);
    }
    
    /// <summary>
    /// Removes every account row of one report, across all of its nodes.
    /// </summary>
    public void deleteAll(long idInforme)
    {
      string sqlStatement = "delete from net04informescuentas";
      sqlStatement = sqlStatement +" where idInforme = "+ NumberUtil.toString(idInforme);
      delete(sqlStatement);
    }

    /// <summary>
    /// Narrows the delete to the account rows of one node within the report.
    /// </summary>
    public void deleteAll(long idInforme, long idNodo)
    {
      string sqlStatement = "delete from net04informescuentas";
      sqlStatement = sqlStatement + " where idInforme = " + NumberUtil.toString(idInforme);
      sqlStatement = sqlStatement + " and idNodo = " + NumberUtil.toString(idNodo);
      delete(sqlStatement);
    }

    public void readCuentasYaAsignadas (long IdInforme, string  CuentaContable)  
    {
      // Exact match on the account code within one report. The result is non-empty when that code
      // is already stored for the report.
      string sqlStatement = "select * from net04informescuentas where";
      sqlStatement = sqlStatement +" IdInforme = "+ NumberUtil.toString(IdInforme);
      sqlStatement = sqlStatement +" and CuentaContable = '" + Converter.fixString(CuentaContable) + "'";
       read(sqlStatement);
    }
    
    public void readCuentasMismoPrefijo (long IdInforme, string  CuentaContable)  
    {
      string sqlStatement = "select * from net04informescuentas where";
      sqlStatement = sqlStatement +" IdInforme = "+ NumberUtil.toString(IdInforme);
      // Finds longer accounts that start with the given code. For example, "11" matches "1101" and
      // "112", but not "11" itself, because the trimmed length must be strictly greater.
      sqlStatement = sqlStatement + " and CuentaContable like '" + Converter.fixString(CuentaContable) + "%'";
      sqlStatement = sqlStatement + " and Length(Trim(CuentaContable)) > Length(Trim('" + Converter.fixString(CuentaContable) + "'))";
      read(sqlStatement);
    }

    public void readCuentasLargoMenorMismoPrefijo (long IdInforme, string  CuentaContable)  
    {
      string sqlStatement = "select * from net04informescuentas where";
      sqlStatement = sqlStatement +" IdInforme = "+ NumberUtil.toString(IdInforme);
      // Trims both sides before comparing, so "11" stored with trailing spaces still equals the
      // argument "11".
      sqlStatement = sqlStatement + " and TRIM(CuentaContable) = TRIM('" + Converter.fixString(CuentaContable) + "')";
      read(sqlStatement);
    }
    
    public void readCuentasConResultado(long IdInforme)
    {
      string sqlStatement = "select * from net04informescuentas where";
      sqlStatement = sqlStatement +" IdInforme = "+ NumberUtil.toString(IdInforme);
      // Keeps only rows whose CtaResultado is exactly the one-character string S.
      sqlStatement += " and CtaResultado = 'S'" ;
      read(sqlStatement);
    }

  }
} // end of namespace InformesContables.CuentasAnuales
