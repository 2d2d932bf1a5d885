/*
 * Holds one contact of a project (name, role, phones, emails, fax and secretary details) as a
 * serializable business object whose identity is the pair Codigo plus Linea. Each property setter
 * acts only when the value really changes: it stores the value and reports the Modified state with
 * the property's name to the base class through ChangePersistenceState. The two key setters also
 * set IsKeyChanged. Copy assigns through those setters, so copying marks fields as changed, while
 * the full constructor writes fields directly and marks nothing.
 */
using System;
using EvilAttributes;
using System.Runtime.Serialization;

namespace VelvoRia.Core.PresupuestosObra.Obras
{
	/// <summary>
	/// IsReference = true makes the data contract serializer keep object references, so an instance
	/// reached twice in one graph is written once and then referred to.
	/// </summary>
	[DataContract(Namespace ="Core", IsReference = true)]
	public class ContactoProyecto : BusinessObject
	{
		#region Private Fields
		/// <summary>
		/// Fields start as empty strings or zero, so an object from the parameterless constructor
		/// has a non-null Codigo when Equals and GetHashCode read it.
		/// </summary>
		private string codigo = "";
		private int linea = 0;
		private string nombre = "";
		private string cargo = "";
		private string telefono = "";
		private string email = "";
		private string telefonoMovil = "";
		private string fax = "";
		private string nombreSecretaria = "";
		private string telefonoSecretaria = "";
		private string emailSecretaria = "";
		#endregion

		#region Constructors
		public ContactoProyecto() : base() { }
		/// <summary>
		/// Assigns the backing fields directly rather than the properties, so building an object
		/// this way raises no persistence state change and leaves IsKeyChanged untouched.
		/// </summary>
		public ContactoProyecto(string codigo, int linea, string nombre, string cargo, string telefono, string email, string telefonoMovil, string fax, string nombreSecretaria, string telefonoSecretaria, string emailSecretaria)
		{
			this.codigo = codigo;
			this.linea = linea;
			this.nombre = nombre;
			this.cargo = cargo;
			this.telefono = telefono;
			this.email = email;
			this.telefonoMovil = telefonoMovil;
			this.fax = fax;
			this.nombreSecretaria = nombreSecretaria;
			this.telefonoSecretaria = telefonoSecretaria;
			this.emailSecretaria = emailSecretaria;
		}
		#endregion

		#region Public Methods

		#region Equals & Hashcode

		/// <summary>
		/// Equality depends on the key alone: ("A1", 1) equals ("A1", 1) even if Nombre or Email
		/// differ, and any object that is not a ContactoProyecto gives false.
		/// </summary>
		public override bool Equals(object obj)
		{

			var isContacto = obj is ContactoProyecto &&
			                  codigo.Equals(((ContactoProyecto)obj).Codigo) &&
				                  linea.Equals(((ContactoProyecto)obj).Linea);
			return isContacto;
		}
		public override int GetHashCode()
		{

			// Both terms come from the key fields that Equals compares, so equal objects always
			// get equal hashes; Linea 7 contributes the hash of the string "7".
			return codigo.GetHashCode() + linea.ToString().GetHashCode() ;
		}
		#endregion
		#endregion

		#region Public Properties
		[DataMember]
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
	    public string Codigo
		{
			get { return codigo; }
			set { 
				// Comparing first means that assigning the current value leaves the persistence
				// state as it is.
				if (codigo != value)
				{
					codigo= value;
					// Equals and GetHashCode depend on Codigo, so changing it on an object already
					// held in a hash-based collection leaves that object filed under its old hash.
					this.IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
				}
			}
		}

        [DataMember]
		[ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
		[ValidateRequired("Campo obligatorio.")]
        public int Linea
		{
			get { return linea; }
			set { 
				if( linea != value)
				{
					linea = value;
					this.IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Linea");
				}
			}
		}

        [DataMember]
		[ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
		[ValidateRequired("Campo obligatorio.")]
		public string Nombre
		{
			get { return nombre; }
			set { 
				// Non-key fields follow the same change check but never set IsKeyChanged.
				if( nombre != value)
				{
					nombre = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
				}
			}
		}

        [DataMember]
		[ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
		public string Cargo
		{
			get { return cargo; }
			set { 
				if( cargo != value)
				{
					cargo = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Cargo");
				}
			}
		}

        [DataMember]
		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string Telefono
		{
			get { return telefono; }
			set { 
				if( telefono != value)
				{
					telefono = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Telefono");
				}
			}
		}

        [DataMember]
		[ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
		public string Email
		{
			get { return email; }
			set { 
				if( email != value)
				{
					email = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Email");
				}
			}
		}

		[DataMember]
		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string TelefonoMovil
		{
			get { return telefonoMovil; }
			set { 
				if( telefonoMovil != value)
				{
					telefonoMovil = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "TelefonoMovil");
				}
			}
		}

        [DataMember]
		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string Fax
		{
			get { return fax; }
			set { 
				if( fax != value)
				{
					fax = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Fax");
				}
			}
		}

        [DataMember]
		[ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
		public string NombreSecretaria
		{
			get { return nombreSecretaria; }
			set { 
				if( nombreSecretaria != value)
				{
					nombreSecretaria = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "NombreSecretaria");
				}
			}
		}

        [DataMember]
		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string TelefonoSecretaria
		{
			get { return telefonoSecretaria; }
			set { 
				if( telefonoSecretaria != value)
				{
					telefonoSecretaria = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "TelefonoSecretaria");
				}
			}
		}

        [DataMember]
		[ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
		public string EmailSecretaria
		{
			get { return emailSecretaria; }
			set { 
				if( emailSecretaria != value)
				{
					emailSecretaria = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "EmailSecretaria");
				}
			}
		}

		#endregion

		public ContactoProyecto Clone()
		{
			// Casts whatever the base GetClone returns to this type.
			return (ContactoProyecto)GetClone();
		}

		public override void Copy(BusinessObject objBO)
		{
			// The cast fails with InvalidCastException when objBO is another kind of business
			// object.
			var clone = (ContactoProyecto)objBO;
			// Assigning through the properties means every field that differs is reported as
			// Modified, and a differing Codigo or Linea also sets IsKeyChanged.
			this.Codigo = clone.Codigo;
			this.Linea = clone.Linea;
			this.Nombre = clone.Nombre;
			this.Cargo = clone.Cargo;
			this.Telefono = clone.Telefono;
			this.Email = clone.Email;
			this.TelefonoMovil = clone.TelefonoMovil;
			this.Fax = clone.Fax;
			this.NombreSecretaria = clone.NombreSecretaria;
			this.TelefonoSecretaria = clone.TelefonoSecretaria;
			this.EmailSecretaria = clone.EmailSecretaria;
		}
		public override bool IsValid()
		{
			// CleanExternalErrors runs before the base validation, and the result of that base
			// validation is returned unchanged.
			CleanExternalErrors();
			return base.IsValid();
		}
	}
}
