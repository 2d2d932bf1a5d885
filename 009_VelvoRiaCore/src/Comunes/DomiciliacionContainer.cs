/*
 * Wraps BusinessObjectContainer with Domiciliacion-typed overloads that forward straight to the
 * base class, plus a lookup by Codigo. Storage and indexing stay in the base container; this class
 * only restricts the type going in and casts items coming out.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Comunes
{
    [DataContract(IsReference = true)]
    public class DomiciliacionContainer : BusinessObjectContainer
    {
        public DomiciliacionContainer()
            : base()
        {
        }
        
        public int Add(Domiciliacion domiciliacion)
        {
            return base.Add(domiciliacion);
        }
        public void AddRange(DomiciliacionContainer container)
        {
            base.AddRange(container);
        }
        public void Insert(int index, Domiciliacion domiciliacion)
        {
            base.Insert(index, domiciliacion);
        }
        public void InsertRange(int index, DomiciliacionContainer container)
        {
            base.InsertRange(index, container);
        }
        public int IndexOf(Domiciliacion domiciliacion, int startIndex, int count)
        {
            return (base.IndexOf(domiciliacion, startIndex, count));
        }
        public int IndexOf(Domiciliacion domiciliacion, int startIndex)
        {
            return (base.IndexOf(domiciliacion, startIndex));
        }
        public int IndexOf(Domiciliacion domiciliacion)
        {
            return (base.IndexOf(domiciliacion));
        }
        public int LastIndexOf(Domiciliacion domiciliacion, int startIndex, int count)
        {
            return (base.LastIndexOf(domiciliacion, startIndex, count));
        }
        public int LastIndexOf(Domiciliacion domiciliacion, int startIndex)
        {
            return (base.LastIndexOf(domiciliacion, startIndex));
        }
        public int LastIndexOf(Domiciliacion domiciliacion)
        {
            return (base.LastIndexOf(domiciliacion));
        }
        public bool Contains(Domiciliacion domiciliacion)
        {
            return (base.Contains(domiciliacion));
        }
        public void Remove(Domiciliacion domiciliacion)
        {
            base.Remove(domiciliacion);
        }
        public Domiciliacion[] ToArray()
        {
            // Delegates to the base ToArray(Type) and casts its result to Domiciliacion[].
            return (Domiciliacion[])(this.ToArray(typeof(Domiciliacion)));
        }
        public DomiciliacionContainer Clone()
        {
            return (DomiciliacionContainer)Cloner.Clone(this);
        }
        /// <summary>
        /// new hides the base getAt so callers receive a Domiciliacion; the cast throws
        /// InvalidCastException if another item type was stored through the base API.
        /// </summary>
        public new Domiciliacion getAt(int index)
        {
            return (Domiciliacion)base.getAt(index);
        }
        public void setAt(int index, Domiciliacion value)
        {
            base.setAt(index, value);
        }
        public Domiciliacion getByKey(string Domcod)
        {
            Domiciliacion aux = null;
            // Linear scan that returns the first element whose Codigo equals Domcod ordinally and
            // case-sensitively, or null when none does; with items "01" and "02", getByKey("02")
            // stops at index 1. A null Domcod throws NullReferenceException unless the container
            // is empty.
            for (int idx = 0; idx < this.getSize() && aux == null; idx++)
            {
                if (Domcod.Equals(this.getAt(idx).Codigo))
                {
                    aux = this.getAt(idx);
                    break;
                }
            }
            return aux;
        }
    }
}
