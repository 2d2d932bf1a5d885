/*
 * Loads workflowinstanceslogdata rows into a collection of WorkflowInstancesLogDataDataBase
 * elements: all rows, a listing with an optional row limit, or every row sharing one WFILD_Id.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.WorkFlow.Instances
{
	public class WorkflowInstancesLogDataDataBaseContainer : GenericDataBaseContainer 
	{
		public WorkflowInstancesLogDataDataBaseContainer ( DataBaseAccess dataBaseAccess ) : base ( dataBaseAccess )
		{
		}
		
		public override void read()
		{
			string sql = "select * from workflowinstanceslogdata";
			read(sql);
		}

		public void readByDesc ( string searchText, int rows )
		{
			string sql="select * from workflowinstanceslogdata";
			
			if(searchText.Length>0)
			{
			}
			
			
			// A value of zero or below reads every row.
			if (rows>0)
			{
				sql= DBFormatter.selectTopRows(sql,rows);
			}
			read(sql);
		}

		internal override void load(NotNullDataReader reader) 
		{
			while(reader.Read())
			{
				WorkflowInstancesLogDataDataBase element=new WorkflowInstancesLogDataDataBase(dataBaseAccess);
				element.load(reader);
				Add(element);
			}
		}

		public override void truncate()
		{
			string sql ="truncate table workflowinstanceslogdata";
			truncate(sql);
		}

		public void readByInstance(int id)
		{
			// Returns every sequence row for the id. There is no order by, so the order is
			// whatever the database gives.
			string sql = "select * from WorkflowInstancesLogData where WFILD_Id = " + NumberUtil.toString(id);	
			read(sql);
		}

		public void deleteByInstance(int id)
		{
			// Removes all rows with this id, whatever their sequence.
			string sql = "delete from WorkflowInstancesLogData where WFILD_Id = " + NumberUtil.toString(id);
			delete(sql);
		}		
	}
}
