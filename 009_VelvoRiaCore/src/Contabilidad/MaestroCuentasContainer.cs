/*
 * Holds MaestroCuentas objects in a BusinessObjectContainer, and each typed method forwards
 * directly to its base counterpart so callers work with MaestroCuentas values. getByKey adds a
 * linear lookup by code, which the account master Equals also uses as identity.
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
    public class MaestroCuentasContainer : BusinessObjectContainer
    {
		
		#region Constructors

        public MaestroCuentasContainer() { }

		// Metodos heredados
		public Int32 Add(MaestroCuentas maestroCuentas)
		{
			return base.Add(maestroCuentas);
		}

		public void AddRange(MaestroCuentasContainer container)
		{
			base.AddRange(container);
		}

		public void Insert(Int32 index, MaestroCuentas maestroCuentas)
		{
			base.Insert(index, maestroCuentas);
		}

		public void InsertRange(Int32 index, MaestroCuentasContainer container)
		{
			base.InsertRange(index, container);
		}

		public Int32 IndexOf(MaestroCuentas maestroCuentas, Int32 startIndex, Int32 count)
		{
			return base.IndexOf(maestroCuentas, startIndex, count);
		}

		public Int32 IndexOf(MaestroCuentas maestroCuentas, Int32 startIndex)
		{
			return base.IndexOf(maestroCuentas, startIndex);
		}

		public Int32 IndexOf(MaestroCuentas maestroCuentas)
		{
			return base.IndexOf(maestroCuentas);
		}

		public Int32 LastIndexOf(MaestroCuentas maestroCuentas, Int32 startIndex, Int32 count)
		{
			return base.LastIndexOf(maestroCuentas, startIndex, count);
		}

		public Int32 LastIndexOf(MaestroCuentas maestroCuentas, Int32 startIndex)
		{
			return base.LastIndexOf(maestroCuentas, startIndex);
		}

		public Int32 LastIndexOf(MaestroCuentas maestroCuentas)
		{
			return base.LastIndexOf(maestroCuentas);
		}

		public Boolean Contains(MaestroCuentas maestroCuentas)
		{
			return base.Contains(maestroCuentas);
		}

		public void Remove(MaestroCuentas maestroCuentas)
		{
			base.Remove(maestroCuentas);
        }

        public MaestroCuentas[] ToArray()
        {
            // The cast to MaestroCuentas[] succeeds only when the array the base returns for
            // typeof(MaestroCuentas) really has that element type.
            return (MaestroCuentas[])ToArray(typeof(MaestroCuentas));
        }

		public MaestroCuentasContainer Clone()
		{
            return (MaestroCuentasContainer)Cloner.Clone(this);
		}

        public MaestroCuentas getAt(Int32 index)
        {
            // An element that is not a MaestroCuentas makes this cast throw InvalidCastException.
            return (MaestroCuentas)base.getAt(index);
        }

        public void setAt(Int32 index, MaestroCuentas value)
        {
            base.setAt(index, value);
        }
        /// <summary>
        /// Scans from index 0 and returns the first entry whose getCodigo equals codigo, using an
        /// ordinal, case-sensitive comparison. It returns null when nothing matches or the
        /// container is empty. codigo must not be null, because Equals is called on it. For
        /// example, with entries "01" and "02", getByKey("02") returns the second entry and
        /// getByKey("03") returns null.
        /// </summary>
        public MaestroCuentas getByKey(String codigo)
        {
            MaestroCuentas objMaestroCuentas = null;

            for (Int32 i = 0; i < this.getSize() && objMaestroCuentas == null; i++)
            {
                if ((codigo.Equals(this.getAt(i).getCodigo())))
                {
                    objMaestroCuentas = this.getAt(i);
                    break;
                }
            }
            return objMaestroCuentas;
        }
        #endregion
    }
}
