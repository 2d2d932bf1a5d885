// INCLUDES
using System;
using System.Linq;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

// NAMESPACE
namespace VelvoRia.Persistence.Comunes
{
    /// <summary>
    /// Loads sets of gtcambio rows. Each read method builds a select and the base read runs it,
    /// handing the reader to load, which makes one GTCambioDataBase per row and adds it.
    /// </summary>
    public class GTCambioDataBaseContainer : GenericDataBaseContainer
    {

      public GTCambioDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }
      public override void read()
      {
        string sqlCommand = "select * from gtcambio";
        read(sqlCommand);
      }

      /// <summary>
      /// Uses the same accent-insensitive contains search as the element's count, but without
      /// parentheses around the ORs. When rows is above zero, DBFormatter.selectTopRows rewrites
      /// the command to keep only that many rows; zero or less returns all matches.
      /// </summary>
      public void readByDesc(string searchText, int rows)
      {
           string sqlCommand = "select * from gtcambio";
          if (searchText.Length > 0)

              {sqlCommand += " where translate(upper(MonCodO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
              sqlCommand += " or translate(upper(MonCodD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
              sqlCommand += " or translate(upper(TCSigno),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
          }

              if (rows > 0)
          { sqlCommand = DBFormatter.selectTopRows(sqlCommand, rows); }
          read(sqlCommand);
      }

      internal override void load(NotNullDataReader reader)
      {
        // Each pass builds a fresh element that shares this container's dataBaseAccess, lets it
        // copy the current row, and adds it, so the list keeps the reader's order.
        while (reader.Read()) {
          GTCambioDataBase aux = new GTCambioDataBase(dataBaseAccess);
          aux.load(reader);
          Add(aux);
        }
      }

      public void readByMoneda(string codMonedaO)
      {
          string sqlCommand = "select * from gtcambio where MonCodO='" + Converter.fixString(codMonedaO) + "'";
          read(sqlCommand);
      }

      /// <summary>
      /// Builds the where clause piece by piece. An empty string, or DateTime.MinValue for the
      /// date, means no filter on that column, and a later piece gets a leading " and " only when
      /// an earlier piece was written. For example, codMonedaO "USD" with an empty destination, a
      /// set date and an empty sign gives "where MonCodO ='USD' and TCFec = &lt;date&gt;", followed
      /// by the ordering.
      /// </summary>
      public void readTipoCambioByFilter(string codMonedaO, string codMonedaD, DateTime fechaCotizacion, string signo)
      {
          string sqlCommand = "select * from gtcambio";

          // The where keyword is added only when at least one filter is given; with all four empty
          // the query returns the whole table in the final order.
          if ((codMonedaO != string.Empty) || (codMonedaD != string.Empty) || (fechaCotizacion != DateTime.MinValue) || (signo != string.Empty))
          { sqlCommand += " where "; }

          if (codMonedaO != string.Empty)
          { sqlCommand += "MonCodO ='" + Converter.fixString(codMonedaO)+"'"; }

          if ((codMonedaO != string.Empty) && (codMonedaD != string.Empty))
          { sqlCommand += " and MonCodD ='" + Converter.fixString(codMonedaD) + "'"; }
          else if((codMonedaO == string.Empty) && (codMonedaD != string.Empty))
          { sqlCommand += " MonCodD ='" + Converter.fixString(codMonedaD) + "'"; }

          if ((codMonedaO != string.Empty) || (codMonedaD != string.Empty))
          {
              // Here the date is written with getCompleteDateRepresentation, while the element
              // class uses getDateRepresentation.
              if (fechaCotizacion != DateTime.MinValue) { sqlCommand += " and TCFec = " + DateUtil.getCompleteDateRepresentation(fechaCotizacion); }
          }
          else if ((codMonedaO == string.Empty) && (codMonedaD == string.Empty)&& (fechaCotizacion != DateTime.MinValue))
              { sqlCommand += " TCFec = " + DateUtil.getCompleteDateRepresentation(fechaCotizacion);} 

          if ((codMonedaO != string.Empty) || (codMonedaD != string.Empty) || (fechaCotizacion != DateTime.MinValue))
          {
              if (signo != string.Empty) { sqlCommand += " and TCSigno = '" + Converter.fixString(signo) + "'";}
          }
          else if ((codMonedaO == string.Empty) && (codMonedaD == string.Empty) && (fechaCotizacion == DateTime.MinValue) && (signo != string.Empty))
          { sqlCommand += " TCSigno = '" + Converter.fixString(signo) + "'"; }

          // Results are grouped by currency pair, with the newest rate first within each pair.
          sqlCommand += " order by MonCodO, MonCodD, TCFec desc";

          read(sqlCommand);

      }

        public override void truncate(){
	   	    string sqlCommand =	"truncate table gtcambio";
	   	    truncate(sqlCommand);
        }


      /// <summary>
      /// Returns rows begin to end of the search results sorted by MONCODD, both ends inclusive and
      /// counted from 1. The inner query numbers rows with rownum up to end, and the outer one
      /// drops those numbered below begin, so begin 11 and end 20 give the second page of ten. An
      /// empty searchText leaves the pattern as '%%', which matches any non-null value.
      /// </summary>
      public void readPagination(string searchText, int begin, int end)
      {
          string sqlCommand = " select  MONCODO,MONCODD,TCFEC,TCVALOR,TCSIGNO ";
          sqlCommand += " from ";
          sqlCommand += " ( ";
          sqlCommand += "    select rownum rnum, a.* ";
          sqlCommand += "    from ";
          sqlCommand += "    ( ";
          sqlCommand += "    select ";
          sqlCommand += "    MONCODO,MONCODD,TCFEC,TCVALOR,TCSIGNO from gtcambio ";
          sqlCommand += "    where (translate(upper(MonCodO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
          sqlCommand += "    or translate(upper(MonCodD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
          sqlCommand += "    or translate(upper(TCSigno),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";


          sqlCommand += "    order by MONCODD ";
          sqlCommand += "    ) a ";
          sqlCommand += " where rownum <= " + end;
          sqlCommand += " ) ";
          sqlCommand += " where rnum >= " + begin;
          read(sqlCommand);

      }

 


        /// <summary>
        /// Reads the rates into the given destination for exactly that date. The join with GMONEDAS
        /// on the origin code keeps only origins present there and allows sorting by origin
        /// description.
        /// </summary>
        public void readTipoCambioByCodigoDestino(string MonedaDestino, DateTime FechaCotizacion)
        {
            string sqlCommand = "SELECT GTCAMBIO.* FROM GTCAMBIO, GMONEDAS ";
            sqlCommand += " where GTCAMBIO.MONCODO = GMONEDAS.MONCOD " ;

            sqlCommand += " AND MonCodD ='" + Converter.fixString(MonedaDestino) + "'";

            sqlCommand += "  AND TCFec = " + DateUtil.getDateRepresentation(FechaCotizacion);

            sqlCommand += " order by GMONEDAS.MonDes, GTCAMBIO.MonCodO, GTCAMBIO.MonCodD, GTCAMBIO.TCFec desc";

            read(sqlCommand);

        }


        /// <summary>
        /// Joins GMONEDAS twice, MONO for the origin and MOND for the destination. MonedaExtr
        /// filters by origin description and MonedaBase by destination description, each only when
        /// non-empty, and BETWEEN makes the date range inclusive at both ends.
        /// </summary>
        public void readTipoCambioByFilterAndPagination(string MonedaBase, string MonedaExtr, DateTime FCotizD, DateTime FCotizH,
            int begin, int end)
        {

            string sqlCommand = "SELECT GTCAMBIO.* FROM GTCAMBIO, GMONEDAS MONO, GMONEDAS MOND " +
                                " WHERE GTCAMBIO.MONCODO = MONO.MONCOD AND GTCAMBIO.MONCODD = MOND.MONCOD ";


            if (MonedaExtr.Length > 0)
            { sqlCommand += " AND MONO.MONDES LIKE '%" + Converter.fixString(MonedaExtr) + "%' "; }

            if (MonedaBase.Length > 0)
            { sqlCommand += " AND MOND.MONDES LIKE '%" + Converter.fixString(MonedaBase) + "%' "; }


            sqlCommand += " and GTCAMBIO.TCFEC BETWEEN  "
               + DateUtil.getDateRepresentation(FCotizD) +  " AND " + DateUtil.getDateRepresentation(FCotizH)+ " ";

            sqlCommand += " order by MOND.MonDes, GTCAMBIO.TCFEC " ;
            
            // When begin and end are both -1, every match is read; any other pair is passed to the
            // base readPagination.
            if (begin == -1 && end == -1)
                read(sqlCommand, false);
            else
                readPagination(sqlCommand, begin, end, false);
           

        }






    }
}
