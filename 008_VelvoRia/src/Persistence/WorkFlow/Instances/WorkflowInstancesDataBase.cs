/*
 * Maps one row of the WorkflowInstances table to fields and builds the SQL text for that row. load
 * fills the fields from a reader that already sits on a row, and the setters fill them before
 * write, update or delete. The inherited read, write, update and delete helpers run the assembled
 * statements. The generic operations find the row by WFI_Id, while deleteByGuid, deleteLastState
 * and readByGuid select by the guid and context id pair. Strings pass through Converter.fixString
 * and go between single quotes, and numbers and the date go in unquoted through NumberUtil and
 * DateUtil.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;
namespace VelvoRia.Persistence.WorkFlow.Instances
{
	public class WorkflowInstancesDataBase : GenericDataBaseElement
	{
		private int WFI_Id;
		private string WFI_Guid;
		private string WFI_ContextId;
		private string WFI_Description;
		private string WFI_Name;
		private string WFI_Status;
		private string WFI_Type;
		private DateTime WFI_Date;
		
		public WorkflowInstancesDataBase(DataBaseAccess dataBaseAccess) :base (dataBaseAccess) 
		{
		}
		
		/// <summary>
		/// Reads each column by name from the reader's current row, so the caller must already have
		/// advanced the reader, as the container's load loop does.
		/// </summary>
		internal override void load(NotNullDataReader reader) 
		{
			WFI_Id = reader.GetInt32("WFI_Id");
			WFI_Guid = reader.GetString("WFI_Guid");
			WFI_ContextId = reader.GetString("WFI_ContextId");
			WFI_Description = reader.GetString("WFI_Description");
			WFI_Name = reader.GetString("WFI_Name");
			WFI_Status = reader.GetString("WFI_Status");
			WFI_Type = reader.GetString("WFI_Type");
			WFI_Date = reader.GetDateTime("WFI_Date");
		}
		
		public override void write()
		{
			// The column list and the value list must stay in the same order. The id is taken from
			// the field and not generated here, so setWFI_Id must be called before write.
			string insert = "insert into WorkflowInstances (WFI_Id,WFI_Guid, WFI_ContextId, WFI_Description, WFI_Name, WFI_Status, WFI_Type, WFI_Date) values (" + NumberUtil.toString(WFI_Id) + " ,'" + Converter.fixString(WFI_Guid) + "', '" + Converter.fixString(WFI_ContextId) + "', '" + Converter.fixString(WFI_Description) + "', '" + Converter.fixString(WFI_Name) + "', '" + Converter.fixString(WFI_Status) + "', '" + Converter.fixString(WFI_Type) + "', " + DateUtil.getDateTimeStamp(WFI_Date) + ")";
			write(insert);		
		}
		
		public override void update()
		{
			// Guid and context id are not in the set list, so an update cannot move a row to
			// another instance; only the row whose WFI_Id matches is changed.
			string sql = "update WorkflowInstances set WFI_Description = '" + Converter.fixString(WFI_Description) + "', WFI_Name = '" + Converter.fixString(WFI_Name) + "', WFI_Status = '" + Converter.fixString(WFI_Status) + "', WFI_Type = '" + Converter.fixString(WFI_Type) + "', WFI_Date = " + DateUtil.getDateTimeStamp(WFI_Date) + " " + getWhereCondition();
			update(sql);
		}

		public override void delete()
		{
			string sql = "delete from WorkflowInstances " + getWhereCondition();
			delete(sql);
		}
		
		public void deleteByGuid()
		{
			string sql = "delete from WorkflowInstances where WFI_Guid = '" + Converter.fixString(WFI_Guid) + "' and WFI_ContextId = '" + Converter.fixString(WFI_ContextId) + "'";
			delete(sql);
		}
		
		public void deleteLastState()
		{
			// The subquery finds the highest WFI_Id for the same guid and context pair. For
			// example, if a pair has rows 4, 7 and 9, only row 9 is removed. If no row matches,
			// nothing is deleted.
			string sql = "delete from WorkflowInstances where WFI_Guid = '" + Converter.fixString(WFI_Guid) + "' and WFI_ContextId = '" + Converter.fixString(WFI_ContextId) + "' and WFI_Id = (select max(WFI_Id) from WorkflowInstances where WFI_Guid = '" + Converter.fixString(WFI_Guid) + "' and WFI_ContextId = '" + Converter.fixString(WFI_ContextId) + "')";
			delete(sql);
		}
		
		public bool read()
		{
			string sql = "select * from WorkflowInstances " + getWhereCondition();
			return read(sql);		
		}
		
		public bool readByGuid()
		{
			// The descending order puts the highest WFI_Id first in the result.
			string sql = "select * from WorkflowInstances where WFI_Guid = '" + Converter.fixString(WFI_Guid) + "' and WFI_ContextId = '" + Converter.fixString(WFI_ContextId) + "' order by WFI_Id desc";
			return read(sql);		
		}
		
		private string getWhereCondition() 
		{
			// The result includes the where keyword, for example "where WFI_Id = 12", so callers
			// append it after the table name and a space.
			string where = "where WFI_Id = " + NumberUtil.toString(WFI_Id) + ""; 
			return where;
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

		public string getWFI_Description()
		{
			return WFI_Description;
		}
		
		public string getWFI_Name()
		{
			return WFI_Name;
		}
		
		public string getWFI_Status()
		{
			return WFI_Status;
		}
		
		public string getWFI_Type()
		{
			return WFI_Type;
		}
		
		public DateTime getWFI_Date()
		{
			return WFI_Date;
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

		public void setWFI_Description(string WFI_Description)
		{
			this.WFI_Description = WFI_Description;
		}
		
		public void setWFI_Name(string WFI_Name)
		{
			this.WFI_Name = WFI_Name;
		}
		
		public void setWFI_Status(string WFI_Status)
		{
			this.WFI_Status = WFI_Status;
		}
		
		public void setWFI_Type(string WFI_Type)
		{
			this.WFI_Type = WFI_Type;
		}
		
		public void setWFI_Date(DateTime WFI_Date)
		{
			this.WFI_Date = WFI_Date;
		}
		
	}
}
