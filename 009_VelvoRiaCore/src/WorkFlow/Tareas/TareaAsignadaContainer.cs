using System;
using System.Collections.Generic;
using VelvoRia.Utils;
using VelvoRia.Core.WorkFlow.Tracking;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Workflow.Tareas
{
    /// <summary>
    /// Contenedor de Tarea Asignadas.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TareaAsignadaContainer : BusinessObjectContainer
    {
        /// <summary>
        /// Constructor por defecto.
        /// </summary>
        public TareaAsignadaContainer()
            : base()
        { }

        /// <summary>
        /// Inserta una nueva tarea asignada al arreglo.
        /// </summary>
        /// <param name="tareaAsignada">Tarea asignada que se desea incorporar al arreglo.</param>
        public int Add(TareaAsignada tareaAsignada)
        {
            // Typed wrapper around the base container. It returns the value that base.Add gives
            // back.
            return base.Add(tareaAsignada);
        }

        public void AddRange(TareaAsignadaContainer container)
        {
            base.AddRange(container);
        }

        public void Insert(int index, TareaAsignada tareaAsignada)
        {
            base.Insert(index, tareaAsignada);
        }

        public void InsertRange(int index, TareaAsignadaContainer container)
        {
            base.InsertRange(index, container);
        }

        /// <summary>
        /// Searches count elements starting from startIndex. Which matches are found depends on
        /// TareaAsignada.Equals, which is not overridden.
        /// </summary>
        public int IndexOf(TareaAsignada tareaAsignada, int startIndex, int count)
        {
            return base.IndexOf(tareaAsignada, startIndex, count);
        }

        public int IndexOf(TareaAsignada tareaAsignada, int startIndex)
        {
            return base.IndexOf(tareaAsignada, startIndex);
        }

        public int IndexOf(TareaAsignada tareaAsignada)
        {
            return base.IndexOf(tareaAsignada);
        }

        public int LastIndexOf(TareaAsignada tareaAsignada, int startIndex, int count)
        {
            return base.LastIndexOf(tareaAsignada, startIndex, count);
        }

        public int LastIndexOf(TareaAsignada tareaAsignada, int startIndex)
        {
            return base.LastIndexOf(tareaAsignada, startIndex);
        }

        public int LastIndexOf(TareaAsignada tareaAsignada)
        {
            return base.LastIndexOf(tareaAsignada);
        }

        public bool Contains(TareaAsignada tareaAsignada)
        {
            return base.Contains(tareaAsignada);
        }

        public void Remove(TareaAsignada tareaAsignada)
        {
            base.Remove(tareaAsignada);
        }

        /// <summary>
        /// Convierte el arreglo en un arreglo de objetos Tarea Asignada.
        /// </summary>
        /// <returns>Array con objetos Tarea Asignada.</returns>
        public new TareaAsignada[] ToArray()
        {
            // The element type is passed so that the base builds a TareaAsignada[]. Without it the
            // cast would fail.
            return (TareaAsignada[])base.ToArray(typeof(TareaAsignada));
        }

        /// <summary>
        /// Clona el arreglo.
        /// </summary>
        /// <returns>Clon del arreglo de objetos Tarea Asiganda</returns>
        public new TareaAsignadaContainer Clone()
        {
            // Cloning goes through Cloner on the whole container, not item by item.
            return (TareaAsignadaContainer)Cloner.Clone(this);

        }

        /// <summary>
        /// Permite fijar un objeto TareaAsignada en una posición determinada del arreglo.
        /// </summary>
        /// <param name="index">Posición del arreglo.</param>
        /// <param name="value">Tarea Asignada</param>
        public new void setAt(int index, TareaAsignada value)
        {
            base.setAt(index, value);
        }

        /// <summary>
        /// Obtiene la tarea asignada situada en un determinado índice del
        /// arreglo.
        /// </summary>
        /// <param name="index">Indica el valor del índice que contiene el
        /// objeto que se desea obtener.</param>
        /// <returns>El objeto que está en el índice solicitado del arreglo.</returns>
        public new TareaAsignada getAt(int index)
        {
            // The cast throws if the slot holds an object of another type.
            return (TareaAsignada)base.getAt(index);
        }
    }
}
