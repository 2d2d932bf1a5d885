using System;
using System.Collections.Generic;
using VelvoRia.Utils;
using VelvoRia.Core.WorkFlow.Tracking;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Workflow.Tareas
{
    /// <summary>
    /// Contenedor de Tarea Asignadas Tracking.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TareaAsignadaTrackingContainer : BusinessObjectContainer
    {
        /// <summary>
        /// Constructor por defecto.
        /// </summary>
        public TareaAsignadaTrackingContainer()
            : base()
        { }

        /// <summary>
        /// Inserta una nueva tarea asignada al arreglo.
        /// </summary>
        /// <param name="tareaAsignadaTracking">Tarea asignada tracking que se desea incorporar al arreglo.</param>
        public int Add(TareaAsignadaTracking tareaAsignadaTracking)
        {
            // Typed wrapper. It only admits tracking events of assigned tasks.
            return base.Add(tareaAsignadaTracking);
        }

        public void AddRange(TareaAsignadaTrackingContainer container)
        {
            base.AddRange(container);
        }

        public void Insert(int index, TareaAsignadaTracking tareaAsignadaTracking)
        {
            base.Insert(index, tareaAsignadaTracking);
        }

        public void InsertRange(int index, TareaAsignadaTrackingContainer container)
        {
            base.InsertRange(index, container);
        }

        public int IndexOf(TareaAsignadaTracking tareaAsignadaTracking, int startIndex, int count)
        {
            return base.IndexOf(tareaAsignadaTracking, startIndex, count);
        }

        /// <summary>
        /// Searches from startIndex to the end.
        /// </summary>
        public int IndexOf(TareaAsignadaTracking tareaAsignadaracking, int startIndex)
        {
            return base.IndexOf(tareaAsignadaracking, startIndex);
        }

        public int IndexOf(TareaAsignadaTracking tareaAsignadaTracking)
        {
            return base.IndexOf(tareaAsignadaTracking);
        }

        public int LastIndexOf(TareaAsignadaTracking tareaAsignadaTracking, int startIndex, int count)
        {
            return base.LastIndexOf(tareaAsignadaTracking, startIndex, count);
        }

        public int LastIndexOf(TareaAsignadaTracking tareaAsignadaTracking, int startIndex)
        {
            return base.LastIndexOf(tareaAsignadaTracking, startIndex);
        }

        public int LastIndexOf(TareaAsignadaTracking tareaAsignadaTracking)
        {
            return base.LastIndexOf(tareaAsignadaTracking);
        }

        public bool Contains(TareaAsignadaTracking tareaAsignadaTracking)
        {
            return base.Contains(tareaAsignadaTracking);
        }

        public void Remove(TareaAsignadaTracking tareaAsignadaTracking)
        {
            base.Remove(tareaAsignadaTracking);
        }

        /// <summary>
        /// Convierte el arreglo en un arreglo de objetos Tarea Asignada Tracking.
        /// </summary>
        /// <returns>Array con objetos Tarea Asignada Tracking.</returns>
        public new TareaAsignadaTracking[] ToArray()
        {
            // Passing the type makes the base build an array of the right element type.
            return (TareaAsignadaTracking[])base.ToArray(typeof(TareaAsignadaTracking));
        }

        /// <summary>
        /// Clona el arreglo.
        /// </summary>
        /// <returns>Clon del arreglo de objetos TareaAsignadaTRacking.</returns>
        public new TareaAsignadaTrackingContainer Clone()
        {
            // Clones the whole container with Cloner.
            return (TareaAsignadaTrackingContainer)Cloner.Clone(this);

        }

        /// <summary>
        /// Permite fijar un objeto TareaAsignadaTracking en una posición determinada del arreglo.
        /// </summary>
        /// <param name="index">Posición del arreglo.</param>
        /// <param name="value">TareaAsignadaTracking</param>
        public new void setAt(int index, TareaAsignadaTracking value)
        {
            base.setAt(index, value);
        }

        /// <summary>
        /// Obtiene la tarea asignada tracking situada en un determinado índice del
        /// arreglo.
        /// </summary>
        /// <param name="index">Indica el valor del índice que contiene el
        /// objeto que se desea obtener.</param>
        /// <returns>El objeto que está en el índice solicitado del arreglo.</returns>
        public new TareaAsignadaTracking getAt(int index)
        {
            // The cast throws if the slot holds an object of another type.
            return (TareaAsignadaTracking)base.getAt(index);
        }
    }
}
