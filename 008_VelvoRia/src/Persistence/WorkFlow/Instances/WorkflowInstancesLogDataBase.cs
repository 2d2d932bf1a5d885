/*
 * Maps one row of workflowinstanceslog to fields and builds SQL keyed by WFIL_Id. Unlike
 * WorkflowInstancesDataBase, getWhereCondition returns the bare condition, so every caller writes
 * the where keyword itself. read and exists run the same select through different inherited
 * helpers. readLastLogByGuid loads the row with the highest WFIL_Id for a guid. Strings pass
 * through Converter.fixString inside quotes, numbers pass through NumberUtil, and the date passes
 * through DateUtil.getDateTimeStamp.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.WorkFlow.Instances
{
	public class WorkflowInstancesLogDataBase : GenericDataBaseElement 
	{
		private int	WFIL_Id ;
		private string	WFIL_Guid ;
		private string	WFIL_ContextId ;
		private string	WFIL_Description ;
		private string	WFIL_Name ;
		private string	WFIL_Status ;
		private string	WFIL_Type ;
		private DateTime WFIL_Date;
		public WorkflowInstancesLogDataBase ( DataBaseAccess dataBaseAccess ) : base ( dataBaseAccess )
		{
		}

		public bool read()
		{
			string sql = "select * from workflowinstanceslog where " + getWhereCondition();
			return read(sql);
		}

		public bool exists()
		{
			string sql = "select * from workflowinstanceslog where " + getWhereCondition();
			// Builds the same select as read; only the inherited helper differs.
			return exists(sql);
		}

		internal override void load(NotNullDataReader reader)
		{
			// Column names must match the table's, because each value is read by name from the
			// reader's current row.
			WFIL_Id=reader.GetInt32("WFIL_Id");
			WFIL_Guid=reader.GetString("WFIL_Guid");
			WFIL_ContextId=reader.GetString("WFIL_ContextId");
			WFIL_Description=reader.GetString("WFIL_Description");
			WFIL_Name=reader.GetString("WFIL_Name");
			WFIL_Status=reader.GetString("WFIL_Status");
			WFIL_Type=reader.GetString("WFIL_Type");
			WFIL_Date=reader.GetDateTime("WFIL_Date");
		}
		
		public override void write()
		{
			// The id comes from the field, so setWFIL_Id must be called before write. Column and
			// value order must stay aligned.
			string sql="insert into workflowinstanceslog(WFIL_Id,WFIL_Guid,WFIL_ContextId,WFIL_Description,WFIL_Name,WFIL_Status,WFIL_Type,WFIL_Date) values (" + NumberUtil.toString(WFIL_Id) +",'" + Converter.fixString(WFIL_Guid)  +"','" + Converter.fixString(WFIL_ContextId) +"','" + Converter.fixString(WFIL_Description) +"','" + Converter.fixString(WFIL_Name) +"','" + Converter.fixString(WFIL_Status) +"','" + Converter.fixString(WFIL_Type) +"'," + DateUtil.getDateTimeStamp(WFIL_Date) + ")";
			write(sql);
		}

		public override void update()
		{
			// WFIL_Id is set to its own value, and the same field drives the where clause, so the
			// key does not change here. WFIL_Date is not in the set list, so the stored date is
			// kept.
			string sql="update workflowinstanceslog set WFIL_Id = " + NumberUtil.toString(WFIL_Id) +", WFIL_Guid = '" + Converter.fixString(WFIL_Guid) +"', WFIL_ContextId = '" + Converter.fixString(WFIL_ContextId) +"', WFIL_Description = '" + Converter.fixString(WFIL_Description) +"', WFIL_Name = '" + Converter.fixString(WFIL_Name) +"', WFIL_Status = '" + Converter.fixString(WFIL_Status) +"', WFIL_Type = '" + Converter.fixString(WFIL_Type) +"' where " + getWhereCondition();
			update(sql);
		}

		public override void delete()
		{
			string sql= "delete from workflowinstanceslog where " + getWhereCondition();
			delete(sql);
		}
		
		public void readLastLogByGuid(string guid)
		{
			// Context id plays no part here. For example, if guid g has rows 3, 6 and 11 across
			// any contexts, row 11 is loaded.
			string sql= "select * from workflowinstanceslog where WFIL_Guid = '" + Converter.fixString(guid) + "' and WFIL_Id = (select max(WFIL_Id) from workflowinstanceslog " + " where WFIL_Guid  = '" + Converter.fixString(guid) + "') ";
			read(sql);
		}		
				
		/// <summary>
		/// Returns, for example, "WFIL_Id = 12" without the where keyword. The method is public, so
		/// other code can reuse the condition.
		/// </summary>
		public string getWhereCondition()
		{
			string where="";
			where=where + "WFIL_Id = " + NumberUtil.toString(WFIL_Id);
			return where;
		}			

		public void setWFIL_Id(int WFIL_Id)
		{
			this.WFIL_Id=WFIL_Id;
		}
				
		public void setWFIL_Guid(string WFIL_Guid)
		{
			this.WFIL_Guid=WFIL_Guid;
		}
				
		public void setWFIL_ContextId(string WFIL_ContextId)
		{
			this.WFIL_ContextId=WFIL_ContextId;
		}
				
		public void setWFIL_Description(string WFIL_Description)
		{
			this.WFIL_Description=WFIL_Description;
		}
				
		public void setWFIL_Name(string WFIL_Name)
		{
			this.WFIL_Name=WFIL_Name;
		}
				
		public void setWFIL_Status(string WFIL_Status)
		{
			this.WFIL_Status=WFIL_Status;
		}
				
		public void setWFIL_Type(string WFIL_Type)
		{
			this.WFIL_Type=WFIL_Type;
		}
				
		public void setWFIL_Date(DateTime date)
		{
			this.WFIL_Date = date;
		}
				
		public int getWFIL_Id()
		{
			return WFIL_Id;
		}
		
		public string getWFIL_Guid()
		{
			return WFIL_Guid;
		}
				
		public string getWFIL_ContextId()
		{
			return WFIL_ContextId;
		}
				
		public string getWFIL_Description()
		{
			return WFIL_Description;
		}
				
		public string getWFIL_Name()
		{
			return WFIL_Name;
		}
				
		public string getWFIL_Status()
		{
			return WFIL_Status;
		}
				
		public string getWFIL_Type()
		{
			return WFIL_Type;
		}
				
		public DateTime getWFIL_Date()
		{
			return WFIL_Date;
		}				
	}
}
