// INCLUDES
using System;
using System.Linq;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

// NAMESPACE
namespace VelvoRia.Persistence.Comunes
{
    /// <summary>
    /// Loads ivas rows into IvasDataBase elements through load below, one element per reader row.
    /// </summary>
    public class IvasDataBaseContainer : GenericDataBaseContainer
    {

      public IvasDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }
      public override void read()
      {
        string sqlCommand = "select * from ivas";
        read(sqlCommand);
      }

      /// <summary>
      /// Runs a contains search on code, description and Ivasnded and sorts the result by code. The
      /// order by is placed before DBFormatter.selectTopRows rewrites the command when rows is
      /// above zero.
      /// </summary>
      public void readByDesc(string searchText, int rows)
      {
        string sqlCommand = "select * from ivas";
        if (searchText.Length > 0) {
            sqlCommand += " where Ivascod like '%" + Converter.fixString(searchText) + "%'";
            sqlCommand += " or Ivasdes like '%" + Converter.fixString(searchText) + "%'";
            sqlCommand += " or Ivasnded like '%" + Converter.fixString(searchText) + "%'";
        }
        sqlCommand += " order by Ivascod";
        if (rows > 0)
        { sqlCommand = DBFormatter.selectTopRows(sqlCommand, rows); }
        read(sqlCommand);
      }

      internal override void load(NotNullDataReader reader)
      {
        while (reader.Read()) {
          IvasDataBase aux = new IvasDataBase(dataBaseAccess);
          aux.load(reader);
          Add(aux);
        }
      }

        public override void truncate(){
	   	    string sqlCommand =	"truncate table ivas";
	   	    truncate(sqlCommand);
        }
       
      /// <summary>
      /// Uses the same contains search, with the ORs grouped in parentheses, and sorts by
      /// description. The base readPagination takes the begin and end positions, and an empty
      /// searchText leaves no where clause, so all rows are paged.
      /// </summary>
      public void readPaginationByFilter(string searchText, int begin, int end)
    {
        string sqlCommand = "    select ";
        sqlCommand += "    IVASCOD,IVASDES,IVASPOR,IVASREC,IVASIGI,IVASNDED,IVASRET  from ivas ";
        if (searchText.Length > 0)
        {
            sqlCommand += "    where (Ivascod like '%" + Converter.fixString(searchText) + "%'";
            sqlCommand += "    or Ivasdes like '%" + Converter.fixString(searchText) + "%'";
            sqlCommand += "    or Ivasnded like '%" + Converter.fixString(searchText) + "%')";
        }
        
        sqlCommand += "    order by Ivasdes  ";
        readPagination(sqlCommand, begin, end);
    }


    }
}
