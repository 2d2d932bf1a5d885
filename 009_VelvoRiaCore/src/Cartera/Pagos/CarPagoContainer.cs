using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Cartera.Pagos
{
    /// <summary>
    /// Represents a container of <see cref="CarPago"/> objects.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CarPagoContainer : BusinessObjectContainer
    {
        #region constructors

        /// <summary>
        /// Create a new instance of <see cref="CarPagoContainer"/>.
        /// </summary>
        public CarPagoContainer() : base() 
        {
        }

        #endregion

        #region IList implementation

        /// <summary>
        /// Returns the index of the new object added.
        /// </summary>
        public int Add(CarPago carPago)
        {
                return base.Add(carPago);
        }

        /// <summary>
        /// Add all objects of an existing container to this container.
        /// </summary>
        /// <param name="container">Container with objects to be added.</param>
        public void AddRange(CarPagoContainer container)
        {
                 base.AddRange(container);
        }

        /// <summary>
        /// Inserts a new <see cref="CarPago"/> on the container.
        /// </summary>
        public void Insert(int index, CarPago carPago)
        {
                 base.Insert(index, (CarPago)carPago);
        }

        /// <summary>
        /// Insert all objects of an existing container to this container.
        /// </summary>
        /// <param name="container">Container with objects to be added.</param>
        public void InsertRange(int index, CarPagoContainer container)
        {
                 base.InsertRange(index, container);
        }

        /// <summary>
        /// Returns the index of the specified item.
        /// </summary>
        public int IndexOf(CarPago carPago, int startIndex, int count)
        {
                return base.IndexOf(carPago, startIndex, count);
        }

        /// <summary>
        /// Returns the index of the specified item.
        /// </summary>
        public int IndexOf(CarPago carPago, int startIndex)
        {
                return base.IndexOf(carPago, startIndex);
        }

        /// <summary>
        /// Returns the index of the specified item.
        /// </summary>
        public int IndexOf(CarPago carPago)
        {
                return base.IndexOf(carPago);
        }

        /// <summary>
        /// Returns the last index of the specified item.
        /// </summary>
        public int LastIndexOf(CarPago carPago, int startIndex, int count)
        {
                return base.LastIndexOf(carPago, startIndex, count);
        }

        /// <summary>
        /// Returns the last index of the specified item.
        /// </summary>
        public int LastIndexOf(CarPago carPago, int startIndex)
        {
                return base.LastIndexOf(carPago, startIndex);
        }

        /// <summary>
        /// Returns the last index of the specified item.
        /// </summary>
        public int LastIndexOf(CarPago carPago)
        {
                return base.LastIndexOf(carPago);
        }

        /// <summary>
        /// Determines whether an element is in the container.
        /// </summary>
        public bool Contains(CarPago carPago)
        {
            return base.Contains(carPago);
        }

        /// <summary>
        /// Removes an <see cref="CarPago"/> object on the container.
        /// </summary>
        public void Remove(CarPago carPago)
        {
                 base.Remove(carPago);
        }


        /// <summary>
        /// Copy the elements of the container to a new array.
        /// </summary>
        public CarPago[] ToArray()
        {
            return (CarPago[])base.ToArray(typeof(CarPago));
        }

        #endregion

        #region Custom implementation

        /// <summary>
        /// Gets the item at the specified index.
        /// </summary>
        /// <param name="index">The index of the item to be returned.</param>
        public CarPago getAt(int index)
        {
                return (CarPago)base.getAt(index);
        }

        /// <summary>
        /// Sets the item at the specified index.
        /// </summary>
        /// <param name="index">The index of the item to set.</param>
        /// <param name="value">The value to set.</param>
        public void setAt(int index, CarPago value)
        {
                base.setAt(index, (CarPago)value);
        }

        /// <summary>
        /// Linear search over the container that returns the first item matching all five key
        /// fields, or null when none match. The empresa and nroFactura arguments must not be null.
        /// </summary>
        public CarPago getByKey(String empresa, int codProv, String nroFactura, DateTime fechaFactura, int nroRecibo)
        {
                CarPago carPago = null;
                // The carPago == null condition already stops the loop, so the break below only
                // exits one iteration earlier.
                for (int i = 0; i < this.getSize() && carPago == null; i++)
                {
                    if (empresa.Equals(getAt(i).getEMIBCOD()) &&
                        codProv.Equals(getAt(i).getCodProv()) &&
                        nroFactura.Equals(getAt(i).getFacturaNro()) &&
                        fechaFactura.Equals(getAt(i).getFacturaFecha()) &&
                        nroRecibo == getAt(i).getNroRecibo())
                    {
                        carPago = getAt(i);
                        break;
                    }
                }
                return carPago;
        }

        #endregion

    }
}
