/*
 * Holds a guarantee record keyed by an opportunity id, an opportunity version and a guarantee id.
 * It also carries an amount, a currency id, start and end dates, a recovered flag, a reference and
 * a comment. Every property setter stores only a differing value and then reports Modified with
 * the property's name to the BusinessObject base; the three id setters also raise IsKeyChanged.
 * Equality and hashing use just the three ids. Copy moves all ten values from another instance
 * through those setters, so the target's tracking shows which values actually differed.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.CRM
{
	/// <summary>
	/// Objeto de negocios de las Garantias de una Oportunidad.
	/// </summary>
	[DataContract(IsReference = true)]
	public class CrmOportunidadesGarantias : BusinessObject
	{
		#region Variables miembro

		/// <summary>
		/// idOportunidad, idOportunidadVersion and idGarantia form the identity used by Equals and
		/// GetHashCode; the remaining seven fields are data only.
		/// </summary>
		private long idOportunidad;
		private long idOportunidadVersion;
		private long idGarantia;
		private decimal importeGarantia;
		private string idMonedaGarantia;
		private DateTime fechaInicio;
		private DateTime fechaFin;
		private bool recuperada;
		private string referencia;
		private string comentario;


		#endregion

		/// <summary>
		/// Constructor por defecto
		/// </summary>
		public CrmOportunidadesGarantias()
		{
			// The parameterless constructor leaves no field null: strings start empty, both dates
			// start at DateTime.MinValue rather than the current time, the amount is 0 and
			// recuperada is false.
			idOportunidad = 0;
			idOportunidadVersion = 0;
			idGarantia = 0;
			importeGarantia = 0;
			idMonedaGarantia = string.Empty;
			fechaInicio = DateTime.MinValue;
			fechaFin = DateTime.MinValue;
			recuperada = false;
			referencia = string.Empty;
			comentario = string.Empty;
		}

		/// <summary>
		/// Constructor sobrecargado con propiedades.
		/// </summary>
		/// <param id_oportunidad="idOportunidad">Identificador de Oportunidad.</param>
		/// <param id_oportunidad_version="idOportunidadVersion">Version de Oportunidad.</param>
		/// <param id_garantia="idGarantia">Identificador de Garantia.</param>
		/// <param importe_garantia="importeGarantia">Importe de Garantia.</param>
		/// <param id_moneda_garantia="idMonedaGarantia">Identificador de Moneda de Garantia.</param>
		/// <param fecha_inicio="fechaInicio">Fecha Inicio.</param>
		/// <param fecha_fin="fechaFin">Fecha Fin.</param>
		/// <param recuperada="recuperada">Recuperada.</param>
		/// <param referencia="referencia">Referencia.</param>
		/// <param comentario="comentario">Comentario.</param>
		public CrmOportunidadesGarantias(long idOportunidad, long idOportunidadVersion, long idGarantia, decimal importeGarantia, string idMonedaGarantia, DateTime fechaInicio, DateTime fechaFin, bool recuperada, string referencia, string comentario)
		{
			// Fields are assigned directly, bypassing the setters, so nothing is reported as
			// Modified. Strings, including null, are stored exactly as passed.
			this.idOportunidad = idOportunidad;
			this.idOportunidadVersion = idOportunidadVersion;
			this.idGarantia = idGarantia;
			this.importeGarantia = importeGarantia;
			this.idMonedaGarantia = idMonedaGarantia;
			this.fechaInicio = fechaInicio;
			this.fechaFin = fechaFin;
			this.recuperada = recuperada;
			this.referencia = referencia;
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
				// Identity setters store a differing id, set IsKeyChanged and report Modified.
				// Setting the same id again changes nothing. IdOportunidadVersion and IdGarantia
				// below follow the same pattern.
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
		/// Identificador de Garantia
		/// </summary>
		[DataMember]
        [ValidateRequired("Identificador de Garantia: Campo obligatorio.")]
        [ValidateMaxLength(10, "Identificador de Garantia: El largo no puede superar 10 dígitos.")]
		public long IdGarantia
		{
			get { return idGarantia; }
			set
			{
				if (idGarantia != value)
				{
					idGarantia = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "IdGarantia");
				}
			}
		}

		/// <summary>
		/// Importe de Garantia
		/// </summary>
		[DataMember]
        [ValidateRequired("Importe de Garantia: Campo obligatorio.")]
        [ValidateMaxLength(14, "Importe de Garantia: El largo no puede superar 14 dígitos.")]
		public decimal ImporteGarantia
		{
			get { return importeGarantia; }
			set
			{
				// Decimal inequality compares numeric value, not scale. Setting 1.00 over a stored
				// 1.0 counts as equal, so nothing is stored or reported and the field keeps 1.0.
				if (importeGarantia != value)
				{
					importeGarantia = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteGarantia");
				}
			}
		}

		/// <summary>
		/// Identificador de Moneda de Garantia
		/// </summary>
		[DataMember]
        [ValidateRequired("Identificador de Moneda de Garantia: Campo obligatorio.")]
        [ValidateMaxLength(5, "Identificador de Moneda de Garantia: El largo no puede superar 5 caracteres.")]
		public string IdMonedaGarantia
		{
			get { return idMonedaGarantia; }
			set
			{
				// String inequality compares contents: a different string instance with the same
				// characters is no change, while null against an empty string counts as a change.
				if (idMonedaGarantia != value)
				{
					idMonedaGarantia = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "IdMonedaGarantia");
				}
			}
		}

		/// <summary>
		/// Fecha Inicio
		/// </summary>
		[DataMember]
		public DateTime FechaInicio
		{
			get { return fechaInicio; }
			set
			{
				// DateTime inequality compares ticks only. A value with the same ticks but a
				// different Kind, for example Utc against Local, is treated as unchanged and is
				// not stored. The same holds for FechaFin.
				if (fechaInicio != value)
				{
					fechaInicio = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "FechaInicio");
				}
			}
		}

		/// <summary>
		/// Fecha Fin
		/// </summary>
		[DataMember]
		public DateTime FechaFin
		{
			get { return fechaFin; }
			set
			{
				if (fechaFin != value)
				{
					fechaFin = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "FechaFin");
				}
			}
		}

		/// <summary>
		/// Recuperada
		/// </summary>
		[DataMember]
		public bool Recuperada
		{
			get { return recuperada; }
			set
			{
				if (recuperada != value)
				{
					recuperada = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Recuperada");
				}
			}
		}

		/// <summary>
		/// Referencia
		/// </summary>
		[DataMember]
        [ValidateMaxLength(100, "Referencia: El largo no puede superar 100 caracteres.")]
		public string Referencia
		{
			get { return referencia; }
			set
			{
				if (referencia != value)
				{
					referencia = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Referencia");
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
				if (comentario != value)
				{
					comentario = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Comentario");
				}
			}
		}


		/// <summary>
		/// Chequeo de igualdad entre objetos
		/// </summary>
		/// <param name="obj">Objeto a comparar.</param>
		public override bool Equals(Object obj)
		{
			// Only the three ids decide. Guarantees (4, 1, 9) with amounts 100 and 250 are equal,
			// and a null or differently typed obj gives false.
			if (obj is CrmOportunidadesGarantias)
				if (idOportunidad.Equals(((CrmOportunidadesGarantias)obj).IdOportunidad) && idOportunidadVersion.Equals(((CrmOportunidadesGarantias)obj).IdOportunidadVersion) && idGarantia.Equals(((CrmOportunidadesGarantias)obj).IdGarantia))
						return true;

			return false;
		}

		/// <summary>
		/// Hash por defecto para la colección.
		/// </summary>
		/// <returns>Retorna el objeto un HashCode.</returns>
		public override int GetHashCode()
		{
			// Sums the string hash codes of the three ids, wrapping on overflow in the default
			// unchecked context. Any two objects that Equals treats as equal produce the same sum.
			return idOportunidad.ToString().GetHashCode()+idOportunidadVersion.ToString().GetHashCode()+idGarantia.ToString().GetHashCode();
		}

		/// <summary>
		/// Obtiene un clon del objeto
		/// </summary>
		/// <returns>Objeto clonado.</returns>
		public CrmOportunidadesGarantias Clone()
		{
			// The cast throws InvalidCastException if GetClone returns an object of another type.
			return (CrmOportunidadesGarantias)this.GetClone();
		}

		#region ICopyable<CrmOportunidadesGarantias> Members

		public override void Copy(BusinessObject objBO)
		{
            // A null argument throws NullReferenceException at the first property read, and
            // another BusinessObject type fails the cast. Each of the ten setters reports only the
            // values that differ, so copying from an identical guarantee leaves the persistence
            // state untouched.
            CrmOportunidadesGarantias o = (CrmOportunidadesGarantias)objBO;
			IdOportunidad = o.IdOportunidad;
			IdOportunidadVersion = o.IdOportunidadVersion;
			IdGarantia = o.IdGarantia;
			ImporteGarantia = o.ImporteGarantia;
			IdMonedaGarantia = o.IdMonedaGarantia;
			FechaInicio = o.FechaInicio;
			FechaFin = o.FechaFin;
			Recuperada = o.Recuperada;
			Referencia = o.Referencia;
			Comentario = o.Comentario;
		}

		#endregion

	}
}
