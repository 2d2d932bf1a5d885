using System;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Comunes
{
	/// <summary>
	/// Typed wrapper over BusinessObjectContainer that holds Timbre items. Lookup helpers rely on
	/// Timbre.Equals, which compares Codigo only.
	/// </summary>
	[DataContract(IsReference=true)]
	public class TimbreContainer : BusinessObjectContainer
	{                           
		#region  Constructor 
		/// <summary>
		/// The constructor is internal, so only code in this assembly creates containers.
		/// </summary>
		internal TimbreContainer() : base()
		{
		}

		#endregion  Constructors
		#region  Methods
		/// <summary>
		/// Add a Timbre object into the container
		/// </summary>
		/// <param name="timbres"> Timbre object to add
		/// <returns> count - 1 </returns>
		public int Add(Timbre timbres)
		{
			return base.Add(timbres);
		}
		/// <summary>
		/// Moves all elements from one container into another container
		/// </summary>	
		/// <param name="container"> 
		/// <remarks> The argument container will be empty after the operation succeeds
		public void AddRange(TimbreContainer container)
		{
			base.AddRange(container);
		}
		/// <summary>
		/// Insert a Timbre object into the container
		/// </summary>
		/// <param name="index"> value must be between 0 and count of the elements, all elements at and after this index 
		/// moves over one location. if index == count, the element is added the end of the array.
		/// <param name="timbres"> Timbre object to insert
		public void Insert(int index, Timbre timbres)
		{
			base.Insert(index, timbres);
		}
		/// <summary>
		/// Inserts all elements from one container into another container at the given index
		/// </summary>	
		/// <param name="index"> value must be between 0 and count of the elements, all elements at and after this index 
		/// moves over as many locations as there are elements to insert. if index == count, the elements are appended 
		/// <param name="container"> elements to be added
		/// <remarks> The argument container will be empty after the operation succeeds
		public void InsertRange(int index, TimbreContainer container)
		{
			base.InsertRange(index, container);
		}
		/// <summary>
		/// Searches for a Timbre and returns the zero-based index of the first 
		/// occurrence within the section of the container that extends from the 
		/// specified index to the specified index plus the specified number of elements
		/// <param name="timbres"> Timbre to seek
		/// <param name="startIndex">The Zero-based starting index of the search. 0 (zero) is 
		/// valid in an empty array
		/// <param name="count">the number of elements in the section to search
		/// <returns> index of the Timbre, -1 if not found
		/// This method determines equality using the default equality comparer <see cref="EqualityComparer.Default"/> for type Timbre
		public int IndexOf(Timbre timbres, int startIndex, int count)
		{
			return base.IndexOf(timbres, startIndex, count);
		}
		/// <summary>
		/// Searches for a Timbre and returns the zero-based index of the first 
		/// occurrence within the section of the container that extends from the 
		/// specified index to the last element
		/// <param name="timbres"> Timbre to seek
		/// <param name="startIndex">the Zero-based starting index of the search. 0 (zero) is 
		/// valid in an empty array.
		/// <returns> index of the Timbre, -1 if not found
		/// This method determines equality using the default equality comparer <see cref="EqualityComparer.Default"/> for type Timbre
		public int IndexOf(Timbre timbres, int startIndex)
		{
			return base.IndexOf(timbres, startIndex);
		}
		/// <summary>
		/// Searches for a Timbre and returns the zero-based index of the first 
		/// occurrence within the entire container
		/// <param name="timbres"> Timbre to search
		/// <returns> index of the Timbre, -1 if not found
		/// This method determines equality using the default equality comparer <see cref="EqualityComparer.Default"/> for type Timbre
		public int IndexOf(Timbre timbres)
		{
			return base.IndexOf(timbres);
		}
		/// <summary>
		/// Searches for a Timbre and returns the index of the last occurrence 
		/// within the section of the container that extends from the first element to the specified index
		/// <param name="timbres"> Timbre to find
		/// <param name="startIndex">Zero-based starting index of the backward search
		/// <param name="count">
		/// <returns> index of the Timbre, -1 if not found
		/// This method determines equality using the default equality comparer <see cref="EqualityComparer.Default"/> for type Timbre
		public int LastIndexOf(Timbre timbres, int startIndex, int count)
		{
			return base.LastIndexOf(timbres, startIndex, count);
		}
		/// <summary>
		/// Searches for a Timbre and returns the index of the last occurrence 
		/// within the section of the container that extends from the first element to the specified index
		/// <param name="timbres"> Timbre to find
		/// <param name="startIndex">Zero-based ending index of the backward search
		/// <returns> index of the Timbre, -1 if not found
		/// This method determines equality using the default equality comparer <see cref="EqualityComparer.Default"/> for type Timbre
		public int LastIndexOf(Timbre timbres, int startIndex)
		{
			return base.LastIndexOf(timbres, startIndex);
		}
		/// <summary>
		/// Searches for a Timbre object and returns the index of the last occurrence 
		/// within the entire container
		/// <param name="timbres"> Timbre object to find
		/// <returns> index of the Timbre object, -1 if not found
		/// This method determines equality using the default equality comparer <see cref="EqualityComparer.Default"/> for type Timbre
		public int LastIndexOf(Timbre timbres)
		{
			return base.LastIndexOf(timbres);
		}
		/// <summary>
		/// Checks if a specific Timbre is in the container
		/// <param name="timbres"> Timbre object to check
		/// <returns> true if the object is in the container
		public bool Contains(Timbre timbres)
		{
			return base.Contains(timbres);
		}
		/// <summary>
		/// Removes a Timbre from the container
		/// <param name="timbres"> Timbre object to remove
		/// <remarks> This method checks for equality using the default equality comparer <see cref="EqualityComparer.Default"/> 
		/// for type Timbre
		public void Remove(Timbre timbres)
		{
			base.Remove(timbres);
		}
		/// <summary>
		/// Copies the elements of the container to a new array of Timbre type
		/// <returns>new array with elements copied into it
		public Timbre[] ToArray()
		{
			return (Timbre[])this.ToArray(typeof(Timbre));
		}
		/// <summary>
		/// Returns a deep copy of the container with cloned instances of all elements in the container
		/// </summary>
		/// <returns>Cloned container
		public TimbreContainer Clone()
		{
			// Cloner.Clone returns a deep copy, so the elements in the copy are not the same
			// instances as in the original.
			return (TimbreContainer)Cloner.Clone(this);
		}				
		#endregion  Methods
		#region  Strong Type Accessor Methods (all hand written)
		public Timbre getAt(int index)
		{
			return (Timbre)base.getAt(index);
		}
		public void setAt(int index, Timbre value)
		{
			base.setAt(index, value);
		}
		/// <summary>
		/// Linear scan that returns the first Timbre whose Codigo equals timcod, or null if none
		/// matches. When codes repeat, later entries are never reached.
		/// </summary>
		public Timbre getByKey(int timcod)
		{
			Timbre lTimbre = null;
			// The check for lTimbre == null and the break both end the loop after the first match.
			// Either one alone would be enough.
			for(int n = 0 ; n < this.getSize() && lTimbre == null ; n++)
			{
				if (timcod.Equals(this.getAt(n).Codigo) )
				{
					lTimbre = this.getAt(n);
					break;
				}
			}
			return lTimbre;
		}
		#endregion  accessor methods
	}	
}
