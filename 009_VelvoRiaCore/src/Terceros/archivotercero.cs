/*
 * Describes one file attached to an entity: the owner code, file id, type, name, description,
 * file-type id, due date, a default flag, the raw bytes and a size in kilobytes, plus an Image and
 * an object-type string kept only in memory. The DataContract and DataMember settings give the
 * serialized form English names and a fixed member order. The bytes, image, object type and
 * composite name are not DataMembers, so the data-contract serializer leaves them out. Tracked
 * setters report changes to the base, and the owner code and file id form the identity for Equals
 * and GetHashCode.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing;

using EvilAttributes;

namespace VelvoRia.Core.Terceros
{	
	/// <summary>
	/// The serialized contract is named EntitiesFiles in namespace Core, so renaming the C# class
	/// keeps the contract, while changing these values changes what serialized data must match.
	/// </summary>
	[DataContract(IsReference = true, Name = "EntitiesFiles", Namespace = "Core")]
	public class ArchivoTercero : BusinessObject
	{

		// << start member variables
		private int codTercero;
		private long idArchivo = 0;
		private string tipo;
		private string nombre;
		private string descripcion;
		private int idTipoArchivo = 0;
		/// <summary>
		/// The initializer and the default constructor both use DateTime.Today, so a new file's due
		/// date is the current local day at midnight.
		/// </summary>
		private DateTime fechaVencimiento = DateTime.Today;
		private bool porDefecto;
		private byte[] archivo;
		/// <summary>
		/// This field is public and not a DataMember; the NombreArchivoCompuesto getter overwrites
		/// it on every read.
		/// </summary>
		public string _NombreArchivoCompuesto = string.Empty;
		private int size_kb = 0;
        private Image imagen;
		public string tipoObjeto = string.Empty;
		// >> end member variables

		
		public ArchivoTercero() : base() {
			// << start constructor
			this.codTercero = 0;
			this.idArchivo = 0;
			// New files default to the type text "Otros" rather than to an empty string.
			this.tipo = "Otros";
			this.nombre = String.Empty;
			this.descripcion = String.Empty;
			this.idTipoArchivo = 0;
			this.fechaVencimiento = DateTime.Today;
			this.porDefecto = false;
			// An empty array instead of null lets callers read Archivo.Length on a fresh instance.
			this.archivo = new Byte[0];
            this.size_kb = 0;
			// >> end constructor
		}
		
		/// <summary>
		/// codCliente is stored as codTercero. All fields are set directly, so construction records
		/// no Modified state, and the archivo array is kept by reference rather than copied.
		/// </summary>
		public ArchivoTercero(
				Int32 codCliente,
				Int64 idArchivo,
				String tipo,
				String nombre,
				String descripcion,
				Int32 idTipoArchivo,
				DateTime fechaVencimiento,
				Boolean porDefecto,
				Byte[] archivo,
				Int32 size_kb) : base() {
			// << start constructor with params
			this.codTercero = codCliente;
			this.idArchivo = idArchivo;
			this.tipo = tipo;
			this.nombre = nombre;
			this.descripcion = descripcion;
			this.idTipoArchivo = idTipoArchivo;
			this.fechaVencimiento = fechaVencimiento;
			this.porDefecto = porDefecto;
			this.archivo = archivo;
			this.size_kb = size_kb;
            // >> end constructor with params
		}	
	
		
		// << start getter/setters
		[ValidateMaxLength(	5, "El largo no puede superar 5 dígitos." )]
		[DataMember( Order = 10, Name = "EntitieCode")]
		public Int32 CodTercero {
			get { return this.codTercero; }
			set { 
				if( this.codTercero != value ) {
					this.codTercero = value;
					// CodTercero and IdArchivo are the identity fields, and only their setters
					// flag a key change.
					this.IsKeyChanged = true;
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "CodTercero" );
				}
			}
		}
		
		[ValidateMaxLength(	15, "El largo no puede superar 15 dígitos." )]
		[DataMember( Order = 20, Name = "FileId")]
		public Int64 IdArchivo {
			get { return this.idArchivo; }
			set { 
				if( this.idArchivo != value ) {
					this.idArchivo = value;
					this.IsKeyChanged = true;
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "IdArchivo" );
				}
			}
		}

		[DataMember( Order = 30, Name = "Type")]
		[ValidateMaxLength(	50, "El largo no puede superar 50 caracteres." )]
		public String Tipo {
			get { return this.tipo; }
			set { 
				if( this.tipo != value ) {
					this.tipo = value;
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "Tipo" );
				}
			}
		}
		
		[DataMember( Order = 40, Name = "Name")]
		[ValidateRequired( "Campo obligatorio." )]
		[ValidateMaxLength(	100, "El largo no puede superar 100 caracteres." )]
		public String Nombre {
			get { return this.nombre; }
			set { 
				if( this.nombre != value ) {
					this.nombre = value;
					
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "Nombre" );
				}
			}
		}
		
		[DataMember( Order = 50, Name = "Description")]
		[ValidateMaxLength(	100, "El largo no puede superar 100 caracteres." )]
		public String Descripcion {
			get { return this.descripcion; }
			set { 
				if( this.descripcion != value ) {
					this.descripcion = value;
					
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "Descripcion" );
				}
			}
		}

		[ValidateMaxLength(	5, "El largo no puede superar 5 dígitos." )]
		[DataMember( Order = 60, Name = "FileTypeId")]
		public Int32 IdTipoArchivo {
			get { return this.idTipoArchivo; }
			set { 
				if( this.idTipoArchivo != value ) {
					this.idTipoArchivo = value;
					
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "IdTipoArchivo" );
				}
			}
		}
		
		[DataMember( Order = 70, Name = "DueDate")]
		public DateTime FechaVencimiento {
			get { return this.fechaVencimiento; }
			set { 
				// The != test compares the full DateTime, time of day included, so setting the
				// same date with a different time counts as a change.
				if( this.fechaVencimiento != value ) {
					this.fechaVencimiento = value;
					
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "FechaVencimiento" );
				}
			}
		}

		[DataMember( Order = 80, Name = "ByDefault")]
		public Boolean PorDefecto {
			get { return this.porDefecto; }
			set { 
				if( this.porDefecto != value ) {
					this.porDefecto = value;
					
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "PorDefecto" );
				}
			}
		}

		/// <summary>
		/// Archivo is not a DataMember, so the bytes stay out of the data-contract form even though
		/// their changes are reported to the base.
		/// </summary>
		public Byte[] Archivo {
			get { return this.archivo; }
			set { 
				// Compares array references, not contents: assigning a new array with identical
				// bytes still marks Modified, while editing the current array in place marks
				// nothing.
				if( this.archivo != value ) {
					this.archivo = value;
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "Archivo" );
				}
			}
		}
		
		[DataMember( Order = 90, Name = "Size_KB")]
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public Int32 Size_KB {
			get { return this.size_kb; }
			set { 
				if( this.size_kb != value ) {
					this.size_kb = value;
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "Size_KB" );
				}
			}
		}
		
		public String NombreArchivoCompuesto {
			get {
				// Rebuilt on every read from Nombre and Size_KB; for example, Nombre "plano.pdf"
				// with Size_KB 250 gives "plano.pdf (250 KB)". A value assigned through the setter
				// is replaced at the next read.
				this._NombreArchivoCompuesto = this.Nombre + " (" + this.Size_KB.ToString() + " KB)";
				return this._NombreArchivoCompuesto;
			}
			set {
				this._NombreArchivoCompuesto = value;
			}
		}

        /// <summary>
        /// Imagen has no change tracking, is not written by the data-contract serializer and is not
        /// carried over by Copy.
        /// </summary>
        public Image Imagen {
            get { return this.imagen; }
            set { this.imagen = value; }
        }


		/// <summary>
		/// Wraps the public field tipoObjeto without tracking, so writing the field directly has
		/// the same effect as using this setter.
		/// </summary>
		public String TipoObjeto {
			get { return this.tipoObjeto; }
			set { this.tipoObjeto = value; }
		}
		//>> end getter / setters
		
		public override Boolean Equals( object obj ) {
			// << start equals
			return ( obj is ArchivoTercero && 
						codTercero.Equals( ((ArchivoTercero)obj).codTercero ) && 
						idArchivo.Equals( ((ArchivoTercero)obj).idArchivo )
						);
			// >> end equals
		}
		
		/// <summary>
		/// Sums the hashes of the two identity values in decimal text form, the same fields Equals
		/// compares, so equal files hash alike; CodTercero 12 and IdArchivo 5 hash the strings "12"
		/// and "5".
		/// </summary>
		public override Int32 GetHashCode() {
			// << start get_hash_code
			return( codTercero.ToString().GetHashCode() + 
				    idArchivo.ToString().GetHashCode() 
					);
			// >> end get_hash_code
		}
		
		
		public new ArchivoTercero Clone() {
			return (ArchivoTercero)this.GetClone();
		}
		
		/// <summary>
		/// Goes through the properties, so each differing value marks Modified, and a new
		/// CodTercero or IdArchivo sets IsKeyChanged. Archivo receives the same array reference, so
		/// both objects then share one byte buffer. Imagen and TipoObjeto are not copied.
		/// </summary>
		public override void Copy(BusinessObject objBO) {
			// << start copy
			ArchivoTercero o = (ArchivoTercero)objBO;
			
			this.CodTercero = o.CodTercero;
			this.IdArchivo = o.IdArchivo;
			this.Tipo = o.Tipo;
			this.Nombre = o.Nombre;
			this.Descripcion = o.Descripcion;
			this.IdTipoArchivo = o.IdTipoArchivo;
			this.FechaVencimiento = o.FechaVencimiento;
			this.PorDefecto = o.PorDefecto;
			this.Archivo = o.Archivo;
			this.Size_KB = o.Size_KB;

			// >> end copy
		}
		
	}
}
