using System;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Comunes
{
    /// <summary>
    /// Lista de Delegaciones
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    public class DelegacionContainer : BusinessObjectContainer
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DelegacionContainer()
            : base()
        {
        }

        /// <summary>
        /// Añade un objeto al final de la colección
        /// </summary>
        /// <param name="delegacion">Objeto a añadir</param>
        /// <returns>Índice del objeto en la colección (base 0). Es -1 si no lo añade</returns>
        public int Add(Delegacion delegacion)
        {
            // A typed wrapper over the untyped base collection. The return value follows the base
            // rule and is -1 when the item is not added.
            return base.Add(delegacion);
        }

        /// <summary>
        /// Añade los objetos de un contenedor al final de la colección.
        /// </summary>
        /// <param name="container">Contenedor con los objetos</param>
        public void AddRange(DelegacionContainer container)
        {
            // Appends in the order of the given container.
            base.AddRange(container);
        }

        /// <summary>
        /// Inserta un objeto en el índice indicado en la colección.
        /// </summary>
        /// <param name="index">Nuevo índice</param>
        /// <param name="delegacion">Objeto</param>
        public void Insert(int index, Delegacion delegacion)
        {
            // Inserts at index, moving later items up by one.
            base.Insert(index, delegacion);
        }

        /// <summary>
        /// Inserta los objetos de un contenedor a partir del índice indicado.
        /// </summary>
        /// <param name="index">Índice</param>
        /// <param name="container">Contenedor con los objetos</param>
        public void InsertRange(int index, DelegacionContainer container)
        {
            base.InsertRange(index, container);
        }

        /// <summary>
        /// Busca un objeto entre los índices indicados
        /// </summary>
        /// <param name="delegacion">Objeto</param>
        /// <param name="startIndex">Índice donde comienza la búsqueda</param>
        /// <param name="count">Número de objetos a explorar</param>
        /// <returns>Índice del objeto en la colección (base 0). Es -1 si no lo encuentra.</returns>
        public int IndexOf(Delegacion delegacion, int startIndex, int count)
        {
            // The search starts at startIndex and scans count items. Matching relies on
            // Delegacion.Equals, so only company and branch code have to match.
            return base.IndexOf((object)delegacion, startIndex, count);
        }

        /// <summary>
        /// Busca un objeto entre los índices indicados
        /// </summary>
        /// <param name="delegacion">Objeto</param>
        /// <param name="startIndex">Índice donde comienza la búsqueda</param>
        /// <returns>Índice del objeto en la colección (base 0). Es -1 si no lo encuentra.</returns>
        public int IndexOf(Delegacion delegacion, int startIndex)
        {
            // The search runs from startIndex to the end of the collection.
            return base.IndexOf((object)delegacion, startIndex);
        }

        /// <summary>
        /// Busca un objeto
        /// </summary>
        /// <param name="delegacion">Objeto</param>
        /// <returns>Índice del objeto en la colección (base 0). Es -1 si no lo encuentra.</returns>
        public int IndexOf(Delegacion delegacion)
        {
            // Returns the first match by company and branch code, not by reference.
            return base.IndexOf((object)delegacion);
        }

        /// <summary>
        /// Busca un objeto desde final inicio entre los índices indicados
        /// </summary>
        /// <param name="delegacion">Objeto</param>
        /// <param name="startIndex">Índice donde comienza la búsqueda</param>
        /// <param name="count">Número de objetos a explorar</param>
        /// <returns>Índice del objeto en la colección (base 0). Es -1 si no lo encuentra.</returns>
        public int LastIndexOf(Delegacion delegacion, int startIndex, int count)
        {
            // Scans backwards from startIndex across count items.
            return base.LastIndexOf((object)delegacion, startIndex, count);
        }

        /// <summary>
        /// Busca un objeto desde final inicio entre los índices indicados
        /// </summary>
        /// <param name="delegacion">Objeto</param>
        /// <param name="startIndex">Índice donde comienza la búsqueda</param>
        /// <returns>Índice del objeto en la colección (base 0). Es -1 si no lo encuentra.</returns>
        public int LastIndexOf(Delegacion delegacion, int startIndex)
        {
            // Scans backwards from startIndex to the beginning.
            return base.LastIndexOf((object)delegacion, startIndex);
        }

        /// <summary>
        /// Busca un objeto desde el final de la colección     
        /// </summary>
        /// <param name="delegacion">Delegación</param>
        /// <returns>Índice del objeto en la colección (base 0). Es -1 si no lo encuentra.</returns>
        public int LastIndexOf(Delegacion delegacion)
        {
            // Returns the last position whose company and branch code match.
            return base.LastIndexOf((object)delegacion);
        }

        /// <summary>
        /// Comprueba si la colección contiene un objeto.     
        /// </summary>
        /// <param name="delegacion">Delegación</param>
        /// <returns>true: Existe; false: no existe.</returns>
        public bool Contains(Delegacion delegacion)
        {
            // Membership is decided by Equals, so any branch with the same key counts as
            // contained.
            return base.Contains(delegacion);
        }

        /// <summary>
        /// Elimina un delegacion de la colección     
        /// </summary>
        /// <param name="delegacion">Delegacion</param>
        public void Remove(Delegacion delegacion)
        {
            // Removes the first item that equals the argument by key.
            base.Remove(delegacion);
        }

        /// <summary>
        /// The array is typed as Delegacion[]. The cast fails if the container holds anything else.
        /// </summary>
        public Delegacion[] ToArray()
        {
            return (Delegacion[])base.ToArray(typeof(Delegacion));
        }

        /// <summary>
        /// Retorna una recolección que es una copia de la actual.     
        /// </summary>
        /// <returns>Nueva  recolección</returns>
        public DelegacionContainer Clone()
        {
            // Copies through Cloner, so the result is a separate container and not this same
            // instance.
            return (DelegacionContainer)Cloner.Clone(this);
        }

        /// <summary>
        /// Getter del elemento con indice dado.
        /// </summary>
        /// <param name="index">Indice</param>
        /// <returns>Elemento</returns>
        public Delegacion getAt(int index)
        {
            // Throws InvalidCastException if the slot holds an object of another type.
            return (Delegacion)base.getAt(index);
        }

        /// <summary>
        /// Setter del elemento con indice dado.
        /// </summary>
        /// <param name="index">Indice</param>
        /// <param name="value">Valor</param>
        public void setAt(int index, Delegacion value)
        {
            // Replaces the item at index without a type check beyond the parameter.
            base.setAt(index, value);
        }

        /// <summary>
        /// Método que obtiene el registro cuyo código empresa y código delegación son los indicados.
        /// </summary>
        /// <param name="sEmpCod">Código empresa</param>
        /// <param name="dCodigo">Código delegación</param>
        /// <returns>Delegación</returns>
        public Delegacion getByKey(string sEmpCod, decimal dCodigo)
        {
            Delegacion objDelegacion = null;

            // The loop ends at the first match, so with duplicate keys the earliest entry wins. It
            // returns null when nothing matches.
            for (int i = 0; i < this.getSize() && objDelegacion == null; i++)
            {
                // sEmpCod must not be null. Codigo is widened to decimal so it compares with the
                // decimal argument: 3 matches 3m, while 3.5m matches nothing.
                if ((sEmpCod.Equals(getAt(i).CodigoEmpresa)) &&
                   (dCodigo.Equals((decimal)getAt(i).Codigo)))
                {
                    objDelegacion = getAt(i);
                    break;
                }
            }

            return objDelegacion;
        }
    }
}
