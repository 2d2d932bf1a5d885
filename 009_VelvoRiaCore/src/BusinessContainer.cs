using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace VelvoRia.Core
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class NotUndoableAttribute : Attribute { }

    [Serializable]
    [CollectionDataContract(Name = "BusinessContainer", Namespace = "Core", IsReference = true)]
    public class BusinessContainer<T> : BindingList<T> where T : BusinessObject
    {
        const string OBJETO_DUPLICADO_MSG = "Objeto Duplicado";
        bool bCheckDuplicated = false;

        /// <summary>
        /// Maps each item's GetHashCode to the item; used only for duplicate detection when
        /// CheckDuplicatedKeys is set.
        /// </summary>
        Hashtable objHashtableAdd = new Hashtable();

        public BusinessContainer() : base() { }

        public bool CheckDuplicatedKeys
        {
            get { return bCheckDuplicated; }
            set { bCheckDuplicated = value; }
        }
        //obtiene el tipo generico
        public Type GetElementsType()
        {
            return GetType().GetGenericArguments()[0];
        }

        //cantidad de elementos de la coleccion
        public int getSize()
        {
            return Count;
        }

        //obtiene un elemento en especifico
        public T getAt(int iPos)
        {
            return base[iPos];
        }

        //se agrega el elemento y se lo añade en una coleccion hashtable que contiene unicamente claves unicas. 
        //excepcion de clave duplicada si se realiza una segunda inclusion de una clave
        public new void Add(T objItem)
        {

            if (CheckDuplicatedKeys)
            {
                try
                {
                    // Hashtable.Add throws on an existing key, and it runs before base.Add, so a
                    // duplicate never reaches the list.
                    objHashtableAdd.Add(objItem.GetHashCode(), objItem);
                    base.Add(objItem);
                }
                catch
                {
                    BusinessObject boTemp = (BusinessObject)objHashtableAdd[objItem.GetHashCode()];

                    if (boTemp != null)
                    {
                        // A duplicate is tolerated only when the stored item is Deleted or
                        // MarkedForDeletion; in that case the new item replaces it in the index and is added.
                        if (boTemp.PersistenceState != PersistenceStateEnum.Deleted && boTemp.PersistenceState != PersistenceStateEnum.MarkedForDeletion)
                        {
                            throw new Exception(OBJETO_DUPLICADO_MSG);
                        }
                        objHashtableAdd[objItem.GetHashCode()] = objItem;
                        base.Add(objItem);
                    }
                    else
                    {
                        throw new Exception(OBJETO_DUPLICADO_MSG);
                    }

                }

            }
            else
            {
                base.Add(objItem);
            }



        }

        //Agrega todos los elementos de un BusinessContainer a otro BusinessContenier
        public void AddRange(BusinessContainer<T> objBusinessContainer)
        {
            if (objBusinessContainer != null)
                foreach (T objElement in objBusinessContainer)
                {
                    this.Add(objElement);
                }
        }

        // Remueve el objeto de la coleccion hash y de la coleccion generica
        public new void Remove(T objItem)
        {
            try
            {
                // Removing by hash drops any entry with the same key, even if that entry is a
                // different but equal item.
                objHashtableAdd.Remove(objItem.GetHashCode());
                base.Remove(objItem);
            }
            catch
            {
                throw new Exception("No se ha podido eliminar objeto de la colección");
            }
        }

        // Limpia las dos colecciones interna      
        public new void Clear()
        {
            try
            {
                this.objHashtableAdd.Clear();
                base.Clear();
            }
            catch
            {
                throw new Exception("No se ha podido vaciar la colección");
            }
        }

        //Recorre la lista actual de objetos para determinar si hay o hubo un item con la clave duplicada. En caso de nueva carga sin perdida de referncia.
        public bool HasDuplicatedObjects()
        {
            Boolean hasDuplicatedObject = false;

            // The index is rebuilt from the current list, discarding whatever Add recorded before.
            objHashtableAdd.Clear();

            foreach (T item in this)
            {
                try
                {
                    // Deleted and marked items are skipped, so they never count as duplicates;
                    // each later duplicate gets an external error.
                    if ((item.PersistenceState != PersistenceStateEnum.Deleted) && (item.PersistenceState != PersistenceStateEnum.MarkedForDeletion))
                        objHashtableAdd.Add(item.GetHashCode(), item);
                }
                catch
                {
                    item.AddExternalError("", OBJETO_DUPLICADO_MSG);
                    hasDuplicatedObject = true;
                }

            }
            return hasDuplicatedObject;
        }

        public void UpdateObjectContainer()
        {

            for (int i = 0; i < this.Count; i++)
            {
                if ((base[i].PersistenceState == PersistenceStateEnum.Deleted) || (base[i].PersistenceState == PersistenceStateEnum.MarkedForDeletion))
                {
                    // The index entry goes only if it is this item's, not a new item's that
                    // replaced it in Add.
                    if (objHashtableAdd[base[i].GetHashCode()] == (object)base[i])
                        objHashtableAdd.Remove(base[i].GetHashCode());
                    base.Remove(base[i]);
                    // The loop restarts from 0 after each removal because the list shifts; this
                    // costs O(n²) when many items are removed.
                    i = -1;
                }
            }

            return;
        }

        public void SetUnchanged()
        {
            foreach (T item in this)
            {
                // Sets every item to Unchanged, including deleted ones still in the list.
                item.PersistenceState = PersistenceStateEnum.Unchanged;
            }
        }
    }
}
