/*
 * Declares what a workflow exposes: input and output parameter lists, a result type and whether
 * execution succeeded.
 */
using System.Collections;

using VelvoRia.Core.WorkFlow.TiposResultado;

namespace Orathor.Workflow.AgendaDeTareas
{
	public interface IWorkflow
	{
		ArrayList getParametrosEntrada();

		ArrayList getParametrosSalida();

		TipoResultado getTipoResultado();

		bool getEjecucionExitosa();
	}
}
