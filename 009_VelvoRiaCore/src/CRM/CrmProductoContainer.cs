/*
 * Wraps BusinessObjectContainer for CrmProducto items. Each add, insert, search and remove
 * overload forwards its net14Producto argument unchanged to the base, narrowing the type so that
 * only products are accepted. Reads come back through getAt, which casts the stored element.
 * getByKey builds on getAt and getSize to find a product by its string code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using VelvoRia.Utils;

namespace VelvoRia.Core.CRM
{
    [DataContract(IsReference = true)]
    public class CrmProductoContainer : BusinessObjectContainer
    {
        #region Constructor

        public CrmProductoContainer()
        {

        }
        #endregion

        #region Public methods

        public int Add(CrmProducto net14Producto)
        {
            return base.Add(net14Producto);
        }

        public void AddRange(CrmProductoContainer container)
        {
            base.AddRange(container);
        }

        public void Insert(int index, CrmProducto net14Producto)
        {
            base.Insert(index, net14Producto);
        }

        public void InsertRange(int index, CrmProductoContainer container)
        {
            base.InsertRange(index, container);
        }

        public int IndexOf(CrmProducto net14Producto, int startIndex, int count)
        {
            return base.IndexOf(net14Producto, startIndex, count);
        }

        public int IndexOf(CrmProducto net14Producto, int startIndex)
        {
            return base.IndexOf(net14Producto, startIndex);
        }

        public int IndexOf(CrmProducto net14Producto)
        {
            return base.IndexOf(net14Producto);
        }

        public int LastIndexOf(CrmProducto net14Producto, int startIndex, int count)
        {
            return base.LastIndexOf(net14Producto, startIndex, count);
        }

        public int LastIndexOf(CrmProducto net14Producto, int startIndex)
        {
            return base.LastIndexOf(net14Producto, startIndex);
        }

        public int LastIndexOf(CrmProducto net14Producto)
        {
            return base.LastIndexOf(net14Producto);
        }

        public Boolean Contains(CrmProducto net14Producto)
        {
            return base.Contains(net14Producto);
        }

        public void Remove(CrmProducto net14Producto)
        {
            base.Remove(net14Producto);
        }

        public CrmProducto[] ToArray()
        {

            // The typeof argument sets the element type of the array the base returns. If it did
            // not match CrmProducto, the cast here would throw.
            return (CrmProducto[]) this.ToArray(typeof(CrmProducto));
        }

        #endregion

        #region Overridden Methods

        public CrmProducto getAt(int index)
        {
            // The cast throws InvalidCastException if the slot at index holds a non-null object of
            // another type.
            return (CrmProducto)base.getAt(index); ;
        }

        public void setAt(int index, CrmProducto value)
        {
            base.setAt(index, value);
        }

        /// <summary>
        /// Scans from index 0 and returns the first product whose CodProducto equals the key under
        /// ordinal, case-sensitive comparison, or null when nothing matches. The key itself must
        /// not be null, because Equals is called on it. Stored items with a null code simply fail
        /// to match, so the key "A1" finds neither "a1" nor null.
        /// </summary>
        public CrmProducto getByKey(string sCodProducto)
        {
            CrmProducto result = null;
            for (int i = 0; (i < this.getSize()) && (result == null); i++)
            {
                if (sCodProducto.Equals(this.getAt(i).CodProducto))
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
