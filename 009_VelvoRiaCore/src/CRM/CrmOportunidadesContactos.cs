/*
 * Holds a record keyed by an opportunity id, an opportunity version and a contact id, with a
 * principal flag and seven contact text fields, all exposed for data-contract serialization.
 * Setters of the four id and flag fields pass each real change to the BusinessObject base through
 * ChangePersistenceState, and the three id setters also raise IsKeyChanged. The seven text fields
 * are stored with no such report. Equals and GetHashCode both rest on the three ids alone, so they
 * agree for hashed collections. Copy pulls the tracked values from another instance through the
 * same setters, and IsValid clears external errors before base validation.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.CRM
{
	/// <summary>
	/// Objeto de negocios del Contacto de una Oportunidad.
	/// </summary>
	[DataContract(IsReference = true)]
	public class CrmOportunidadesContactos : BusinessObject
	{
		#region Variables miembro

		/// <summary>
		/// Together with idOportunidadVersion and idContacto this forms the identity used by Equals
		/// and GetHashCode; principal and the text fields play no part in it.
		/// </summary>
		private long idOportunidad;
		private long idOportunidadVersion;
		private long idContacto;
		private bool principal;

	    /// <summary>
	    /// The seven contact text fields start as empty strings rather than null and have no
	    /// persistence tracking, so filling them never marks the object Modified.
	    /// </summary>
	    private string nombreContacto = string.Empty;
        private string telFijoContacto = string.Empty;
        private string telMovilContacto = string.Empty;
        private string mailContacto = string.Empty;
        private string dptoContacto = string.Empty;
        private string cargoContacto = string.Empty;
        private string idiomaContacto = string.Empty;

		#endregion


		/// <summary>
		/// Constructor por defecto
		/// </summary>
		public CrmOportunidadesContactos()
		{
			idOportunidad = 0;
			idOportunidadVersion = 0;
			idContacto = 0;
			principal = false;
		}

		/// <summary>
		/// Constructor sobrecargado con propiedades.
		/// </summary>
		/// <param id_oportunidad="idOportunidad">Identificador de Oportunidad.</param>
		/// <param id_oportunidad_version="idOportunidadVersion">Version de Oportunidad.</param>
		/// <param id_contacto="idContacto">Identificador de Contacto.</param>
		/// <param principal="principal">Indica si es principal.</param>
		public CrmOportunidadesContactos(long idOportunidad, long idOportunidadVersion, long idContacto, bool principal)
		{
			// Assigns the fields directly rather than through the properties, so a freshly built
			// object gets no ChangePersistenceState call and no IsKeyChanged from these values.
			this.idOportunidad = idOportunidad;
			this.idOportunidadVersion = idOportunidadVersion;
			this.idContacto = idContacto;
			this.principal = principal;
		}


        
		/// <summary>
		/// Identificador de Oportunidad
		/// </summary>
		[DataMember]
        [ValidateRequired("Identificador de Oportunidad: Campo obligatorio.")]
        [ValidateMaxLength(10, "Identificador de Oportunidad: El largo no puede superar 10 dígitos.")]
		public long IdOportunidad
		{
			get { return idOportunidad; }
			set
			{
				// Only a different value counts: setting 5 over 5 does nothing, while 5 over 7
				// stores it, sets IsKeyChanged and reports Modified for "IdOportunidad". Nothing
				// in this class sets IsKeyChanged back to false.
				if (idOportunidad != value)
				{
					idOportunidad = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidad");
				}
			}
		}

		/// <summary>
		/// Version de Oportunidad
		/// </summary>
		[DataMember]
        [ValidateRequired("Version de Oportunidad: Campo obligatorio.")]
        [ValidateMaxLength(10, "Version de Oportunidad: El largo no puede superar 10 dígitos.")]
		public long IdOportunidadVersion
		{
			get { return idOportunidadVersion; }
			set
			{
				if (idOportunidadVersion != value)
				{
					idOportunidadVersion = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidadVersion");
				}
			}
		}

		/// <summary>
		/// Identificador de Contacto
		/// </summary>
		[DataMember]
        [ValidateRequired("Identificador de Contacto: Campo obligatorio.")]
        [ValidateMaxLength(10, "Identificador de Contacto: El largo no puede superar 10 dígitos.")]
		public long IdContacto
		{
			get { return idContacto; }
			set
			{
				if (idContacto != value)
				{
					idContacto = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "IdContacto");
				}
			}
		}

		/// <summary>
		/// Principal
		/// </summary>
		[DataMember]
		public bool Principal
		{
			get { return principal; }
			set
			{
				// Principal is tracked as Modified but is not part of the key, so toggling it
				// leaves IsKeyChanged as it was.
				if (principal != value)
				{
					principal = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Principal");
				}
			}
		}

        [DataMember]
        public string NombreCompuesto
        {
            get { return nombreContacto; }
            set
            {
                // NombreCompuesto reads and writes nombreContacto. Like the other text properties
                // below it, the setter only stores the value and never calls
                // ChangePersistenceState.
                if (nombreContacto != value)
                {
                    nombreContacto = value;
                }
            }
        }

        [DataMember]
        public string Telefono
        {
            get { return telFijoContacto; }
            set
            {
                if (telFijoContacto != value)
                {
                    telFijoContacto = value;
                }
            }
        }

        [DataMember]
        public string TelMovil
        {
            get { return telMovilContacto; }
            set
            {
                if (telMovilContacto != value)
                {
                    telMovilContacto = value;
                }
            }
        }

        [DataMember]
        public string Mail
        {
            get { return mailContacto; }
            set
            {
                if (mailContacto != value)
                {
                    mailContacto = value;
                }
            }
        }

        [DataMember]
        public string Departamento
        {
            get { return dptoContacto; }
            set
            {
                if (dptoContacto != value)
                {
                    dptoContacto = value;
                }
            }
        }

        [DataMember]
        public string Cargo
        {
            get { return cargoContacto; }
            set
            {
                if (cargoContacto != value)
                {
                    cargoContacto = value;
                }
            }
        }

        [DataMember]
        public string Idioma
        {
            get { return idiomaContacto; }
            set
            {
                if (idiomaContacto != value)
                {
                    idiomaContacto = value;
                }
            }
        }
        

        /// <summary>
		/// Chequeo de igualdad entre objetos
		/// </summary>
		/// <param name="obj">Objeto a comparar.</param>
		public override bool Equals(Object obj)
		{
			// A null or a differently typed obj fails the is test and ends at false. Two instances
			// with ids (10, 2, 55) are equal even if only one of them is principal or their text
			// fields differ.
			if (obj is CrmOportunidadesContactos)
				if (idOportunidad.Equals(((CrmOportunidadesContactos)obj).IdOportunidad) && idOportunidadVersion.Equals(((CrmOportunidadesContactos)obj).IdOportunidadVersion) && idContacto.Equals(((CrmOportunidadesContactos)obj).IdContacto))
						return true;

			return false;
		}

		/// <summary>
		/// Hash por defecto para la colección.
		/// </summary>
		/// <returns>Retorna el objeto un HashCode.</returns>
		public override int GetHashCode()
		{
			// Adds the string hash codes of the three ids. In the default unchecked context,
			// integer overflow wraps rather than throwing. Objects equal under Equals share all
			// three ids and so give the same sum.
			return idOportunidad.ToString().GetHashCode()+idOportunidadVersion.ToString().GetHashCode()+idContacto.ToString().GetHashCode();
		}

		/// <summary>
		/// Obtiene un clon del objeto
		/// </summary>
		/// <returns>Objeto clonado.</returns>
		public CrmOportunidadesContactos Clone()
		{
			// The cast throws InvalidCastException if GetClone returns an object of another type.
			return (CrmOportunidadesContactos)this.GetClone();
		}

		#region ICopyable<CrmOportunidadesContactos> Members

		public override void Copy(BusinessObject objBO)
		{
            // A null argument gets through the cast but throws NullReferenceException at
            // o.IdOportunidad, and an argument of another BusinessObject type fails the cast.
            // Because values go through the setters, each one that differs is reported as
            // Modified, and differing ids also set IsKeyChanged.
            CrmOportunidadesContactos o = (CrmOportunidadesContactos)objBO;
			IdOportunidad = o.IdOportunidad;
			IdOportunidadVersion = o.IdOportunidadVersion;
			IdContacto = o.IdContacto;
			Principal = o.Principal;
		}

		#endregion


		/// <summary>
		/// Checkea que el objeto sea valido
		/// </summary>
		public override bool IsValid()
		{
			// CleanExternalErrors runs before base.IsValid, so base validation sees the object
			// only after that call.
			CleanExternalErrors();
			return base.IsValid();
		}
	}
}
