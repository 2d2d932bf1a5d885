/*
 * Holds Ejercicio objects in a BusinessObjectContainer and gives the inherited list operations
 * typed signatures, so callers pass and receive Ejercicio values instead of base objects. Each
 * wrapper forwards straight to its base method. The only logic of its own is getByKey, which finds
 * an entry by a pair of codes.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;

#endregion

namespace VelvoRia.Core.Contabilidad
{
    [DataContract(IsReference = true)]
    public class EjercicioContainer : BusinessObjectContainer
    {
		
		#region Constructors

        public EjercicioContainer() { }

		// Metodos heredados
		public Int32 Add(Ejercicio ejercici)
		{
			return base.Add(ejercici);
		}

		public void AddRange(EjercicioContainer container)
		{
			base.AddRange(container);
		}

		public void Insert(Int32 index, Ejercicio ejercici)
		{
			base.Insert(index, ejercici);
		}

		public void InsertRange(Int32 index, EjercicioContainer container)
		{
			base.InsertRange(index, container);
		}

		public Int32 IndexOf(Ejercicio ejercici, Int32 startIndex, Int32 count)
		{
			return base.IndexOf(ejercici, startIndex, count);
		}

		public Int32 IndexOf(Ejercicio ejercici, Int32 startIndex)
		{
			return base.IndexOf(ejercici, startIndex);
		}

		public Int32 IndexOf(Ejercicio ejercici)
		{
			return base.IndexOf(ejercici);
		}

		public Int32 LastIndexOf(Ejercicio ejercici, Int32 startIndex, Int32 count)
		{
			return base.LastIndexOf(ejercici, startIndex, count);
		}

		public Int32 LastIndexOf(Ejercicio ejercici, Int32 startIndex)
		{
			return base.LastIndexOf(ejercici, startIndex);
		}

		public Int32 LastIndexOf(Ejercicio ejercici)
		{
			return base.LastIndexOf(ejercici);
		}

		public Boolean Contains(Ejercicio ejercici)
		{
			return base.Contains(ejercici);
		}

		public void Remove(Ejercicio ejercici)
		{
			base.Remove(ejercici);
        }

        public Ejercicio[] ToArray()
        {
            // The cast to Ejercicio[] succeeds only when the array the base returns for
            // typeof(Ejercicio) really has that element type.
            return (Ejercicio[])ToArray(typeof(Ejercicio));
        }

		public EjercicioContainer Clone()
		{
            return (EjercicioContainer)Cloner.Clone(this);
		}

        public Ejercicio getAt(Int32 index)
        {
            // The stored element is cast back to Ejercicio. An element of any other type makes
            // this throw InvalidCastException.
            return (Ejercicio)base.getAt(index);
        }

        public void setAt(Int32 index, Ejercicio value)
        {
            base.setAt(index, value);
        }
        /// <summary>
        /// Scans from index 0 and returns the first entry whose getEMIBCOD and getEjCod both equal
        /// the arguments, or null when nothing matches or the container is empty. The comparison is
        /// ordinal and case-sensitive, and both arguments must be non-null because Equals is called
        /// on them. For example, with entries ("A","1") and ("A","2"), getByKey("A","2") returns
        /// the second entry and getByKey("B","1") returns null.
        /// </summary>
        public Ejercicio getByKey(String eMIBCOD, String ejCod)
        {
            Ejercicio objEjercicio = null;

            for (Int32 i = 0; i < this.getSize() && objEjercicio == null; i++)
            {
                if ((eMIBCOD.Equals(this.getAt(i).getEMIBCOD())) && (ejCod.Equals(this.getAt(i).getEjCod())))
                {
                    objEjercicio = this.getAt(i);
                    break;
                }
            }
            return objEjercicio;
        }
        #endregion
    }
}
