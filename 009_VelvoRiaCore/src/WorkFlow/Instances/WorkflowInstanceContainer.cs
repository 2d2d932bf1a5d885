/*
 * Typed collection of WorkflowInstance items built on BusinessObjectContainer. Every add, insert,
 * search and remove method forwards to the base method of the same name with the instance typed.
 * getAt and ToArray cast the stored items back to WorkflowInstance, and Clone passes the whole
 * container to Cloner.Clone and casts the result.
 */
using System.Runtime.Serialization;
using System;
namespace VelvoRia.Core.WorkFlow.Instances
{
    /// <summary>
    /// Descripcion: WorkflowInstanceContainer es un contenedor para el objeto del negocio 
    /// WorkflowInstance.
    /// </summary>
    [DataContract(IsReference = true)]
    public class WorkflowInstanceContainer : BusinessObjectContainer
    {

        public WorkflowInstanceContainer() { }

        /// <summary>
        /// Passes on the int that the base Add returns for the new item.
        /// </summary>
        public int Add(WorkflowInstance WorkflowInstance)
        {
            return base.Add(WorkflowInstance);
        }


        public void AddRange(WorkflowInstanceContainer container)
        {
            base.AddRange(container);
        }

        public void Insert(int index, WorkflowInstance WorkflowInstance)
        {
            base.Insert(index, WorkflowInstance);
        }


        public void InsertRange(int index, WorkflowInstanceContainer container)
        {
            base.InsertRange(index, container);
        }


        /// <summary>
        /// The startIndex and count overloads limit the search to part of the list; bounds handling
        /// is left to the base IndexOf.
        /// </summary>
        public int IndexOf(WorkflowInstance WorkflowInstance, int startIndex, int count)
        {
            return base.IndexOf(WorkflowInstance, startIndex, count);
        }

        public int IndexOf(WorkflowInstance WorkflowInstance, int startIndex)
        {
            return base.IndexOf(WorkflowInstance, startIndex);
        }

        public int IndexOf(WorkflowInstance WorkflowInstance)
        {
            return base.IndexOf(WorkflowInstance);
        }

        public int LastIndexOf(WorkflowInstance WorkflowInstance, int startIndex, int count)
        {
            return base.LastIndexOf(WorkflowInstance, startIndex, count);
        }

        public int LastIndexOf(WorkflowInstance WorkflowInstance, int startIndex)
        {
            return base.LastIndexOf(WorkflowInstance, startIndex);
        }

        public int LastIndexOf(WorkflowInstance WorkflowInstance)
        {
            return base.LastIndexOf(WorkflowInstance);
        }

        public Boolean Contains(WorkflowInstance WorkflowInstance)
        {
            return base.Contains(WorkflowInstance);
        }

        public void Remove(WorkflowInstance WorkflowInstance)
        {
            base.Remove(WorkflowInstance);
        }

        /// <summary>
        /// Asks the base for an array of element type WorkflowInstance and casts it to the typed
        /// array.
        /// </summary>
        public WorkflowInstance[] ToArray()
        {
            return (WorkflowInstance[])this.ToArray(typeof(WorkflowInstance));
        }

        public WorkflowInstanceContainer Clone()
        {
            // Cloner.Clone receives the whole container, and its result is cast back to
            // WorkflowInstanceContainer.
            return (WorkflowInstanceContainer)Cloner.Clone(this);
        }

        /// <summary>
        /// A non-null item of another type at index throws InvalidCastException on this cast.
        /// </summary>
        public WorkflowInstance getAt(int index)
        {
            return (WorkflowInstance)base.getAt(index);
        }

        public void setAt(int index, WorkflowInstance value)
        {
            base.setAt(index, value);
        }

        public WorkflowInstance getByKey(int id)
        {
            WorkflowInstance WorkflowInstance = null;
           
            return WorkflowInstance;
        }


    }//Fin de la Clase..
}//Fin del Namespace
