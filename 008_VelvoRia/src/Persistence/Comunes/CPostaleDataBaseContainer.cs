/*
 * Builds SQL text for the cpostale table, alone or joined with PROVINCI and PAIS, and runs it
 * either through the inherited container helpers or directly through dataBaseAccess. The read
 * overloads and readPagination hand their finished text to inherited read methods, and the load
 * override turns each result row into a CPostaleDataBase that is added to this container. The
 * methods that return List<string[]> instead open a NotNullDataReader themselves, copy each row
 * into an eight-slot string array, close the reader in finally and wrap any exception in
 * PersistenceException. Text searches uppercase both sides of each like and pass them through
 * translate with the same two lists, so the accented capitals Á É Í Ó Ú Ü and Ñ compare as plain A
 * E I O U U N. Several count methods repeat the where clause of a matching read method, so the two
 * must change together.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.Comunes 
{
  /// <summary>
  /// Contenedor de objetos de tipo CPostale
  /// </summary>
  public class CPostaleDataBaseContainer : GenericDataBaseContainer 
  {

    #region Constructors

    /// <summary>
    /// Constructor por defecto
    /// </summary>
    /// <param name="dataBaseAccess">Objeto para acceso a base de datos</param>
    public CPostaleDataBaseContainer(DataBaseAccess dataBaseAccess) : base (dataBaseAccess)
    {
    }

    #endregion


    #region Public

    #region read


    /// <summary>
    /// Lectura de todos los registros CPostale
    /// </summary>
    public override void read() 
	{
      // Reads every row of cpostale, with no where clause, no order and no row limit.
      string selectText = "select * from cpostale";

      read(selectText);
	}

    /// <summary>
    /// Lectura de los códigos postales por descripción
    /// </summary>
    /// <param name="searchText">Texto a buscar</param>
    /// <param name="rows">Registros a devolver</param>
    public void readByDesc(string searchText, int rows)
    {
      // Starts from the whole table. The where clause is added only for a non-empty searchText, so
      // an empty string returns every row, ordered by CPOSACOD. searchText must not be null,
      // because its Length is read first.
      string selectText = "select * from cpostale";

      if (searchText.Length > 0)
      {
        // Three ORed likes test CPOSPOB, CPOSREG and CPOSACOD. The % on each side makes each one a
        // contains match. Uppercasing and translate run on both sides, so a search typed as
        // 'ávila' becomes '%AVILA%' and matches a stored 'ÁVILA', which folds to 'AVILA'.
        selectText += " where translate(upper(CPOSPOB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        selectText += " or translate(upper(CPOSREG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        selectText += " or translate(upper(CPOSACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
      }

      // The order by is appended before the optional row limit, so DBFormatter.selectTopRows
      // always receives a query that is already ordered.
      selectText += " order by CPOSACOD";

      // A positive rows passes the text through DBFormatter.selectTopRows with that count. Zero or
      // a negative value leaves the text unchanged.
      if (rows > 0)
      {
        selectText = DBFormatter.selectTopRows(selectText, rows);
      }

      read(selectText);
    }

    /// <summary>
    /// Lectura de los códigos postales por filtro
    /// </summary>
    /// <param name="filter">Filtro de texto</param>
    /// <param name="rows">Registros a retornar</param>
    public void readByFilter(string filter, int rows)
    {
      // Unlike readByDesc, this overload adds no order by. An empty filter reads the whole table,
      // limited only by rows. filter must not be null.
      string selectText = "select * from cpostale";

      if (filter.Length > 0)
      {
        long codPos;

        // A filter that parses as a whole number after trimming adds an exact CPOSCOD match, ORed
        // with the text searches. Example: ' 28001 ' trims to 28001 and yields 'where CPOSCOD =
        // ... or translate(...)'. 'Vigo' fails to parse, so only ' where ' is added before the
        // likes.
        if (Int64.TryParse(filter.Trim(), out codPos))
        {
          selectText += " where CPOSCOD = " + NumberUtil.toString(codPos) + " or ";
        }
        else
        {
          selectText += " where ";
        }

        // The likes use the untrimmed filter, so any surrounding spaces stay inside the %...%
        // pattern. Besides the three columns that readByDesc searches, this overload also searches
        // REGICOD.
        selectText += " translate(upper(CPOSPOB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        selectText += " or translate(upper(REGICOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        selectText += " or translate(upper(CPOSREG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        selectText += " or translate(upper(CPOSACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
      }

      // Same optional row limit as readByDesc, applied to the unordered text.
      if (rows > 0)
      {
        selectText = DBFormatter.selectTopRows(selectText, rows);
      }

      read(selectText);
    }

    /// <summary>
    /// Lectura de los códigos postales por filtro
    /// </summary>
    /// <param name="codpostal">Código postal</param>
    /// <param name="filter">Filtro de texto</param>
    /// <param name="rows">Registros a retornar</param>
    public void readByFilter(string codpostal, string filter, int rows)
    {
      // Rows whose CPOSACOD equals codpostal exactly are always included. With an empty filter,
      // that equality is the whole where clause. Every condition added below is ORed, so a
      // non-empty filter widens the result rather than narrowing it.
      string selectText = "select * from cpostale where CPOSACOD = '" + Converter.fixString(codpostal) + "'" ;

      if (filter.Length > 0)
      {
        selectText += " or translate(upper(CPOSPOB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        selectText += " or translate(upper(REGICOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        selectText += " or translate(upper(CPOSREG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        selectText += " or translate(upper(CPOSACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
      }

      // The optional row limit is applied last, as in the other read overloads.
      if (rows > 0)
      {
        selectText = DBFormatter.selectTopRows(selectText, rows);
      }

      read(selectText);
    }


	  /// <summary>
    /// Carga los datos de los objetos leídos en el contenedor
    /// </summary>
    /// <param name="reader">Lector de datos</param>
    internal override void load(NotNullDataReader reader)
    {
      // Each Read advances to the next row before a new CPostaleDataBase loads its columns from
      // the same reader. One entity is created and added per row, in the order the query returned
      // them. Every entity receives this container's dataBaseAccess.
      while (reader.Read())
      {
        CPostaleDataBase database = new CPostaleDataBase(dataBaseAccess);
        database.load(reader);

        Add(database);
      }
    }

    #endregion

    #region truncate

    /// <summary>
    /// Elimina el contenido CPostaleDataBase de la base de datos
    /// </summary>
    public override void truncate() 
	  {
      // Empties cpostale completely through the inherited truncate. No condition limits which rows
      // go.
      string deleteText = "truncate table cpostale";

      truncate(deleteText);
	  }

    #endregion

    #region Consultas


    /// <summary>
    /// Método para obtener el siguiente identificador de código postal
    /// </summary>
    /// <returns>Siguiente CPOSCOD</returns>
    public int getCodigoPostalSec()
    {
      // Declared outside the try so the finally block can close whatever reader executeQuery
      // returned, even when reading throws.
      NotNullDataReader reader = null;

      // Starts at 1 and is replaced by the value of each row read. It stays 1 only if the query
      // returns no row at all.
      int siguiente = 1;

      try
      {
        // The database computes the next code as the largest CPOSCOD plus one. Example: with codes
        // 1, 2 and 7 stored, it yields 8, not the first free value 3.
        string selecText = "Select Max(CPOSCOD) + 1 From cpostale ";

        reader = dataBaseAccess.executeQuery(selecText);

        // The aggregate is expected to give a single row. The loop keeps the value of the last row
        // read.
        while (reader.Read())
        {
          siguiente = reader.GetInt32(0);
        }
      }
      catch (System.Data.SqlClient.SqlException oException)
      {
        // All three catch branches wrap the exception in PersistenceException, using a message
        // with the class name and the original message, and keep the original as the inner
        // exception.
        throw new PersistenceException("Error en clase" + GetType().Name + " <getCodigoPostalSec> : " + oException.Message, oException);
      }
      catch (System.Data.DataException oException)
      {
        throw new PersistenceException("Error en clase" + GetType().Name + " <getCodigoPostalSec> : " + oException.Message, oException);
      }
      catch (System.Exception oException)
      {
        throw new PersistenceException("Error en clase" + GetType().Name + "<getCodigoPostalSec> : " + oException.Message, oException);
      }
      finally
      {
        // Runs on success and on failure, so the reader is closed before the value is returned or
        // the wrapped exception propagates.
        if (reader != null)
        {
          reader.Close();
        }
      }

      return siguiente;
    }


    /// <summary>
    /// Counts rows whose CPOSACOD equals the given code exactly, with no case or accent folding. A
    /// result above zero means that code is already stored. It follows the same reader, catch and
    /// close pattern as getCodigoPostalSec and returns 0 when no row is read.
    /// </summary>
    public int getCodigoPostalCount(string CPOSACOD)
    {
      NotNullDataReader reader = null;

      int count = 0;

      try
      {
        string selecText = "select count(*) from cpostale " + 
                           " where CPOSACOD = '" + Converter.fixString(CPOSACOD) + "'";
                           

        reader = dataBaseAccess.executeQuery(selecText);

        while (reader.Read())
        {
          count = reader.GetInt32(0);
        }
      }
      catch (System.Data.SqlClient.SqlException oException)
      {
        throw new PersistenceException("Error en clase" + GetType().Name + " <getCodigoPostalSec> : " + oException.Message, oException);
      }
      catch (System.Data.DataException oException)
      {
        throw new PersistenceException("Error en clase" + GetType().Name + " <getCodigoPostalSec> : " + oException.Message, oException);
      }
      catch (System.Exception oException)
      {
        throw new PersistenceException("Error en clase" + GetType().Name + "<getCodigoPostalSec> : " + oException.Message, oException);
      }
      finally
      {
        if (reader != null)
        {
          reader.Close();
        }
      }

      return count;
    }

    /// <summary>
    /// Restricts results to one province by REGICOD, then optionally narrows them by text over
    /// CPOSPOB and CPOSACOD, with an optional row limit. filter must not be null.
    /// </summary>
    public void readByProvincia(long provincia, string filter, int rows)
    {
      string selectText = "select * from cpostale";

      // provincia is a long, so it is concatenated as its numeric text without quotes.
      selectText += " WHERE REGICOD=" + provincia;

      if (filter.Length > 0)
      {
        // The parenthesis opened here and closed on the next line groups the two likes, giving
        // 'REGICOD = p and (A or B)'. Without it, AND would bind tighter than OR, and a CPOSACOD
        // match from any province would be returned.
        selectText += " and (translate(upper(CPOSPOB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        selectText += " or translate(upper(CPOSACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) ";
      }

      // The limit is applied to the unordered, province-filtered text.
      if (rows > 0)
      {
        selectText = DBFormatter.selectTopRows(selectText, rows);
      }

      read(selectText);
    }

    /// <summary>
    /// Metodo de conteo por filtro
    /// </summary>
    /// <param name="provincia">provincia:long</param>
    /// <param name="searchText"> filter:String</param>
    /// <returns>Número de registros</returns>
    public int count(long provincia, string searchText)
    {
      // Builds the same where clause that readPagination builds for the same provincia and
      // searchText. This keeps the total equal to the number of rows that can be paged through.
      // Change both methods together.
      string selectText = "select count(*) as total from cpostale ";

      selectText += " where REGICOD=" + provincia;

      if (searchText.Length > 0)
      {
        selectText += " and (translate(upper(CPOSPOB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        selectText += " or translate(upper(CPOSREG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        selectText += " or translate(upper(CPOSACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
      }

      // readInt reads the value of the column aliased as 'total' in the select above.
      return readInt(selectText, "total");
    }

    /// <summary>
    /// Metodo de lectura por filtro
    /// </summary>
    /// <param name="provincia">provincia:long</param>
    /// <param name="searchText"> filter:String</param>
    public void readPagination(long provincia,string searchText, int begin, int end)
	  {
		  // Same province restriction and grouped text filter as count, over CPOSPOB, CPOSREG and
		  // CPOSACOD.
		  string selectText = "select * from cpostale ";

      selectText += " where REGICOD=" + provincia;

      if (searchText.Length > 0)
      {
        selectText += " and (translate(upper(CPOSPOB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        selectText += " or translate(upper(CPOSREG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        selectText += " or translate(upper(CPOSACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
      }

      // Ordering by CPOSACOD is appended after the filter. The full text then goes to the
      // inherited readPagination together with begin and end.
      selectText += " order by CPOSACOD ";

		  readPagination(selectText, begin, end);
	  }    

    /// <summary>
    /// Obtener el numero de códigos postales de la paginacion
    /// </summary>
    /// <param name="searchText">Texto a buscar</param>
    /// <param name="pais">Pais del codigo postal</param>
    /// <param name="tipo">Tipo de busqueda, Codigo Postal o Poblacion</param>
    /// <param name="provincia">Provincia del codigo postal</param>
    /// <returns>Número de registros</returns>
    public int countCodigosPostalesInfoPaginacion(string searchText, string tipo, string pais, long provincia)
    {
      // Only the select list is fixed here. The from and where clauses come from the tipo branch,
      // and each branch repeats the where clause of the same tipo in
      // readCodigosPostalesInfoPaginacion, so counts and pages agree. A tipo other than the four
      // case labels appends nothing.
      string selectText = "select count(*) as total ";

      switch (tipo)
      {
        case ("CodigoPostal"):

          // CodigoPostal joins PAIS, PROVINCI and CPOSTALE, keeps only rows with a CPOSACOD, and
          // matches searchText against six columns across the three tables. pais and provincia are
          // not used in this branch.
          selectText += "from PAIS INNER JOIN PROVINCI ON (PAIS.PAISCOD = PROVINCI.PAISCOD) INNER JOIN CPOSTALE ON (PROVINCI.REGICOD = CPOSTALE.REGICOD) where ";
          selectText += "not (CPOSTALE.CPOSACOD is null) and ";
          selectText +=
              "(translate(upper(CPOSTALE.CPOSACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(CPOSTALE.CPOSPOB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PROVINCI.REGIACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PROVINCI.REGIDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PAIS.PAISCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PAIS.PAISNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) ";

          break;

        case ("Poblacion"):

          selectText += "from PAIS INNER JOIN PROVINCI ON (PAIS.PAISCOD = PROVINCI.PAISCOD) INNER JOIN CPOSTALE ON (PROVINCI.REGICOD = CPOSTALE.REGICOD) where ";
          selectText += "not (CPOSTALE.CPOSPOB is null) and ";

          // Poblacion adds a province filter only for a positive provincia, and a country filter
          // only for a non-null, non-empty pais. Each filter ends in 'and ' so the grouped likes
          // can follow. With provincia 0 and pais null, only the null check and the likes remain.
          if (provincia > 0)
          {
            selectText += "(PROVINCI.REGICOD = " + NumberUtil.toString(provincia) + ") and ";
          }
          if (!string.IsNullOrEmpty(pais))
          {
            selectText += "(PAIS.PAISCOD = '" + Converter.fixString(pais) + "') and ";
          }

          selectText +=
              "(translate(upper(CPOSTALE.CPOSACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(CPOSTALE.CPOSPOB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PROVINCI.REGIACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PROVINCI.REGIDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PAIS.PAISCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PAIS.PAISNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) ";

          break;

        case ("Provincia"):

          // Provincia counts provinces, not postal codes. CPOSTALE is not joined here, so each
          // matching PROVINCI row counts once.
          selectText += "from PAIS INNER JOIN PROVINCI ON (PAIS.PAISCOD = PROVINCI.PAISCOD) where ";
          selectText += "not (PROVINCI.REGIDEN is null) and ";

          if (!string.IsNullOrEmpty(pais))
          {
            selectText += "(PAIS.PAISCOD = '" + Converter.fixString(pais) + "') and ";
          }
		  
		  // The likes cover only province and country columns, because no postal-code table is
		  // joined in this branch.
		  selectText +=
              "(translate(upper(PROVINCI.REGIACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PROVINCI.REGIDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PAIS.PAISCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PAIS.PAISNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) ";

          break;

        case ("Pais"):

          // Pais reads PAIS alone and matches searchText against the country code or name. pais
          // and provincia are ignored.
          selectText += "from PAIS where ";

          selectText +=
              "translate(upper(PAIS.PAISCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PAIS.PAISNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') ";

          break;

      }
      return readInt(selectText, "total");

    }

    /// <summary>
    /// Returns matches as eight-string arrays instead of filling the container. The slots are
    /// CPOSCOD, CPOSACOD, CPOSPOB, REGICOD, REGIACOD, REGIDEN, PAISCOD and PAISNOM. All four
    /// arguments must be non-null, since each one's Length is read.
    /// </summary>
    public List<string[]> readByFilter(string codPostal, string poblacion, string provincia, string pais)
    {
      NotNullDataReader reader = null;

      try
      {
        string selectText = "select CPOSTALE.CPOSCOD, CPOSTALE.CPOSACOD, CPOSTALE.CPOSPOB, PROVINCI.REGICOD, PROVINCI.REGIACOD, PROVINCI.REGIDEN, PAIS.PAISCOD, PAIS.PAISNOM from PAIS INNER JOIN PROVINCI ON (PAIS.PAISCOD = PROVINCI.PAISCOD) INNER JOIN CPOSTALE ON (PROVINCI.REGICOD = CPOSTALE.REGICOD) where ";

        // This prefix ends in 'and ', so a condition must follow it. One of the criteria below, or
        // the 1=1 fallback, supplies it.
        selectText += "not (CPOSTALE.CPOSACOD is null) and ";

        if (codPostal.Length > 0)
        {
          selectText += "translate(upper(CPOSTALE.CPOSACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(codPostal) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') ";
        }

        // Each later criterion is preceded by ' or ' only when an earlier one was added, so no
        // connector is left dangling. Example: an empty codPostal with non-empty poblacion and
        // provincia gives the CPOSPOB like, then ' or ', then the REGIDEN like.
        if (poblacion.Length > 0)
        {
          if (codPostal.Length > 0)
          {
            selectText += " or ";
          }
          selectText += "translate(upper(CPOSTALE.CPOSPOB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(poblacion) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') ";
        }

        if (provincia.Length > 0)
        {
          if (codPostal.Length > 0 || poblacion.Length > 0)
          {
            selectText += " or ";
          }
          selectText += "translate(upper(PROVINCI.REGIDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(provincia) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') ";
        }

        if (pais.Length > 0)
        {
          if (codPostal.Length > 0 || poblacion.Length > 0 || provincia.Length > 0)
          {
            selectText += " or ";
          }
          selectText += "translate(upper(PAIS.PAISNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(pais) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') ";
        }

        // When all four arguments are empty, 1=1 completes the trailing 'and '. Every joined row
        // with a CPOSACOD is then returned.
        if (codPostal.Length == 0 && poblacion.Length == 0 && provincia.Length == 0 && pais.Length == 0)
        {
          selectText += "1=1 ";
        }

        reader = dataBaseAccess.executeQuery(selectText, false);

        List<string[]> cpInfo = new List<string[]>();
        while (reader.Read())
        {
          // The GetInt64 values are converted with ToString so that the whole row fits in one
          // string array.
          cpInfo.Add(new string[]{reader.GetInt64("CPOSCOD").ToString(), reader.GetString("CPOSACOD"), reader.GetString("CPOSPOB"),
                                  reader.GetInt64("REGICOD").ToString(),reader.GetString("REGIACOD"), reader.GetString("REGIDEN"), 
                                  reader.GetString("PAISCOD"), reader.GetString("PAISNOM")});
        }

        return cpInfo;
      }
      catch (Exception oException)
      {
          // Any failure, including one while building or reading, is rethrown as
          // PersistenceException with the original as the inner exception.
          throw new PersistenceException("Error in class " + GetType().Name + "<readByFilter> : " + oException.Message, oException);
      }
      finally
      {
          // The reader is closed in finally, so it is also closed after the list has been
          // returned.
          if (reader != null)
          {
              reader.Close();
          }
      }
    }


    /// <summary>
    /// Lectura de los códigos postales de la paginacion
    /// </summary>
    /// <param name="searchText">Texto a buscar</param>
    /// <param name="pais">Pais del codigo postal</param>
    /// <param name="tipo">Tipo de busqueda, Codigo Postal o Poblacion</param>
    /// <param name="provincia">Provincia del codigo postal</param>
    /// <param name="begin">Begin de datos a recoger</param>
    /// <param name="end">End de datos a recoger</param>
    public List<string[]> readCodigosPostalesInfoPaginacion(string searchText, string tipo, string pais, long provincia, int begin, int end)
    {
      // Declared outside the try so the finally block can close it whether or not the query ran.
      NotNullDataReader reader = null;

      try
      {  
        // Starts empty, and only the matching tipo branch fills it. The same tipo then drives the
        // row-shaping switch after the query.
        string selectText = string.Empty;

        switch (tipo)
        {
          case ("CodigoPostal"):

            // CodigoPostal and Poblacion select all eight columns from the three-table join. They
            // order by country name, province name, town and postal code, so pages follow that
            // order.
            selectText += "select CPOSTALE.CPOSCOD, CPOSTALE.CPOSACOD, CPOSTALE.CPOSPOB, PROVINCI.REGICOD, PROVINCI.REGIACOD, PROVINCI.REGIDEN, PAIS.PAISCOD, PAIS.PAISNOM from PAIS INNER JOIN PROVINCI ON (PAIS.PAISCOD = PROVINCI.PAISCOD) INNER JOIN CPOSTALE ON (PROVINCI.REGICOD = CPOSTALE.REGICOD) where ";
            selectText += "not (CPOSTALE.CPOSACOD is null) and ";
            selectText +=
                "(translate(upper(CPOSTALE.CPOSACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + 
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
                "translate(upper(CPOSTALE.CPOSPOB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + 
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " + 
                "translate(upper(PROVINCI.REGIACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + 
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " + 
                "translate(upper(PROVINCI.REGIDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + 
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " + 
                "translate(upper(PAIS.PAISCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + 
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " + 
                "translate(upper(PAIS.PAISNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + 
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) ORDER BY PAIS.PAISNOM, PROVINCI.REGIDEN, CPOSTALE.CPOSPOB, CPOSTALE.CPOSACOD";

            break;

          case ("Poblacion"):

            selectText += "select CPOSTALE.CPOSCOD, CPOSTALE.CPOSACOD, CPOSTALE.CPOSPOB, PROVINCI.REGICOD, PROVINCI.REGIACOD, PROVINCI.REGIDEN, PAIS.PAISCOD, PAIS.PAISNOM from PAIS INNER JOIN PROVINCI ON (PAIS.PAISCOD = PROVINCI.PAISCOD) INNER JOIN CPOSTALE ON (PROVINCI.REGICOD = CPOSTALE.REGICOD) where ";
            selectText += "not (CPOSTALE.CPOSPOB is null) and ";

            // The province and country filters are optional and appended in the same order as in
            // countCodigosPostalesInfoPaginacion.
            if (provincia > 0)
            {
              selectText += "(PROVINCI.REGICOD = " + NumberUtil.toString(provincia) + ") and ";
            }
            if (!string.IsNullOrEmpty(pais))
            {
              selectText += "(PAIS.PAISCOD = '" + Converter.fixString(pais) + "') and ";
            }

            selectText +=
                "(translate(upper(CPOSTALE.CPOSACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + 
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
                "translate(upper(CPOSTALE.CPOSPOB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + 
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " + 
                "translate(upper(PROVINCI.REGIACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + 
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " + 
                "translate(upper(PROVINCI.REGIDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + 
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " + 
                "translate(upper(PAIS.PAISCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + 
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " + 
                "translate(upper(PAIS.PAISNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + 
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) ORDER BY PAIS.PAISNOM, PROVINCI.REGIDEN, CPOSTALE.CPOSPOB, CPOSTALE.CPOSACOD";

            break;

          case ("Provincia"):

            // Provincia selects only province and country columns, one row per province, ordered
            // by country name and then province name.
            selectText += "select PROVINCI.REGICOD, PROVINCI.REGIACOD, PROVINCI.REGIDEN, PAIS.PAISCOD, PAIS.PAISNOM from PAIS INNER JOIN PROVINCI ON (PAIS.PAISCOD = PROVINCI.PAISCOD) where ";
            selectText += "not (PROVINCI.REGIDEN is null) and ";

            if (!string.IsNullOrEmpty(pais))
            {
              selectText += "(PAIS.PAISCOD = '" + Converter.fixString(pais) + "') and ";
            }

            selectText +=
                "(translate(upper(PROVINCI.REGIACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + 
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
                "translate(upper(PROVINCI.REGIDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + 
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " + 
                "translate(upper(PAIS.PAISCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + 
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " + 
                "translate(upper(PAIS.PAISNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + 
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) ORDER BY PAIS.PAISNOM, PROVINCI.REGIDEN";

            break;

          case ("Pais"):

            // Pais selects only the country code and name from PAIS, ordered by name.
            selectText += "select PAIS.PAISCOD, PAIS.PAISNOM from PAIS where ";

            selectText +=
                "translate(upper(PAIS.PAISCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
                "translate(upper(PAIS.PAISNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') ORDER BY PAIS.PAISNOM";

            break;

        }

        // The ordered text is handed to DBFormatter.selectPaginationRows with begin and end, and
        // the result is what runs.
        reader = dataBaseAccess.executeQuery(DBFormatter.selectPaginationRows(selectText, begin, end));

        List<string[]> cpInfo = new List<string[]>();

        // A second switch on tipo shapes each row into the fixed eight-slot layout. This is needed
        // because the Provincia and Pais queries return fewer columns, so their readers cannot be
        // asked for CPOSCOD or the other postal-code columns.
        switch (tipo)
        {
          case ("CodigoPostal"):

            while (reader.Read())
            {
              cpInfo.Add(new string[] { reader.GetInt64("CPOSCOD").ToString(), reader.GetString("CPOSACOD"), reader.GetString("CPOSPOB"),
                                  reader.GetInt64("REGICOD").ToString(),reader.GetString("REGIACOD"), reader.GetString("REGIDEN"), 
                                  reader.GetString("PAISCOD"), reader.GetString("PAISNOM")});
            }

            break;

          case ("Poblacion"):

            while (reader.Read())
            {
              cpInfo.Add(new string[] { reader.GetInt64("CPOSCOD").ToString(), reader.GetString("CPOSACOD"), reader.GetString("CPOSPOB"),
                                  reader.GetInt64("REGICOD").ToString(),reader.GetString("REGIACOD"), reader.GetString("REGIDEN"), 
                                  reader.GetString("PAISCOD"), reader.GetString("PAISNOM")});
            }

            break;

          case ("Provincia"):

            while (reader.Read())
            {
              // The postal-code slots are filled with '0' and empty strings, so callers can index
              // the same layout. Indexes 3 to 7 carry the province and country values.
              cpInfo.Add(new string[] { "0", string.Empty, string.Empty,
                                  reader.GetInt64("REGICOD").ToString(),reader.GetString("REGIACOD"), reader.GetString("REGIDEN"), 
                                  reader.GetString("PAISCOD"), reader.GetString("PAISNOM")});
            }

            break;


          case ("Pais"):

            while (reader.Read())
            {
              // Pais rows also blank the province slots, with '0' for REGICOD. Only indexes 6 and
              // 7 carry data.
              cpInfo.Add(new string[] { "0", string.Empty, string.Empty, "0",
                       string.Empty, string.Empty, reader.GetString("PAISCOD"), reader.GetString("PAISNOM")});
            }

            break;
        }

        return cpInfo;
      }
      catch (Exception oException)
      {
        // Wraps any failure in PersistenceException and keeps the original exception as the inner
        // exception.
        throw new PersistenceException("Error in class " + GetType().Name + "<readCodigosPostalesInfoPagination> : " + oException.Message, oException);
      }
      finally
      {
        if (reader != null)
        {
          reader.Close();
        }
      }
    }

    /// <summary>
    /// Metodo de lectura por filtro
    /// </summary>
    /// <param name="searchText"> filter:String</param>
    /// <returns>Información de los códigos postales</returns>
    public List<string[]> readCodigosPostalesInfo(string searchText, int rows, string tipo, string pais, long provincia)
    {
      NotNullDataReader reader = null;

      try
      {
        string selectText = string.Empty;

        // The branches follow readCodigosPostalesInfoPaginacion, with two differences. Poblacion
        // compares searchText only with CPOSPOB, and Provincia compares it only with REGIACOD and
        // REGIDEN. The result is limited by rows instead of being paged.
        switch (tipo)
        {
          case ("CodigoPostal"):

            selectText += "select CPOSTALE.CPOSCOD, CPOSTALE.CPOSACOD, CPOSTALE.CPOSPOB, PROVINCI.REGICOD, PROVINCI.REGIACOD, PROVINCI.REGIDEN, PAIS.PAISCOD, PAIS.PAISNOM from PAIS INNER JOIN PROVINCI ON (PAIS.PAISCOD = PROVINCI.PAISCOD) INNER JOIN CPOSTALE ON (PROVINCI.REGICOD = CPOSTALE.REGICOD) where ";
            selectText += "not (CPOSTALE.CPOSACOD is null) and ";
            selectText +=
                "(translate(upper(CPOSTALE.CPOSACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
                "translate(upper(CPOSTALE.CPOSPOB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
                "translate(upper(PROVINCI.REGIACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
                "translate(upper(PROVINCI.REGIDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
                "translate(upper(PAIS.PAISCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
                "translate(upper(PAIS.PAISNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) ORDER BY PAIS.PAISNOM, PROVINCI.REGIDEN, CPOSTALE.CPOSPOB, CPOSTALE.CPOSACOD";

            break;

          case ("Poblacion"):

            selectText += "select CPOSTALE.CPOSCOD, CPOSTALE.CPOSACOD, CPOSTALE.CPOSPOB, PROVINCI.REGICOD, PROVINCI.REGIACOD, PROVINCI.REGIDEN, PAIS.PAISCOD, PAIS.PAISNOM from PAIS INNER JOIN PROVINCI ON (PAIS.PAISCOD = PROVINCI.PAISCOD) INNER JOIN CPOSTALE ON (PROVINCI.REGICOD = CPOSTALE.REGICOD) where ";
            selectText += "not (CPOSTALE.CPOSPOB is null) and ";

            if (provincia > 0)
            {
              selectText += "(PROVINCI.REGICOD = " + NumberUtil.toString(provincia) + ") and ";
            }
            if (!string.IsNullOrEmpty(pais))
            {
              selectText += "(PAIS.PAISCOD = '" + Converter.fixString(pais) + "') and ";
            }

            // After the optional province and country filters, a single like follows. It needs no
            // parentheses because no OR comes after it in this branch.
            selectText += "translate(upper(CPOSTALE.CPOSPOB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
                        Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
                        " ORDER BY PAIS.PAISNOM, PROVINCI.REGIDEN, CPOSTALE.CPOSPOB, CPOSTALE.CPOSACOD";

            break;

          case ("Provincia"):

            selectText += "select PROVINCI.REGICOD, PROVINCI.REGIACOD, PROVINCI.REGIDEN, PAIS.PAISCOD, PAIS.PAISNOM from PAIS INNER JOIN PROVINCI ON (PAIS.PAISCOD = PROVINCI.PAISCOD) where ";
            selectText += "not (PROVINCI.REGIDEN is null) and ";

            if (!string.IsNullOrEmpty(pais))
            {
              selectText += "(PAIS.PAISCOD = '" + Converter.fixString(pais) + "') and ";
            }
			
			// The two province likes are grouped, so the optional country filter before them
			// applies to both.
			selectText +=
                "(translate(upper(PROVINCI.REGIACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
                "translate(upper(PROVINCI.REGIDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) ORDER BY PAIS.PAISNOM, PROVINCI.REGIDEN";

            break;

          case ("Pais"):

            selectText += "select PAIS.PAISCOD, PAIS.PAISNOM from PAIS where ";

            selectText +=
                "translate(upper(PAIS.PAISCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
                "translate(upper(PAIS.PAISNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
                Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') ORDER BY PAIS.PAISNOM";

            break;

        }
       
        // The limit is applied after the order by has been appended, so the top rows are taken
        // from the ordered result.
        if (rows > 0)
        {
          selectText = DBFormatter.selectTopRows(selectText, rows);
        }

        reader = dataBaseAccess.executeQuery(selectText);

        List<string[]> cpInfo = new List<string[]>();

        // The rows are shaped per tipo exactly as in readCodigosPostalesInfoPaginacion, with
        // placeholder slots for the columns that the Provincia and Pais queries do not select.
        switch (tipo)
        {
          case ("CodigoPostal"):

						while (reader.Read())
						{
							cpInfo.Add(new string[] { reader.GetInt64("CPOSCOD").ToString(), reader.GetString("CPOSACOD"), reader.GetString("CPOSPOB"), 
                                  reader.GetInt64("REGICOD").ToString(),reader.GetString("REGIACOD"), reader.GetString("REGIDEN"), 
                                  reader.GetString("PAISCOD"), reader.GetString("PAISNOM")});
						}

            break;

          case ("Poblacion"):

						while (reader.Read())
						{
							cpInfo.Add(new string[] { reader.GetInt64("CPOSCOD").ToString(), reader.GetString("CPOSACOD"), reader.GetString("CPOSPOB"), 
                                  reader.GetInt64("REGICOD").ToString(),reader.GetString("REGIACOD"), reader.GetString("REGIDEN"), 
                                  reader.GetString("PAISCOD"), reader.GetString("PAISNOM")});
						}

            break;

          case ("Provincia"):

            while (reader.Read())
            {
              cpInfo.Add(new string[] { "0", string.Empty, string.Empty,
                                  reader.GetInt64("REGICOD").ToString(),reader.GetString("REGIACOD"), reader.GetString("REGIDEN"), 
                                  reader.GetString("PAISCOD"), reader.GetString("PAISNOM")});
            }

            break;


          case ("Pais"):

            while (reader.Read())
            {
              cpInfo.Add(new string[] { "0", string.Empty, string.Empty, "0",
                       string.Empty, string.Empty, reader.GetString("PAISCOD"), reader.GetString("PAISNOM")});
            }

            break;
        }

        return cpInfo;
      }
      catch (Exception oException)
      {
        throw new PersistenceException("Error in class " + GetType().Name + "<readCodigosPostalesInfo> : " + oException.Message, oException);
      }
      finally
      {
        if (reader != null)
        {
          reader.Close();
        }
      }
    }

    /// <summary>
    /// Metodo de lectura por filtro
    /// </summary>
    /// <param name="searchText"> filter:String</param>
    public List<string[]> readCodigosPostalesWithParameter(string searchText, string parameter, int rows, string tipo)
    {
      NotNullDataReader reader = null;

      try
      {
        // Every tipo uses the same three-table join and the same eight-column select. That is why
        // a single row loop below reads all eight columns for every tipo, and why Provincia and
        // Pais rows come one per joined postal code.
        string selectText = "select CPOSTALE.CPOSCOD, CPOSTALE.CPOSACOD, CPOSTALE.CPOSPOB, PROVINCI.REGICOD, PROVINCI.REGIACOD, PROVINCI.REGIDEN, PAIS.PAISCOD, PAIS.PAISNOM from PAIS INNER JOIN PROVINCI ON (PAIS.PAISCOD = PROVINCI.PAISCOD) INNER JOIN CPOSTALE ON (PROVINCI.REGICOD = CPOSTALE.REGICOD) where ";

        switch (tipo)
        {
          case ("CodigoPostal"):

            // parameter holds exact values separated by '|'. Without a '|' it is treated as a town
            // name and matched against CPOSPOB. With one, the parts are town, province name and
            // country name, and empty parts are skipped. Example: '|Pontevedra|' adds only the
            // REGIDEN equality. Once a '|' is present the split must give at least three parts,
            // otherwise reading array[2] throws and the catch rethrows it as PersistenceException.
            string[] array = parameter.Split('|');

            if (array.Length == 1)
            {
              // Each equality ends in 'and ', so the not-null checks appended after the split
              // close the clause correctly.
              selectText += "CPOSTALE.CPOSPOB = '" + Converter.fixString(parameter) + "'and ";
            }

            else
            {
              if (!array[0].Equals(string.Empty))
              {
                selectText += "CPOSTALE.CPOSPOB = '" + Converter.fixString(array[0]) + "'and ";
              }
              if (!array[1].Equals(string.Empty))
              {
                selectText += "PROVINCI.REGIDEN = '" + Converter.fixString(array[1]) + "'and ";
              }
              if (!array[2].Equals(string.Empty))
              {
                selectText += "PAIS.PAISNOM = '" + Converter.fixString(array[2]) + "'and ";
              }
            }

            // Requires both a postal code and a province abbreviation. These checks are appended
            // whatever the parameter held.
            selectText += "not (CPOSTALE.CPOSACOD is null) and not (PROVINCI.REGIACOD is null) ";

            // The grouped text search is added only for a non-empty searchText, and it is ANDed
            // with the exact-value filters above.
            if (!searchText.Equals(string.Empty))
            {
              selectText += " and (translate(upper(CPOSTALE.CPOSACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(CPOSTALE.CPOSPOB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PROVINCI.REGIACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PROVINCI.REGIDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PAIS.PAISCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PAIS.PAISNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) ";
            }

            // The ordering matches the one used by the other joined readers: country name,
            // province name, town, postal code.
            selectText += " ORDER BY PAIS.PAISNOM, PROVINCI.REGIDEN, CPOSTALE.CPOSPOB, CPOSTALE.CPOSACOD";
            break;

          case ("Poblacion"):

            // For Poblacion the parts shift by one. A single value is a province name, and a split
            // value gives the province name and then the country name, so at least two parts are
            // needed once a '|' is present.
            string[] array2 = parameter.Split('|');

            if (array2.Length == 1)
            {
              selectText += "PROVINCI.REGIDEN = '" + Converter.fixString(parameter) + "'and ";
            }

            else
            {
              if (!array2[0].Equals(string.Empty))
              {
                selectText += "PROVINCI.REGIDEN = '" + Converter.fixString(array2[0]) + "'and ";
              }
              if (!array2[1].Equals(string.Empty))
              {
                selectText += "PAIS.PAISNOM = '" + Converter.fixString(array2[1]) + "'and ";
              }
            }

            // Only a non-null town is required in this branch. There is no check on the postal
            // code.
            selectText += "not (CPOSTALE.CPOSPOB is null) ";

            if (!searchText.Equals(string.Empty))
            {
              selectText += " and (translate(upper(CPOSTALE.CPOSACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(CPOSTALE.CPOSPOB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PROVINCI.REGIACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PROVINCI.REGIDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PAIS.PAISCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PAIS.PAISNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) ";
            }

            selectText += " ORDER BY PAIS.PAISNOM, PROVINCI.REGIDEN, CPOSTALE.CPOSPOB, CPOSTALE.CPOSACOD";
            break;

          case ("Provincia"):

            // For Provincia the whole parameter is a country name, matched exactly against
            // PAISNOM, with no splitting.
            selectText += "PAIS.PAISNOM = '" + Converter.fixString(parameter) + "'and ";

            selectText += "not (PROVINCI.REGIDEN is null) ";

            if (!searchText.Equals(string.Empty))
            {
              selectText += " and (translate(upper(PROVINCI.REGIACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PROVINCI.REGIDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PAIS.PAISCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PAIS.PAISNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) ";
            }

            selectText += " ORDER BY PAIS.PAISNOM, PROVINCI.REGIDEN, CPOSTALE.CPOSPOB, CPOSTALE.CPOSACOD";

            break;

          case ("Pais"):

            // Pais matches searchText against the country code or name and appends no null checks.
            // The joined postal-code rows still supply every column read below.
            selectText += "translate(upper(PAIS.PAISCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +
              "translate(upper(PAIS.PAISNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" +
              Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') ORDER BY PAIS.PAISNOM, PROVINCI.REGIDEN, CPOSTALE.CPOSPOB, CPOSTALE.CPOSACOD";

            break;

        }

        // The optional limit is applied to the ordered text, as in readCodigosPostalesInfo.
        if (rows > 0)
        {
          selectText = DBFormatter.selectTopRows(selectText, rows);
        }

        reader = dataBaseAccess.executeQuery(selectText);

        List<string[]> cpInfo = new List<string[]>();
        // One eight-slot array is built per row, with the numeric codes converted to text.
        while (reader.Read())
        {
          cpInfo.Add(new string[]{reader.GetInt64("CPOSCOD").ToString(), reader.GetString("CPOSACOD"), reader.GetString("CPOSPOB"), 
                                  reader.GetInt64("REGICOD").ToString(),reader.GetString("REGIACOD"), reader.GetString("REGIDEN"), 
                                  reader.GetString("PAISCOD"), reader.GetString("PAISNOM")});
        }

        return cpInfo;
      }
      catch (Exception oException)
      {
        // Any failure during building, executing or reading is rethrown as PersistenceException.
        // The finally block then closes the reader.
        throw new PersistenceException("Error in class " + GetType().Name + "<readCodigosPostalesInfoCP> : " + oException.Message, oException);
      }
      finally
      {
        if (reader != null)
        {
          reader.Close();
        }
      }
    }
    #endregion

    #endregion
  }
}
