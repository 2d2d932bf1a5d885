/*
 * Wraps BusinessObjectContainer with members typed to Provincia, so callers can add, find, remove
 * and read provinces without casting. Each wrapper forwards straight to the matching base member,
 * and getByKey adds a linear lookup by REGICOD.
 */
using System ;
using System.Collections.Generic; 
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VelvoRia.Core.Comunes
{
[DataContract(IsReference=true)]
	public class ProvinciaContainer : BusinessObjectContainer
	{
        

        #region Métodos Heredados de SortableGenericRecordContainer

        public int Add(Provincia provincia) 
		{
			return base.Add(provincia);
		}

		public void AddRange(ProvinciaContainer container) 
		{
			base.AddRange(container);
		}
		
		public void Insert(int index, Provincia provincia) 
		{
			base.Insert(index, provincia);
		}
		
		public void InsertRange(int index, ProvinciaContainer container) 
		{
			base.InsertRange(index, container);
		}
		
		public int IndexOf(Provincia provincia, int startIndex, int count) 
		{
			return base.IndexOf(provincia, startIndex, count);
		}
		
		public int IndexOf(Provincia provincia, int startIndex) 
		{
			return base.IndexOf(provincia, startIndex);
		}
		
		public int IndexOf(Provincia provincia) 
		{
			return base.IndexOf(provincia);
		}
		
		public int LastIndexOf(Provincia provincia, int startIndex, int count) 
		{
			return base.LastIndexOf(provincia, startIndex, count);
		}
		
		public int LastIndexOf(Provincia provincia, int startIndex) 
		{
			return base.LastIndexOf(provincia, startIndex);
		}
		
		public int LastIndexOf(Provincia provincia) 
		{
			return base.LastIndexOf(provincia);
		}
		
		public bool Contains(Provincia provincia) 
		{
			return base.Contains(provincia);
		}	
		
		public void Remove(Provincia provincia)
		{
			base.Remove(provincia);

		}

		/// <summary>
		/// Asks the base for an array of element type Provincia and casts it to Provincia[].
		/// </summary>
		public Provincia[] ToArray() 
		{
			return (Provincia[])ToArray(typeof(Provincia));
		}

		#endregion 
		#region Métodos Cloner

    public ProvinciaContainer Clone()
    {
        // Delegates to Cloner.Clone and casts the result back to the container type.
        return (ProvinciaContainer)Cloner.Clone(this);
    }

		#endregion

        #region Constructor
        public ProvinciaContainer() : base()
        {      
        }
        #endregion

        #region Métodos locales
        public Provincia getAt(int index)
        {
            // The cast assumes every stored element is a Provincia, which holds when elements come
            // in only through these typed wrappers.
            return (Provincia)base.getAt(index);
        }

        public void setAt(int index, Provincia value)
        {
            base.setAt(index, value);
        }

        /// <summary>
        /// Scans from index 0 and returns the first province whose REGICOD equals codigo, or null
        /// when none matches or the container is empty. For codes {3, 7, 7} and codigo 7, it
        /// returns the element at index 1. The cost grows linearly with the container's size.
        /// </summary>
        public Provincia getByKey(long codigo)
        {
            Provincia objProvincia = null;
            for (int i = 0; i < this.getSize() && objProvincia==null;i++)
            {
                if (codigo.Equals(this.getAt(i).REGICOD))
                {
                    objProvincia = this.getAt(i);
                    break;
                }
            }
            return objProvincia;
        }

        #endregion
    }  //class
}  //namespace   Comunes
