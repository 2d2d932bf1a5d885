// Stand-in for WorkflowEngine's WfCoreFactory / WfUtilCoreFactory (a host of Windows Workflow Foundation, which Mono
// does not ship): runWorkflow starts an instance of the named workflow and returns its Guid; the program itself then
// writes the instance's assigned tasks (FormWorkflowsDisponibles). The instances are kept for this process only.
using System;
using System.Collections.Generic;

namespace WorkflowEngine.Core
{
	public class WfCoreFactory
	{
		private readonly Dictionary<Guid, string> instancias = new Dictionary<Guid, string>();

		public Guid runWorkflow(string workflowCode)
		{
			if (string.IsNullOrEmpty(workflowCode))
				throw new ArgumentException("No workflow code given.", "workflowCode");
			Guid guid = Guid.NewGuid();
			instancias.Add(guid, workflowCode);
			return guid;
		}
	}

	public static class WfUtilCoreFactory
	{
		// The flag chose the engine's persistence service; instances here live in the process only.
		public static WfCoreFactory createWfCoreFactory(bool persistencia)
		{
			return new WfCoreFactory();
		}
	}
}
