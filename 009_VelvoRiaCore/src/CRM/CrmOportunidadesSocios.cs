/*
 * Holds a partner-account record keyed by an opportunity id, an opportunity version and an account
 * id, with a participation amount and a comment. It also carries five account text fields for
 * data-contract serialization. Setters of the five persisted fields store only a differing value
 * and report Modified to the BusinessObject base; the three id setters also raise IsKeyChanged.
 * The five account text fields are stored without any report. Equals and GetHashCode rest on the
 * three ids. Copy moves the five tracked values through their setters, and IsValid clears external
 * errors before base validation.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.CRM
{
	/// <summary>
	/// Objeto de negocios de los Socios de una Oportunidad.
	/// </summary>
	[DataContract(IsReference = true)]
	public class CrmOportunidadesSocios : BusinessObject
	{
		#region Variables miembro

		/// <summary>
		/// idOportunidad, idOportunidadVersion and idCuenta make up the identity compared by Equals
		/// and hashed by GetHashCode.
		/// </summary>
		private long idOportunidad;
		private long idOportunidadVersion;
		private long idCuenta;
		private decimal participacion;
		private string comentario;

        /// <summary>
        /// The account text fields start as empty strings rather than null. They are not tracked,
        /// not set by either constructor and not moved by Copy.
        /// </summary>
        private string nombreCuenta = string.Empty;
        private string tipoCuenta = string.Empty;
        private string telCuenta = string.Empty;
        private string faxCuenta = string.Empty;
        private string webCuenta = string.Empty;



		#endregion

		/// <summary>
		/// Constructor por defecto
		/// </summary>
		public CrmOportunidadesSocios()
		{
			// Comentario starts as an empty string, so reading it on a default instance never
			// yields null.
			idOportunidad = 0;
			idOportunidadVersion = 0;
			idCuenta = 0;
			participacion = 0;
			comentario = string.Empty;
		}

		/// <summary>
		/// Constructor sobrecargado con propiedades.
		/// </summary>
		/// <param id_oportunidad="idOportunidad">Identificador de Oportunidad.</param>
		/// <param id_oportunidad_version="idOportunidadVersion">Version de Oportunidad.</param>
		/// <param id_cuenta="idCuenta">Identificador de Cuenta.</param>
		/// <param participacion="participacion">Participación.</param>
		/// <param comentario="comentario">Comentario.</param>
		public CrmOportunidadesSocios(long idOportunidad, long idOportunidadVersion, long idCuenta, decimal participacion, string comentario)
		{
			// Fields are set directly rather than through the properties, so construction reports
			// nothing as Modified and leaves IsKeyChanged untouched.
			this.idOportunidad = idOportunidad;
			this.idOportunidadVersion = idOportunidadVersion;
			this.idCuenta = idCuenta;
			this.participacion = participacion;
			this.comentario = comentario;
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
				// A differing id is stored, IsKeyChanged is set and Modified is reported for
				// "IdOportunidad". Writing the current value again is a no-op. The version and
				// account setters below behave the same way.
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
		/// Identificador de Cuenta
		/// </summary>
		[DataMember]
        [ValidateRequired("Identificador de Cuenta: Campo obligatorio.")]
        [ValidateMaxLength(10, "Identificador de Cuenta: El largo no puede superar 10 dígitos.")]
		public long IdCuenta
		{
			get { return idCuenta; }
			set
			{
				if (idCuenta != value)
				{
					idCuenta = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "IdCuenta");
				}
			}
		}

		/// <summary>
		/// Participación
		/// </summary>
		[DataMember]
        [ValidateRequired("Participacion: Campo obligatorio.")]
        [ValidateMaxLength(4, "Participacion: El largo no puede superar 4 dígitos.")]
		public decimal Participacion
		{
			get { return participacion; }
			set
			{
				// Decimal inequality ignores scale. Assigning 25.0 over a stored 25 is no change:
				// nothing is stored or reported, and the field keeps 25.
				if (participacion != value)
				{
					participacion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Participacion");
				}
			}
		}

		/// <summary>
		/// Comentario
		/// </summary>
		[DataMember]
        [ValidateMaxLength(1000, "Comentario: El largo no puede superar 1000 caracteres.")]
		public string Comentario
		{
			get { return comentario; }
			set
			{
				// Compares string contents. Null against an empty string counts as a change and is
				// reported as Modified.
				if (comentario != value)
				{
					comentario = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Comentario");
				}
			}
		}

        /// <summary>
        /// Nombre de Cuenta
        /// </summary>
        [DataMember]
        public string NombreCuenta
        {
            get { return nombreCuenta; }
            set
            {
                // This and the following account text setters only assign the new value; they
                // never call ChangePersistenceState or touch IsKeyChanged.
                if (nombreCuenta != value)
                {
                    nombreCuenta = value;
                }
            }
        }

        /// <summary>
        /// Tipo de Cuenta
        /// </summary>
        [DataMember]
        public string TipoCuenta
        {
            get { return tipoCuenta; }
            set
            {
                if (tipoCuenta != value)
                {
                    tipoCuenta = value;
                }
            }
        }

        /// <summary>
        /// Tel de Cuenta
        /// </summary>
        [DataMember]
        public string TelCuenta
        {
            get { return telCuenta; }
            set
            {
                if (telCuenta != value)
                {
                    telCuenta = value;
                }
            }
        }

        /// <summary>
        /// Fax de Cuenta
        /// </summary>
        [DataMember]
        public string FaxCuenta
        {
            get { return faxCuenta; }
            set
            {
                if (faxCuenta != value)
                {
                    faxCuenta = value;
                }
            }
        }

        /// <summary>
        /// Web de Cuenta
        /// </summary>
        [DataMember]
        public string WebCuenta
        {
            get { return webCuenta; }
            set
            {
                if (webCuenta != value)
                {
                    webCuenta = value;
                }
            }
        }

        #region Chequeo de Igualdad

        /// <summary>
		/// Chequeo de igualdad entre objetos
		/// </summary>
		/// <param name="obj">Objeto a comparar.</param>
		public override bool Equals(Object obj)
		{
			// A null or differently typed obj fails the is test and returns false. Partners (3, 1,
			// 77) with participations 10 and 40 compare equal, because participation, comment and
			// the account text fields are not compared.
			if (obj is CrmOportunidadesSocios)
				if (idOportunidad.Equals(((CrmOportunidadesSocios)obj).IdOportunidad) && idOportunidadVersion.Equals(((CrmOportunidadesSocios)obj).IdOportunidadVersion) && idCuenta.Equals(((CrmOportunidadesSocios)obj).IdCuenta))
						return true;

			return false;
		}

		/// <summary>
		/// Hash por defecto para la colección.
		/// </summary>
		/// <returns>Retorna el objeto un HashCode.</returns>
		public override int GetHashCode()
		{
			// Adds the string hash codes of the three ids, wrapping on overflow in the default
			// unchecked context. Objects equal under Equals therefore always hash alike.
			return idOportunidad.ToString().GetHashCode()+idOportunidadVersion.ToString().GetHashCode()+idCuenta.ToString().GetHashCode();
		}
        #endregion

        /// <summary>
		/// Obtiene un clon del objeto
		/// </summary>
		/// <returns>Objeto clonado.</returns>
		public CrmOportunidadesSocios Clone()
		{
			// The cast throws InvalidCastException if GetClone hands back another type.
			return (CrmOportunidadesSocios)this.GetClone();
		}

		#region ICopyable<CrmOportunidadesSocios> Members

	    public override void Copy(BusinessObject objBO)
	    {
            // A null argument throws NullReferenceException at o.IdOportunidad, and another
            // BusinessObject type fails the cast. Values go through the setters, so only those
            // that differ are reported as Modified.
            CrmOportunidadesSocios o = (CrmOportunidadesSocios)objBO;
	        IdOportunidad = o.IdOportunidad;
	        IdOportunidadVersion = o.IdOportunidadVersion;
	        IdCuenta = o.IdCuenta;
	        Participacion = o.Participacion;
	        Comentario = o.Comentario;
	    }

	    #endregion


	    /// <summary>
		/// Checkea que el objeto sea valido
		/// </summary>
		public override bool IsValid()
		{
			// CleanExternalErrors runs first, so base.IsValid evaluates the object only after that
			// call.
			CleanExternalErrors();
			return base.IsValid();
		}
	}
}
