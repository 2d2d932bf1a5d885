/*
 * Gives TipoLicencia elements a typed face over the general business-object container, so callers
 * add, insert, search, remove and read without casting. Each method forwards to the
 * BusinessObjectContainer member of the same name, and that base holds the storage and the index
 * rules. getByKey adds a linear lookup by license-type code, built on getSize and the typed getAt.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
	
namespace VelvoRia.Core.SistemaLicencias
{
    [DataContract( IsReference = true )]
	public class TipoLicenciaContainer : BusinessObjectContainer
	{
			
		public TipoLicenciaContainer () : base ()
		{
		}	
			
		public int Add( TipoLicencia tipoLicencia ) {
			return base.Add( (BusinessObject)tipoLicencia ) ;
		}	
			
		public void AddRange( TipoLicenciaContainer container ) {
			base.AddRange( (BusinessObjectContainer)container ) ;
		}	
			
		public void Insert( int index, TipoLicencia tipoLicencia ) {
			base.Insert( index, (BusinessObject)tipoLicencia ) ;
		}	
			
		public void InsertRange( int index, TipoLicenciaContainer container ) {
			base.InsertRange( index, (BusinessObjectContainer)container ) ;
		}	
			
		public int IndexOf( TipoLicencia tipoLicencia, int startIndex, int count ) {
			return base.IndexOf( (BusinessObject)tipoLicencia, startIndex, count ) ;
		}	
			
		public int IndexOf( TipoLicencia tipoLicencia, int startIndex ) {
			return base.IndexOf( (BusinessObject)tipoLicencia, startIndex ) ;
		}	
			
		public int IndexOf( TipoLicencia tipoLicencia ) {
			return base.IndexOf( (BusinessObject)tipoLicencia ) ;
		}	
			
		public int LastIndexOf( TipoLicencia tipoLicencia, int startIndex, int count ) {
			return base.LastIndexOf( (BusinessObject)tipoLicencia, startIndex, count ) ;
		}	
			
		public int LastIndexOf( TipoLicencia tipoLicencia, int startIndex ) {
			return base.LastIndexOf( (BusinessObject)tipoLicencia, startIndex ) ;
		}	
			
		public int LastIndexOf( TipoLicencia tipoLicencia ) {
			return base.LastIndexOf( (BusinessObject)tipoLicencia ) ;
		}	
			
		public bool Contains( TipoLicencia tipoLicencia ) {
			return base.Contains( tipoLicencia ) ;
		}	
			
		public void Remove( TipoLicencia tipoLicencia ) {
			base.Remove( tipoLicencia ) ;
		}	
			
		/// <summary>
		/// The new modifier hides the base ToArray only for callers holding a TipoLicenciaContainer
		/// reference; the cast to TipoLicencia[] depends on the base returning an array of the type
		/// passed in.
		/// </summary>
		public new TipoLicencia[] ToArray() {
			return (TipoLicencia[])base.ToArray( typeof(TipoLicencia) );
		}
			
		/// <summary>
		/// Returns the Cloner result typed as this container; callers holding a
		/// BusinessObjectContainer reference still reach the base Clone.
		/// </summary>
		public new TipoLicenciaContainer Clone() {
			return (TipoLicenciaContainer)Cloner.Clone( this );
		}
			
		public new TipoLicencia getAt( int index ){
			return (TipoLicencia)base.getAt( index );
		}
		
		public void setAt( int index, TipoLicencia value ){
			base.setAt( index, value );
		}
		
		// << start getByKey
		public TipoLicencia getByKey( string codigoTipoLicencia ) {
			// Scans from index 0 and stops at the first match, because the loop also ends once
			// retVal is set; with codes A, B, B stored, the key B returns the element at index 1.
			// Returns null when nothing matches or the container is empty.
			TipoLicencia retVal = null;
			for( int i = 0; i < this.getSize() && retVal == null; i++ ) {
				// The comparison is called on the argument, so a null key throws
				// NullReferenceException as soon as one element exists, while an empty container
				// still returns null without throwing.
				if( codigoTipoLicencia.Equals( this.getAt( i ).getCodigoTipoLicencia() ) ) {
					retVal = (TipoLicencia)this.getAt( i );
				}
			}
			
			return retVal;
		}
		// >> end getByKey
	}
	
}
