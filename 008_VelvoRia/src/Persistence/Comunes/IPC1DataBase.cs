// INCLUDES
using System.Linq;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

// NAMESPACE
namespace VelvoRia.Persistence.Comunes
{
    /// <summary>
    /// Maps one ipc1 row keyed by year and month together. read, exists, update, delete and Lock
    /// all filter through getWhereCondition, so IPCAn and IPCMes must be set first.
    /// </summary>
    public class IPC1DataBase : GenericDataBaseElement
    {

      private int IPCAn;
      private int IPCMes;
      private decimal IPCPor;


      public IPC1DataBase(DataBaseAccess dataBaseAccess)
                              : base(dataBaseAccess)
      {
      }

      public bool read()
      {
        string sqlCommand = "select * from ipc1 where " + getWhereCondition();
        return read(sqlCommand);
      }

      public bool exists()
      {
        string sqlCommand = "select * from ipc1 where " + getWhereCondition();
        return exists(sqlCommand);
      }

      internal override void load(NotNullDataReader reader)
      {
        IPCAn = reader.GetInt32("IPCAn");
        IPCMes = reader.GetInt32("IPCMes");
        IPCPor = reader.GetDecimal("IPCPor");
      }

      /// <summary>
      /// All three values are numeric and go into the statement unquoted through
      /// NumberUtil.toString.
      /// </summary>
      public override void write()
      {
        string sqlCommand = "insert into ipc1(IPCAn,IPCMes,IPCPor) values (" + NumberUtil.toString(IPCAn) + "," + NumberUtil.toString(IPCMes) + "," + NumberUtil.toString(IPCPor) + ")";
        write(sqlCommand);
      }

      public override void update()
      {
        // Year and month are rewritten to their current values and also used in the where clause,
        // so the statement reaches only the row whose key already equals them; in effect only
        // IPCPor changes.
        string sqlCommand = "update ipc1 set IPCAn = " + NumberUtil.toString(IPCAn) + ", IPCMes = " + NumberUtil.toString(IPCMes) + ", IPCPor = " + NumberUtil.toString(IPCPor) + " where " + getWhereCondition();
        update(sqlCommand);
      }
     
      public override void delete()
      {
        string sqlCommand = "delete from ipc1 where " + getWhereCondition();
        delete(sqlCommand);
      }

      /// <summary>
      /// for update nowait locks the year and month row and fails immediately if another session
      /// already holds it.
      /// </summary>
      public bool Lock()
      {
        string sqlCommand = "select * from ipc1 where " + getWhereCondition() + " for update nowait";
        return read(sqlCommand);
      }

      public string getWhereCondition()
      {
        string whereClause = "IPCAn = " + NumberUtil.toString(IPCAn) + " and IPCMes = " + NumberUtil.toString(IPCMes) + "";
        return whereClause;
      }

      public void setIPCAn(int IPCAn)
      {
        this.IPCAn = IPCAn;
      }
      public void setIPCMes(int IPCMes)
      {
        this.IPCMes = IPCMes;
      }
      public void setIPCPor(decimal IPCPor)
      {
        this.IPCPor = IPCPor;
      }


      public int getIPCAn()
      {
        return IPCAn;
      }
      public int getIPCMes()
      {
        return IPCMes;
      }
      public decimal getIPCPor()
      {
        return IPCPor;
      }


    }
}
