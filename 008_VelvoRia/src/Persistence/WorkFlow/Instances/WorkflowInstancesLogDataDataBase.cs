/*
 * Maps one row of workflowinstanceslogdata, an id, a sequence number and a text value, to fields.
 * It builds insert, update, delete and select statements that find rows by WFILD_Id alone, and
 * read and exists run the same select through different inherited helpers.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.WorkFlow.Instances
{
	public class WorkflowInstancesLogDataDataBase : GenericDataBaseElement 
	{
		private int	WFILD_Id ;
		private int	WFILD_Seq ;
		private string	WFILD_Data ;
		public WorkflowInstancesLogDataDataBase ( DataBaseAccess dataBaseAccess ) : base ( dataBaseAccess )
		{
		}

		public bool read()
		{
			string sql = "select * from workflowinstanceslogdata where " + getWhereCondition();
			return read(sql);
		}

		public bool exists()
		{
			string sql = "select * from workflowinstanceslogdata where " + getWhereCondition();
			return exists(sql);
		}

		internal override void load(NotNullDataReader reader)
		{
			// Values are read by column name from the reader's current row.
			WFILD_Id=reader.GetInt32("WFILD_Id");
			WFILD_Seq=reader.GetInt32("WFILD_Seq");
			WFILD_Data=reader.GetString("WFILD_Data");
		}
		
		public override void write()
		{
			// Both numbers go in unquoted through NumberUtil, and the text goes in quoted after
			// Converter.fixString.
			string sql="insert into workflowinstanceslogdata(WFILD_Id,WFILD_Seq,WFILD_Data) values (" + NumberUtil.toString(WFILD_Id) +"," + NumberUtil.toString(WFILD_Seq) +",'" + Converter.fixString(WFILD_Data) +"')";
			write(sql);
		}

		public override void update()
		{
			// WFILD_Seq is rewritten but is not part of the match.
			string sql="update workflowinstanceslogdata set WFILD_Id = " + NumberUtil.toString(WFILD_Id) +", WFILD_Seq = " + NumberUtil.toString(WFILD_Seq) +", WFILD_Data = '" + Converter.fixString(WFILD_Data) +"' where " + getWhereCondition();
			update(sql);
		}

		public override void delete()
		{
			string sql= "delete from workflowinstanceslogdata where " + getWhereCondition();
			delete(sql);
		}
				
		/// <summary>
		/// Only WFILD_Id is matched, so update and delete reach every row with that id whatever its
		/// WFILD_Seq. For example, id 4 with seq 1 and id 4 with seq 2 are both deleted.
		/// </summary>
		public string getWhereCondition()
		{
			string where="";
			where=where + "WFILD_Id = " + NumberUtil.toString(WFILD_Id);
			return where;
		}			

		public void setWFILD_Id(int WFILD_Id)
		{
			this.WFILD_Id=WFILD_Id;
		}
				
		public void setWFILD_Seq(int WFILD_Seq)
		{
			this.WFILD_Seq=WFILD_Seq;
		}
				
		public void setWFILD_Data(string WFILD_Data)
		{
			this.WFILD_Data=WFILD_Data;
		}
				
		public int getWFILD_Id()
		{
			return WFILD_Id;
		}
				
		public int getWFILD_Seq()
		{
			return WFILD_Seq;
		}
				
		public string getWFILD_Data()
		{
			return WFILD_Data;
		}				
	}
}
