/*
 * Wraps BusinessObjectContainer for CrmTipoContacto items. Each add, insert, search and remove
 * overload forwards unchanged to the base and only narrows the parameter type to contact types.
 * Reads come back through getAt, which casts the stored element. getByKey builds on getAt and
 * getSize to find a contact type by its string code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using VelvoRia.Utils;

namespace VelvoRia.Core.CRM
{
    [DataContract(IsReference = true)]
    public class CrmTipoContactoContainer : BusinessObjectContainer
    {
        #region Constructor

        public CrmTipoContactoContainer()
        {

        }
        #endregion

        #region Public methods

        public int Add(CrmTipoContacto crmTipoContacto)
        {
            return base.Add(crmTipoContacto);
        }

        public void AddRange(CrmTipoContactoContainer container)
        {
            base.AddRange(container);
        }

        public void Insert(int index, CrmTipoContacto crmTipoContacto)
        {
            base.Insert(index, crmTipoContacto);
        }

        public void InsertRange(int index, CrmTipoContactoContainer container)
        {
            base.InsertRange(index, container);
        }

        public int IndexOf(CrmTipoContacto crmTipoContacto, int startIndex, int count)
        {
            return base.IndexOf(crmTipoContacto, startIndex, count);
        }

        public int IndexOf(CrmTipoContacto crmTipoContacto, int startIndex)
        {
            return base.IndexOf(crmTipoContacto, startIndex);
        }

        public int IndexOf(CrmTipoContacto crmTipoContacto)
        {
            return base.IndexOf(crmTipoContacto);
        }

        public int LastIndexOf(CrmTipoContacto crmTipoContacto, int startIndex, int count)
        {
            return base.LastIndexOf(crmTipoContacto, startIndex, count);
        }

        public int LastIndexOf(CrmTipoContacto crmTipoContacto, int startIndex)
        {
            return base.LastIndexOf(crmTipoContacto, startIndex);
        }

        public int LastIndexOf(CrmTipoContacto crmTipoContacto)
        {
            return base.LastIndexOf(crmTipoContacto);
        }

        public Boolean Contains(CrmTipoContacto crmTipoContacto)
        {
            return base.Contains(crmTipoContacto);
        }

        public void Remove(CrmTipoContacto crmTipoContacto)
        {
            base.Remove(crmTipoContacto);
        }

        public CrmTipoContacto[] ToArray()
        {

            // The cast to CrmTipoContacto[] works only if the base overload builds an array of the
            // element type passed in typeof, so the two must stay in step.
            return (CrmTipoContacto[]) this.ToArray(typeof(CrmTipoContacto));
        }

        #endregion

        #region Overridden Methods

        public CrmTipoContacto getAt(int index)
        {
            // The cast throws InvalidCastException if the slot at index holds a non-null object of
            // another type.
            return (CrmTipoContacto)base.getAt(index); ;
        }

        public void setAt(int index, CrmTipoContacto value)
        {
            base.setAt(index, value);
        }

        /// <summary>
        /// Scans in index order and returns the first contact type whose CodTipoContacto equals the
        /// key, or null when none does or the container is empty. The comparison is ordinal and
        /// case-sensitive, so "A1" does not find a stored "a1". The key must not be null because
        /// Equals is called on it, but stored items with a null code just fail to match.
        /// </summary>
        public CrmTipoContacto getByKey(string codTipoContacto)
        {
            CrmTipoContacto result = null;
            for (int i = 0; (i < this.getSize()) && (result == null); i++)
            {
                if (codTipoContacto.Equals(this.getAt(i).CodTipoContacto))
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
