/*
 * Typed collection of WorkflowCustomAct items built on BusinessObjectContainer, used as the
 * activity list of a WfDesigner. The methods forward to the base container with the activity typed
 * and cast items back on the way out. getByKey finds an activity by the pair of workflow code and
 * activity name, the same pair that WorkflowCustomAct.Equals compares.
 */
using System.Runtime.Serialization;
using System;
namespace VelvoRia.Core.WorkFlow.Designer
{
    /// <summary>
    /// Descripcion: WorkflowCustomActContainer es un contenedor para el objeto del negocio 
    /// SISTEMAS DE WF
    /// </summary>
    [DataContract(IsReference = true)]
    public class WorkflowCustomActContainer : BusinessObjectContainer
    {
        /// <summary>
        /// WorkflowCustomActContainer
        /// </summary>

        public WorkflowCustomActContainer()
        {
        }

        public int Add(WorkflowCustomAct workflowCustomAct)
        {
            return base.Add(workflowCustomAct);
        }


        public void AddRange(WorkflowCustomActContainer container)
        {
            base.AddRange(container);
        }

        public void Insert(int index, WorkflowCustomAct workflowCustomAct)
        {
            base.Insert(index, workflowCustomAct);
        }


        public void InsertRange(int index, WorkflowCustomActContainer container)
        {
            base.InsertRange(index, container);
        }


        public int IndexOf(WorkflowCustomAct workflowCustomAct, int startIndex, int count)
        {
            return base.IndexOf(workflowCustomAct, startIndex, count);
        }

        public int IndexOf(WorkflowCustomAct workflowCustomAct, int startIndex)
        {
            return base.IndexOf(workflowCustomAct, startIndex);
        }


        public int IndexOf(WorkflowCustomAct workflowCustomAct)
        {
            return base.IndexOf(workflowCustomAct);
        }

        public int LastIndexOf(WorkflowCustomAct workflowCustomAct, int startIndex, int count)
        {
            return base.LastIndexOf(workflowCustomAct, startIndex, count);
        }

        public int LastIndexOf(WorkflowCustomAct workflowCustomAct, int startIndex)
        {
            return base.LastIndexOf(workflowCustomAct, startIndex);
        }

        public int LastIndexOf(WorkflowCustomAct workflowCustomAct)
        {
            return base.LastIndexOf(workflowCustomAct);
        }

        public Boolean Contains(WorkflowCustomAct workflowCustomAct)
        {
            return base.Contains(workflowCustomAct);
        }

        public void Remove(WorkflowCustomAct workflowCustomAct)
        {
            base.Remove(workflowCustomAct);
        }

        public WorkflowCustomAct[] ToArray()
        {
            // Requests an array of element type WorkflowCustomAct from the base and casts it to
            // the typed array.
            return (WorkflowCustomAct[])this.ToArray(typeof(WorkflowCustomAct));
        }

        public WorkflowCustomActContainer Clone()
        {
            return (WorkflowCustomActContainer)Cloner.Clone(this);
        }

        /// <summary>
        /// Casts the stored item back to WorkflowCustomAct; a non-null item of another type throws
        /// InvalidCastException.
        /// </summary>
        public WorkflowCustomAct getAt(int index)
        {
            return (WorkflowCustomAct)base.getAt(index);
        }

        public void setAt(int index, WorkflowCustomAct value)
        {
            base.setAt(index, value);
        }

        /// <summary>
        /// Both parts must match under ordinal string equality. The scan stops at the first hit in
        /// index order and returns null when there is none. Example: items (W1, A) and (W2, A)
        /// searched with W2 and A return the item at index 1, which a search by activity name alone
        /// would miss.
        /// </summary>
        public WorkflowCustomAct getByKey(string codigoWf, string customActNom)
        {
            WorkflowCustomAct workflowCustomAct = null;

            for (int i = 0; i < getSize() && workflowCustomAct == null; i++)

                if (codigoWf.Equals(this.getAt(i).getCodigoWf()) && customActNom.Equals(this.getAt(i).getCustomActNom()))
                {
                    workflowCustomAct = this.getAt(i);
                    break;
                }

            return workflowCustomAct;
        }


    }//Fin de la Clase..
}//Fin del Namespace
