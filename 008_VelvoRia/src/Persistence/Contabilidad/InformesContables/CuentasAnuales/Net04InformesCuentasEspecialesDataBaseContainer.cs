/*
 * Reads and truncates net04informescuentasespeciales rows, and holds them as
 * Net04InformesCuentasEspecialesDataBase elements. Each method builds a SQL string and passes it
 * to the inherited read, and load turns each returned row into one element sharing this
 * container's dataBaseAccess.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Contabilidad.InformesContables.CuentasAnuales
{

/*
		File:			Net04InformesCuentasEspecialesDataBaseContainer.cs
		Description:	Net04InformesCuentasEspeciales Data Base Container
		Generated on (date):	Monday. June 20, 2005  19:27:14     
*/

  public class Net04InformesCuentasEspecialesDataBaseContainer : GenericDataBaseContainer
  {
  
    public Net04InformesCuentasEspecialesDataBaseContainer(DataBaseAccess dataBaseAccess) : base (dataBaseAccess)
    {
    }

    public override void read()
    {
      string sqlStatement="select * from net04informescuentasespeciales";
      this.read(sqlStatement);
    }
 
    /// <summary>
    /// searchText must not be null, because its Length is read. When it is empty, all rows are
    /// selected.
    /// </summary>
    public void readByDesc(string searchText,int rows)
    {
      string sqlStatement="select * from net04informescuentasespeciales";
      if (searchText.Length>0)
      {
        // A contains match that ignores case and these accents. Both sides are uppercased, then Á,
        // É, Í, Ó, Ú, Ü and Ñ are mapped to A, E, I, O, U, U and N. For example, "cuentá" becomes
        // %CUENTA%.
        sqlStatement = sqlStatement + " where translate(upper(CuentaContable),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)   + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
      }  
      if (rows>0)
      {
        sqlStatement = DBFormatter.selectTopRows(sqlStatement,rows);
      }
      this.read(sqlStatement);
    }
 
    internal override void load(NotNullDataReader reader)
    {
      // One element per row, added in reader order, until Read returns false.
      while (reader.Read())
      {
        Net04InformesCuentasEspecialesDataBase bc = new Net04InformesCuentasEspecialesDataBase(this.dataBaseAccess);
        bc.load(reader);
        Add(bc);
      }
    }

    public override void truncate()
    {
      string sqlStatement = "truncate table net04informescuentasespeciales";
      this.truncate(sqlStatement);
    }
    
    /* Methods */
    
    public void readInforme(long idInforme)
    {
      string sqlStatement = "select * from net04informescuentasespeciales where";
      sqlStatement = sqlStatement +" IdInforme = "+ NumberUtil.toString(idInforme);
      read(sqlStatement);
    }
    
    /// <summary>
    /// Exact match on the account within one report. This is the only filter besides IdInforme.
    /// </summary>
    public void readCuentasYaAsignadas (long IdInforme, string  CuentaContable)  
    {
      string sqlStatement = "select * from net04informescuentasespeciales where";
      sqlStatement = sqlStatement +" IdInforme = "+ NumberUtil.toString(IdInforme);
      sqlStatement = sqlStatement +" and CuentaContable = '" + Converter.fixString(CuentaContable) + "'";
       read(sqlStatement);
    }

  }
} // end of namespace InformesContables.CuentasAnuales
