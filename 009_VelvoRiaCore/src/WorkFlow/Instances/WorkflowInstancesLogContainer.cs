/*
 * Typed collection of WorkflowInstancesLog entries built on BusinessObjectContainer. The add,
 * insert, search and remove methods forward to the base methods with the entry typed, and getAt
 * and ToArray cast stored items back. getByKey looks an entry up by its integer id, the same value
 * that WorkflowInstancesLog.Equals compares.
 */
using System.Runtime.Serialization;
using System;
namespace VelvoRia.Core.WorkFlow.Instances
{
    /// <summary>
    /// Descripcion: WorkflowInstancesLogContainer es un contenedor para el objeto del negocio 
    /// WorkflowInstancesLog.
    /// </summary>
    [DataContract(IsReference = true)]
    public class WorkflowInstancesLogContainer : BusinessObjectContainer
    {



        public WorkflowInstancesLogContainer() { }

        /// <summary>
        /// Passes on the int that the base Add returns for the new entry.
        /// </summary>
        public int Add(WorkflowInstancesLog workflowInstancesLog)
        {
            return base.Add(workflowInstancesLog);
        }


        public void AddRange(WorkflowInstancesLogContainer container)
        {
            base.AddRange(container);
        }

        public void Insert(int index, WorkflowInstancesLog workflowInstancesLog)
        {
            base.Insert(index, workflowInstancesLog);
        }


        public void InsertRange(int index, WorkflowInstancesLogContainer container)
        {
            base.InsertRange(index, container);
        }


        public int IndexOf(WorkflowInstancesLog workflowInstancesLog, int startIndex, int count)
        {
            return base.IndexOf(workflowInstancesLog, startIndex, count);
        }

        public int IndexOf(WorkflowInstancesLog workflowInstancesLog, int startIndex)
        {
            return base.IndexOf(workflowInstancesLog, startIndex);
        }

        public int IndexOf(WorkflowInstancesLog workflowInstancesLog)
        {
            return base.IndexOf(workflowInstancesLog);
        }

        public int LastIndexOf(WorkflowInstancesLog workflowInstancesLog, int startIndex, int count)
        {
            return base.LastIndexOf(workflowInstancesLog, startIndex, count);
        }

        public int LastIndexOf(WorkflowInstancesLog workflowInstancesLog, int startIndex)
        {
            return base.LastIndexOf(workflowInstancesLog, startIndex);
        }

        public int LastIndexOf(WorkflowInstancesLog workflowInstancesLog)
        {
            return base.LastIndexOf(workflowInstancesLog);
        }

        public Boolean Contains(WorkflowInstancesLog workflowInstancesLog)
        {
            return base.Contains(workflowInstancesLog);
        }

        public void Remove(WorkflowInstancesLog workflowInstancesLog)
        {
            base.Remove(workflowInstancesLog);
        }

        public WorkflowInstancesLog[] ToArray()
        {
            // Asks the base for an array of element type WorkflowInstancesLog and casts it to the
            // typed array.
            return (WorkflowInstancesLog[])this.ToArray(typeof(WorkflowInstancesLog));
        }

        public WorkflowInstancesLogContainer Clone()
        {
            // Cloner.Clone receives the whole container, and its result is cast back to
            // WorkflowInstancesLogContainer.
            return (WorkflowInstancesLogContainer)Cloner.Clone(this);
        }

        public WorkflowInstancesLog getAt(int index)
        {
            // A non-null item of another type at index throws InvalidCastException on this cast.
            return (WorkflowInstancesLog)base.getAt(index);
        }

        public void setAt(int index, WorkflowInstancesLog value)
        {
            base.setAt(index, value);
        }

        /// <summary>
        /// Linear scan in index order that compares ids by value. The first entry with a matching
        /// id is returned, and null means no match, including on an empty container. Example: ids
        /// 4, 7, 7 searched with 7 return the entry at index 1.
        /// </summary>
        public WorkflowInstancesLog getByKey(int id)
        {
            WorkflowInstancesLog workflowInstancesLog = null;

            for (int i = 0; i < getSize() && workflowInstancesLog == null; i++)
                if (id.Equals(this.getAt(i).getId()))
                {
                    workflowInstancesLog = this.getAt(i);
                    break;
                }

            return workflowInstancesLog;
        }


    }//Fin de la Clase..
}//Fin del Namespace
