/*
 * Reads rows of the facvenanu table into a container of FacVenAnuDataBase elements, and can empty
 * that table. Each query is built as a SQL string and passed to the inherited read, except the
 * grouped query, which runs on the shared dataBaseAccess itself. Full-row results are turned into
 * elements by load, and the six-column grouped result by loadGroup. Text values go through
 * Converter.fixString, and dates through DateUtil.getDateRepresentation, before they are joined
 * into the statement.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Contabilidad
{

/*
		File:			FacVenAnuDataBaseContainer.cs
		Description:	FacVenAnu Data Base Container
		Generated on (date):	Monday. June 20, 2005  19:27:15     
*/

  public class FacVenAnuDataBaseContainer : GenericDataBaseContainer
  {
  
    public FacVenAnuDataBaseContainer(DataBaseAccess dataBaseAccess) : base (dataBaseAccess)
    {
    }

    public override void read()
    {
      string sqlStatement="select * from facvenanu";
      this.read(sqlStatement);
    }
 
    /// <summary>
    /// searchText must not be null, because its Length is read. When it is empty the statement has
    /// no where clause.
    /// </summary>
    public void readByDesc(string searchText,int rows)
    {
      string sqlStatement="select * from facvenanu";
      if (searchText.Length>0)
      {
        // Each of the seven columns gets the same prefix test, joined with or. For example, "001"
        // gives EMIBCOD like '001%' or FVASER like '001%' and so on, so a row matches when any one
        // column starts with the text.
        sqlStatement = sqlStatement + " where EMIBCOD like '" + Converter.fixString(searchText)   +"%'";    
        sqlStatement = sqlStatement + " or FVASER like '" + Converter.fixString(searchText)   +"%'";    
        sqlStatement = sqlStatement + " or FVANRO like '" + Converter.fixString(searchText)   +"%'";    
        sqlStatement = sqlStatement + " or FVACODTC like '" + Converter.fixString(searchText)   +"%'";    
        sqlStatement = sqlStatement + " or FVAESTNRO like '" + Converter.fixString(searchText)   +"%'";    
        sqlStatement = sqlStatement + " or FVAPENRO like '" + Converter.fixString(searchText)   +"%'";    
        sqlStatement = sqlStatement + " or FVAAUT like '" + Converter.fixString(searchText)   +"%'";    
      }  
      // When rows is zero or negative, the statement is left unchanged and has no row limit.
      if (rows>0)
      {
        sqlStatement = DBFormatter.selectTopRows(sqlStatement,rows);
      }
      this.read(sqlStatement);
    }
 
    internal override void load(NotNullDataReader reader)
    {
      // Builds one element per row until Read returns false. Each element gets this container's
      // dataBaseAccess and is added in reader order.
      while (reader.Read())
      {
        FacVenAnuDataBase bc = new FacVenAnuDataBase(this.dataBaseAccess);
        bc.load(reader);
        Add(bc);
      }
    }

    public override void truncate()
    {
      string sqlStatement = "truncate table facvenanu";
      this.truncate(sqlStatement);
    }

    public void readAnulacionesVentasByFilter(string sCodEmpresa, DateTime fechaIni, DateTime fechaFin, bool bSoloSRI, int rows)
    {
      // BETWEEN includes both end dates. The last condition keeps only rows whose FVAFECHAENVSRI
      // is null or equals the representation of DateUtil.NullValueGenexus, so both forms of an
      // unset date are matched.
      string sqlStatement = "SELECT * FROM FACVENANU " + 
                             "WHERE EMIBCOD = '" + Converter.fixString(sCodEmpresa)    + "'" + 
                             " AND FVAFECHA BETWEEN " + DateUtil.getDateRepresentation(fechaIni) + " AND " + DateUtil.getDateRepresentation(fechaFin)             + 
                            " AND (FVAFECHAENVSRI IS NULL OR FVAFECHAENVSRI = " + DateUtil.getDateRepresentation(DateUtil.NullValueGenexus) + ")";
      if (rows > 0)
      {
        sqlStatement = DBFormatter.selectTopRows(sqlStatement, rows);
      }
      this.read(sqlStatement);
    }
    
    public void readAnulacionesGrouped(string sCodEmpresa, DateTime fechaIni, DateTime fechaFin, bool bSoloSRI, int rows)
    {
      // The inner select applies the same company, date and unset-FVAFECHAENVSRI filter as
      // readAnulacionesVentasByFilter. The outer select returns only six columns, sorted on all
      // six, so rows that share type and establishment values come out next to each other.
      string sqlStatement = "SELECT  FVACODTC,  FVAESTNRO,  FVAPENRO,  FVAAUT,  FVAFECHAANULAC, FVANRO FROM ( SELECT * FROM FACVENANU " +
                             "WHERE EMIBCOD = '" + Converter.fixString(sCodEmpresa) + "'" + 
                             " AND FVAFECHA BETWEEN " + DateUtil.getDateRepresentation(fechaIni) + " AND " + DateUtil.getDateRepresentation(fechaFin) +
                            " AND (FVAFECHAENVSRI IS NULL OR FVAFECHAENVSRI = " + DateUtil.getDateRepresentation(DateUtil.NullValueGenexus) + "))" +
                            "ORDER BY FVACODTC,  FVAESTNRO,  FVAPENRO,  FVAAUT,  FVAFECHAANULAC, FVANRO";
      NotNullDataReader reader = null;
      try 
      {
        reader = this.dataBaseAccess.executeQuery(sqlStatement);
        // The six-column result is read through loadGroup, not load, which serves the select *
        // queries.
        this.loadGroup(reader); 
       
      } 
      catch (System.Data.SqlClient.SqlException ex) 
      {
        // Every failure, whatever its type, is rethrown as PersistenceException. The message
        // carries the class name and method tag, and the original exception is kept as the inner
        // exception.
        throw new PersistenceException("Error in class " + this.GetType().Name + "<readAnulacionesGrouped> : " + ex.Message, ex);
      } 
      catch (System.Data.DataException ex) 
      {
        throw new PersistenceException("Error in class " + this.GetType().Name + "<readAnulacionesGrouped>  : " + ex.Message,ex);
      } 
      catch (Exception ex) 
      {
        throw new PersistenceException("Error in class " + this.GetType().Name + "<readAnulacionesGrouped> : " + ex.Message, ex);
      } 
      finally 
      {
        // The reader is closed on both success and failure. It stays null if executeQuery threw,
        // which is why it is checked first.
        if (reader != null)
        {
          reader.Close();
        }
      }
    }
    
    internal void loadGroup(NotNullDataReader reader)
    {
      // Works like load, but fills each element through FacVenAnuDataBase.loadGroup.
      while (reader.Read())
      {
        FacVenAnuDataBase bc = new FacVenAnuDataBase(this.dataBaseAccess);
        bc.loadGroup(reader);
        this.Add(bc);
      }
    }
    
  }
} // end of namespace Contabilidad
