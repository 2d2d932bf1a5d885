/*
 * Gives BancoTercero elements a typed face over the general business-object container, so callers
 * work with BancoTercero directly instead of casting. Each method forwards to the
 * BusinessObjectContainer member of the same name, and that base holds the storage and the index
 * rules. getByKey adds a linear lookup by the integer bank code, using getSize and the typed
 * getAt.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
	
namespace VelvoRia.Core.Terceros
{
    [DataContract( IsReference = true )]
	public class BancoTerceroContainer : BusinessObjectContainer
	{
		public BancoTerceroContainer () : base ()
		{
		}
			
		public int Add( BancoTercero bancoTercero ) {
			return base.Add( (BusinessObject)bancoTercero ) ;
		}	
			
		public void AddRange( BancoTerceroContainer container ) {
			base.AddRange( (BusinessObjectContainer)container ) ;
		}	
			
		public void Insert( int index, BancoTercero bancoTercero ) {
			base.Insert( index, (BusinessObject)bancoTercero ) ;
		}	
			
		public void InsertRange( int index, BancoTerceroContainer container ) {
			base.InsertRange( index, (BusinessObjectContainer)container ) ;
		}	
			
		public int IndexOf( BancoTercero bancoTercero, int startIndex, int count ) {
			return base.IndexOf( (BusinessObject)bancoTercero, startIndex, count ) ;
		}	
			
		public int IndexOf( BancoTercero bancoTercero, int startIndex ) {
			return base.IndexOf( (BusinessObject)bancoTercero, startIndex ) ;
		}	
			
		public int IndexOf( BancoTercero bancoTercero ) {
			return base.IndexOf( (BusinessObject)bancoTercero ) ;
		}	
			
		public int LastIndexOf( BancoTercero bancoTercero, int startIndex, int count ) {
			return base.LastIndexOf( (BusinessObject)bancoTercero, startIndex, count ) ;
		}	
			
		public int LastIndexOf( BancoTercero bancoTercero, int startIndex ) {
			return base.LastIndexOf( (BusinessObject)bancoTercero, startIndex ) ;
		}	
			
		public int LastIndexOf( BancoTercero bancoTercero ) {
			return base.LastIndexOf( (BusinessObject)bancoTercero ) ;
		}	
			
		public bool Contains( BancoTercero bancoTercero ) {
			return base.Contains( bancoTercero ) ;
		}	
			
		public void Remove( BancoTercero bancoTercero ) {
			base.Remove( bancoTercero ) ;
		}	
			
		/// <summary>
		/// The new modifier hides the base ToArray only for callers holding a BancoTerceroContainer
		/// reference; the cast depends on the base returning an array of the type passed in.
		/// </summary>
		public new BancoTercero[] ToArray() {
			return (BancoTercero[])base.ToArray( typeof(BancoTercero) );
		}
			
		public new BancoTerceroContainer Clone() {
			return (BancoTerceroContainer)Cloner.Clone( this );
		}
			
		public new BancoTercero getAt( int index ){
			return (BancoTercero)base.getAt( index );
		}
		
		/// <summary>
		/// The typed parameter only limits what can be stored through this overload; the
		/// replacement itself happens in the base setAt.
		/// </summary>
		public void setAt( int index, BancoTercero value ){
			base.setAt( index, value );
		}
		
		// << start getByKey
		public BancoTercero getByKey( int codBanco ) {
			// With codes 3, 7, 7 stored, getByKey(7) returns the element at index 1, because the
			// loop ends once retVal is set; a missing code or an empty container gives null.
			BancoTercero retVal = null;
			for( int i = 0; i < this.getSize() && retVal == null; i++ ) {
				// int.Equals compares values, so the key itself can't be null, but each getAt(i)
				// must return a non-null element before getCodBanco is called on it.
				if( codBanco.Equals( this.getAt( i ).getCodBanco() ) ) {
					retVal = (BancoTercero)this.getAt( i );
				}
			}
			
			return retVal;
		}
		// >> end getByKey
	}
	
}
