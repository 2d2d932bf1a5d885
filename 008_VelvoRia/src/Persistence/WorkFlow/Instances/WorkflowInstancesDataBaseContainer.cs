using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.WorkFlow.Instances
{
	public class WorkflowInstancesDataBaseContainer : GenericDataBaseContainer 
	{
		public WorkflowInstancesDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) 
		{
		}
		
		internal override void load(NotNullDataReader reader) 
		{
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
		
		public override void truncate() 
		{
			string sql = "delete from WorkflowInstances";
			truncate(sql);
		}
	}
}
