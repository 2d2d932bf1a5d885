/*
 * Wraps a private ArrayList to provide a general object container whose removals can be observed.
 * Remove, RemoveAt and RemoveRange wrap the removed items in a ContainerRemoveEventArgs. Each
 * raises Removing before the list changes and Removed after it, passing the same args instance to
 * both. Adding, inserting, clearing, sorting and reversing change the list without raising either
 * event. Most lookup, insert and conversion members are protected, so subclasses decide what they
 * expose.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;

namespace VelvoRia.Core
{
    [DataContract(IsReference = true)]
    public abstract class BusinessObjectContainer : IEnumerable
    {
        /// <summary>
        /// Keeps elements in insertion order; as an ArrayList it accepts duplicates and null.
        /// </summary>
        ArrayList list;
        public event ContainerRemoveEventHandler Removing;
        public event ContainerRemoveEventHandler Removed;

        public BusinessObjectContainer()
        {
            list = new ArrayList();
        }
        /// <summary>
        /// Returns the index the item landed at, which equals the count before the call.
        /// </summary>
        public int Add(object value)
        {
            return list.Add(value);
        }

        /// <summary>
        /// Appends the other container's items in their order and leaves that container unchanged.
        /// </summary>
        public void AddRange(BusinessObjectContainer container)
        {
            list.AddRange(container.list);
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }

        public virtual void Clear()
        {
            list.Clear();
        }

        protected bool Contains(object item)
        {
            return list.Contains(item);
        }

        public int getSize()
        {
            return list.Count;
        }

        public override bool Equals(object obj)
        {

            bool bEqual = true;
            // Any subclass passes this test; a null obj does not.
            if (!(obj is BusinessObjectContainer))
                bEqual = false;
            else
            {
                BusinessObjectContainer objected = (BusinessObjectContainer)obj;
                // Counts must match before any item is compared.
                if (list.Count != objected.list.Count) bEqual = false;
                else
                {
                    for (int i = 0; i < list.Count && bEqual != false; i++)
                    {
                        // Each item here must be found in the other list by Equals, so order is
                        // ignored: [a, b] equals [b, a]. The loop condition stops at the first
                        // item not found.
                        bEqual = objected.list.Contains(list[i]);
                    }
                }
            }
            return bEqual;
        }

        public override int GetHashCode()
        {
            // Hash comes from the item count, which Equals requires to match, so equal containers
            // hash alike.
            return list.Count;
        }

        protected int IndexOf(object value, int startIndex, int count)
        {
            return list.IndexOf(value, startIndex, count);
        }

        protected int IndexOf(object value, int startIndex)
        {
            return list.IndexOf(value, startIndex);
        }

        protected int IndexOf(object value)
        {
            return list.IndexOf(value);
        }

        protected void Insert(int index, object value)
        {
            list.Insert(index, value);
        }

        protected void InsertRange(int index, BusinessObjectContainer container)
        {
            list.InsertRange(index, container.list);
        }

        protected int LastIndexOf(object value, int startLastIndex, int count)
        {
            return list.LastIndexOf(value, startLastIndex, count);
        }

        protected int LastIndexOf(object value, int startLastIndex)
        {
            return list.LastIndexOf(value, startLastIndex);
        }

        protected int LastIndexOf(object value)
        {
            return list.LastIndexOf(value);
        }

        /// <summary>
        /// ArrayList.Remove does nothing for an absent item, yet both events still fire with it.
        /// </summary>
        protected void Remove(object obj)
        {
            ContainerRemoveEventArgs e = new ContainerRemoveEventArgs(obj);
            OnRemoving(e);
            list.Remove(obj);
            OnRemoved(e);
        }

        public virtual void RemoveAt(int index)
        {
            // Reads the item through the virtual getAt before removal so handlers see what is
            // leaving; with the base getAt, an out-of-range index throws here, before any event.
            object remove = getAt(index);
            ContainerRemoveEventArgs e = new ContainerRemoveEventArgs(remove);
            OnRemoving(e);
            list.RemoveAt(index);
            OnRemoved(e);
        }

        public virtual void RemoveRange(int index, int count)
        {
            // Collects the items first because they are gone after RemoveRange. For example, index
            // 2 with count 3 captures items 2, 3 and 4.
            object[] toRemove = new object[count];
            for (int i = 0; i < count; i++)
                toRemove[i] = getAt(index + i);
            ContainerRemoveEventArgs e = new ContainerRemoveEventArgs(toRemove);
            OnRemoving(e);
            list.RemoveRange(index, count);
            OnRemoved(e);
        }

        public void Reverse()
        {
            list.Reverse();
        }

        public void Reverse(int index, int count)
        {
            list.Reverse(index, count);
        }

        protected Array ToArray(Type type)
        {
            return list.ToArray(type);
        }

        public virtual object getAt(int index)
        {
            return list[index];
        }

        protected void setAt(int index, object value)
        {
            list[index] = value;
        }

        /// <summary>
        /// The null check matters because invoking an event with no subscribers would throw.
        /// </summary>
        protected virtual void OnRemoving(ContainerRemoveEventArgs e)
        {
            if (Removing != null)
                Removing(this, e);
        }

        protected virtual void OnRemoved(ContainerRemoveEventArgs e)
        {
            if (Removed != null)
                Removed(this, e);
        }

        protected void Sort(IComparer comparer)
        {
            list.Sort(comparer);
        }
    }

    /// <summary>
    /// Removed items always arrive as an array, so handlers read getItems the same way for one item
    /// or many. The constructors are internal, so only this assembly creates instances.
    /// </summary>
    public class ContainerRemoveEventArgs
    {
        private object[] items;
        internal ContainerRemoveEventArgs()
        {
            items = new object[0];
        }
        internal ContainerRemoveEventArgs(object item)
        {
            items = new object[1];
            items[0] = item;
        }
        internal ContainerRemoveEventArgs(object[] items)
        {
            // Stores the caller's array itself, so the snapshot taken in RemoveRange is exactly
            // what getItems returns.
            this.items = items;
        }
        public object[] getItems()
        {
            return items;
        }
        internal void setItems(object[] items)
        {
            this.items = items;
        }
    }
}
