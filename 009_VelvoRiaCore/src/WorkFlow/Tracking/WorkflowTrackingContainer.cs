using System;
using System.Collections.Generic;
using VelvoRia.Utils;

namespace VelvoRia.Core.WorkFlow.Tracking
{
	/// <summary>
	/// Contenedor de WorkFlow Tracking.
	/// </summary>
    public class WorkflowTrackingContainer : BusinessObjectContainer
    {
        /// <summary>
        /// Constructor por defecto.
        /// </summary>
        public WorkflowTrackingContainer()
            : base()
        { }

        /// <summary>
        /// Inserta una nuevo workflow tracking al arreglo.
        /// </summary>
        /// <param name="worflowTracking">Workflow tracking que se desea incorporar al arreglo.</param>
        public int Add(WorkflowTracking worflowTracking)
        {
            // Typed wrapper around base.Add.
            return base.Add(worflowTracking);
        }

        public void AddRange(WorkflowTrackingContainer container)
        {
            base.AddRange(container);
        }

        public void Insert(int index, WorkflowTracking worflowTracking)
        {
            base.Insert(index, worflowTracking);
        }

        public void InsertRange(int index, WorkflowTrackingContainer container)
        {
            base.InsertRange(index, container);
        }

        public int IndexOf(WorkflowTracking worflowTracking, int startIndex, int count)
        {
            return base.IndexOf(worflowTracking, startIndex, count);
        }

        public int IndexOf(WorkflowTracking worflowTracking, int startIndex)
        {
            return base.IndexOf(worflowTracking, startIndex);
        }

        public int IndexOf(WorkflowTracking worflowTracking)
        {
            return base.IndexOf(worflowTracking);
        }

        public int LastIndexOf(WorkflowTracking worflowTracking, int startIndex, int count)
        {
            return base.LastIndexOf(worflowTracking, startIndex, count);
        }

        public int LastIndexOf(WorkflowTracking worflowTracking, int startIndex)
        {
            return base.LastIndexOf(worflowTracking, startIndex);
        }

        public int LastIndexOf(WorkflowTracking worflowTracking)
        {
            return base.LastIndexOf(worflowTracking);
        }

        public bool Contains(WorkflowTracking worflowTracking)
        {
            return base.Contains(worflowTracking);
        }

        public void Remove(WorkflowTracking worflowTracking)
        {
            base.Remove(worflowTracking);
        }

        /// <summary>
        /// Convierte el arreglo en un arreglo de objetos WorkflowTracking.
        /// </summary>
        /// <returns>Array con objetos WorkFlowTracking.</returns>
        public new WorkflowTracking[] ToArray()
        {
            // Passing the type makes the base build a WorkflowTracking[].
            return (WorkflowTracking[])base.ToArray(typeof(WorkflowTracking));
        }
        
        /// <summary>
        /// Clona el arreglo.
        /// </summary>
        /// <returns>Clon del arreglo de objetos WorkflowTracking.</returns>
        public new WorkflowTrackingContainer Clone()
        {
            // Clones the whole container with Cloner.
            return (WorkflowTrackingContainer)Cloner.Clone(this);
        }
        
        /// <summary>
        /// Permite fijar un objeto WorkflowTracking en una posición determinada del arreglo.
        /// </summary>
        /// <param name="index">Posición del arreglo.</param>
        /// <param name="value">Workflow Tracking</param>
        public new void setAt(int index, WorkflowTracking value)
        {
            base.setAt(index, value);
        }
        
        /// <summary>
        /// Obtiene el workflow tracking situada en un determinado índice del
        /// arreglo.
        /// </summary>
        /// <param name="index">Indica el valor del índice que contiene el
        /// objeto que se desea obtener.</param>
        /// <returns>El objeto que está en el índice solicitado del arreglo.</returns>
        public new WorkflowTracking getAt(int index)
        {
            // The cast throws if the slot holds an object of another type.
            return (WorkflowTracking)base.getAt(index);
        }

        /// <summary>
        /// Obtiene el WorkflowTracking asociado a un id especificado.
        /// </summary>
        /// <param name="id">Id de comparación.</param>
        /// <returns>Workflow tracking asiciado al ID.</returns>
        public WorkflowTracking getByKey(int id)
        {
            WorkflowTracking workflowTrackingSal = null;

            // The loop stops as soon as a match is found. The break and the null check do the same
            // job.
            for (int i = 0; (i < getSize()) && (workflowTrackingSal == null); i++)
            {
                if (id.Equals(getAt(i).getId()))
                {
                    workflowTrackingSal = getAt(i);
                    break;
                }
            }
            return workflowTrackingSal;
        }

    }
}
