/*
 * Reads and truncates net04informes rows, and holds them as Net04InformesDataBase elements. Plain
 * lists and searches go through the inherited read, and load builds one element per row. The two
 * search methods that join MaeCuSec or Empresas instead run their query on dataBaseAccess and
 * build each element with setters. Those methods copy only the selected columns, which is how
 * MaCuDsc is filled. Text arguments pass through Converter.fixString before being placed in the
 * statement.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Contabilidad.InformesContables.CuentasAnuales
{

/*
		File:			Net04InformesDataBaseContainer.cs
		Description:	Net04Informes Data Base Container
		Generated on (date):	Monday. June 20, 2005  19:27:11     
*/

  public class Net04InformesDataBaseContainer : GenericDataBaseContainer
  {
  
    public Net04InformesDataBaseContainer(DataBaseAccess dataBaseAccess) : base (dataBaseAccess)
    {
    }

    public override void read()
    {
      string sqlStatement="select * from net04informes";
      this.read(sqlStatement);
    }
 
    /// <summary>
    /// searchText must not be null, because its Length is read. An empty value skips the where
    /// clause but keeps the ordering.
    /// </summary>
    public void readByDesc(string searchText,int rows)
    {
      string sqlStatement="select * from net04informes";
      if (searchText.Length>0)
      {
        // A prefix match on any of the three columns, joined with or.
        sqlStatement = sqlStatement + " where TipoInforme like '" + Converter.fixString(searchText)   +"%'";    
        sqlStatement = sqlStatement + " or Descripcion like '" + Converter.fixString(searchText)   +"%'";    
        sqlStatement = sqlStatement + " or MaestroCuentas like '" + Converter.fixString(searchText)   +"%'";    
      }  
      // The order by is appended before the row limit, so DBFormatter.selectTopRows receives the
      // ordered statement.
      sqlStatement = sqlStatement + " order by IdInforme";  

      if (rows>0)
      {
        sqlStatement = DBFormatter.selectTopRows(sqlStatement,rows);
      }
      this.read(sqlStatement);
    }
 
    internal override void load(NotNullDataReader reader)
    {
      // Adds one element per row until Read returns false. Each element shares this container's
      // dataBaseAccess.
      while (reader.Read())
      {
        Net04InformesDataBase bc = new Net04InformesDataBase(this.dataBaseAccess);
        bc.load(reader);
        Add(bc);
      }
    }

    public override void truncate()
    {
      string sqlStatement = "truncate table net04informes";
      this.truncate(sqlStatement);
    }
    
    /* Methods */
    
    public void readInformes(string searchText)
    {
      // The inner query joins each report to its MaeCuSec entry on MaestroCuentas = MaCuCod and
      // orders by IdInforme. The outer filter is an accent- and case-insensitive contains match on
      // four columns. An empty searchText gives %%, which matches every non-null value.
      string sqlStatement =  " SELECT IdInforme,Descripcion,TipoInforme,MaestroCuentas,MacuDsc FROM ( " + 
	"SELECT IdInforme,Descripcion,TipoInforme,MaestroCuentas,MacuDsc " + 
	"FROM Net04Informes INNER JOIN MaeCuSec " + 
	"ON (Net04Informes.MaestroCuentas = MaeCuSec.MaCuCod) " + 
	"ORDER BY IdInforme ) " + 
	"WHERE translate(upper(Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)   + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" + 
	" or translate(upper(TipoInforme),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)   + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" + 
	" or translate(upper(MaestroCuentas),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)   + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" + 
	" or translate(upper(MacuDsc),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)   + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

      NotNullDataReader reader = null;
      try 
      {
        reader = this.dataBaseAccess.executeQuery(sqlStatement);
        // Columnas is not selected, so these elements keep its default of 0. MaCuDsc is set here,
        // which load never does.
        while (reader.Read())
        {
          Net04InformesDataBase bc;
          bc = new Net04InformesDataBase(dataBaseAccess);
          bc.setIdInforme(reader.GetInt64("IdInforme"));
          bc.setDescripcion(reader.GetString("Descripcion"));
          bc.setTipoInforme(reader.GetString("TipoInforme"));
          bc.setMaestroCuentas(reader.GetString("MaestroCuentas"));
          bc.setMaCuDsc(reader.GetString("MaCuDsc"));
          Add(bc);
        }
      }
      catch (Exception ex) 
      {
        // Any failure becomes a PersistenceException that keeps the original as inner exception.
        // The finally block closes the reader.
        throw new PersistenceException("Error in class " + this.GetType().Name + "<readInformes> : " + ex.Message, ex);
      } 
      finally 
      {
        if (reader != null)
        {
          reader.Close();
        }
      }
    }
    public void readInformesByEmpresa(string sEmibcod, string searchText)
    {
      // Joins Empresas on MaestroCuentas = MaCuCod and keeps only the given EMIBCOD. It then
      // applies the same accent-insensitive contains filter as readInformes, but to three columns,
      // leaving out MacuDsc.
      string sqlStatement =  " SELECT IdInforme,Descripcion,TipoInforme,MaestroCuentas FROM ( " + 
	"SELECT IdInforme,Descripcion,TipoInforme,MaestroCuentas " + 
	"FROM Net04Informes INNER JOIN Empresas " + 
	"ON (Net04Informes.MaestroCuentas = Empresas.MaCuCod) " + "WHERE EMIBCOD = '" + Converter.fixString(sEmibcod) + "' " + 
	"ORDER BY IdInforme ) " + 
	"WHERE translate(upper(Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)   + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" + 
	" or translate(upper(TipoInforme),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)   + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" + 
	" or translate(upper(MaestroCuentas),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)   + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

      NotNullDataReader reader = null;
      try 
      {
        reader = this.dataBaseAccess.executeQuery(sqlStatement);
        while (reader.Read())
        {
          // Only IdInforme, Descripcion and TipoInforme are copied into each element.
          Net04InformesDataBase bc;
          bc = new Net04InformesDataBase(dataBaseAccess);
          bc.setIdInforme(reader.GetInt64("IdInforme"));
          bc.setDescripcion(reader.GetString("Descripcion"));
          bc.setTipoInforme(reader.GetString("TipoInforme"));
          Add(bc);
        }
      }
      catch (Exception ex) 
      {
        // Failures are wrapped the same way as in readInformes, and the reader is closed in
        // finally.
        throw new PersistenceException("Error in class " + this.GetType().Name + "<readInformesByEmpresa> : " + ex.Message, ex);
      } 
      finally 
      {
        if (reader != null)
        {
          reader.Close();
        }
      }
    }

    public void readInformes(long idInforme, string sEmibCod)
    {
      // select * over the join also returns the Empresas columns. load reads its five columns by
      // name, so the extra columns are ignored.
      string sqlStatement = "SELECT * FROM Net04Informes INNER JOIN Empresas " + "ON (Net04Informes.MaestroCuentas = Empresas.MaCuCod) ";
       // The result is at most the report with this id, and only when its account master belongs
       // to the company given by sEmibCod.
       sqlStatement = sqlStatement + "WHERE IdInforme = " + NumberUtil.toString(idInforme) + 
		" AND EMIBCOD = '" + Converter.fixString(sEmibCod) + "'";
       read(sqlStatement);
    }

  }
} // end of namespace InformesContables.CuentasAnuales
