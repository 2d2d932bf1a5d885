// INCLUDES
using System.Linq;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

// NAMESPACE
namespace VelvoRia.Persistence.Comunes
{
    /// <summary>
    /// Loads ipc1 rows into IPC1DataBase elements through the load loop below, one element per row.
    /// </summary>
    public class IPC1DataBaseContainer : GenericDataBaseContainer
    {

      public IPC1DataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }
      public override void read()
      {
        string sqlCommand = "select * from ipc1";
        read(sqlCommand);
      }

      /// <summary>
      /// Reads the whole table. When rows is above zero, DBFormatter.selectTopRows cuts it to that
      /// many entries; no order by is added.
      /// </summary>
      public void readByDesc(string searchText, int rows)
      {
        string sqlCommand = "select * from ipc1";
    
        if (rows > 0)
        { sqlCommand = DBFormatter.selectTopRows(sqlCommand, rows); }
        read(sqlCommand);
      }

      internal override void load(NotNullDataReader reader)
      {
        while (reader.Read()) {
          IPC1DataBase aux = new IPC1DataBase(dataBaseAccess);
          aux.load(reader);
          Add(aux);
        }
      }

        public override void truncate(){
	   	    string sqlCommand =	"truncate table ipc1";
	   	    truncate(sqlCommand);
        }
    }
}
