/*
 * Maps one row of the WorkflowInstancesData table, which holds a text value with a sequence number
 * under a guid, a context id and WFI_Id. load fills the fields from the current reader row, and
 * the setters fill them before write. delete and read act on the row matched by WFI_Id, while
 * deleteByGuid removes every row for a guid and context pair. Strings pass through
 * Converter.fixString inside quotes, and numbers pass through NumberUtil.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;
namespace VelvoRia.Persistence.WorkFlow.Instances
{
	public class WorkflowInstancesDataDataBase : GenericDataBaseElement
	{
		private int WFI_Id;
		private string WFI_Guid;
		private string WFI_ContextId;
		private int WFI_Seq;
		private string WFI_Data;
		
		public WorkflowInstancesDataDataBase(DataBaseAccess dataBaseAccess) :base (dataBaseAccess) 
		{
		}
		
		internal override void load(NotNullDataReader reader) 
		{
			// The column names must match the table's, since each value is looked up by name on
			// the current row.
			WFI_Id = reader.GetInt32("WFI_Id");
			WFI_Guid = reader.GetString("WFI_Guid");
			WFI_ContextId = reader.GetString("WFI_ContextId");
			WFI_Seq = reader.GetInt32("WFI_Seq");
			WFI_Data = reader.GetString("WFI_Data");
		}
		
		public override void write()
		{
			// WFI_Seq is written as an unquoted number next to WFI_Id, and nothing here checks
			// either value against existing rows.
			string insert = "insert into WorkflowInstancesData (WFI_Id,WFI_Guid, WFI_ContextId, WFI_Seq, WFI_Data) values (" + NumberUtil.toString(WFI_Id) + ", '" + Converter.fixString(WFI_Guid) + "', '" + Converter.fixString(WFI_ContextId) + "', " + NumberUtil.toString(WFI_Seq) + ", '" + Converter.fixString(WFI_Data) + "')";	
			write(insert);		
		}
		
		public override void update()
		{
			// Every call throws PersistenceException without touching the database, so this
			// element must not be passed to code that calls update.
			throw new PersistenceException("Not Implemented");
		}
		
		public override void delete()
		{
			string sql = "delete from WorkflowInstancesData " + getWhereCondition();
			delete(sql);
		}
		
		public bool read()
		{
			string sql = "select * from WorkflowInstancesData " + getWhereCondition();
			return read(sql);		
		}
		
		private string getWhereCondition()
		{
			// The result includes the where keyword, so it follows the table name directly.
			string where = "where WFI_Id = " + NumberUtil.toString(WFI_Id) + ""; 
			return where;
		}
		
		public void deleteByGuid()
		{
			// Removes every row for the pair, whatever their WFI_Id or WFI_Seq.
			string sql = "delete from WorkflowInstancesData where WFI_Guid = '" + Converter.fixString(WFI_Guid) + "' and WFI_ContextId = '" + Converter.fixString(WFI_ContextId) + "'";
			delete(sql);
		}
		
		public void deleteLastState()
		{
			string sql = "delete from WorkflowInstancesData where WFI_Guid = '" + Converter.fixString(WFI_Guid) + "' and WFI_ContextId = '" + Converter.fixString(WFI_ContextId) + "' and WFI_Id = (select max(WFI_Id) from WorkflowInstancesData where WFI_Guid = '" + Converter.fixString(WFI_Guid) + "')";
			delete(sql);
		}
		
		public int getWFI_Id()
		{
			return WFI_Id;
		}

		public string getWFI_Guid()
		{
			return WFI_Guid;
		}

		public string getWFI_ContextId()
		{
			return WFI_ContextId;
		}
		
		public int getWFI_Seq()
		{
			return WFI_Seq;
		}
		
		public string getWFI_Data()
		{
			return WFI_Data;
		}
		
		
		public void setWFI_Id(int WFI_Id)
		{
			this.WFI_Id = WFI_Id;
		}

		public void setWFI_Guid(string WFI_Guid)
		{
			this.WFI_Guid = WFI_Guid;
		}

		public void setWFI_ContextId(string WFI_ContextId)
		{
			this.WFI_ContextId = WFI_ContextId;
		}
		
		public void setWFI_Seq(int WFI_Seq)
		{
			this.WFI_Seq = WFI_Seq;
		}
		
		public void setWFI_Data(string WFI_Data)
		{
			this.WFI_Data = WFI_Data;
		}
		
	}
}
