/*
 * Wraps BusinessObjectContainer for CrmCampana items. Each add, insert, search and remove method
 * forwards unchanged to the base and only narrows the parameter type, so these overloads accept
 * only campaigns. Reads come back through getAt, which casts the stored element. getByKey builds
 * on getAt and getSize to find a campaign by its numeric code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using VelvoRia.Utils;

namespace VelvoRia.Core.CRM
{
    [DataContract(IsReference = true)]
    public class CrmCampanaContainer : BusinessObjectContainer
    {
        #region Constructor

        public CrmCampanaContainer()
        {

        }
        #endregion

        #region Public methods

        public int Add(CrmCampana crmCampana)
        {
            return base.Add(crmCampana);
        }

        public void AddRange(CrmCampanaContainer container)
        {
            base.AddRange(container);
        }

        public void Insert(int index, CrmCampana crmCampana)
        {
            base.Insert(index, crmCampana);
        }

        public void InsertRange(int index, CrmCampanaContainer container)
        {
            base.InsertRange(index, container);
        }

        public int IndexOf(CrmCampana crmCampana, int startIndex, int count)
        {
            return base.IndexOf(crmCampana, startIndex, count);
        }

        public int IndexOf(CrmCampana crmCampana, int startIndex)
        {
            return base.IndexOf(crmCampana, startIndex);
        }

        public int IndexOf(CrmCampana crmCampana)
        {
            return base.IndexOf(crmCampana);
        }

        public int LastIndexOf(CrmCampana crmCampana, int startIndex, int count)
        {
            return base.LastIndexOf(crmCampana, startIndex, count);
        }

        public int LastIndexOf(CrmCampana crmCampana, int startIndex)
        {
            return base.LastIndexOf(crmCampana, startIndex);
        }

        public int LastIndexOf(CrmCampana crmCampana)
        {
            return base.LastIndexOf(crmCampana);
        }

        public Boolean Contains(CrmCampana crmCampana)
        {
            return base.Contains(crmCampana);
        }

        public void Remove(CrmCampana crmCampana)
        {
            base.Remove(crmCampana);
        }

        /// <summary>
        /// The cast to CrmCampana[] succeeds only when the base overload returns an array whose
        /// element type is CrmCampana, so the Type argument here must name that class.
        /// </summary>
        public CrmCampana[] ToArray()
        {

            return (CrmCampana[]) this.ToArray(typeof(CrmCampana));
        }

        #endregion

        #region Overridden Methods

        public CrmCampana getAt(int index)
        {
            // The cast throws InvalidCastException if the slot at index holds a non-null object of
            // another type.
            return (CrmCampana)base.getAt(index); ;
        }

        public void setAt(int index, CrmCampana value)
        {
            base.setAt(index, value);
        }

        /// <summary>
        /// Scans linearly from index 0 and returns the first campaign whose code matches. It
        /// returns null when nothing matches or the container is empty. Decimal equality lets a key
        /// of 7m match a stored code of 7.00m.
        /// </summary>
        public CrmCampana getByKey(decimal codCampana)
        {
            CrmCampana result = null;
            for (int i = 0; (i < this.getSize()) && (result == null); i++)
            {
                if (codCampana.Equals(this.getAt(i).CodCampana))
                {
                    result = this.getAt(i);
                    break;
                }
            }
            return result;
        }

        #endregion
    }
}
