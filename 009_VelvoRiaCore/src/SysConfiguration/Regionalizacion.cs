/*
 * Stores one localized text entry identified by language, screen id, key and owner, with Texto as
 * the displayed text. Setters write only on a real change and report the property name as
 * Modified; every setter except Texto's also sets IsKeyChanged. Equals and GetHashCode read the
 * same four identifying fields and ignore Texto and IdiomaTexto. Copy moves the raw fields, so it
 * bypasses the change tracking that the setters perform.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using EvilAttributes;


namespace VelvoRia.Core.SysConfiguration
{
	/// <summary>
	/// No member declared in this class carries DataMember, so the data-contract serializer writes
	/// none of these properties.
	/// </summary>
	[DataContract( IsReference = true )]
	public class Regionalizacion : BusinessObject
	{
		public const string ALL_SCREENS = "todas";
		public const string PROPIETARIO_ZALVOVEX = "ZALVOVEX";
		public const string PROPIETARIO_USR = "USR";

		private string idioma;
		private string idiomaTexto;
		private string screenId;
		private string clave;
		private string propietario;
		private string texto;
		
		/// <summary>
		/// idiomaTexto is the one field not given String.Empty here, so it starts as null.
		/// </summary>
		public Regionalizacion() : base() {
			idioma   = String.Empty;
			screenId = String.Empty;
			clave    = String.Empty;
			propietario = String.Empty;
			texto = String.Empty;
		}
		
		/// <summary>
		/// Takes no idiomaTexto and assigns the fields directly, so no modification is recorded;
		/// null key values passed here make Equals and GetHashCode throw.
		/// </summary>
		public Regionalizacion(
				String idioma,
				String screenId,
				String clave,
				String propietario,
				String texto) : base() {
			this.idioma = idioma;
			this.screenId = screenId;
			this.clave = clave;
			this.propietario = propietario;
			this.texto = texto;
		}	
	
		
		[ValidateNotBlankString( "El Código no puede quedar en blanco.")]
		[ValidateRequired( "Campo obligatorio." )]
		[ValidateMaxLength( 10, "El largo no puede superar 10 caracteres." )]
		public String Idioma {
			get { return this.idioma; }
			set { 
				if( this.idioma != value ) {
					this.idioma = value;
					this.IsKeyChanged = true;
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "Idioma" );
				}
			}
		}
		
		/// <summary>
		/// IdiomaTexto carries no validation attributes and is not read by Equals or GetHashCode.
		/// </summary>
		public String IdiomaTexto {
			get { return this.idiomaTexto; }
			set { 
				if( this.idiomaTexto != value ) {
					this.idiomaTexto = value;
					this.IsKeyChanged = true;
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "IdiomaTexto" );
				}
			}
		}

		
		[ValidateRequired( "Campo obligatorio." )]
		[ValidateNotBlankString( "El Código no puede quedar en blanco.")]
		[ValidateMaxLength( 10, "El largo no puede superar 10 caracteres." )]
		public String ScreenId {
			get { return this.screenId; }
			set { 
				if( this.screenId != value ) {
					this.screenId = value;
					this.IsKeyChanged = true;
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "ScreenId" );
				}
			}
		}
		
		[ValidateNotBlankString( "El Código no puede quedar en blanco.")]
		[ValidateRequired( "Campo obligatorio." )]
		[ValidateMaxLength( 120, "El largo no puede superar 120 caracteres." )]
		public String Clave {
			get { return this.clave; }
			set { 
				if( this.clave != value ) {
					this.clave = value;
					this.IsKeyChanged = true;
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "Clave" );
				}
			}
		}
		
		[ValidateMaxLength( 10, "El largo no puede superar 10 caracteres." )]
		[ValidateNotBlankString( "El Código no puede quedar en blanco.")]
		[ValidateRequired( "Campo obligatorio." )]
		public String Propietario {
			get { return this.propietario; }
			set { 
				if( this.propietario != value ) {
					this.propietario = value;
					this.IsKeyChanged = true;
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "Propietario" );
				}
			}
		}
		
		/// <summary>
		/// Texto has only a length limit and, unlike the identifying properties, does not set
		/// IsKeyChanged.
		/// </summary>
		[ValidateMaxLength( 120, "El largo no puede superar 120 caracteres." )]
		public String Texto {
			get { return this.texto; }
			set { 
				if( this.texto != value ) {
					this.texto = value;
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "Texto" );
				}
			}
		}
		
		/// <summary>
		/// Reads the other instance's private fields directly; all four values must match as exact
		/// strings, and each of these fields must be non-null on this instance.
		/// </summary>
		public override Boolean Equals( object obj ) {
			return ( obj is Regionalizacion && 
				idioma.Equals( ((Regionalizacion)obj).idioma ) && 
				screenId.Equals( ((Regionalizacion)obj).screenId ) && 
				clave.Equals( ((Regionalizacion)obj).clave ) && 
				propietario.Equals( ((Regionalizacion)obj).propietario )
			);
		}
		
		/// <summary>
		/// Summing the four hashes keeps equal objects hashing equal, but the sum ignores which
		/// field holds which value, so swapping the screen id text with the key text yields the
		/// same hash.
		/// </summary>
		public override Int32 GetHashCode() {
			return (
				idioma.GetHashCode() +
				screenId.GetHashCode() +
				clave.GetHashCode() +
				propietario.GetHashCode() 
			);
		}
		
		public new Regionalizacion Clone() {
			return (Regionalizacion)this.GetClone();
		}
		
		/// <summary>
		/// Copies the fields directly rather than through the properties, so no Modified state or
		/// key change is recorded; idiomaTexto is not copied and keeps its current value. The cast
		/// throws InvalidCastException when objBO is not a Regionalizacion.
		/// </summary>
		public override void Copy(BusinessObject objBO) {
			Regionalizacion o = (Regionalizacion)objBO;
			idioma		= o.idioma;
			screenId    = o.screenId;
			clave       = o.clave;
			propietario = o.propietario;
			texto       = o.texto;
		}
		
	}
}
