/*
 * Reads and deletes sets of WorkflowInstancesData rows. load turns each row returned by the
 * inherited read into a WorkflowInstancesDataDataBase element and adds it to the collection.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.WorkFlow.Instances
{
	public class WorkflowInstancesDataDataBaseContainer : GenericDataBaseContainer 
	{
		public WorkflowInstancesDataDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) 
		{
		}
		
		internal override void load(NotNullDataReader reader) 
		{
			// The reader is advanced before each element loads, so each element gets one row.
			while(reader.Read())
			{
				WorkflowInstancesDataDataBase element = new WorkflowInstancesDataDataBase(dataBaseAccess);
				element.load(reader);
				Add(element);
			}
		}
		
		public override void read()
		{
			string sql = "select * from WorkflowInstancesData";
			read(sql);
		}
		
		public void readByInstance(string guid, string contextId)
		{
			// Limited to rows that match the guid and context id and carry the highest WFI_Id
			// recorded for the guid. Sorting by WFI_Id keeps the result in id order.
			string sql = "select * from WorkflowInstancesData where WFI_Guid = '" + Converter.fixString(guid) + "' and WFI_ContextId = '" + Converter.fixString(contextId) + "' and WFI_Id = (select max(WFI_Id) from WorkflowInstancesData where WFI_Guid = '" + Converter.fixString(guid) + "') order by WFI_Id";
			
			read(sql);
		}

		public void deleteByInstance(string guid, string contextId)
		{
			string sql = "delete from WorkflowInstancesData where WFI_Guid = '" + Converter.fixString(guid) + "' and WFI_ContextId = '" + Converter.fixString(contextId) + "'";
			read(sql);
		}		

		public void deleteById(int id)
		{
			string sql = "delete from WorkflowInstancesData where WFI_Id = " + NumberUtil.toString(id);
			read(sql);
		}		
		
		public override void truncate() 
		{
			// Empties the table with a delete statement.
			string sql = "delete from WorkflowInstancesData";
			truncate(sql);
		}
	}
}
