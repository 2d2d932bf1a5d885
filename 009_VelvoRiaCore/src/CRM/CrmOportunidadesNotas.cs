using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.CRM
{
	/// <summary>
	/// Objeto de negocios de las Notas de una Oportunidad.
	/// </summary>
	[DataContract(IsReference = true)]
	public class CrmOportunidadesNotas : BusinessObject
	{
		#region Variables miembro

		/// <summary>
		/// The key is IdOportunidad, IdOportunidadVersion and IdNota; the date, user and text play
		/// no part in equality.
		/// </summary>
		private long idOportunidad;
		private long idOportunidadVersion;
		private long idNota;
		private DateTime fecha;
		private string usuario;
		private string nota;


		#endregion

		/// <summary>
		/// Constructor por defecto
		/// </summary>
		public CrmOportunidadesNotas()
		{
			idOportunidad = 0;
			idOportunidadVersion = 0;
			idNota = 0;
            // A new note is stamped with the current UTC time. The overloaded constructor keeps
            // whatever DateTime kind the caller passes in.
            fecha = DateTime.UtcNow; 
			usuario = string.Empty;
			nota = string.Empty;
		}

		/// <summary>
		/// Constructor sobrecargado con propiedades.
		/// </summary>
		/// <param id_oportunidad="idOportunidad">Identificador de Oportunidad.</param>
		/// <param id_oportunidad_version="idOportunidadVersion">Version de Oportunidad.</param>
		/// <param id_nota="idNota">Identificador de Nota.</param>
		/// <param fecha="fecha">Fecha.</param>
		/// <param usuario="usuario">Usuario.</param>
		/// <param nota="nota">Nota.</param>
		public CrmOportunidadesNotas(long idOportunidad, long idOportunidadVersion, long idNota, DateTime fecha, string usuario, string nota)
		{
			// Direct field assignment here leaves IsKeyChanged and the persistence state
			// untouched.
			this.idOportunidad = idOportunidad;
			this.idOportunidadVersion = idOportunidadVersion;
			this.idNota = idNota;
			this.fecha = fecha;
			this.usuario = usuario;
			this.nota = nota;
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
		/// Identificador de Nota
		/// </summary>
		[DataMember]
        [ValidateRequired("Identificador de Nota: Campo obligatorio.")]
        [ValidateMaxLength(10, "Identificador de Nota: El largo no puede superar 10 dígitos.")]
		public long IdNota
		{
			get { return idNota; }
			set
			{
				if (idNota != value)
				{
					idNota = value;
					// Changing the note id sets IsKeyChanged.
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "IdNota");
				}
			}
		}

		/// <summary>
		/// Fecha
		/// </summary>
		[DataMember]
		public DateTime Fecha
		{
			get { return fecha; }
			set
			{
				// DateTime equality compares ticks only, so a value that differs only in Kind is
				// not treated as a change.
				if (fecha != value)
				{
					fecha = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
				}
			}
		}

		/// <summary>
		/// Usuario
		/// </summary>
		[DataMember]
        [ValidateMaxLength(255, "Usuario: El largo no puede superar 255 caracteres.")]
		public string Usuario
		{
			get { return usuario; }
			set
			{
				if (usuario != value)
				{
					usuario = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Usuario");
				}
			}
		}

		/// <summary>
		/// Nota
		/// </summary>
		[DataMember]
        [ValidateRequired("Nota: Campo obligatorio.")]
        [ValidateMaxLength(30000, "El largo no puede superar 30000 caracteres.")]
		public string Nota
		{
			get { return nota; }
			set
			{
				if (nota != value)
				{
					nota = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Nota");
				}
			}
		}


		/// <summary>
		/// Chequeo de igualdad entre objetos
		/// </summary>
		/// <param name="obj">Objeto a comparar.</param>
		public override bool Equals(Object obj)
		{
			// Only the three key parts are compared; null or another type gives false.
			if (obj is CrmOportunidadesNotas)
				if (idOportunidad.Equals(((CrmOportunidadesNotas)obj).IdOportunidad) && idOportunidadVersion.Equals(((CrmOportunidadesNotas)obj).IdOportunidadVersion) && idNota.Equals(((CrmOportunidadesNotas)obj).IdNota))
						return true;

			return false;
		}

		/// <summary>
		/// Hash por defecto para la colección.
		/// </summary>
		/// <returns>Retorna el objeto un HashCode.</returns>
		public override int GetHashCode()
		{
			// The hash sums the string-form hashes of the key parts, so permuted keys collide.
			return idOportunidad.ToString().GetHashCode()+idOportunidadVersion.ToString().GetHashCode()+idNota.ToString().GetHashCode();
		}

		/// <summary>
		/// Obtiene un clon del objeto
		/// </summary>
		/// <returns>Objeto clonado.</returns>
		public CrmOportunidadesNotas Clone()
		{
			return (CrmOportunidadesNotas)this.GetClone();
		}

		#region ICopyable<CrmOportunidadesNotas> Members

		public override void Copy(BusinessObject objBO)
		{
            // The cast throws for a different BusinessObject type.
            CrmOportunidadesNotas o = (CrmOportunidadesNotas)objBO;
			IdOportunidad = o.IdOportunidad;
			IdOportunidadVersion = o.IdOportunidadVersion;
			IdNota = o.IdNota;
			// Fecha is copied as it stands, so the copy does not get a fresh timestamp.
			Fecha = o.Fecha;
			Usuario = o.Usuario;
			Nota = o.Nota;
		}

		#endregion


		/// <summary>
		/// Checkea que el objeto sea valido
		/// </summary>
		public override bool IsValid()
		{
			// External errors from an earlier check are dropped before the attribute rules are
			// evaluated again.
			CleanExternalErrors();
			return base.IsValid();
		}
	}
}
