/*
 * Holds one language's display settings, a code plus name, description, date format and decimal
 * and thousands separators, as a business object whose identity is the code alone. Each property
 * setter writes its field only when the value really changes and then reports that property as
 * Modified to the base, and the code setter also flags a key change. Validation attributes declare
 * length, blank and required limits per property. Copy goes through the setters, so copying
 * records the same changes that editing would.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using EvilAttributes;


namespace VelvoRia.Core.SysConfiguration
{
	/// <summary>
	/// IsReference = true keeps object identity in data-contract serialization, so an Idioma
	/// reached twice in one graph is written once and then referenced.
	/// </summary>
	[DataContract( IsReference = true )]
	public class Idioma : BusinessObject
	{
		// << start member variables
		private string codigo;
		private string nombre;
		private string descripcion;
		private string formatoFecha;
		private string puntoDecimal;
		private string puntoMillar;
		// >> end member variables

		
		public Idioma() : base() {
			// << start constructor
			this.codigo = String.Empty;
			// Every field, the code included, starts as String.Empty, so Equals and GetHashCode
			// can run on a fresh instance without meeting a null code.
			this.nombre = String.Empty;
			this.descripcion = String.Empty;
			this.formatoFecha = String.Empty;
			this.puntoDecimal = String.Empty;
			this.puntoMillar = String.Empty;
			// >> end constructor
		}
		
		/// <summary>
		/// Assigns the fields directly instead of going through the setters, so an Idioma built
		/// this way records no Modified state or key change. A null codigo passed here makes Equals
		/// and GetHashCode throw later.
		/// </summary>
		public Idioma(
				String codigo,
				String nombre,
				String descripcion,
				String formatoFecha,
				String puntoDecimal,
				String puntoMillar) : base() {
			// << start constructor with params
			this.codigo = codigo;
			this.nombre = nombre;
			this.descripcion = descripcion;
			this.formatoFecha = formatoFecha;
			this.puntoDecimal = puntoDecimal;
			this.puntoMillar = puntoMillar;
			// >> end constructor with params
		}	
	
		
		// << start getter/setters
		[DataMember]
		[ValidateMaxLength( 10, "El largo no puede superar 10 caracteres." )]
		[ValidateNotBlankString( "El Código no puede quedar en blanco.")]
		[ValidateRequired( "Campo obligatorio." )]
		public String Codigo {
			get { return this.codigo; }
			set { 
				// The != test is string value equality, so assigning the same code again leaves
				// the persistence state untouched.
				if( this.codigo != value ) {
					this.codigo = value;
					// Codigo is the one field that Equals and GetHashCode read, and this is the
					// only setter in the class that sets IsKeyChanged.
					this.IsKeyChanged = true;
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "Codigo" );
				}
			}
		}
		
		[DataMember]
		[ValidateMaxLength( 60, "El largo no puede superar 60 caracteres." )]
		public String Nombre {
			get { return this.nombre; }
			set { 
				if( this.nombre != value ) {
					this.nombre = value;
					
					// Each setter reports its own property name together with the Modified state,
					// so the base receives which member changed.
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "Nombre" );
				}
			}
		}
		
		[DataMember]
		[ValidateNotBlankString( "Descripción no puede quedar en blanco.")]
		[ValidateMaxLength( 120, "El largo no puede superar 120 caracteres." )]
		public String Descripcion {
			get { return this.descripcion; }
			set { 
				if( this.descripcion != value ) {
					this.descripcion = value;
					
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "Descripcion" );
				}
			}
		}
		
		[DataMember]
		[ValidateNotBlankString( "Formato Fecha no puede quedar en blanco.")]
		[ValidateMaxLength( 60, "El largo no puede superar 60 caracteres." )]
		public String FormatoFecha {
			get { return this.formatoFecha; }
			set { 
				if( this.formatoFecha != value ) {
					this.formatoFecha = value;
					
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "FormatoFecha" );
				}
			}
		}
		
		[DataMember]
		[ValidateNotBlankString( "Punto Decimal no puede quedar en blanco.")]
		[ValidateMaxLength( 1, "El largo no puede superar 1 caracteres." )]
		public String PuntoDecimal {
			get { return this.puntoDecimal; }
			set { 
				if( this.puntoDecimal != value ) {
					this.puntoDecimal = value;
					
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "PuntoDecimal" );
				}
			}
		}
		
		/// <summary>
		/// Besides its own limits, PuntoMillar carries a rule keyed on another property,
		/// PuntoDecimal, compared against a comma.
		/// </summary>
		[DataMember]
		[ValidateNotBlankString( "Punto Millar no puede quedar en blanco.")]
		[ValidateMaxLength( 1, "El largo no puede superar 1 caracteres." )]
        [ValidateRequiredIfEquals("PuntoDecimal", @",", "Property1 is required if Property2 equals 'D'.")]
		public String PuntoMillar {
			get { return this.puntoMillar; }
			set { 
				if( this.puntoMillar != value ) {
					this.puntoMillar = value;
					
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "PuntoMillar" );
				}
			}
		}
		//>> end getter / setters
		
		public override Boolean Equals( object obj ) {
			// << start equals
			return ( obj is Idioma && 
						codigo.Equals( ((Idioma)obj).Codigo )
						);
			// >> end equals
		}
		
		/// <summary>
		/// Hashes the code only, the same field Equals compares, so two Idiomas with the same
		/// Codigo hash alike whatever their other fields hold.
		/// </summary>
		public override Int32 GetHashCode() {
			// << start get_hash_code
			return codigo.GetHashCode();
			// >> end get_hash_code
		}
		
		
		/// <summary>
		/// Types the base GetClone result as Idioma; the new modifier hides the base Clone only for
		/// callers holding an Idioma reference.
		/// </summary>
		public new Idioma Clone() {
			return (Idioma)this.GetClone();
		}
		
		/// <summary>
		/// Assigns through the properties, so each value that differs from the current one marks
		/// this object Modified, and a different Codigo also sets IsKeyChanged; identical values
		/// record nothing. The cast throws InvalidCastException when objBO is not an Idioma.
		/// </summary>
		public override void Copy(BusinessObject objBO) {
			// << start copy
			Idioma o = (Idioma)objBO;
			
			this.Codigo = o.Codigo;
			this.Nombre = o.Nombre;
			this.Descripcion = o.Descripcion;
			this.FormatoFecha = o.FormatoFecha;
			this.PuntoDecimal = o.PuntoDecimal;
			this.PuntoMillar = o.PuntoMillar;

			// >> end copy
		}
		
	}
}
