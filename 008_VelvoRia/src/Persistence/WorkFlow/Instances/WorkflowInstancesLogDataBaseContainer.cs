/*
 * Loads workflowinstanceslog rows into a collection of WorkflowInstancesLogDataBase elements,
 * either all rows or a search with an optional row limit.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.WorkFlow.Instances
{
	public class WorkflowInstancesLogDataBaseContainer : GenericDataBaseContainer 
	{
		public WorkflowInstancesLogDataBaseContainer ( DataBaseAccess dataBaseAccess ) : base ( dataBaseAccess )
		{
		}
		
		public override void read()
		{
			string sql = "select * from workflowinstanceslog";
			read(sql);
		}

		public void readByDesc ( string searchText, int rows )
		{
			string sql="select * from workflowinstanceslog";
			
			if(searchText.Length>0)
			{
				// Each condition matches values that begin with the text, so "ab" matches "abc"
				// but not "cab". The text is put into the statement after Converter.fixString
				// rather than bound as a parameter.
				sql= sql + " where WFIL_Guid like '" + Converter.fixString(searchText) + "%'";
				sql= sql + " or WFIL_ContextId like '" + Converter.fixString(searchText) + "%'";
				sql= sql + " or WFIL_Description like '" + Converter.fixString(searchText) + "%'";
				sql= sql + " or WFIL_Name like '" + Converter.fixString(searchText) + "%'";
				sql= sql + " or WFIL_Status like '" + Converter.fixString(searchText) + "%'";
				sql= sql + " or WFIL_Type like '" + Converter.fixString(searchText) + "%'";
			}
			
			
			// A value of zero or below reads without a limit. Otherwise DBFormatter.selectTopRows
			// wraps the finished statement, filters included.
			if (rows>0)
			{
				sql= DBFormatter.selectTopRows(sql,rows);
			}
			read(sql);
		}

		internal override void load(NotNullDataReader reader) 
		{
			// The reader is advanced before each element loads, so each element gets one row.
			while(reader.Read())
			{
				WorkflowInstancesLogDataBase element=new WorkflowInstancesLogDataBase(dataBaseAccess);
				element.load(reader);
				Add(element);
			}
		}

		public override void truncate()
		{
			// Uses truncate table, unlike the WorkflowInstances container, which uses delete.
			string sql ="truncate table workflowinstanceslog";
			truncate(sql);
		}
	}
}
