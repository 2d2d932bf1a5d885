using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Cartera.Pagos
{
    /// <summary>
    /// Represents a container of <see cref="DocCp"/> objects.
    /// </summary>
    [DataContract(IsReference = true)]
    public class DocCpContainer : BusinessObjectContainer
    {
        #region constructors

        /// <summary>
        /// Create a new instance of <see cref="DocCpContainer"/>.
        /// </summary>
        public DocCpContainer() : base() 
        {
        }

        #endregion

        #region IList implementation

        /// <summary>
        /// Returns the index of the new object added.
        /// </summary>
        public int Add(DocCp docCp)
        {
                return base.Add(docCp);
        }

        /// <summary>
        /// Add all objects of an existing container to this container.
        /// </summary>
        /// <param name="container">Container with objects to be added.</param>
        public void AddRange(DocCpContainer container)
        {
                 base.AddRange(container);
        }

        /// <summary>
        /// Inserts a new <see cref="DocCp"/> on the container.
        /// </summary>
        public void Insert(int index, DocCp docCp)
        {
                 base.Insert(index, (DocCp)docCp);
        }

        /// <summary>
        /// Insert all objects of an existing container to this container.
        /// </summary>
        /// <param name="container">Container with objects to be added.</param>
        public void InsertRange(int index, DocCpContainer container)
        {
                 base.InsertRange(index, container);
        }

        /// <summary>
        /// Returns the index of the specified item.
        /// </summary>
        public int IndexOf(DocCp docCp, int startIndex, int count)
        {
                return base.IndexOf(docCp, startIndex, count);
        }

        /// <summary>
        /// Returns the index of the specified item.
        /// </summary>
        public int IndexOf(DocCp docCp, int startIndex)
        {
                return base.IndexOf(docCp, startIndex);
        }

        /// <summary>
        /// Returns the index of the specified item.
        /// </summary>
        public int IndexOf(DocCp docCp)
        {
                return base.IndexOf(docCp);
        }

        /// <summary>
        /// Returns the last index of the specified item.
        /// </summary>
        public int LastIndexOf(DocCp docCp, int startIndex, int count)
        {
                return base.LastIndexOf(docCp, startIndex, count);
        }

        /// <summary>
        /// Returns the last index of the specified item.
        /// </summary>
        public int LastIndexOf(DocCp docCp, int startIndex)
        {
                return base.LastIndexOf(docCp, startIndex);
        }

        /// <summary>
        /// Returns the last index of the specified item.
        /// </summary>
        public int LastIndexOf(DocCp docCp)
        {
                return base.LastIndexOf(docCp);
        }

        /// <summary>
        /// Determines whether an element is in the container.
        /// </summary>
        public bool Contains(DocCp docCp)
        {
            return base.Contains(docCp);
        }

        /// <summary>
        /// Removes an <see cref="DocCp"/> object on the container.
        /// </summary>
        public void Remove(DocCp docCp)
        {
                 base.Remove(docCp);
        }


        /// <summary>
        /// Copy the elements of the container to a new array.
        /// </summary>
        public DocCp[] ToArray()
        {
            return (DocCp[])base.ToArray(typeof(DocCp));
        }

        #endregion

        #region Custom implementation

        /// <summary>
        /// Returns a clon from the container.
        /// </summary>
        public new DocCpContainer Clone()
        {
            // This returns whatever Cloner.Clone returns, and the Cloner shown always returns
            // null.
            return (DocCpContainer)Cloner.Clone(this);
        }

        /// <summary>
        /// Gets the item at the specified index.
        /// </summary>
        /// <param name="index">The index of the item to be returned.</param>
        public DocCp getAt(int index)
        {
                return (DocCp)base.getAt(index);
        }

        /// <summary>
        /// Sets the item at the specified index.
        /// </summary>
        /// <param name="index">The index of the item to set.</param>
        /// <param name="value">The value to set.</param>
        public void setAt(int index, DocCp value)
        {
                base.setAt(index, (DocCp)value);
        }

        /// <summary>
        /// Returns the first document whose company and counter both match, or null when none
        /// match. The dCPEMP argument must not be null.
        /// </summary>
        public DocCp getByKey(String dCPEMP, int dCPCONT)
        {
                DocCp docCp = null;
                for (int i = 0; i < this.getSize() && docCp == null; i++)
                {
                    if (dCPEMP.Equals(getAt(i).getEmpresa()) &&
                        dCPCONT.Equals(getAt(i).getContadorDoc()))
                    {
                        docCp = getAt(i);
                        break;
                    }
                }
                return docCp;
        }

        #endregion

    }
}
