/*
 * Typed collection of WfDesigner objects built on BusinessObjectContainer. Each method forwards to
 * the base method of the same name with the designer typed, and the getters cast stored items back
 * to WfDesigner. getByKey adds a lookup by designer code on top of getSize and getAt.
 */
using System.Runtime.Serialization;
using System;
namespace VelvoRia.Core.WorkFlow.Designer
{
    /// <summary>
    /// Descripcion: WfDesignerContainer es un contenedor para el objeto del negocio 
    /// SISTEMAS DE WF
    /// </summary>    
    [DataContract(IsReference = true)]
    public class WfDesignerContainer : BusinessObjectContainer
    {
        /// <summary>
        /// WfDesignerContainer
        /// </summary>
       

        public WfDesignerContainer()
        {
        }

        public int Add(WfDesigner workflowDesigner)
        {
            return base.Add(workflowDesigner);
        }


        public void AddRange(WfDesignerContainer container)
        {
            base.AddRange(container);
        }

        public void Insert(int index, WfDesigner workflowDesigner)
        {
            base.Insert(index, workflowDesigner);
        }


        public void InsertRange(int index, WfDesignerContainer container)
        {
            base.InsertRange(index, container);
        }


        public int IndexOf(WfDesigner workflowDesigner, int startIndex, int count)
        {
            return base.IndexOf(workflowDesigner, startIndex, count);
        }

        public int IndexOf(WfDesigner workflowDesigner, int startIndex)
        {
            return base.IndexOf(workflowDesigner, startIndex);
        }


        public int IndexOf(WfDesigner workflowDesigner)
        {
            return base.IndexOf(workflowDesigner);
        }

        public int LastIndexOf(WfDesigner workflowDesigner, int startIndex, int count)
        {
            return base.LastIndexOf(workflowDesigner, startIndex, count);
        }

        public int LastIndexOf(WfDesigner workflowDesigner, int startIndex)
        {
            return base.LastIndexOf(workflowDesigner, startIndex);
        }

        public int LastIndexOf(WfDesigner workflowDesigner)
        {
            return base.LastIndexOf(workflowDesigner);
        }

        public Boolean Contains(WfDesigner workflowDesigner)
        {
            return base.Contains(workflowDesigner);
        }

        public void Remove(WfDesigner workflowDesigner)
        {
            base.Remove(workflowDesigner);
        }

        /// <summary>
        /// The base ToArray is asked for an array of element type WfDesigner, which is then cast to
        /// the typed array.
        /// </summary>
        public WfDesigner[] ToArray()
        {
            return (WfDesigner[])this.ToArray(typeof(WfDesigner));
        }

        public WfDesignerContainer Clone()
        {
            return (WfDesignerContainer)Cloner.Clone(this);
        }

        /// <summary>
        /// The cast throws InvalidCastException if a non-null item at index is not a WfDesigner.
        /// </summary>
        public WfDesigner getAt(int index)
        {
            return (WfDesigner)base.getAt(index);
        }

        public void setAt(int index, WfDesigner value)
        {
            base.setAt(index, value);
        }

        /// <summary>
        /// Scans from index 0 and returns the first designer whose Codigo equals code under ordinal
        /// comparison. It returns null when none matches or the container is empty. Example: codes
        /// X, Y, Y searched with Y return the item at index 1, because the loop ends on the first
        /// hit.
        /// </summary>
        public WfDesigner getByKey(String code)
        {
            WfDesigner wfDesigner = null;

            for (int i = 0; i < getSize() && wfDesigner == null; i++)

                if (code.Equals(this.getAt(i).Codigo))
                {
                    wfDesigner = this.getAt(i);
                    break;
                }

            return wfDesigner;
        }


    }//Fin de la Clase..
}//Fin del Namespace
