/*
 * Loads sets of WorkflowInstances rows into a collection of WorkflowInstancesDataBase elements.
 * Each read method builds a select and hands it to the inherited read, and load then turns every
 * returned row into an element and adds it. truncate empties the table with a plain delete.
 */
using System.Collections.Generic;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.WorkFlow.Instances
{
	public class WorkflowInstancesDataBaseContainer : GenericDataBaseContainer 
	{
		public WorkflowInstancesDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) 
		{
		}
		
		internal override void load(NotNullDataReader reader) 
		{
			// Each pass advances the reader before the new element reads its columns, so each
			// element gets one row; with zero rows the collection gets nothing.
			while(reader.Read())
			{
				WorkflowInstancesDataBase element = new WorkflowInstancesDataBase(dataBaseAccess);
				element.load(reader);
				Add(element);
			}
		}
		
		public override void read()
		{
			string sql = "select * from WorkflowInstances";
			read(sql);
		}
		
		/// <summary>
		/// Prefix match on guid, context, description, name, status or type, as in
		/// WorkflowInstancesLogDataBaseContainer; an empty searchText reads every row.
		/// </summary>
		public void readByDesc(string searchText, int rows)
		{
			string sql = "select * from WorkflowInstances";
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			if (searchText.Length > 0)
			{
				sql = sql + " where WFI_Guid like :Texto or WFI_ContextId like :Texto or WFI_Description like :Texto"
					+ " or WFI_Name like :Texto or WFI_Status like :Texto or WFI_Type like :Texto";
				// The one :Texto parameter is shared by all six conditions.
				parameters.Add(":Texto", searchText + "%");
			}
			// A value of zero or below leaves the select without a limit.
			if (rows > 0) sql = DBFormatter.selectTopRows(sql, rows);
			read(sql, parameters);
		}
		
		public override void truncate() 
		{
			string sql = "delete from WorkflowInstances";
			truncate(sql);
		}
	}
}
