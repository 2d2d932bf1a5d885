/*
 * Holds one file attached to an opportunity version, identified by the triple idOportunidad,
 * idOportunidadVersion and idArchivo, with its type, name, description, size, raw bytes, user and
 * creation date. Each property setter stores a new value only when it differs from the current one
 * and then calls the base ChangePersistenceState with the property name; the three key setters
 * also set IsKeyChanged. Equals and GetHashCode look only at the three keys, so two instances with
 * different content but the same triple compare equal. Copy pushes every value of another instance
 * through these setters, while both constructors write the fields directly.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.CRM
{
	/// <summary>Clase que define la entidad de negocios CrmOportunidadesArchivos</summary>
	[DataContract(IsReference = true)]
	public class CrmOportunidadesArchivos : BusinessObject
	{
		#region private e inicializacion
		private long idOportunidad;
		private long idOportunidadVersion;
		private long idArchivo;
		private string tipo;
		private string nombre;
		private string descripcion;
		private int idTipoArchivo;
		private bool porDefecto;
		private int size_Kb;
		/// <summary>
		/// The parameterless constructor starts this as an empty array rather than null; the other
		/// constructor stores whatever it receives, null included.
		/// </summary>
		private byte[] archivo;
		private string usuario;
		private System.DateTime fechaAlta;
		
		/// <summary>
		/// Builds an empty entity with zero keys, empty strings and an empty byte array; the fields
		/// are written directly, so no persistence-state change or key change is recorded.
		/// </summary>
		public CrmOportunidadesArchivos()
		{
			idOportunidad = 0;
			idOportunidadVersion = 0;
			idArchivo = 0;
			tipo = string.Empty;
			nombre = string.Empty;
			descripcion = string.Empty;
			idTipoArchivo = 0;
			porDefecto = false;
			size_Kb = 0;
			archivo = new byte[0];
			usuario = string.Empty;
			fechaAlta = DateUtil.MinValue;
		}
		#endregion

		#region constructores
		/// <summary>
		/// Fills every field straight from the arguments without going through the setters, so an
		/// object built this way records no Modified state and leaves IsKeyChanged untouched; null
		/// strings or a null array are kept as given.
		/// </summary>
		public CrmOportunidadesArchivos(long idOportunidad, long idOportunidadVersion, long idArchivo, string tipo, string nombre, string descripcion, int idTipoArchivo, bool porDefecto, int size_Kb, byte[] archivo, string usuario, System.DateTime fechaAlta)
		{
			
			this.idOportunidad = idOportunidad;			
			this.idOportunidadVersion = idOportunidadVersion;			
			this.idArchivo = idArchivo;			
			this.tipo = tipo;			
			this.nombre = nombre;			
			this.descripcion = descripcion;			
			this.idTipoArchivo = idTipoArchivo;			
			this.porDefecto = porDefecto;			
			this.size_Kb = size_Kb;			
			this.archivo = archivo;			
			this.usuario = usuario;			
			this.fechaAlta = fechaAlta;			
		}		
		#endregion

		#region metodos de propiedad
		[DataMember, ValidateRequired("El campo IdOportunidad es obligatorio."), ValidateMaxLength(10, "El largo del campo IdOportunidad no puede superar 10 dígitos.")]
		public long IdOportunidad
		{
			get { return idOportunidad; }
			set 
			{
				// The guard skips equal values, so reassigning the same id neither flags the key
				// nor changes the persistence state.
				if (idOportunidad != value) 
				{
					idOportunidad = value;
					// This field is part of the composite identity, so changing it also changes
					// what Equals and GetHashCode return for this instance.
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidad");
				}
			}
		}

		[DataMember, ValidateRequired("El campo Version de Oportunidad es obligatorio."), ValidateMaxLength(10, "El largo del campo Version de Oportunidad no puede superar 10 dígitos.")]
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

		[DataMember, ValidateRequired("El campo IdArchivo es obligatorio."), ValidateMaxLength(10, "El largo del campo IdArchivo no puede superar 10 dígitos.")]
		public long IdArchivo
		{
			get { return idArchivo; }
			set 
			{
				if (idArchivo != value) 
				{
					idArchivo = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "IdArchivo");
				}
			}
		}

		[DataMember, ValidateMaxLength(50, "El largo del campo Tipo no puede superar 50 caracteres.")]
		public string Tipo
		{
			get { return tipo; }
			set 
			{
				if (tipo != value) 
				{
					tipo = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Tipo");
				}
			}
		}

		[DataMember, ValidateMaxLength(100, "El largo del campo Nombre no puede superar 100 caracteres.")]
		public string Nombre
		{
			get { return nombre; }
			set 
			{
				if (nombre != value) 
				{
					nombre = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
				}
			}
		}

		[DataMember, ValidateMaxLength(100, "El largo del campo Descripcion no puede superar 100 caracteres.")]
		public string Descripcion
		{
			get { return descripcion; }
			set 
			{
				if (descripcion != value) 
				{
					descripcion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
				}
			}
		}

		[DataMember, ValidateMaxLength(5, "El largo del campo IdTipoArchivo no puede superar 5 dígitos.")]
		public int IdTipoArchivo
		{
			get { return idTipoArchivo; }
			set 
			{
				if (idTipoArchivo != value) 
				{
					idTipoArchivo = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "IdTipoArchivo");
				}
			}
		}

		[DataMember]
		public bool PorDefecto
		{
			get { return porDefecto; }
			set 
			{
				if (porDefecto != value) 
				{
					porDefecto = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PorDefecto");
				}
			}
		}

		[DataMember, ValidateMaxLength(9, "El largo del campo Tamaño (Kb) no puede superar 9 dígitos.")]
		public int Size_KB
		{
			get { return size_Kb; }
			set 
			{
				if (size_Kb != value) 
				{
					size_Kb = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Size_KB");
				}
			}
		}

		[DataMember]
		public byte[] Archivo
		{
			get { return archivo; }
			set 
			{
				// Arrays compare by reference here: assigning a different array with identical
				// bytes still counts as a change, while editing bytes inside the current array
				// goes through no setter and is not recorded.
				if (archivo != value) 
				{
					archivo = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Archivo");
				}
			}
		}

		[DataMember, ValidateMaxLength(255, "El largo del campo Usuario no puede superar 255 caracteres.")]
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

		[DataMember]
		public System.DateTime FechaAlta
		{
			get { return fechaAlta; }
			set 
			{
				// DateTime compares by value, so assigning the same instant again is ignored.
				if (fechaAlta != value) 
				{
					fechaAlta = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "FechaAlta");
				}
			}
		}
		#endregion

		#region propiedades de navegación
		#endregion

		#region metodos equals y hash
		public override bool Equals(object obj)
		{
			// Only the three keys are compared; a null or an object of another type fails the is
			// test and yields false before any cast runs.
			return obj is CrmOportunidadesArchivos
				&& (
					idOportunidad.Equals(((CrmOportunidadesArchivos)obj).IdOportunidad)
				 && idOportunidadVersion.Equals(((CrmOportunidadesArchivos)obj).IdOportunidadVersion)
				 && idArchivo.Equals(((CrmOportunidadesArchivos)obj).IdArchivo)
				);
		}

		public override int GetHashCode()
		{
			// Sums the hash codes of the keys' decimal strings; since addition ignores order, keys
			// (1,2,3) and (3,2,1) produce the same hash yet are not Equal, which is allowed, while
			// equal objects share all three keys and therefore their hash.
			return idOportunidad.ToString().GetHashCode() + idOportunidadVersion.ToString().GetHashCode() + idArchivo.ToString().GetHashCode();
		}
		#endregion

		#region funciones de copiado del objeto
		public new CrmOportunidadesArchivos Clone()
		{
			// Relies on the base GetClone returning this same runtime type, otherwise the cast
			// throws InvalidCastException; being declared with new, it hides the base Clone, so a
			// call made through a BusinessObject reference does not reach it.
			return (CrmOportunidadesArchivos)GetClone();
		}

		public override void Copy(BusinessObject objBO)
		{
			// The cast throws InvalidCastException when objBO is another BusinessObject type,
			// before any field is touched; a null objBO passes the cast and fails on the first
			// property read.
			CrmOportunidadesArchivos originalCrmOportunidadesArchivos = (CrmOportunidadesArchivos)((object) objBO);
			
			// Values go through the setters, keys first, so each differing key sets IsKeyChanged
			// and every differing value calls ChangePersistenceState with its own name.
			IdOportunidad = originalCrmOportunidadesArchivos.IdOportunidad;
			IdOportunidadVersion = originalCrmOportunidadesArchivos.IdOportunidadVersion;
			IdArchivo = originalCrmOportunidadesArchivos.IdArchivo;
			Tipo = originalCrmOportunidadesArchivos.Tipo;
			Nombre = originalCrmOportunidadesArchivos.Nombre;
			Descripcion = originalCrmOportunidadesArchivos.Descripcion;
			IdTipoArchivo = originalCrmOportunidadesArchivos.IdTipoArchivo;
			PorDefecto = originalCrmOportunidadesArchivos.PorDefecto;
			Size_KB = originalCrmOportunidadesArchivos.Size_KB;
			// Takes the source's array reference instead of duplicating it, so afterwards both
			// objects hold the same byte array.
			Archivo = originalCrmOportunidadesArchivos.Archivo;
			Usuario = originalCrmOportunidadesArchivos.Usuario;
			FechaAlta = originalCrmOportunidadesArchivos.FechaAlta;
		}
		#endregion
	}
}
